/*
 * Asks the center server for version info for game type 1 and area 1. It maps the reply onto
 * VersionInfo and points ServerSocket's DataServer entry at the returned data server before
 * SuccessDone.
 */
using LitJson;

public class HandlerCheckVersion : HandlerMessage
{
	
	public VersionInfo versionInfo;

	public HandlerCheckVersion()
	{

	}

	public override void OnStart(int cmd = -1) {
		base.OnStart (Command.GET_VERSION);
	}

	public override void RegisterSelf(HandlerMessage handler) {
		
		base.RegisterSelf(this);
	}

	public override void Join (object[] bisData = null)
	{
		Init();
		JsonData jsonData = new JsonData();
		jsonData["game_type"]=1;
		jsonData["area_id"]=1;
		RequestServerData(cmd, jsonData, ServerType.CenterServer,ConnectType.HTTP,false);
	}

	public override void HandleError (int cmd, int errorCode, string[] args)
	{
		// Any error just ends the handler, without the base error handling, and leaves versionInfo
		// as it was.
		isDone = true;
	}

	public override void HandleReceiveMessage(int cmd, JsonData data) {
		if(isDone){
			return;
		}
		versionInfo = JsonMapper.ToObject<VersionInfo>(JsonMapper.ToJson(data));
		ServerSocket.instance.SetServerInfo (ServerType.DataServer, versionInfo.data_server_ip, versionInfo.data_server_port, versionInfo.data_server_port);
		SuccessDone ();
	}
}

public class VersionInfo {
	public string data_server_ip;
	public int data_server_port;
	public int version;
	public string version_name;
	public int[] list;
}
