/*
 * Loads drop_ratio rows, each an id, a ratioMin/ratioMax pair and an extra field, and rolls drops
 * from them, scaled by LUCK_PLUS. init must run first: it fills list and sets
 * TREASURE_DROP_RATIO_INFO, which the treasure methods read.
 */
using System.Collections.Generic;
using LitJson;

public class DropRatioConstants
{
	public static List<DropRatioInfo> list = new List<DropRatioInfo>();
	public static DropRatioInfo TREASURE_DROP_RATIO_INFO = null;
	private const int BASE_RATIO = 50;

	public static void init()
	{
		list.Clear();
        string[][] datas = StringUtil.String2Arrays(StringUtil.ReadText("drop_ratio"), "\n", ";");
		foreach (string[] line in datas)
		{
			if (StringUtil.isEmpty(line))
			{
				continue;
			}
			int index = 0;
			int id = int.Parse(StringUtil.getString(line, index++));
			int[] ratio = StringUtil.String2IntArray(StringUtil.getString(line, index++), "/");
			string other = StringUtil.getString(line, index++);
			DropRatioInfo dropRatioInfo = new DropRatioInfo(id, ratio[0], ratio[1], other);
			// The row with id 5004 is kept apart as the treasure row and never enters list.
			if (id == 5004)
			{
				TREASURE_DROP_RATIO_INFO = dropRatioInfo;
			}
            else
            {
                list.Add(dropRatioInfo);
            }
		}
	}
    /// <summary>
    /// 以编辑器摄像头远近距离获取掉落物品
    /// </summary>
    public static List<PropInfo> getDropProps(int mapSize)
    {
        List<PropInfo> propInfos = new List<PropInfo>();

        //材料类
        int materialId = PropTool.getCurrentMaterialId();

        //矿石
        for (int i = 0; i < list.Count; i++)
        {
            int proNum = 0;
            DropRatioInfo dropRatioInfo = list[i];
            // Integer scaling: ratioMin 1, ratioMax 2, luck 20 and mapSize 1 give 1 * 120 * 1 / 2
            // = 60.
            int currentRatioMin = dropRatioInfo.ratioMin * (100 + DataManagerTool.getPropertyValue(PropertyType.LUCK_PLUS))* mapSize / dropRatioInfo.ratioMax;
            // Each full 50 above 50 costs one roll against BASE_RATIO; 60 gives one roll and
            // leaves 10 for the final roll.
            while (currentRatioMin > BASE_RATIO)
            {
                if (RandomTool.randomInt(1, 100) <= BASE_RATIO)
                {
                    proNum++;
                }
                currentRatioMin -= BASE_RATIO;
            }
            if (RandomTool.randomInt(1, 100) <= currentRatioMin)
            {
                proNum++;
            }

            // Rows that getPropSameType reports as 47 yield the current material instead, unless
            // it is -1. A PropInfo is added even when proNum is 0.
            if (PropTool.getPropSameType(dropRatioInfo.id) == 47 && materialId != -1)
            {
                propInfos.Add(new PropInfo(materialId, proNum));
            }
            else
            {
                propInfos.Add(new PropInfo(dropRatioInfo.id, proNum));
            }
        }

        return propInfos;
    }
	/// <summary>
	/// 编辑模式是否需要宝箱
	/// </summary>
	/// <returns></returns>
	public static bool isDropTreasure()
	{
		return RandomTool.randomInt(1, TREASURE_DROP_RATIO_INFO.ratioMax * 100) <= TREASURE_DROP_RATIO_INFO.ratioMin * (100 + DataManagerTool.getPropertyValue(PropertyType.LUCK_PLUS));
	}

	/// <summary>
	/// 获取宝箱的奖励
	/// </summary>
	/// <returns></returns>
	public static List<PropInfo> getTreasureProps()
	{
		// Entries are split by "!" and fields by ":"; every entry but the last is a reward group
		// with its weight in field 1, and the last is the special entry.
		string[][] otherInfos = StringUtil.String2Arrays(TREASURE_DROP_RATIO_INFO.otherInfo, "!", ":");
		int count = otherInfos.Length;
		int[] ratios = new int[count];
		int totalNum = 0;
		for (int i = 0; i < count - 1; i++)
		{
			ratios[i] = int.Parse(otherInfos[i][1]);
			totalNum += ratios[i];
		}
		// Weighted pick: with weights 3, 5 and 2 (total 10), a roll of 7 passes the first group (7
		// - 3 = 4) and stops at index 1.
		int random = RandomTool.randomInt(1, totalNum);
		int selectIndex = 0;
		for (int i = 0; i < count - 1; i++)
		{
			if (random <= ratios[i])
			{
				selectIndex = i;
				break;
			}
			random -= ratios[i];
		}
		List<PropInfo> currentProps = new List<PropInfo>();
		int[][] rewardInfos = StringUtil.String2IntArrays(otherInfos[selectIndex][0], ",", "*");
		for (int i = 0; i < rewardInfos.Length; i++)
		{
			int num = RandomTool.randomInt(rewardInfos[i][1], rewardInfos[i][2]);
			if (num > 0)
			{
				currentProps.Add(new PropInfo(rewardInfos[i][0], num));
			}
		}
		int specialRatio = int.Parse(otherInfos[count - 1][1]);
		int luckAdd = DataManagerTool.getPropertyValue(PropertyType.LUCK_PLUS);
		// The special id is drawn when a roll up to 1000000 is at or below specialRatio * (100 +
		// luck).
		bool isGetSpecial = RandomTool.randomInt(1, 1000000) <= specialRatio * (100 + luckAdd);
		if (isGetSpecial)
		{
			int[] sepcials = StringUtil.String2IntArray(otherInfos[count - 1][0], "*");
			currentProps.Add(new PropInfo(sepcials[RandomTool.randomInt(0, sepcials.Length - 1)], 1));
		}
		return currentProps;
	}
}

public class DropRatioInfo {
	public int id;
	public int ratioMin;
	public int ratioMax;
	public string otherInfo;

	public DropRatioInfo(int id, int ratioMin, int ratioMax, string otherInfo = null)
	{
		this.id = id;
		this.ratioMin = ratioMin;
		this.ratioMax = ratioMax;
		this.otherInfo = otherInfo;
	}
}
