/**
 * 业务相关常量定义
**/

public class Constants
{
	/// <summary>
	/// These are const, so the compiler copies their values into every use, and changing one means
	/// rebuilding those uses.
	/// </summary>
	public const int PASSWORD_MIN_SIZE = 6;
	public const int PASSWORD_MAX_SIZE = 20;
	public const string DEFAULT_PASSWORD = "CHANGE_ME";

	public const int CLOTHES_COMPOSE_NUM = 3;
	public const int MAX_POWER = 30;

	public const int ONE_POWER_RECOVERY_TIME = 6; //分钟

	public const int TIME_START_YEAR = 2010;
	public const int CHECKPOINT_NEEDPOWER = 5;

	public const int TIME_DEVIATION = 3;
	public const int RETROACTIVE_PRICE = 20;

	/// <summary>
	/// Power reward for each star count: 0, 2 and 5 for STAR1 to STAR3.
	/// </summary>
	public const int POWER_REWARD_STAR1 = 0;
	public const int POWER_REWARD_STAR2 = 2;
	public const int POWER_REWARD_STAR3 = 5;

	public const int UNLOCK_SCENE_PRICE = 300;

	public const int SCORE_COIN_MAX_RATIO = 150;

	public const int NAME_MAX_LENGTH = 30;

	public const string QQ_NUMBER = "10000000(群)";
	public const string WECHAT_ACCOUNT = "开心锤子";

	public const int TAKE_OUT_STONE = 0;

	public const int USER_CONFUSED_TIME = 10;

	public const string DEFAULT_USER_NAME = "开心锤子玩家";

	public const int HELP_NEED_CLICK_TIME = 3;
}
