/*
 * Loads the "sign" config into static tables and answers sign-in reward lookups from them. init
 * must run before any getter, and it clears every table first, so it can be run again. Each
 * non-blank line splits on ';' into a kind, a key and "type*count" pairs joined by ','. The kind
 * picks the table, and lines of any other kind are dropped. Getters return the stored array
 * itself, or a new empty array when nothing is configured.
 */
using System.Collections.Generic;

/// <summary>
/// 签到配置 "sign": 每行以 ';' 分隔, 第一项为种类:
/// 1;日期;类型*数量,类型*数量   每月这一天签到的奖励 (日期 1 到 31)
/// 2;日期;类型*数量,类型*数量   特殊日子: 日历上显示特殊图标, 签到得这里的奖励
/// 3;序号;类型*数量,类型*数量   累计签到 (序号+1)*7 天的奖励, 序号从 0 开始
/// </summary>
public class SignConstants
{
	private static Dictionary<int, PropInfo[]> DAY_REWARDS = new Dictionary<int, PropInfo[]>();
	/// <summary>
	/// Runs parallel to SPECIAL_REWARDS: the day at index i owns the rewards at index i.
	/// </summary>
	private static List<int> SPECIAL_DAYS = new List<int>();
	private static List<PropInfo[]> SPECIAL_REWARDS = new List<PropInfo[]>();
	private static Dictionary<int, PropInfo[]> CONTINUE_REWARDS = new Dictionary<int, PropInfo[]>();

	public static void init()
	{
		DAY_REWARDS.Clear();
		SPECIAL_DAYS.Clear();
		SPECIAL_REWARDS.Clear();
		CONTINUE_REWARDS.Clear();
		string[][] datas = StringUtil.String2Arrays(StringUtil.ReadText("sign"), "\n", ";");
		foreach (string[] line in datas)
		{
			if (StringUtil.isEmpty(line))
			{
				continue;
			}
			int index = 0;
			int kind = int.Parse(StringUtil.getString(line, index++));
			int key = int.Parse(StringUtil.getString(line, index++));
			int[][] items = StringUtil.String2IntArrays(StringUtil.getString(line, index++), ",", "*");
			PropInfo[] rewards = new PropInfo[items.Length];
			for (int i = 0; i < items.Length; i++)
			{
				rewards[i] = new PropInfo(items[i][0], items[i][1]);
			}
			if (kind == 1)
			{
				// Add throws on a repeated key, so a duplicated day here, or a duplicated index
				// for kind 3, aborts init.
				DAY_REWARDS.Add(key, rewards);
			}
			else if (kind == 2)
			{
				SPECIAL_DAYS.Add(key);
				SPECIAL_REWARDS.Add(rewards);
			}
			else if (kind == 3)
			{
				CONTINUE_REWARDS.Add(key, rewards);
			}
		}
	}

	/// <summary>
	/// 这一天是第几个特殊日子, 不是特殊日子时为 -1
	/// </summary>
	public static int getSpecialDayIndex(int day)
	{
		return SPECIAL_DAYS.IndexOf(day);
	}

	/// <summary>
	/// 某年某月某日签到的奖励; 没有配置的日子没有奖励
	/// </summary>
	public static PropInfo[] getReward(int year, int month, int day)
	{
		// A special day wins over a kind-1 entry for the same day. Year and month do not change
		// the result.
		int special = getSpecialDayIndex(day);
		if (special != -1)
		{
			return SPECIAL_REWARDS[special];
		}
		PropInfo[] rewards;
		return DAY_REWARDS.TryGetValue(day, out rewards) ? rewards : new PropInfo[0];
	}

	public static PropInfo[] getContinueSignRewards(int index)
	{
		PropInfo[] rewards;
		return CONTINUE_REWARDS.TryGetValue(index, out rewards) ? rewards : new PropInfo[0];
	}
}
