/*
 * Binds the account by posting either all local data or only level data to the logic server, as
 * bisData[0] chooses, then rebuilds the local account from the reply.
 */
using LitJson;

public class HandlerCombinData : HandlerMessage
{
	public HandlerCombinData(){
		
	}
    
	
	public override void OnStart(int cmd = -1) {
		base.OnStart (Command.BIND_ACCOUNT);
		waitDataTime = 30f;
		needReConnect = true;
	}

	public override void RegisterSelf(HandlerMessage handler) {
		
		base.RegisterSelf(this);
	}

	public override void Join (object[] bisData = null)
	{
		Init();
		// bisData must hold a bool, then a value whose text parses as a long.
		bool  isAll= (bool)bisData[0];
		long playerUserId = long.Parse(bisData[1].ToString());
		JsonData jsonData;
		if(isAll){
			jsonData = ServerTool.GetSyncAllData();
		}
		else{
			jsonData = ServerTool.GetSyncLevelData();
		}
		// -1 means there is no guest id, so guest_id is left out.
		if (playerUserId != -1) {
			jsonData ["guest_id"] = playerUserId;
		}
		RequestServerData(cmd, jsonData, ServerType.LogicServer,ConnectType.HTTP,false);
	}

	public override void HandleError (int cmd, int errorCode, string[] args)
	{
		base.HandleError (cmd, errorCode, args);
	}

	public override void HandleReceiveMessage(int cmd, JsonData data) {
		if(isDone){
			return;
		}
        ServerTool.UserData userData = ServerTool.GetAllUserData(data);
        // With a non-empty guid, the account is set up, loaded with the server data and set up
        // again; otherwise a new local GUID is used and the reply's data is not applied.
        if (CheckLoginAccountIsCanUse(userData))
        {
            GameLogic.instance.dataManager.InitNewAccount(userData.guid, false);
            ServerTool.ResetCurrentData(userData);
            GameLogic.instance.dataManager.InitNewAccount(userData.guid, true);
        }
        else
        {
            GameLogic.instance.dataManager.InitNewAccount(MagicTool.NewUserGUID(), false);
        }	
        		
		if (LoginLogic.instance.CheckLastLoginIsGuester () && serverManager.handlerLoginSafeCode.isNewAccount) {
			DataManager.playerData.userInfo.nickName = DataManagerTool.FIRST_NAME;
		}
		// Reads userId and account from serverManager.handlerLogin, so the login handler must have
		// finished first.
		DataManager.playerData.userInfo.gameId = serverManager.handlerLogin.userId;
		DataManager.playerData.userInfo.account = serverManager.handlerLogin.account;
		GameLogic.instance.dataManager.UpdatePlayerInfo (true);
        DataManagerTool.InitPlayerOtherInfo();
		NotifyUI_DataReady ();
		SuccessDone ();
	}

    private bool CheckLoginAccountIsCanUse(ServerTool.UserData userData)
    {
        return !userData.guid.Equals(string.Empty);
    }
}
