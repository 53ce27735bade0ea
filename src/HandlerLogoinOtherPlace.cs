/*
 * Sends command 1006 to the logic server with no payload and marks itself finished when any reply
 * arrives.
 */
using UnityEngine;
using LitJson;

class HandlerLogoinOtherPlace : HandlerMessage {

    public override void OnStart(int cmd = -1)
    {
        base.OnStart(1006);
    }

	public override void RegisterSelf(HandlerMessage handler)
	{
        base.RegisterSelf(this);
    }
	
	public override void Join(object[] bisData = null)
	{
        Init();
        RequestServerData(cmd, null, ServerType.LogicServer, ConnectType.HTTP);
	}

	public override void HandleError(int cmd, int errorCode, string[] args) 
	{
		// Unlike the base handling, an error only ends the request: there is no session-renewal
		// retry and no UI notice, and rightDone stays false.
		isDone = true;
    }

	public override void HandleReceiveMessage(int cmd, JsonData data)
    {
		if(isDone) return;
		SuccessDone();
    }
}
