/*
 * Sends a heartbeat with no payload to the logic server over HTTP; any reply counts as success,
 * and any error just marks the handler done.
 */
using LitJson;
using UnityEngine;

class HandlerHeatBeat : HandlerMessage
{
	public HandlerHeatBeat ()
	{

	}
	public override void OnStart(int cmd = -1) {
		base.OnStart (Command.HEAT_BEAT);
	}

	public override void RegisterSelf (HandlerMessage handler)
    {
		
		base.RegisterSelf(this);
	}

	public override void Join (object[] bisData = null)
	{
		Init ();
		RequestServerData (cmd, null, ServerType.LogicServer,  ConnectType.HTTP, false);

	}

	public override void HandleError (int cmd, int errorCode, string[] args)
	{
        isDone = true;
	}

	public override void HandleReceiveMessage(int cmd, JsonData data) {
		if(isDone){
			return;
		}
		SuccessDone ();
	}
}
