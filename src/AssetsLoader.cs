using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// 资源加载
/// Reads the game's data from Application.dataPath (the Assets/ folder) into AssetsData. A file
/// that an update has written under Application.persistentDataPath, at the same relative path,
/// wins over the shipped copy.
///   version.txt        the version id of the shipped data; the copy in persistentDataPath
///                      holds a "key version" line for each file an update has written
///   Config/**          config texts, by relative path without extension ("language", "Map/1_1")
///   Art.txt            placeholders by kind: a "[texture]", "[material]", "[shader]", "[font]" or
///                      "[audio]" line, then one name per line
///   Prefabs/*.txt      UI prefab layouts (on layer UI_LAYER, which ClickEvent's rays skip)
///   Goods/*.txt        goods prefab layouts: Comm.txt, Boy.txt, Girl.txt, Scene0.txt ...
///   Resources/*.txt    goods prefab layouts that Resources.Load finds, by file name and prefab name
/// A layout holds one GameObject per line, its name, indented one step deeper than its parent;
/// a line with no indentation starts a new prefab. Prefabs are templates out of the scene
/// (EngineLoop.MakePrefab): nothing on them wakes, and Object.Instantiate gives live copies.
/// A name may be followed by " : " and words: a component's type name (added to the object), a
/// tag ("#MainCamera"), "p=x,y,z" and "r=x,y,z" for the local position and rotation, "c=x,y,z"
/// for a BoxCollider of that size ("t=x,y,z" for a trigger), "~EnumName" for an Animation with
/// one clip per member of that enum (lower case, as the goods play them), or "xN" for a renderer
/// with N materials (one named like the object, or name_1 .. name_N), or "off" for an object that
/// the prefab holds inactive. Every goods object has a renderer (x1 unless told otherwise).
/// </summary>
public class AssetsLoader : MonoBehaviour
{
    public static AssetsLoader instance;

    public const string VERSION_FILE = "version.txt";
    //界面所在的层 (场景里的点击只看Default层)
    public const int UI_LAYER = 5;

    //本地资源版本
    public int localVersionId;
    //更新过的文件版本
    public Dictionary<string, int> localFileVersions = new Dictionary<string, int>();

    void Awake()
    {
        instance = this;
    }

    //包内资源目录
    public static string AssetsPath
    {
        get { return Application.dataPath; }
    }

    //更新资源目录
    public static string UpdatePath
    {
        get { return Application.persistentDataPath; }
    }

    /// <summary>
    /// 文件路径 更新过的优先
    /// </summary>
    public static string GetFilePath(string key)
    {
        string updated = Path.Combine(UpdatePath, key);
        if (File.Exists(updated))
        {
            return updated;
        }
        return Path.Combine(AssetsPath, key);
    }

    public static string ReadFile(string key)
    {
        string path = GetFilePath(key);
        return File.Exists(path) ? File.ReadAllText(path, Encoding.UTF8) : null;
    }

    /// <summary>
    /// 读取本地版本信息: 包内的版本号 更新过的文件版本
    /// </summary>
    public IEnumerator LoadLocalVersionInfo()
    {
        localVersionId = 0;
        string shipped = Path.Combine(AssetsPath, VERSION_FILE);
        if (File.Exists(shipped))
        {
            int.TryParse(File.ReadAllLines(shipped)[0].Trim(), out localVersionId);
        }
        localFileVersions.Clear();
        string updated = Path.Combine(UpdatePath, VERSION_FILE);
        if (File.Exists(updated))
        {
            foreach (string line in File.ReadAllLines(updated))
            {
                string[] parts = line.Trim().Split(' ');
                int version;
                if (parts.Length == 2 && int.TryParse(parts[1], out version))
                {
                    localFileVersions[parts[0]] = version;
                }
            }
        }
        // The first start records the shipped version, so that later starts ask the server for
        // newer ones.
        if (PlayerPrefs.GetInt("versionId", -1) == -1)
        {
            PlayerPrefs.SetInt("versionId", localVersionId);
        }
        yield break;
    }

    /// <summary>
    /// 本地文件版本
    /// </summary>
    public int GetLocalFileVersion(string key)
    {
        int version;
        return localFileVersions.TryGetValue(key, out version) ? Mathf.Max(version, localVersionId) : localVersionId;
    }

    /// <summary>
    /// 记录更新后的文件版本 写入persistentDataPath
    /// </summary>
    public void SaveLocalFileVersion(string key, int version)
    {
        localFileVersions[key] = version;
        StringBuilder text = new StringBuilder();
        foreach (KeyValuePair<string, int> pair in localFileVersions)
        {
            text.Append(pair.Key).Append(' ').Append(pair.Value).Append('\n');
        }
        Directory.CreateDirectory(UpdatePath);
        File.WriteAllText(Path.Combine(UpdatePath, VERSION_FILE), text.ToString());
    }

    public IEnumerator LoadAllGameAssets()
    {
        yield return StartCoroutine(LoadLocalVersionInfo());
        yield return StartCoroutine(LoadConfigs());
        yield return StartCoroutine(LoadArts());
        yield return StartCoroutine(LoadUIPrefabs());
        yield return StartCoroutine(LoadGoods());
    }

    /// <summary>
    /// 配置文本
    /// </summary>
    public IEnumerator LoadConfigs()
    {
        AssetsData.configTexts.Clear();
        foreach (string key in ListFiles("Config"))
        {
            string name = key.Substring("Config/".Length);
            name = name.Substring(0, name.Length - Path.GetExtension(name).Length);
            AssetsData.configTexts[name] = ReadFile(key);
        }
        yield break;
    }

    /// <summary>
    /// 贴图 材质 shader 字体 声音 只有名字的占位资源
    /// </summary>
    public IEnumerator LoadArts()
    {
        string text = ReadFile("Art.txt");
        string kind = null;
        foreach (string raw in (text ?? "").Replace("\r", "").Split('\n'))
        {
            string name = raw.Trim();
            if (name.Length == 0 || name.StartsWith("#"))
            {
                continue;
            }
            if (name.StartsWith("[") && name.EndsWith("]"))
            {
                kind = name.Substring(1, name.Length - 2);
                continue;
            }
            switch (kind)
            {
                case "texture":
                    Texture2D texture = new Texture2D(1, 1);
                    texture.name = name;
                    AssetsData.textures[name] = texture;
                    break;
                case "shader":
                    AssetsData.shaders[name] = GetShader(name);
                    break;
                case "material":
                    AssetsData.materials[name] = NewMaterial(name);
                    break;
                case "font":
                    AssetsData.ttfFonts[name] = new Font(name);
                    break;
                case "audio":
                    AssetsData.audioClips[name] = AudioClip.Create(name, 1, 1, 44100, false);
                    break;
            }
        }
        yield break;
    }

    /// <summary>
    /// 界面预设体
    /// </summary>
    public IEnumerator LoadUIPrefabs()
    {
        AssetsData.uiPrefabs.Clear();
        foreach (string key in ListFiles("Prefabs"))
        {
            foreach (GameObject prefab in BuildLayout(ReadFile(key), false, UI_LAYER))
            {
                AssetsData.uiPrefabs[prefab.name] = prefab;
            }
            yield return null;
        }
    }

    /// <summary>
    /// 物品预设体 通用 男孩 女孩 场景
    /// </summary>
    public IEnumerator LoadGoods()
    {
        AssetsData.allCommGoods = LoadGoods("Comm");
        AssetsData.allBoyGoods = LoadGoods("Boy");
        AssetsData.allGirlGoods = LoadGoods("Girl");
        AssetsData.allSceneGoods.Clear();
        foreach (string key in ListFiles("Goods"))
        {
            string group = Path.GetFileNameWithoutExtension(key);
            if (group.StartsWith("Scene"))
            {
                AssetsData.allSceneGoods[group] = LoadGoods(group);
            }
        }
        // Resources/Effect.txt answers Resources.LoadAll("Effect").
        foreach (string key in ListFiles("Resources"))
        {
            string folder = key.Substring("Resources/".Length, key.Length - "Resources/".Length - Path.GetExtension(key).Length);
            foreach (GameObject prefab in BuildLayout(ReadFile(key), true, 0))
            {
                Resources.Register(folder + "/" + prefab.name, prefab);
            }
        }
        yield break;
    }

    Dictionary<string, GameObject> LoadGoods(string group)
    {
        Dictionary<string, GameObject> goods = new Dictionary<string, GameObject>();
        foreach (GameObject prefab in BuildLayout(ReadFile("Goods/" + group + ".txt"), true, 0))
        {
            goods[prefab.name] = prefab;
        }
        return goods;
    }

    /// <summary>
    /// 按布局文本创建预设体
    /// </summary>
    static List<GameObject> BuildLayout(string text, bool withRenderer, int layer)
    {
        List<GameObject> roots = new List<GameObject>();
        List<int> indents = new List<int>();
        List<Transform> parents = new List<Transform>();
        foreach (string raw in (text ?? "").Replace("\r", "").Split('\n'))
        {
            string name = raw.Trim();
            if (name.Length == 0)
            {
                continue;
            }
            int indent = raw.Length - raw.TrimStart().Length;
            while (indents.Count > 0 && indents[indents.Count - 1] >= indent)
            {
                indents.RemoveAt(indents.Count - 1);
                parents.RemoveAt(parents.Count - 1);
            }
            int materialCount = withRenderer ? 1 : 0;
            string[] extras = new string[0];
            int mark = name.IndexOf(" : ");
            if (mark > 0)
            {
                extras = name.Substring(mark + 3).Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                name = name.Substring(0, mark).Trim();
            }
            // The object leaves the scene (or joins its prefab) before it gets its components, so
            // no Awake runs on a template.
            GameObject o = new GameObject(name);
            o.layer = layer;
            if (parents.Count == 0)
            {
                EngineLoop.MakePrefab(o);
                roots.Add(o);
            }
            else
            {
                o.transform.parent = parents[parents.Count - 1];
            }
            foreach (string extra in extras)
            {
                if (extra.StartsWith("#"))
                {
                    o.tag = extra.Substring(1);
                }
                else if (extra == "off")
                {
                    o.SetActive(false);
                }
                else if (extra.StartsWith("~"))
                {
                    AddClips(o, extra.Substring(1));
                }
                else if (extra.StartsWith("p="))
                {
                    o.transform.localPosition = ParseVector(extra.Substring(2));
                }
                else if (extra.StartsWith("r="))
                {
                    o.transform.localEulerAngles = ParseVector(extra.Substring(2));
                }
                else if (extra.StartsWith("c=") || extra.StartsWith("t="))
                {
                    BoxCollider collider = o.AddComponent<BoxCollider>();
                    collider.size = ParseVector(extra.Substring(2));
                    collider.isTrigger = extra.StartsWith("t=");
                }
                else if (!(extra.StartsWith("x") && int.TryParse(extra.Substring(1), out materialCount)))
                {
                    AddComponent(o, extra);
                }
            }
            if (materialCount > 0)
            {
                AddRenderer(o, materialCount);
            }
            indents.Add(indent);
            parents.Add(o.transform);
        }
        return roots;
    }

    /// <summary>
    /// 按类型名加组件 (本程序集 引擎 NGUI)
    /// </summary>
    static void AddComponent(GameObject o, string typeName)
    {
        System.Type type = FindType(typeName);
        if (type != null && typeof(Component).IsAssignableFrom(type))
        {
            o.AddComponent(type);
        }
        else
        {
            Debug.LogError("no component " + typeName + " for " + o.name);
        }
    }

    /// <summary>
    /// 动画 每个枚举值一个片段 名字小写 (GoodsActionType RoleAnimationType), 或逗号分隔的片段名 (battack,gattack)
    /// </summary>
    static void AddClips(GameObject o, string enumName)
    {
        System.Type type = FindType(enumName);
        Animation animation = o.GetComponent<Animation>();
        if (animation == null)
        {
            animation = o.AddComponent<Animation>();
        }
        foreach (string name in type == null ? enumName.Split(',') : System.Enum.GetNames(type))
        {
            AnimationClip clip = new AnimationClip();
            clip.name = name.ToLower();
            animation.AddClip(clip, clip.name);
        }
    }

    static System.Type FindType(string typeName)
    {
        foreach (System.Reflection.Assembly assembly in new System.Reflection.Assembly[] { typeof(AssetsLoader).Assembly, typeof(GameObject).Assembly, typeof(UIWidget).Assembly })
        {
            System.Type type = assembly.GetType(typeName) ?? assembly.GetType("UnityEngine." + typeName);
            if (type != null)
            {
                return type;
            }
        }
        return null;
    }

    static Vector3 ParseVector(string text)
    {
        string[] xyz = text.Split(',');
        return new Vector3(float.Parse(xyz[0], System.Globalization.CultureInfo.InvariantCulture),
            float.Parse(xyz[1], System.Globalization.CultureInfo.InvariantCulture),
            float.Parse(xyz[2], System.Globalization.CultureInfo.InvariantCulture));
    }

    static void AddRenderer(GameObject o, int materialCount)
    {
        Material[] materials = new Material[materialCount];
        for (int i = 0; i < materialCount; i++)
        {
            materials[i] = NewMaterial(materialCount == 1 ? o.name : o.name + "_" + (i + 1));
        }
        o.AddComponent<MeshRenderer>().sharedMaterials = materials;
    }

    static Shader GetShader(string name)
    {
        Shader shader;
        if (!AssetsData.shaders.TryGetValue(name, out shader))
        {
            shader = Shader.Find(name);
        }
        return shader;
    }

    static Material NewMaterial(string name)
    {
        Material material = new Material(GetShader("Unlit - Transparent Colored"));
        material.name = name;
        return material;
    }

    /// <summary>
    /// 目录下的文件 包内和更新的合并 按名字排序
    /// </summary>
    static List<string> ListFiles(string folder)
    {
        SortedDictionary<string, string> keys = new SortedDictionary<string, string>(System.StringComparer.Ordinal);
        foreach (string root in new string[] { AssetsPath, UpdatePath })
        {
            string dir = Path.Combine(root, folder);
            if (!Directory.Exists(dir))
            {
                continue;
            }
            foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
            {
                string key = folder + "/" + file.Substring(dir.Length + 1).Replace('\\', '/');
                keys[key] = key;
            }
        }
        return new List<string>(keys.Keys);
    }
}
