/*
 * Sends the client's pending data changes (command 1003, 15-second wait). On success it clears the
 * change log, takes the server's sync time and energy values, saves the player info and empties
 * the package table. serverManager.isSyncDone is set after both success and error, so waiters can
 * treat it as a finished flag.
 */
using UnityEngine;
using LitJson;

public class HandlerSyncData : HandlerMessage
{

    public override void OnStart(int cmd = -1)
    {
        base.OnStart(1003);
        waitDataTime = 15;
        needReConnect = true;
    }

    public override void RegisterSelf(HandlerMessage handler)
    {
        base.RegisterSelf(this);
    }

    public override void Join(object[] bisData = null)
    {
        Init();
        RequestServerData(cmd, ServerTool.GetSyncData(), ServerType.LogicServer, ConnectType.HTTP);
    }

    public override void HandleError(int cmd, int errorCode, string[] args)
    {
        base.HandleError(cmd, errorCode, args);
        // Set after the base handling, which may have started a session-renewal retry; in that
        // case the flag is already true while the retry runs.
        serverManager.isSyncDone = true;
    }

    public override void HandleReceiveMessage(int cmd, JsonData data)
    {
        if (!isDone)
        {
            DataManagerTool.ResetDataBaseChange();
            DataManager.playerData.utcTime = long.Parse(data["data_sync_time"].ToString());
            DataManager.playerData.energy = long.Parse(data["current_energy"].ToString());
            DataManager.playerData.time = long.Parse(data["current_energy_time"].ToString());
            DataManager.playerData.userInfo.gameId = serverManager.handlerLogin.userId;
            GameLogic.instance.dataManager.UpdatePlayerInfo(true);
			GameLogic.instance.dataManager.ClearPackageTable();
			// firstConnectTime is computed only once. It is the server's sync time minus the
			// milliseconds since startup: e.g. 1,000,000 − 20.5 s × 1000 = 979,500.
			if(serverManager.firstConnectTime==-1)
			{
				serverManager.firstConnectTime = DataManager.playerData.utcTime-(long)(Time.realtimeSinceStartup*1000);	
			}
            NotifyUI_DataReady();
        }
        // Runs even when the reply arrives after isDone, for example after a timeout.
        serverManager.isSyncDone = true;
    }
}
