/// <summary>
/// 游戏中其他标志信息，不影响游戏逻辑信息
/// </summary>
public class OtherInfo
{
    /// <summary>
    /// 新服装补偿--1
    /// </summary>
    public const int CLOTHC_COMPOSE = 0;
    /// <summary>
    /// 首冲奖励计算-1
    /// </summary>
    public const int FIRST_RECHARG = 1;
    /// <summary>
    /// 已经点击所有新手向导
    /// </summary>
    public const int CLICK_HELP_DONE = 2;
    /// <summary>
    /// 获取玩家其他信息
    /// </summary>
    /// <param name="index">信息下标</param>
    /// <returns>对应的信息</returns>
    public static bool GetValue(int index)
    {

        if (index == CLICK_HELP_DONE)
        {
            // The help flag counts as set at 3 or more; the other flags need exactly 1.
            return GetIntValue(index) >= 3;
        }
        else
        {
            return GetIntValue(index) == 1;
        }
    }
    public static int GetIntValue(int index)
    {
        // Strings shorter than 9 characters get three more zero fields in memory; e.g. 0,0,0
        // becomes 0,0,0,0,0,0, and indexes 0 to 2 still read the same values.
        if (DataManager.playerData.otherInfo.Length < 9)
        {
            DataManager.playerData.otherInfo += ",0,0,0";
        }
        string[] temp = StringUtil.String2Array(DataManager.playerData.otherInfo, ",");
        return int.Parse(temp[index]);
    }
    /// <summary>
    /// 更改其他标志值
    /// </summary>
    public static void SetValue(int index, int value)
    {
        // SetValue does not pad, so index must fall within the existing fields.
        string[] temp = StringUtil.String2Array(DataManager.playerData.otherInfo, ",");
        temp[index] = value.ToString();
        DataManager.playerData.otherInfo = DataManagerTool.GetStringArry2String(temp, ',');
    }

}
