/*
 * Loads the compose table into MAP, keyed by id; each row holds semicolon fields for id,
 * materialId, needNum, price and a resource type. init clears MAP first so it can run again. Empty
 * lines are skipped, and a repeated id makes Dictionary.Add throw.
 */
using System.Collections.Generic;
using LitJson;

public class ComposeConstants
{
	public static Dictionary<int, ComposeInfo> MAP = new Dictionary<int, ComposeInfo>();

	public static void init () {

		MAP.Clear();

		string[][] datas = StringUtil.String2Arrays(StringUtil.ReadText("compose"), "\n", ";");
		foreach (string[] line in datas)
		{
			if (StringUtil.isEmpty(line))
			{
				continue;
			}
			int index = 0;
			int id = int.Parse(StringUtil.getString(line, index++));
			int materialId = int.Parse(StringUtil.getString(line, index++));
			int needNum = int.Parse(StringUtil.getString(line, index++));
			int price = int.Parse(StringUtil.getString(line, index++));
			string resourceType = StringUtil.getString(line, index++);
			// A fifth field that StringUtil.isEmptyLine accepts, or "0", gives SILVER_COIN; any
			// other value, for example "1", gives HAPPY_COIN.
			bool isSliver = StringUtil.isEmptyLine(resourceType) || resourceType.Trim().Equals("0");
			MAP.Add(id, new ComposeInfo(id,materialId, needNum, price, (GoodsType)(isSliver?GoodsType.SILVER_COIN:GoodsType.HAPPY_COIN)));  
		}
	}
}

public class ComposeInfo
{
	public int id;
	public int materialId;
	public int needNum;
	public int price;
	public GoodsType resourceType;

	public ComposeInfo(int id, int materialId, int needNum, int price, GoodsType resourceType = GoodsType.SILVER_COIN)
	{
		this.id = id;
		this.materialId = materialId;
		this.needNum = needNum;
		this.price = price;
		this.resourceType = resourceType;
	}
}
