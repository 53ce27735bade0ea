/*
 * Loads the shop text table into static lists and maps, then answers lookups by goods type and
 * daily purchase limits. init parses each row by kind with a running field index and must run
 * before any lookup; it clears everything first, so calling it again reloads rather than
 * duplicating. getPropBuyLimit pairs with DataManagerTool.GetCurrentDayGoodsBuyTimes, which sums
 * today's purchases under the same id.
 */
using System.Collections.Generic;

/// <summary>
/// 商店配置 "shop": 每行以 ';' 分隔, 第一项为种类:
/// 1;id;价格;原价;货币类型;类型*数量,类型*数量   礼包
/// 2;id;类型;数量;价格;原价;货币类型;每日限购      道具页的物品
/// 3;id;类型;数量;价格;原价;货币类型;每日限购      宠物页的物品
/// 4;id;人民币价格;金币数;赠送金币数                充值金币的档位 (id 0 为首充)
/// 5;充值类型;人民币价格                             其他充值 (RechargeType) 的价格
/// 原价为 0 表示不打折, 每日限购为 0 表示不限, 货币类型为 GoodsType 的值 (9001 金币, 9002 银币).
/// 礼包和物品的 id 一起记购买次数, 所以种类 1 到 3 的 id 不能重复.
/// </summary>
public class ShopConstants
{
	public static List<ShopPackageInfo> packages = new List<ShopPackageInfo>();
	public static List<ShopPropInfo> list1 = new List<ShopPropInfo>();
	public static List<ShopPropInfo> list2 = new List<ShopPropInfo>();
	public static Dictionary<int, RechargeInfo> rechargeInfos = new Dictionary<int, RechargeInfo>();
	/// <summary>
	/// 充值类型对应的人民币价格 (金币充值的价格在 rechargeInfos 中)
	/// </summary>
	public static Dictionary<int, int> rechargePrices = new Dictionary<int, int>();

	public static void init()
	{
		packages.Clear();
		list1.Clear();
		list2.Clear();
		rechargeInfos.Clear();
		rechargePrices.Clear();
		string[][] datas = StringUtil.String2Arrays(StringUtil.ReadText("shop"), "\n", ";");
		foreach (string[] line in datas)
		{
			// Empty rows are skipped; every other row must parse kind and id as integers, and a
			// row of unknown kind is then ignored.
			if (StringUtil.isEmpty(line))
			{
				continue;
			}
			int index = 0;
			// index++ consumes fields in order, so the field order in the table must match these
			// reads exactly.
			int kind = int.Parse(StringUtil.getString(line, index++));
			int id = int.Parse(StringUtil.getString(line, index++));
			if (kind == 1)
			{
				int price = int.Parse(StringUtil.getString(line, index++));
				int oldPrice = int.Parse(StringUtil.getString(line, index++));
				GoodsType resourceType = (GoodsType)int.Parse(StringUtil.getString(line, index++));
				int[][] items = StringUtil.String2IntArrays(StringUtil.getString(line, index++), ",", "*");
				PropInfo[] props = new PropInfo[items.Length];
				for (int i = 0; i < items.Length; i++)
				{
					// Each item must hold both a type and a count; a single number makes
					// items[i][1] throw.
					props[i] = new PropInfo(items[i][0], items[i][1]);
				}
				packages.Add(new ShopPackageInfo(id, price, oldPrice, resourceType, props));
			}
			else if (kind == 2 || kind == 3)
			{
				int type = int.Parse(StringUtil.getString(line, index++));
				int count = int.Parse(StringUtil.getString(line, index++));
				int price = int.Parse(StringUtil.getString(line, index++));
				int oldPrice = int.Parse(StringUtil.getString(line, index++));
				GoodsType resourceType = (GoodsType)int.Parse(StringUtil.getString(line, index++));
				// Kind 2 goes to list1 and kind 3 goes to list2.
				int buyNumLimit = int.Parse(StringUtil.getString(line, index++));
				(kind == 2 ? list1 : list2).Add(new ShopPropInfo(id, type, count, price, oldPrice, resourceType, buyNumLimit));
			}
			else if (kind == 4)
			{
				int price = int.Parse(StringUtil.getString(line, index++));
				int buyGemNum = int.Parse(StringUtil.getString(line, index++));
				int giveGemNum = int.Parse(StringUtil.getString(line, index++));
				// Dictionary.Add throws on a repeated id, so recharge ids and recharge types must
				// be unique.
				rechargeInfos.Add(id, new RechargeInfo(id, price, buyGemNum, giveGemNum));
			}
			else if (kind == 5)
			{
				// For kind 5 the second field, read as id, is the recharge type key.
				rechargePrices.Add(id, int.Parse(StringUtil.getString(line, index++)));
			}
		}
	}

	/// <summary>
	/// 卖这种物品的商品, 没有时为 null
	/// </summary>
	public static ShopPropInfo getShopInfo(int propId)
	{
		// list1 is searched first, so when both lists sell the same type the list1 entry wins.
		foreach (ShopPropInfo info in list1)
		{
			if (info.type == propId)
			{
				return info;
			}
		}
		foreach (ShopPropInfo info in list2)
		{
			if (info.type == propId)
			{
				return info;
			}
		}
		return null;
	}

	/// <summary>
	/// 商品每日可买的次数; 不限购的商品和礼包为 int.MaxValue
	/// </summary>
	public static int getPropBuyLimit(int id)
	{
		foreach (ShopPropInfo info in list1)
		{
			// A limit of 0 is skipped, so an unlimited item falls through to int.MaxValue;
			// packages are never searched and get the same result.
			if (info.id == id && info.buyNumLimit > 0)
			{
				return info.buyNumLimit;
			}
		}
		foreach (ShopPropInfo info in list2)
		{
			if (info.id == id && info.buyNumLimit > 0)
			{
				return info.buyNumLimit;
			}
		}
		return int.MaxValue;
	}
}
