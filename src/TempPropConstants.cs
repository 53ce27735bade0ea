using System.Collections.Generic;

/// <summary>
/// 进关卡前临时购买的道具的银币价格, 配置 "temp_prop": 每行 "道具类型;价格".
/// </summary>
public class TempPropConstants
{
	private static Dictionary<int, int> MAP = new Dictionary<int, int>();

	public static void init()
	{
		MAP.Clear();
		string[][] datas = StringUtil.String2Arrays(StringUtil.ReadText("temp_prop"), "\n", ";");
		foreach (string[] line in datas)
		{
			if (StringUtil.isEmpty(line))
			{
				continue;
			}
			int index = 0;
			int type = int.Parse(StringUtil.getString(line, index++));
			int price = int.Parse(StringUtil.getString(line, index++));
			MAP.Add(type, price);
		}
	}

	/// <summary>
	/// Throws KeyNotFoundException for a type that is not in the table.
	/// </summary>
	public static int getPrice(int type)
	{
		return MAP[type];
	}
}
