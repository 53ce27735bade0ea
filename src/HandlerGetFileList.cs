/*
 * Fetches a file list URL from the data server, but only when the server version is newer than the
 * local one.
 */
using LitJson;
using UnityEngine;

public class HandlerGetFileList : HandlerMessage
{
	public VersionInfo versionInfo;


	public string serverFileURL;

	public int localVersion;

	public HandlerGetFileList()
	{

	}

	public override void OnStart(int cmd = -1) {
		base.OnStart (Command.GET_VERSION_URL);
	}
	
	public override void RegisterSelf(HandlerMessage handler) {
		
		base.RegisterSelf(this);
	}

	public override void Join (object[] bisData = null)
	{
		Init();
		versionInfo = (VersionInfo)bisData[0];
		localVersion = (int)bisData[1];
		// bisData holds a VersionInfo and a boxed int. An equal or older server version finishes
		// at once and leaves serverFileURL unchanged.
		if (versionInfo.version > localVersion) {
			JsonData jsonData = new JsonData();
			jsonData["user_id"]=SystemInfo.deviceUniqueIdentifier;
			RequestServerData(cmd, jsonData, ServerType.DataServer, ConnectType.HTTP, false);
		} else {
			SuccessDone ();
		}
		
	}

    public override void HandleError(int cmd, int errorCode, string[] args)
    {
        isDone = true;
    }

	public override void HandleReceiveMessage(int cmd, JsonData data) {
		if(isDone){
			return;
		}
		// Only the url field of the reply is read.
		serverFileURL = data["url"].ToString();
		SuccessDone ();
	}
}
