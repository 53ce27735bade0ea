/// <summary>
/// Integer codes for each request type, grouped as general 100s, data server 300s and game server
/// 1000s. Handlers pass one to base.OnStart, and DataHander writes a command code into the cmd
/// field of every request.
/// </summary>
public class Command
{
	//通用
	public const int GET_SERVER_LIST =100;
	public const int GET_VERSION = 101;
	public const int REGISTER = 102;
	public const int LOGIN_CENTER = 103;
	public const int LOGIN = 104;
	public const int GET_DOWNLOAD_URL = 105;

	//data server
	public const int GET_FILE_LIST = 300;
	public const int DOWNLOAD_FILE = 301;
	public const int GET_VERSION_URL = 302;
	public const int DOWNLOAD_START = 303;
	public const int DOWNLOAD_FINISH = 304;

	/// <summary>
	/// ERROR and HEAT_BEAT fall outside the grouped ranges.
	/// </summary>
	public const int ERROR = -1;
	public const int HEAT_BEAT = 1;

	//具体游戏服务器
	public const int GET_RANK_INFO = 1000;
	public const int GET_SIGN_INFO = 1001;
	public const int BIND_ACCOUNT = 1002;
	public const int SYNC_DATA = 1003;
	public const int SYNC_CHECKPOINT_DATA = 1004;
	public const int GET_DATA = 1005;
	public const int LOGININ_OTHER_PLACE = 1006;
	public const int CHANGE_ENERGY = 1007;
	public const int RECHARGE = 1008;
}
