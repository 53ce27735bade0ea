/*
 * How a scene is unlocked: by stars (0) or by coins (1).
 */
using LitJson;
using UnityEngine;

public enum UnlockSceneType  {

    STAR = 0,
    COIN = 1,
}
