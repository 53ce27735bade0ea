/// <summary>
/// 一个场景的配置
/// </summary>
public class SceneData
{
    /// <summary>
    /// 关卡数
    /// </summary>
    public int levelCount;
    /// <summary>
    /// 开启需要的星数
    /// </summary>
    public int openNeedStar;
    /// <summary>
    /// 金币解锁的价格
    /// </summary>
    public int unlockPrice;
    /// <summary>
    /// 每一关是否是特色关卡 (1 是)
    /// </summary>
    public int[] specialLevels;
    /// <summary>
    /// 场景是否已开启 (运行时)
    /// </summary>
    public bool isOpen;
}
