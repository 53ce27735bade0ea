/// <summary>
/// 配置管理: 配置文本由 AssetsLoader 从 Assets/Config 读入 (更新过的在 persistentDataPath, 优先),
/// 名字是 Config 下不带扩展名的相对路径, 如 "language", "Map/0_1".
/// </summary>
public class ConfigManager
{
    /// <summary>
    /// 地图配置的目录, 文件名为 "场景_关卡", 如 Map/0_1 是第一个场景的第一关
    /// </summary>
    const string MAP = "Map/";

    /// <summary>
    /// 解析所有配置
    /// </summary>
    public static void init()
    {
        LanguageResources.init();
        ErrorCode.init();
        NameCreator.init();
        KeyWordTool.init();
        PropConstants.init();
        ClothConstants.init();
        ComposeConstants.init();
        DropRatioConstants.init();
        ShopConstants.init();
        SignConstants.init();
        StarRewardsConstants.init();
        TempPropConstants.init();
    }

    /// <summary>
    /// 读取玩家数据, 之后解析和玩家有关的配置 (分数表里的同伴按玩家的同伴角色)
    /// </summary>
    public static void initPlayerData()
    {
        DataManager.instance.Init();
        PointConstants.init();
    }

    /// <summary>
    /// 配置文本
    /// </summary>
    public static string GetConfigInfo(string name)
    {
        return AssetsData.GetConfigText(name);
    }

    /// <summary>
    /// 地图配置文本, scene 从0开始, level 从1开始
    /// </summary>
    public static string GetMapConfigInfo(int scene, int level)
    {
        return GetConfigInfo(MAP + scene + "_" + level);
    }
}
