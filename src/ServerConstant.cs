/// <summary>
/// ServerManager.NotifyUI_DataReady 用到的编号: 0 为连接的结果, 其余为同步失败的命令号 (Command).
/// </summary>
public class ServerConstant
{
	public const int _0_CONNEC_ERROR = 0;
	public const int _1003_SYNC_DATA_ERROR = Command.SYNC_DATA;
	public const int _1007_SET_ENERGY_ERROR = Command.CHANGE_ENERGY;
}
