/// <summary>
/// 星星奖励: 星星数达到 needStarNum 时可领取 rewards.
/// </summary>
public class StarRewardInfo
{
	public int needStarNum;
	public PropInfo[] rewards;

	public StarRewardInfo(int needStarNum, PropInfo[] rewards)
	{
		this.needStarNum = needStarNum;
		this.rewards = rewards;
	}
}
