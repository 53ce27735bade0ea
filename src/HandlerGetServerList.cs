/*
 * Asks the center server for the server list of game type 1 and area 1, and keeps the parsed
 * ServerInfo array.
 */
using LitJson;

public class HandlerGetServerList : HandlerMessage
{
	public HandlerGetServerList(){
		
	}
	public override void OnStart(int cmd = -1) {
		base.OnStart (Command.GET_SERVER_LIST);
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
		// Errors end the handler without the base error handling.
		isDone = true;
	}

	public class ServerInfo
	{
		public string server_ip;
		public string server_name;
		public int tcp_port;
		public int server_id;
		public int is_new;
		public int area_id;
		public int server_state;

		public int http_port;
	}

	public ServerInfo[] serverInfo;

	public override void HandleReceiveMessage(int cmd, JsonData data) {
		if(isDone){
			return;
		}
		serverInfo = JsonMapper.ToObject<ServerInfo[]>(JsonMapper.ToJson(data["list"]));
		// Only the first server is used; its address, tcp_port and http_port set the LogicServer
		// entry, so the list needs at least one entry.
		ServerSocket.instance.SetServerInfo(ServerType.LogicServer, serverInfo[0].server_ip, serverInfo[0].tcp_port, serverInfo[0].http_port);
		SuccessDone ();
	}
}
