/*
 * Static tables that map names to loaded UI prefabs, textures, materials, shaders, fonts, audio
 * clips, config text and goods prefabs, shared by the whole game. Nothing here adds or removes
 * entries. Every typed getter goes through Get, so an unknown or null name returns null instead of
 * throwing. The atlas and font lookups reuse the UI prefab table and read a component off the
 * prefab they find there.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 已加载的资源 按名字取用
/// AssetsLoader fills these tables from Assets/ (and the updated copies under
/// Application.persistentDataPath); a name that was never loaded gives null.
/// </summary>
public class AssetsData
{
    //界面预设体(模板 未激活)
    public static Dictionary<string, GameObject> uiPrefabs = new Dictionary<string, GameObject>();
    public static Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
    public static Dictionary<string, Material> materials = new Dictionary<string, Material>();
    public static Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
    public static Dictionary<string, Font> ttfFonts = new Dictionary<string, Font>();
    public static Dictionary<string, AudioClip> audioClips = new Dictionary<string, AudioClip>();
    //配置文本 名字为Config下的相对路径(不带扩展名)
    public static Dictionary<string, string> configTexts = new Dictionary<string, string>();

    //物品预设体 通用/男孩/女孩/各场景("Scene"+场景类型)
    public static Dictionary<string, GameObject> allCommGoods = new Dictionary<string, GameObject>();
    public static Dictionary<string, GameObject> allBoyGoods = new Dictionary<string, GameObject>();
    public static Dictionary<string, GameObject> allGirlGoods = new Dictionary<string, GameObject>();
    /// <summary>
    /// Two-level table: the outer key selects a scene and the inner one a goods name, so a lookup
    /// needs both keys.
    /// </summary>
    public static Dictionary<string, Dictionary<string, GameObject>> allSceneGoods = new Dictionary<string, Dictionary<string, GameObject>>();

    public static GameObject GetUIPrefab(string name)
    {
        return Get(uiPrefabs, name);
    }

    /// <summary>
    /// 图集 AtlasInitTool在同名预设体上加的UIAtlas
    /// </summary>
    public static UIAtlas GetAtlasObject(string name)
    {
        // Returns null both when no prefab has this name and when the prefab has no UIAtlas
        // component.
        GameObject o = GetUIPrefab(name);
        return o == null ? null : o.GetComponent<UIAtlas>();
    }

    /// <summary>
    /// 字体 FontInitTool在同名预设体上加的UIFont
    /// </summary>
    public static UIFont GetFontObject(string name)
    {
        GameObject o = GetUIPrefab(name);
        return o == null ? null : o.GetComponent<UIFont>();
    }

    public static Font GetTTFObject(string name)
    {
        return Get(ttfFonts, name);
    }

    public static Material GetMaterial(string name)
    {
        return Get(materials, name);
    }

    public static Shader GetShader(string name)
    {
        return Get(shaders, name);
    }

    public static Texture GetTexture(string name)
    {
        return Get(textures, name);
    }

    public static AudioClip GetAudioSources(string name)
    {
        return Get(audioClips, name);
    }

    /// <summary>
    /// 配置文本 如"language" "Map/1_1"
    /// </summary>
    public static string GetConfigText(string name)
    {
        return Get(configTexts, name);
    }

    /// <summary>
    /// The null check comes first because Dictionary.TryGetValue throws on a null key, so a null
    /// name gives null just like a missing one.
    /// </summary>
    static T Get<T>(Dictionary<string, T> table, string name) where T : class
    {
        T value;
        if (name != null && table.TryGetValue(name, out value))
        {
            return value;
        }
        return null;
    }
}
