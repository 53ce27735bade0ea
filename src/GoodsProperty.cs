/// <summary>
///     道具属性值键值对
/// </summary>
public class GoodsProperty
{
    /// <summary>
    ///     稻草人
    /// </summary>
    public int sanGlassAddTime;//1
    /// <summary>
    ///     千里镜
    /// </summary>
    public int sightGlassTime;//2
    /// <summary>
    ///     云朵发射器
    /// </summary>
    public int cloudsLauncherSpaceTime;//特殊
    /// <summary>
    ///     南瓜头Speed
    /// </summary>
    public int pumpkinHeadSpeed;//特殊

    /// <summary>
    ///     南瓜头
    /// </summary>
    public int pumpkinHeadIceTime;//3

    /// <summary>
    ///     稻草
    /// </summary>
    public int scarecrowIceTime;//4

    /// <summary>
    ///     蝎子
    /// </summary>
    public int scorpionIceTime;//5

    /// <summary>
    ///     蝎子洞
    /// </summary>
    public int scorpionHoleTime;//6

    /// <summary>
    ///     弩
    /// </summary>
    public int crossboowIceTime;//7
    /// <summary>
    ///     弩弹速
    /// </summary>
    public int crossboowSpeed;//特殊
    /// <summary>
    ///     弩移动步数
    /// </summary>
    public int crossboowDistance;//特殊
    /// <summary>
    ///     弩填弹时间
    /// </summary>
    public int crossboowSpaceTime;//特殊
    /// <summary>
    ///     定时炸弹引爆间隔时间
    /// </summary>
    public int timeBombIceTime;

    /// <summary>
    ///     箱子表
    /// </summary>
    public int boxIceAwakeTime;


}
