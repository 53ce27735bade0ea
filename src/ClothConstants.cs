/*
 * Loads the cloth table into MAP, keyed by level. init clears MAP first, then splits the text into
 * lines by newline and into fields by semicolon. Each row gives a level, a comma pair for
 * sliverCoinPlusMinValue and sliverCoinPlusMaxValue, and a stoneHoleNum. Rows that
 * StringUtil.isEmpty flags are skipped, and a repeated level makes Dictionary.Add throw.
 */
using System.Collections.Generic;
using LitJson;

public class ClothConstants
{
	public static Dictionary<int, ClothLevelInfo> MAP = new Dictionary<int, ClothLevelInfo> ();
	
	public static void init()
	{

		MAP.Clear ();
		string[][] datas = StringUtil.String2Arrays (StringUtil.ReadText ("cloth"), "\n", ";");
		foreach (string[] line in datas)
		{
			if (StringUtil.isEmpty (line))
			{
				continue;
			}
			int index = 0;
			int level = int.Parse (StringUtil.getString (line, index++));
			string[] values = StringUtil.String2Array(StringUtil.getString (line, index++), ",");
			int sliverCoinPlusMinValue = int.Parse (values [0]);
			int sliverCoinPlusMaxValue = int.Parse (values [1]);
			int stoneHoleNum = int.Parse (StringUtil.getString (line, index++));

			MAP.Add(level, new ClothLevelInfo(level, sliverCoinPlusMinValue, sliverCoinPlusMaxValue, stoneHoleNum)); 
		}
	}
}

public class ClothLevelInfo
{
	public int level;
	public int sliverCoinPlusMinValue;
	public int sliverCoinPlusMaxValue;
	public int stoneHoleNum;

	public ClothLevelInfo(int level, int sliverCoinPlusMinValue, int sliverCoinPlusMaxValue, int stoneHoleNum)
	{
		this.level = level;
		this.sliverCoinPlusMinValue = sliverCoinPlusMinValue;
		this.sliverCoinPlusMaxValue = sliverCoinPlusMaxValue;
		this.stoneHoleNum = stoneHoleNum;
	}
}
