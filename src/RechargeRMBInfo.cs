/// <summary>
/// 一次人民币充值: 充值类型 (RechargeType), 附加信息 (金币档位 id, 或场景, 关卡), 价格.
/// 金币充值的 id 为档位 id, 其他充值的 id 为 100 + 充值类型.
/// </summary>
public class RechargeRMBInfo
{
	public int id;
	public int type;
	public int[] otherInfo;
	/// <summary>
	/// 附加信息, 以 ',' 连接
	/// </summary>
	public string rechargeOtherInfo;
	/// <summary>
	/// 人民币价格
	/// </summary>
	public string RMB;
	/// <summary>
	/// 得到的金币数 (金币充值)
	/// </summary>
	public int count;
	/// <summary>
	/// 是否首充
	/// </summary>
	public bool isFirst;

	public RechargeRMBInfo(int type, int[] otherInfo)
	{
		this.type = type;
		this.otherInfo = otherInfo;
		this.rechargeOtherInfo = StringUtil.Array2String(otherInfo, ",");
		if (type == (int)RechargeType.BUY_GOLD_COIN)
		{
			RechargeInfo info = ShopConstants.rechargeInfos[otherInfo[0]];
			id = info.id;
			RMB = info.price + string.Empty;
			count = info.buyGemNum + info.giveGemNum;
			isFirst = info.id == 0;
		}
		else
		{
			id = 100 + type;
			int price;
			ShopConstants.rechargePrices.TryGetValue(type, out price);
			RMB = price + string.Empty;
		}
	}
}
