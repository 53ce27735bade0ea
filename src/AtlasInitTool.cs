/*
 * Fetches four UI prefabs by name from AssetsData and passes each to its own atlas initializer, in
 * sequence.
 */
using UnityEngine;

public partial class AtlasInitTool
{
    public static void startInit()
    {
        initAtlas01(AssetsData.GetUIPrefab("Atlas01"));
        initAtlas02(AssetsData.GetUIPrefab("Atlas02"));
        initAtlasEF(AssetsData.GetUIPrefab("AtlasEF"));
        initFontAtlas(AssetsData.GetUIPrefab("FontAtlas"));
    }
}
