/*
 * Sends the authorization code given as the first Join argument to the logic server under command
 * 104. On a successful reply it records whether the account is new, and the login flows read
 * isNewAccount and rightDone after waiting on it.
 */
using UnityEngine;
using LitJson;

public class HandlerLoginSafeCode : HandlerMessage {

    public bool isNewAccount = true;//此账户为新账户

	public override void OnStart(int cmd=-1)
	{
        base.OnStart (104);
    }

	public override void RegisterSelf(HandlerMessage handler)
	{
        base.RegisterSelf (this );
    }
	
    /// <summary>
    /// logon safe code
    /// </summary>
    public override void Join(object[] bisData = null)
    {
        Init();
        JsonData data = new JsonData();
        // bisData must hold at least one element: a null array throws here before any request goes
        // out.
        data["authorization_code"] = (JsonData)bisData[0].ToString();
        RequestServerData(cmd, data, ServerType.LogicServer, ConnectType.HTTP);
	}

	public override void HandleError(int cmd, int errorCode, string[] args) 
	{
		base.HandleError(cmd, errorCode, args);
    }

    public override void HandleReceiveMessage(int cmd, JsonData data)
    {
		// A reply arriving after a timeout or error already set isDone is dropped, so the earlier
		// outcome stands.
		if(isDone) return;
        // Only the text "1" counts as new, and any other value such as "0" sets false.
        isNewAccount = data["is_new"].ToString().Equals("1");
		SuccessDone();
    }

}
