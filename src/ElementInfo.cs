/// <summary>
/// 地图一个格子上的元素: 地形, 箱子, 道具和道具属性
/// </summary>
public class ElementInfo
{
    public int terrain;
    /// <summary>
    /// MapTool reads -1 in box and prop as empty; terrain is the bottom layer, used when both are
    /// empty.
    /// </summary>
    public int box;
    public int prop;
    public string propProperty;

    public ElementInfo(int terrain, int box, int prop, string propProperty)
    {
        this.terrain = terrain;
        this.box = box;
        this.prop = prop;
        this.propProperty = propProperty;
    }
}
