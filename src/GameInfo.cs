using UnityEngine;

/// <summary>
/// game基础数据类
/// </summary>
public class GameInfo
{
    /// <summary>
    /// 游戏中Cavans的自适应宽
    /// </summary>
    public int width = 1920;
    /// <summary>
    /// 游戏中Cavans的自适应高
    /// </summary>
    public int high = 1080;
    /// <summary>
    /// 游戏的版本号
    /// </summary>
    public string version = "V1.0.0";
    /// <summary>
    /// 游戏最新的热更时间的ID
    /// </summary>
    public int versionId = 10000;
    /// <summary>
    /// 构造函数
    /// </summary>
    public GameInfo() { }

    /// <summary>
    /// 初始化游戏主要数据
    /// </summary>
    public GameInfo(int width,int high)
    {
        // Fallback values used until Init replaces gameInfo with the "gameinfo" config.
        this.width = width;
        this.high = high;
    }
}
