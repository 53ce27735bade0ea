/*
 * Loads the "star_reward" config into REWARDS, keyed by claim number, with the stars needed and
 * the "type*count" rewards. init clears REWARDS first and must run before REWARDS is read. A
 * repeated claim number makes Add throw, and a missing or non-numeric first or second field makes
 * int.Parse throw.
 */
using System.Collections.Generic;

/// <summary>
/// 星星奖励配置 "star_reward": 每行 "第几次领取;需要的星星数;类型*数量,类型*数量", 第几次从 0 开始.
/// </summary>
public class StarRewardsConstants
{
	public static Dictionary<int, StarRewardInfo> REWARDS = new Dictionary<int, StarRewardInfo>();

	public static void init()
	{
		REWARDS.Clear();
		string[][] datas = StringUtil.String2Arrays(StringUtil.ReadText("star_reward"), "\n", ";");
		foreach (string[] line in datas)
		{
			if (StringUtil.isEmpty(line))
			{
				continue;
			}
			int index = 0;
			int times = int.Parse(StringUtil.getString(line, index++));
			int needStarNum = int.Parse(StringUtil.getString(line, index++));
			int[][] items = StringUtil.String2IntArrays(StringUtil.getString(line, index++), ",", "*");
			PropInfo[] rewards = new PropInfo[items.Length];
			for (int i = 0; i < items.Length; i++)
			{
				rewards[i] = new PropInfo(items[i][0], items[i][1]);
			}
			REWARDS.Add(times, new StarRewardInfo(needStarNum, rewards));
		}
	}
}
