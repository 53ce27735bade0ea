/// <summary>
/// 商店里的单个物品: 一次买 count 个 type, 花 price 个 resourceType 货币.
/// </summary>
public class ShopPropInfo : PropInfo
{
	/// <summary>
	/// 商品编号 (购买记录和每日限购用)
	/// </summary>
	public int id;
	public int price;
	/// <summary>
	/// 原价, 大于 0 时表示打折
	/// </summary>
	public int oldPrice;
	public GoodsType resourceType;
	/// <summary>
	/// 每日限购次数, 不大于 0 为不限
	/// </summary>
	public int buyNumLimit;

	public ShopPropInfo(int id, int type, int count, int price, int oldPrice, GoodsType resourceType, int buyNumLimit) : base(type, count)
	{
		this.id = id;
		this.price = price;
		this.oldPrice = oldPrice;
		this.resourceType = resourceType;
		this.buyNumLimit = buyNumLimit;
	}
}
