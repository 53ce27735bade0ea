/// <summary>
/// 成就信息 (排行榜的成就页).
/// </summary>
public class AchieveInfo
{
}
