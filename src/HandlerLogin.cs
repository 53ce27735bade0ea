/*
 * Logs in to the center server with an account and a guest flag, and keeps the returned
 * authorization_code and userId for other handlers to read. PlatformLoginSuccess fills the same
 * fields from a platform login and finishes without sending a request.
 */
using LitJson;
using UnityEngine;
public class HandlerLogin : HandlerMessage
{
	public string account = string.Empty;
	/// <summary>
	/// Stays -1 until a login reply or PlatformLoginSuccess sets it; HandlerCombinData copies it to
	/// gameId.
	/// </summary>
	public long userId = -1;
	public int platform = (int)Launcher.PUBLISH_PLATFORM;
	public string authorization_code=string.Empty;

	public HandlerLogin()
	{
		
	}

	public override void OnStart(int cmd = -1) {
		base.OnStart (Command.LOGIN_CENTER);
	}

	public override void RegisterSelf(HandlerMessage handler) {
		
		base.RegisterSelf(this);
	}

	/// <summary>
	/// 平台登录成功返回，开始游戏登录请求
	/// </summary>
	/// <param name="account">Account.</param>
	/// <param name="authorization_code">Authorization_code.</param>
	/// <param name="userId">User identifier.</param>
	public void PlatformLoginSuccess(string account, string authorization_code, long userId)
	{
		this.account=account;
		this.authorization_code=authorization_code;
		this.userId=userId;

		SuccessDone ();
	}

	public override void Join (object[] bisData = null)
	{

		Init();
		JsonData jsonData = new JsonData();
		account = bisData[0].ToString();
		int isGuest = (int)bisData[1];
		jsonData["account"] = account;
		jsonData["is_guest"] = isGuest;
		
		// Guests (isGuest 1) always send platform_id 0; others send Launcher.PUBLISH_PLATFORM.
		jsonData["platform_id"] = isGuest == 1?0:platform;
		RequestServerData(cmd, jsonData, ServerType.CenterServer,ConnectType.HTTP,false);
	}

	public override void HandleError (int cmd, int errorCode, string[] args)
	{
		base.HandleError (cmd, errorCode, args);
	}
	
	public override void HandleReceiveMessage(int cmd, JsonData data) {
		if(isDone){
			return;
		}
		authorization_code=data["authorization_code"].ToString();
		userId = long.Parse(data["user_id"].ToString());
		SuccessDone ();
	}
}
