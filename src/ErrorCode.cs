using System.Collections.Generic;

/// <summary>
/// 错误码及其提示文字. 文字来自配置 "error_code": 每行 "错误码;提示", 提示中的 {0} {1} 由参数替换.
/// 大于 100 的错误码会提示给玩家 (UITool.handlerError).
/// </summary>
public class ErrorCode
{
	/// <summary>
	/// 没有网络或连不上服务器
	/// </summary>
	public const int network_connect_faile = 110;
	/// <summary>
	/// 等待服务器回复超时
	/// </summary>
	public const int wait_net_time_out = 111;
	/// <summary>
	/// 服务器找不到会话 (需要重新取安全码)
	/// </summary>
	public const int session_not_found = 1045;

	public static Dictionary<int, string> DATA = new Dictionary<int, string>();

	public static void init()
	{
		DATA.Clear();
		string[][] datas = StringUtil.String2Arrays(StringUtil.ReadText("error_code"), "\n", ";");
		foreach (string[] line in datas)
		{
			if (StringUtil.isEmpty(line))
			{
				continue;
			}
			DATA.Add(int.Parse(StringUtil.getString(line, 0)), StringUtil.getString(line, 1));
		}
	}
}
