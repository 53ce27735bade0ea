/*
 * Fetches the ranking data (command 1000) and stores it as the UI's ranking model. After a
 * successful fetch it reuses that result until the cache window passes. needReConnect adds the
 * session fields to every request.
 */
using UnityEngine;
using LitJson;

class HandlerRank : HandlerMessage {
    private float lastGetTime = 0;

    public override void OnStart(int cmd = -1)
    {
        base.OnStart(1000);
        needReConnect = true;
    }

	public override void RegisterSelf(HandlerMessage handler)
	{
        base.RegisterSelf(this);
    }
	
	public override void Join(object[] bisData = null)
	{
        // 432000 seconds is five days (5 × 86400). A new request goes out only after that span, or
        // while no fetch has succeeded yet.
        if (Time.time > lastGetTime + 432000 || !rightDone)
        {//5天时间
            Init();
            RequestServerData(cmd, null, ServerType.LogicServer, ConnectType.HTTP);
        }
        else
        {
            // The cached path notifies the UI directly and marks done without touching the
            // network.
            serverManager.NotifyUI_DataReady(0, cmd);
            SuccessDone();
        }
	}

	public override void HandleReceiveMessage(int cmd, JsonData data)
    {
		if(isDone) return;
        lastGetTime = Time.realtimeSinceStartup;
        // The reply is turned back into JSON text so JsonMapper can map it onto RankingModel.
        DataManager.uiModel.rankingModel = JsonMapper.ToObject<GameModel.RankingModel>(JsonMapper.ToJson(data));
        NotifyUI_DataReady();
    }

    public override void HandleError(int cmd, int errorCode, string[] args)
    {
        base.HandleError(cmd, errorCode, args);
    }

}
