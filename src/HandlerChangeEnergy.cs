/*
 * Sends the local energy state to the logic server over HTTP and writes the server's answer back
 * into DataManager.playerData. Join posts the last sync time, the client clock, the energy value
 * and its time. The reply's three fields replace the local ones before UpdatePlayerInfo and the UI
 * notice.
 */
using LitJson;

public class HandlerChangeEnergy : HandlerMessage
{
	public HandlerChangeEnergy ()
	{

	}
	public override void OnStart (int cmd = -1)
	{
		base.OnStart (Command.CHANGE_ENERGY);
		// The session fields name the player whose energy the server keeps.
		needReConnect = true;
	}
	public override void RegisterSelf(HandlerMessage handler) {
		
		base.RegisterSelf(this);
	}

	public override void Join (object[] bisData = null)
	{
		Init ();
        waitDataTime = 0.5f;
		JsonData data = new JsonData ();
		data ["data_sync_time"] = DataManager.playerData.utcTime;
        data["current_client_time"] = MagicTool.GetCurrentTime(false);
        data["current_energy"] = DataManager.playerData.energy;
        data["current_energy_time"] = DataManager.playerData.time;
        RequestServerData(cmd, data, ServerType.LogicServer, ConnectType.HTTP, false);
	}

    public override void HandleError(int cmd, int errorCode, string[] args)
    {
        // A failed connection skips the base error handling; in every case,
        // EnergySystem.SetCurrentEnergy runs afterwards.
        if (errorCode != ErrorCode.network_connect_faile)
        {
            base.HandleError(cmd, errorCode, args);
        }
        EnergySystem.SetCurrentEnergy();
    }

	public override void HandleReceiveMessage (int cmd, JsonData data)
	{
		// A reply that arrives after the handler is done is ignored.
		if(isDone){
			return;
		}

		DataManager.playerData.utcTime= long.Parse( data["data_sync_time"].ToString());
		DataManager.playerData.energy=  long.Parse( data["current_energy"].ToString());
		DataManager.playerData.time=  long.Parse( data["current_energy_time"].ToString());
		// Marks the columns it changed, and keeps the marks of the changes not synced yet.
		GameLogic.instance.dataManager.UpdatePlayerInfo (false);
		NotifyUI_DataReady ();
	}
}
