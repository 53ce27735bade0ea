/// <summary>
/// 随机摆放地图物品 (PropCreater) 用到的物品编号 (GoodsType) 和类别 (编号 / 1000 或 / 100).
/// </summary>
public class Define
{
	/// <summary>
	/// 水 (地形).
	/// </summary>
	public const int ID_WATER = (int)GoodsType.TERRAIN_WORTER;
	/// <summary>
	/// 普通箱子: 每格默认的箱子, 仍可摆放其他物品.
	/// </summary>
	public const int ID_TREASURE_CAN = (int)GoodsType.BOX_BOX;
	/// <summary>
	/// 宝箱.
	/// </summary>
	public const int ID_TREASURE = (int)GoodsType.BOX_TREASURE;
	/// <summary>
	/// 关着同伴的笼子 (属性为 "1" 的那个里面有同伴).
	/// </summary>
	public const int ID_GIRL_SHOW = (int)GoodsType.ORGAN_CAGE;
	/// <summary>
	/// 单向弓弩.
	/// </summary>
	public const int ID_BOW = (int)GoodsType.ORGAN_CROSSBOOW1;
	/// <summary>
	/// 双向弓弩.
	/// </summary>
	public const int ID_DOUBLEBOW = (int)GoodsType.ORGAN_CROSSBOOW2;
	/// <summary>
	/// 十字弓弩.
	/// </summary>
	public const int ID_CROSSBOW = (int)GoodsType.ORGAN_CROSSBOOW4;
	/// <summary>
	/// 地雷 (也放在主路上).
	/// </summary>
	public const int ID_PLANT_2 = (int)GoodsType.ORGAN_BOMB;
	/// <summary>
	/// 青蛙, 放在地雷旁边.
	/// </summary>
	public const int ID_FROG = (int)GoodsType.MONSTER_FROG;
	/// <summary>
	/// 公路炸弹: 道具中的炸弹, 个数加上主路地雷数.
	/// </summary>
	public const int ID_PET_BONE = (int)GoodsType.PROP_BOMB;
	/// <summary>
	/// 钥匙: 必须放在入口可到达的地方.
	/// </summary>
	public const int ID_RICECAKE_BASKET = (int)GoodsType.PROP_KEY;

	/// <summary>
	/// 类别 (编号 / 1000).
	/// </summary>
	public const int TYPE_BOX = (int)GoodsSameType.BOX;
	public const int TYPE_PROP_FOOD = (int)GoodsSameType.PROP;
	public const int TYPE_PROP_OBSTACLE = (int)GoodsSameType.MONSTER;
	public const int TYPE_PROP_TRAP = (int)GoodsSameType.ORGAN;
	/// <summary>
	/// 收集类道具 (编号 / 100), 必须放在入口可到达的地方.
	/// </summary>
	public const int TYPE_PROP_2AND3_HOOK = PropTool.COLLECT;
}
