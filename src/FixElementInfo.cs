/// <summary>
/// 地图配置中固定摆放的元素
/// </summary>
public class FixElementInfo
{
    /// <summary>
    /// 位置
    /// </summary>
    public Point p;
    /// <summary>
    /// 物品类型 (1002 回复点, 5xxx 箱子, 其他是道具)
    /// </summary>
    public int type;
    /// <summary>
    /// 道具属性
    /// </summary>
    public string property;
}
