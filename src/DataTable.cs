/// <summary>
/// These names must match the tables in the local SQLite database.
/// </summary>
public class  DataTable 
{
    /// <summary>
    ///  玩家个人信息
    /// </summary>
    public const string userInfoTable = "userInfo";
    /// <summary>
    ///背包物品信息表
    /// </summary>
    public const string packageInfoTable = "packageInfo";
    /// <summary>
    /// 玩家关卡信息表
    /// </summary>
    public const string passLevelInfoTable = "passLevelInfo";
    /// <summary>
    /// 玩家操作表
    /// </summary>
    public const string operationInfoTable = "operationInfo";
    /// <summary>
    /// 玩家每关游戏信息
    /// </summary>
    public const string playerLevelData = "playerLevelData";
}
