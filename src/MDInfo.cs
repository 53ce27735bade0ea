/// <summary>
/// 地图的大小和需要随机生成的物品
/// </summary>
public class MDInfo
{
    public int width;
    public int high;
    /// <summary>
    /// 主干道上地雷个数的最小值和最大值
    /// </summary>
    public int[] mineCountInRode;
    /// <summary>
    /// 要生成的物品和个数
    /// </summary>
    public PropInfo[] propInfo;
}
