/// <summary>
/// 充值数据
/// </summary>
public class RechargeData
{
	/// <summary>
	/// otherInfo 为以 ',' 分隔的整数
	/// </summary>
	public static RechargeRMBInfo GetRechargeInfo(int type, string otherInfo)
	{
		return new RechargeRMBInfo(type, StringUtil.String2IntArray(otherInfo, ","));
	}
}
