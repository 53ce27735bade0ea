/// <summary>
/// 商店里的礼包: 一次买下 props 中的全部物品.
/// </summary>
public class ShopPackageInfo
{
	public int id;
	public int price;
	/// <summary>
	/// 原价, 大于 0 时表示打折
	/// </summary>
	public int oldPrice;
	public GoodsType resourceType;
	public PropInfo[] props;

	public ShopPackageInfo(int id, int price, int oldPrice, GoodsType resourceType, PropInfo[] props)
	{
		this.id = id;
		this.price = price;
		this.oldPrice = oldPrice;
		this.resourceType = resourceType;
		this.props = props;
	}
}
