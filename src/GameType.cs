using LitJson;
using UnityEngine;

public enum GameType  {

    /// <summary>
    /// Only value is 1.
    /// </summary>
    HAPPY_HAMMER = 1,
}
