/*
 * Uploads the player's level data (command 1004), with the session fields attached because
 * needReConnect is set. On success it resets the local level data and marks done without notifying
 * the UI; errors go through the base retry and notice handling.
 */
using UnityEngine;
using LitJson;

public class HandlerSyncPlayerLevelData : HandlerMessage {

    public override void OnStart(int cmd = -1)
    {
        base.OnStart(1004);
        needReConnect = true;
    }

	public override void RegisterSelf(HandlerMessage handler)
	{
        base.RegisterSelf(this);
    }
	
	public override void Join(object[] bisData = null)
	{
        RequestServerData(cmd, ServerTool.GetSyncPlayerLevelData(), ServerType.LogicServer, ConnectType.HTTP);
	}

	public override void HandleReceiveMessage(int cmd, JsonData data)
    {
		if(isDone) return;
        DataManager.instance.ResetPlayerLevelData();
        SuccessDone();
    }

    public override void HandleError(int cmd, int errorCode, string[] args)
    {
        base.HandleError(cmd, errorCode, args);
    }
}
