/// <summary>
/// 充值金币的档位: 花 price 元, 得 buyGemNum 个金币, 另送 giveGemNum 个. id 为 0 的是首充.
/// </summary>
public class RechargeInfo
{
	public int id;
	public int price;
	public int buyGemNum;
	public int giveGemNum;

	public RechargeInfo(int id, int price, int buyGemNum, int giveGemNum)
	{
		this.id = id;
		this.price = price;
		this.buyGemNum = buyGemNum;
		this.giveGemNum = giveGemNum;
	}

	/// <summary>
	/// 折扣: 买的金币占得到的金币的比例, 1 为不打折
	/// </summary>
	public float getDiscountValue()
	{
		return buyGemNum * 1f / (buyGemNum + giveGemNum);
	}

	public string getDiscountStr()
	{
		return UITool.getDiscountStr(getDiscountValue());
	}
}
