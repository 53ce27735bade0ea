/*
 * Requests all of the player's data (command 1005) and rebuilds the local database from the reply.
 * If the server returns a non-empty guid, the database is initialised for that guid, filled from
 * the server data and initialised again. Otherwise the database starts with a freshly generated
 * guid. Either way the account and user id are stamped and saved, the handler marks done, and
 * get_data_finish is broadcast with an isRestart flag.
 */
using UnityEngine;
using LitJson;

public class HandlerRequestAllData : HandlerMessage {

    public override void OnStart(int cmd = -1)
    {
        base.OnStart(1005);
        needReConnect = true;
    }

	public override void RegisterSelf(HandlerMessage handler)
	{
        base.RegisterSelf(this);
    }
	
    /// <summary>
    /// request all the player's data from server
    /// </summary>
    /// <param name="bisData"></param>

    string account;
	public override void Join(object[] bisData = null)
    {
        Init();
        // Raises the base wait of 5 seconds to 30. Init does not reset this field, so the longer
        // wait holds for every later request too.
        waitDataTime = 30;
        // Captured when the request goes out, so the account written after the reply is the one
        // that was logged in at send time.
        account = serverManager.handlerLogin.account;
		JsonData data = new JsonData();
        data[PropertyConstants.CURRENT_CLIENT_TIME] = MagicTool.GetCurrentTime(true);
        RequestServerData(cmd, data, ServerType.LogicServer, ConnectType.HTTP);
	}

	public override void HandleError(int cmd, int errorCode, string[] args) 
	{
		base.HandleError(cmd, errorCode, args);
    }

    public override void HandleReceiveMessage(int cmd, JsonData data)
    {
		if(isDone) return;
        ServerTool.UserData userData = ServerTool.GetAllUserData(data);
        if (CheckLoginAccountIsCanUse(userData))
        {//服务器有数据 ,解析服务器数据入库
            //init data base first
            GameLogic.instance.dataManager.InitNewAccount(userData.guid,false);
            ServerTool.ResetCurrentData(userData);
            GameLogic.instance.dataManager.InitNewAccount(userData.guid,true);
        }
        else
        {//服务器无数据 ，使用客户端数据，初始化数据库
            GameLogic.instance.dataManager.InitNewAccount(MagicTool.NewUserGUID(),false);
        }
        DataManager.playerData.userInfo.account = account;
        DataManager.playerData.userInfo.gameId = serverManager.handlerLogin.userId;
        GameLogic.instance.dataManager.UpdatePlayerInfo(true);
        // The value is 0 when serverManager.isFirst is true and 1 otherwise, so a later reload
        // sends isRestart = 1.
        int state = serverManager.isFirst?0:1;
		JsonData new_data = new JsonData();
        new_data["isRestart"] = (JsonData)state;
        // Sets done and notifies the UI (unless ignoreNotify is set) before listeners receive
        // get_data_finish.
        NotifyUI_DataReady();
		HMessage.BroadcastMessage("get_data_finish",new_data);
	}

	bool CheckLoginAccountIsCanUse(ServerTool.UserData userData) 
	{
		// An empty guid means the server holds no saved data for this account.
		return !userData.guid.Equals (string.Empty);
	}
}
