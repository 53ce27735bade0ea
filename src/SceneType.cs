/*
 * Scene themes 0 to 2, with NONE at -1 placed last.
 */
using LitJson;
using UnityEngine;

public enum SceneType  {

    PASTORALISM = 0,
    DUNGEON = 1,
    DESERT = 2,
    /// <summary>
    /// 尚未加载任何场景.
    /// </summary>
    NONE = -1,
}
