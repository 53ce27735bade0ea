/// <summary>
/// 关卡地图配置 (每个场景每一关一份, 由 ConfigManager.GetMapConfigInfo 读出, JsonMapper 解析).
/// 配置里写的是: level, isSpecial, mdInfo, availablePropInfo, taskValus, starPoints,
/// rewardSilverCoin, extraRewards, noMineDistance, 以及可选的 entrance, export, roadPoints,
/// cannotInArea, fixElementInfo. 其余成员由 MapManager.GenerateMap 和 GameOverManager 在开局时填写.
/// </summary>
public class MapData
{
    /// <summary>
    /// 关卡号 (从1开始)
    /// </summary>
    public int level;
    /// <summary>
    /// 特色关卡 1, 普通关卡 0
    /// </summary>
    public int isSpecial;
    /// <summary>
    /// 地图大小和需要生成的物品
    /// </summary>
    public MDInfo mdInfo;
    /// <summary>
    /// 本关可以使用的道具
    /// </summary>
    public PropInfo[] availablePropInfo;
    /// <summary>
    /// 通关条件, 每条 "条件类型,物品类型,数量" (ConditionType), 开局时转成 taskConditions
    /// </summary>
    public string[] taskValus;
    public TaskCondition[] taskConditions;
    /// <summary>
    /// 一星, 二星, 三星的分数
    /// </summary>
    public int[] starPoints;
    /// <summary>
    /// 银元奖励: 基础值, 按分数加成值
    /// </summary>
    public int[] rewardSilverCoin;
    /// <summary>
    /// 按星数额外赠送的道具
    /// </summary>
    public PropInfo[] extraRewards;
    /// <summary>
    /// 入口周围不放道具的距离
    /// </summary>
    public int noMineDistance;
    /// <summary>
    /// 入口, 出口
    /// </summary>
    public Point entrance;
    public Point export;
    /// <summary>
    /// 主干道 (第一个点是入口, 最后一个点是出口)
    /// </summary>
    public Point[] roadPoints;
    /// <summary>
    /// 固定的水域
    /// </summary>
    public WorterInfo[] cannotInArea;
    /// <summary>
    /// 固定摆放的元素
    /// </summary>
    public FixElementInfo[] fixElementInfo;
    /// <summary>
    /// 生成的水域
    /// </summary>
    public WorterInfo[] worterInfo;
    /// <summary>
    /// 生成后每个格子的元素 [x, y]
    /// </summary>
    public ElementInfo[,] elementInfo;
    /// <summary>
    /// 主干道上的地雷数
    /// </summary>
    public int mineInRode;
    /// <summary>
    /// 地图上的矛数
    /// </summary>
    public int spearCount;
}
