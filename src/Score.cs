#region 分数类
/// <summary>
/// 奖励积分类
/// </summary>
public class GoodsScore
{
    /// <summary>
    /// 捡到奖励后得分项
    /// </summary>
    public int pointItem;
    /// <summary>
    /// 道具分数对应的物品类型
    /// </summary>
    public int goodsType;
    /// <summary>
    /// 得分
    /// </summary>
    public int score;
    /// <summary>
    /// 无参构造
    /// </summary>
    public GoodsScore()
    { }

    public GoodsScore(int pointItem,int goodsType,int score)
    {
        this.pointItem = pointItem;
        this.goodsType =goodsType;
        this.score = score;
    }
    /// <summary>
    /// 获取道具的完整分数
    /// </summary>
    /// <param name="ExtraCount">额外次数</param>
    /// <returns>额外次数所获得的分数</returns>
    public virtual int  GetScore(int ExtraCount = 0)
    {
        // The base score ignores ExtraCount.
        return score;
    }

}

/// <summary>
/// 宝箱实例
/// </summary>
public class BoxScore : GoodsScore
{
    /// <summary>
    /// 每开启一个增加多少宝箱
    /// </summary>
    public int moreOneExtraScore;
    /// <summary>
    /// goodsType is fixed to the BOX_TREASURE code instead of being passed in.
    /// </summary>
    public BoxScore(int pointItem,int score,int moreOneExtraScore) : base()
    {
        this.pointItem = pointItem;
        this.goodsType = GoodsType.BOX_TREASURE.GetHashCode();
        this.score = score;
        this.moreOneExtraScore = moreOneExtraScore;
    }
    public override int GetScore(int ExtraCount)
    {
        // Each extra opening adds moreOneExtraScore; e.g. score 100, extra 20 and ExtraCount 3
        // give 160.
        return score +ExtraCount * moreOneExtraScore ;
    }

}

/// <summary>
/// 按时间加积分的类对应关系
/// </summary>
public class MoreTimeScore : GoodsScore
{
    public MoreTimeScore(int pointItem, int score) : base()
    {
        this.pointItem = pointItem;
        this.score = score;
    }
    /// <summary>
    /// Default parameter values bind to the static type at the call site. Through a MoreTimeScore
    /// reference, GetScore() multiplies by 1; through a GoodsScore reference it passes 0 and
    /// returns 0. goodsType stays 0, since this constructor does not set it.
    /// </summary>
    public override int GetScore(int timeCount = 1)
    {
        return score * timeCount;
    }
}
#endregion
