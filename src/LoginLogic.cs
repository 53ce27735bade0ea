using UnityEngine;
using System.Collections;
using LitJson;

/// <summary>
/// Runs the login flows and combines guest and account data. It is a single instance set in Awake.
/// </summary>
public class LoginLogic : MonoBehaviour {

    public static LoginLogic instance;

    ServerManager serverManager;

	void Awake () 
	{
		instance = this;
	}

    void Start()
    {
        serverManager = ServerManager.instance;
    }

    /// <summary>
    /// Each branch runs its whole chain before this coroutine finishes.
    /// </summary>
    public IEnumerator Login(bool isGuester)
    {
        if (isGuester)
        {//倘若 此账户为新账户返回true 合并账户 不会掉用其他接口
            yield return StartCoroutine(GuesterLogin());
        }
        else
        {//倘若此账户为 新账号 返回结果里会有 new 属性 ，会先关联 本地缓存 works then get all data
            yield return StartCoroutine(AccountLogin());
        }
    }
	
    /// <summary>
    /// 游客登陆
    /// </summary>
    /// <returns></returns>
    IEnumerator GuesterLogin()
    { 
        // A guest logs in with type 1 and the device ID as its account.
        yield return StartCoroutine(serverManager.LoginCenter(SystemInfo.deviceUniqueIdentifier, 1));
        // The session code must be obtained before any data request. All later steps depend on
        // rightDone.
        yield return StartCoroutine(serverManager.LogionSafeCode(serverManager.handlerLogin.authorization_code));
        if (serverManager.handlerLoginSafeCode.rightDone)
        {//sync client data second time

            // The server knows this user but the local database belongs to someone else or is
            // empty, so all data is pulled.
            if (!CheckLoginAccountDataBaseIsExist(serverManager.handlerLogin.userId)&&!serverManager.handlerLoginSafeCode.isNewAccount)
            {
                //服务器有而 本地中没有数据
				//发送header 获取全部数据 并写入数据库 （已经完成了登录需要得到的数据， 只不过这里是服务器里下发得数据）
				yield return StartCoroutine(serverManager.GetAllUserData());
				
                // Passing true suppresses the sign-in UI notification during login.
                serverManager.handlerSign.Join(new object[] { true });
                yield return StartCoroutine(ServerManager.instance.handlerSign.YieldWaitingDone());
            }
            else
            {//合并   新账户 的同步 走完统一流程
                // A brand-new account has no sign-in record to fetch.
                if (!serverManager.handlerLoginSafeCode.isNewAccount)
                { 
		            //get the sign data
                    serverManager.handlerSign.Join(new object[] { true });
                    yield return StartCoroutine(ServerManager.instance.handlerSign.YieldWaitingDone());
                }
                //客户端 读服务器的数据后 做出需要更新 数据的判断
                yield return StartCoroutine(ServerManager.instance.SyncServerData(true));
            }
        }
    }

    /// <summary>
	/// 帐户登陆
    /// </summary>
    /// <returns></returns>
    IEnumerator AccountLogin()
    {
        // An account logs in with type 0 using the stored account name.
        yield return StartCoroutine(serverManager.LoginCenter(DataManager.playerData.userInfo.account,0));
        yield return StartCoroutine(serverManager.LogionSafeCode(serverManager.handlerLogin.authorization_code));
        if (serverManager.handlerLoginSafeCode.rightDone)
        {
            //sync client data second time
            Debug.Log("account login--- " + lastLoginIsGuester + " "+CheckGuesterIsNew());
            // The guest data is merged only if the guest never chose a main role. Otherwise the UI
            // is asked whether to overwrite.
            if (lastLoginIsGuester)
            {//上次登陆的是游客,属于关联 这里可能mark 掉 已经用过的游客换账户
                if (CheckGuesterIsNew())
                {
                    //combin guester and account
                    yield return StartCoroutine(CombinGuester2Account());
                }
                else
                {//游客数据不需要关联
		            //tell ui show ，是否要覆盖 服务器里的数据
                    BrodcastCombinData();
                }
            }
            else
            {//获取服务器数据
                // A local database that matches this user ID is synced. Otherwise a new or
                // downloaded account is set up.
                if (CheckLoginAccountDataBaseIsExist(serverManager.handlerLogin.userId))
                {
		            //客户端 读服务器的数据后 对比 客户端数据做出最终需要更新 数据
                    yield return StartCoroutine(serverManager.SyncServerData(true));
                }else
                {
                    yield return StartCoroutine(CreatNewAccount());
                }
                if (!serverManager.handlerLoginSafeCode.isNewAccount)
                { 
		            //get the sign data
                    serverManager.handlerSign.Join(new object[] { true });
                    yield return StartCoroutine(ServerManager.instance.handlerSign.YieldWaitingDone());
                }
            }  
        }
    }

    void BrodcastCombinData()
    {
        JsonData data = new JsonData();
        // state is 1 for a new server account and 0 for an existing one.
        int state = serverManager.handlerLoginSafeCode.isNewAccount?1:0;
        data["state"]=state;
        HMessage.BroadcastMessage("notify_combin_guester_data",data);
    }

    /// <summary>
    /// 是否关联游客数据 由 ui 回调
    /// </summary>
    /// <param name="isCombin"></param>
    public void CombinGuester(bool isCombin)
    {
        if (isCombin)
        {//combin guester2 account
            StartCoroutine(CombinGuester2Account());
        }else
        {
            StartCoroutine(CreatNewAccount());//create new player
        }
    }

    IEnumerator CombinGuester2Account()
    { 
        // The session code is renewed first because the merge call needs a live session.
        yield return StartCoroutine(serverManager.LogionSafeCode(serverManager.handlerLogin.authorization_code));
        if (serverManager.handlerLoginSafeCode.rightDone)
        {
            yield return StartCoroutine(serverManager.CombinAccount(serverManager.handlerLoginSafeCode.isNewAccount, DataManager.playerData.userInfo.gameId));
        }
    }

    /// <summary>
    /// A new server account is filled from local data, replacing it with a fresh GUID when the last
    /// login was a guest. An existing account downloads everything.
    /// </summary>
    IEnumerator CreatNewAccount() 
	{
        //服务器数据已经被覆盖 (包括游客数据 guid gameid)
        if (serverManager.handlerLoginSafeCode.isNewAccount)
        {
            if (CheckLastLoginIsGuester())
            {//use client data to build server data // delete the guest data 
                //new account  just update the data base , and update all data to server and restart
                //添加天机   rank 默认数据
				GameLogic.instance.dataManager.InitNewAccount(MagicTool.NewUserGUID(),false);
            }
            DataManager.playerData.userInfo.account = serverManager.handlerLogin.account;
            DataManager.playerData.userInfo.gameId = serverManager.handlerLogin.userId;
            GameLogic.instance.dataManager.UpdatePlayerInfo(false);
            yield return StartCoroutine(serverManager.SyncServerData(true));
        }
        else
        {
            yield return StartCoroutine(serverManager.GetAllUserData());
        }
    }

    #region login SDK 

    /// <summary>
	/// login sDK
    /// </summary>
    public void PlatformLogin()
    { 
        // The SDK login starts only after the server list has loaded. Otherwise it fails straight
        // away.
        if (serverManager.handlerGetServerList.rightDone )
        {
            SDKServices.instance.SDKLogin();
        }
        else
        {
            instance.LoginAnyFail();
        }
    }

    /// <summary>
    /// switch account
    /// </summary>
    public void SwitchLoginAccount()
    {
        if (serverManager.handlerGetServerList.rightDone)
        {
            SDKServices.instance.SDKAccountSwitch();
        }
        else { UIEvent.NotifyUI_DataReady(ServerTool.GetErrorState(ErrorCode.network_connect_faile)); }
    }
    #endregion

    public void LoginAnyFail()
    {
		// A device that is offline but was last logged in with an account still reports success
		// (1), so local play can go on.
		if(!LastLoginIsGuest() && !ServerManager.isNet) //for last login is guest but net is error
        {
            BrodcastPlatformLogin(1);
        }
        else
        {
            LoginAnyCanccel();
        }
        
    }

    public void LoginAnyCanccel()
    {
        // Cancelling falls back to guest mode and reports state 0.
        SetLastLoginIsGuest(true);
        BrodcastPlatformLogin(0);
    }

    public void LoginAnySucess()
    {
        BrodcastPlatformLogin(1);
    }

    #region util
    public static bool LastLoginIsGuest()
    {
        return lastLoginIsGuester;
    }

    /// <summary>
    /// Static, so the value lasts across scenes for the whole process and starts as guest.
    /// </summary>
    static bool lastLoginIsGuester = true;
    public static void SetLastLoginIsGuest(bool isGuest)
    {
        lastLoginIsGuester = isGuest;
    }

    public bool CheckLastLoginIsGuester()
    {
        // A guest's stored account is the device's unique identifier.
        return DataManager.playerData.userInfo.account.Equals(SystemInfo.deviceUniqueIdentifier);
    }

    /// <summary>
    /// 指定账户是否有数据库
    /// </summary>
    /// <param name="gameId"></param>
    /// <returns></returns>
    bool CheckLoginAccountDataBaseIsExist(long gameId = -1)
    {
        // Compares with the gameId held locally. The default of -1 matches an unsynced guest.
        return gameId == DataManager.playerData.userInfo.gameId;
    }

    bool CheckGuesterIsSync() 
	{
		return DataManager.playerData.userInfo.gameId != -1;
	}
    bool CheckGuesterIsNew()
    {
        return DataManager.playerData.mainRoleType == GoodsType.NONE;
    }

    void BrodcastPlatformLogin (int state)
    {
        JsonData data = new JsonData();
		data["state"] = state;
		HMessage.BroadcastMessage("platform_login_done",data);
    }
    #endregion
}
