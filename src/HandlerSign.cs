/*
 * Gets the server's current date for sign-in (command 1001). When the stored sign record belongs
 * to another month, it clears the record. It then rebuilds the sign-in UI model from the date and
 * the record. A first Join argument, when given, decides whether UI notifications are suppressed.
 */
using UnityEngine;
using LitJson;

public class HandlerSign : HandlerMessage {

    public override void OnStart(int cmd = -1)
    {
        base.OnStart(1001);
        needReConnect = false;
    }

	public override void RegisterSelf(HandlerMessage handler)
	{
        base.RegisterSelf(this);
    }
	
	public override void Join(object[] bisData = null)
	{
        Init();
        if(bisData!=null)
        { 
            // bisData[0] must be a bool. Init has already cleared ignoreNotify, so calling with
            // null leaves notifications on.
            ignoreNotify = (bool)bisData[0];
        }
        RequestServerData(cmd, null, ServerType.LogicServer, ConnectType.HTTP);
	}

	public override void HandleReceiveMessage(int cmd, JsonData data)
    {
		if(isDone) return;
        int year = int.Parse(data["year"].ToString());
        int month = int.Parse(data["month"].ToString());
        int day = int.Parse(data["day"].ToString());
        if (!CheckIsCurrentMonth(year, month))
        {
            // A record from another month is replaced by four zero fields and saved before the
            // model reads it.
            DataManager.playerData.signInfo = "0,0,0,0";
            GameLogic.instance.dataManager.UpdatePlayerInfo(false);
        }
        // Reads signInfo after the possible reset, so the model always sees the record for the
        // server's month.
        DataManager.uiModel.signInModel = new GameModel.SignInModel(year, month, day, DataManager.playerData.signInfo);
        DataManager.uiModel.signInModel.SignUpdateData();
        UIEvent.NotifySignChange();
        NotifyUI_DataReady();
    }

    public override void HandleError(int cmd, int errorCode, string[] args)
    {
        base.HandleError(cmd, errorCode, args);
    }

    bool CheckIsCurrentMonth(int y, int m)
    {//国内不用校对时间
        // signInfo is comma-separated with the year first and the month second. The comparison is
        // textual, so "5" matches month 5 but "05" does not.
        string[] data = DataManager.playerData.signInfo.Split(',');
        if (data[0].Equals(y.ToString()) && data[1].Equals(m.ToString()))
        {
            return true;
        }
        return false;
    }
}
