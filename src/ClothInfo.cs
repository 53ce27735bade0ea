/*
 * Builds a cloth from its property string and keeps its stones, its properties and that string in
 * step. The constructor parses the stone slots and property pairs, with the hole count taken from
 * the level found by type % 100. mountStone and TakeOutStone edit the slots and call
 * refreshProperty to rewrite the string. newCloth and NewBornCloth build fresh clothes through
 * create.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 衣服: 一件有自己编号的 PropInfo. 属性串为 "编号|宝石,宝石,宝石|属性*值,属性*值":
/// 每个宝石孔一项 (-1 为空孔, 孔数由 ClothConstants 中衣服等级的 stoneHoleNum 决定),
/// 属性为 PropertyType 的值及加成. 衣服等级为类型的后两位 (4401 为 1 级).
/// </summary>
public class ClothInfo : PropInfo
{
	private const char SEPARATOR = '|';
	/// <summary>
	/// A counter appended to new serials, so two clothes made within the same tick still differ.
	/// </summary>
	private static int snIndex;

	/// <summary>
	/// 宝石孔: 镶嵌的宝石类型, -1 为空
	/// </summary>
	public int[] stones = new int[0];
	/// <summary>
	/// 衣服的属性加成
	/// </summary>
	public Dictionary<PropertyType, int> properties = new Dictionary<PropertyType, int>();

	public ClothInfo(PropInfo info) : this(info.type, info.count, info.property)
	{
	}

	public ClothInfo(int type, int count, string property) : base(type, count, property)
	{
		// Two separators are appended so the split always has at least three parts: a bare serial
		// "abc" becomes "abc||", which gives an empty stone part and an empty property part.
		string[] values = (this.property + SEPARATOR + SEPARATOR).Split(SEPARATOR);
		int holeNum = getLevelInfo(type) == null ? 0 : getLevelInfo(type).stoneHoleNum;
		int[] mounted = StringUtil.String2IntArray(values[1], ",");
		// The length is the larger of the level's hole count and the number of stored stones, so
		// extra stored stones are kept and missing holes are filled with -1.
		stones = new int[Math.Max(holeNum, mounted.Length)];
		for (int i = 0; i < stones.Length; i++)
		{
			stones[i] = i < mounted.Length ? mounted[i] : -1;
		}
		foreach (int[] item in StringUtil.String2IntArrays(values[2], ",", "*"))
		{
			properties[(PropertyType)item[0]] = item[1];
		}
	}

	public override PropInfo clone()
	{
		return new ClothInfo(type, count, property);
	}

	public int getStoneHoleSize()
	{
		return stones.Length;
	}

	/// <summary>
	/// 是否镶了宝石
	/// </summary>
	public bool hasStone()
	{
		foreach (int stone in stones)
		{
			if (stone != -1)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 把宝石镶在第一个空孔里
	/// </summary>
	public void mountStone(int stoneId)
	{
		// Takes the first -1 slot; when there is no empty hole, the call changes nothing.
		int index = Array.IndexOf(stones, -1);
		if (index >= 0)
		{
			stones[index] = stoneId;
			refreshProperty();
		}
	}

	/// <summary>
	/// 取出一颗这种宝石, 孔变空
	/// </summary>
	public void TakeOutStone(int stoneId)
	{
		int index = Array.IndexOf(stones, stoneId);
		if (index >= 0)
		{
			stones[index] = -1;
			refreshProperty();
		}
	}

	/// <summary>
	/// 是不是这一件衣服 (类型相同, 编号相同)
	/// </summary>
	public bool Equal(int type, string property)
	{
		// Stones and properties are not compared, so the same cloth still matches after stones are
		// mounted.
		return this.type == type && StringUtil.isEqual(getSn(this.property), getSn(property));
	}

	/// <summary>
	/// 存数据库和发给服务器的串: "类型_属性" (DataManagerTool.ClothInfo2ClothObj 还原)
	/// </summary>
	public string GetDataBaseInfo()
	{
		return type + "_" + property;
	}

	/// <summary>
	/// 新合成或获得的衣服: 新编号, 空宝石孔, 银币加成在等级的范围内随机
	/// </summary>
	public static ClothInfo newCloth(int type)
	{
		ClothLevelInfo level = getLevelInfo(type);
		int silverCoinPlus = level == null ? 0 : RandomTool.randomInt(level.sliverCoinPlusMinValue, level.sliverCoinPlusMaxValue);
		return create(type, DateTime.UtcNow.Ticks.ToString("x") + (snIndex++), silverCoinPlus);
	}

	/// <summary>
	/// 新玩家穿着的衣服: 编号 "0", 银币加成取等级的最小值
	/// </summary>
	public static ClothInfo NewBornCloth(int type)
	{
		ClothLevelInfo level = getLevelInfo(type);
		return create(type, "0", level == null ? 0 : level.sliverCoinPlusMinValue);
	}

	private static ClothInfo create(int type, string sn, int silverCoinPlus)
	{
		// refreshProperty later rewrites the property string so it includes the silver coin bonus
		// added after construction.
		ClothInfo cloth = new ClothInfo(type, 1, sn);
		if (silverCoinPlus > 0)
		{
			cloth.properties[PropertyType.SILVER_COIN_PLUS] = silverCoinPlus;
		}
		cloth.refreshProperty();
		return cloth;
	}

	private static ClothLevelInfo getLevelInfo(int type)
	{
		ClothLevelInfo level;
		ClothConstants.MAP.TryGetValue(type % 100, out level);
		return level;
	}

	private void refreshProperty()
	{
		List<string> items = new List<string>();
		foreach (KeyValuePair<PropertyType, int> item in properties)
		{
			items.Add((int)item.Key + "*" + item.Value);
		}
		property = getSn(property) + SEPARATOR + StringUtil.Array2String(stones, ",") + SEPARATOR + string.Join(",", items.ToArray());
	}
}
