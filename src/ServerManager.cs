/*
 * Routes all client-server traffic. Requests go out over HTTP or TCP through ServerSocket. Every
 * decoded reply comes back through the "server_message_in" message to HandleMessage, which uses
 * the command number to pick a HandlerMessage in serverMessageMap. Each request kind has its own
 * handler component on this GameObject. The public coroutines wrap Join and YieldWaitingDone so
 * callers can chain the steps, and most of them first check an earlier handler's rightDone: server
 * list, then center login, then safe code, then sync. Errors go through NotifyUI_DataReady, which
 * on a connection error during a player request starts a loop that polls the network and runs the
 * login chain again once the network is back.
 */
using System.Collections;
using LitJson;
using System.Collections.Generic;

public class ServerManager : UnityEngine.MonoBehaviour
{

    /// <summary>
    /// Seconds between passes of both polling loops, CloseSocketWithNoConnect and
    /// RunTimeCheckNetReConnect.
    /// </summary>
    const int RECONECT_TIME = 3;
    /// <summary>
    /// Seconds with no incoming message before CloseSocketWithNoConnect closes the socket;
    /// HandleMessage resets the timer on each message.
    /// </summary>
    const float CLOST_SOCKET_TIME = 60;
    //检查网络是否可用的链接
    string CHECK_NET_URL;

    //单例
    public static ServerManager instance;

    //=====================服务器通讯处理=====================
    //请求所有数据
    HandlerRequestAllData handlerRequestAllData;
    //获取服务器列表
    public HandlerGetServerList handlerGetServerList;
    //检查版本
    HandlerCheckVersion handlerCheckVersion;
    //登陆
    public HandlerLogin handlerLogin;
    //确认登陆
    public HandlerLoginSafeCode handlerLoginSafeCode;
    //同步服务端数据
    public HandlerSyncData handlerSyncData;
    //修改体力
    HandlerChangeEnergy handlerChangeEnergy;
    //签到
    public HandlerSign handlerSign;
    //获取切磋信息
    HandlerRank handlerRank;
    //心跳
    HandlerHeatBeat handlerHeatBeat;
    //获取文件列表
    public HandlerGetFileList handlerGetFileList;
    //下载文件
    public HandlerDownloadFile handlerDownloadFile;

    //异地登录
    HandlerLogoinOtherPlace handlerLogoinOtherPlace;
    //合并账户
    HandlerCombinData handlerCombinData;
    //上传玩家等级信息
    HandlerSyncPlayerLevelData handlerSyncPlayerLevelData;

    //==========================================================
    public bool isPlayerAsk = false;


    /// <summary>
    /// HandleMessage and GetDefaultData use the indexer directly, so a command with no registered
    /// handler throws KeyNotFoundException.
    /// </summary>
    public Dictionary<int, HandlerMessage> serverMessageMap = new Dictionary<int, HandlerMessage>();

    //是否不让前端取数据
    public bool canceelGetData = false;
    /// <summary>
    /// Nothing in this class changes this value, so here only isNet blocks RequestServerData.
    /// </summary>
    bool OpenServer = true;

    //首次登陆
    public bool isFirst = true;
    //链接时间
    public long firstConnectTime = -1;

    /// <summary>
    /// Time of the last incoming message, or the start of the current idle window.
    /// </summary>
    float startTime;
    /// <summary>
    /// Keeps OpenReConnect from starting a second RunTimeCheckNetReConnect loop; CloseSocket clears
    /// it.
    /// </summary>
    bool isOpenReconnect = false;
    //网络状态
    public static bool isNet = true;
    /// <summary>
    /// Set by CheckNetCanUse when isNet flips, and cleared after each pass of the reconnect loop so
    /// every change is handled once.
    /// </summary>
    public bool isNetChange = false;

    /// <summary>
    /// Guard so that only one data sync runs at a time.
    /// </summary>
    public bool isSyncDone = true;

    /// <summary>
    /// The listener is registered before any request can be sent. CHECK_NET_URL uses
    /// ServerSocket.IP and PORT as they are when this Awake runs.
    /// </summary>
    void Awake()
    {
        instance = this;
        CHECK_NET_URL = "http://" + ServerSocket.IP + ":" + ServerSocket.PORT + "/?data={cmd=2}";
        HMessage.AddListenMessage("server_message_in", HandleMessage);
        InitComponent();
    }

    /// <summary>
    /// Gets each handler component from this same GameObject through TAnimationTool.CheckComponent,
    /// so every handler shares this object's coroutines and lifetime.
    /// </summary>
    void InitComponent()
    {
        handlerRequestAllData = TAnimationTool.CheckComponent<HandlerRequestAllData>(gameObject);
        handlerChangeEnergy = TAnimationTool.CheckComponent<HandlerChangeEnergy>(gameObject);
        handlerDownloadFile = TAnimationTool.CheckComponent<HandlerDownloadFile>(gameObject);
        handlerGetFileList = TAnimationTool.CheckComponent<HandlerGetFileList>(gameObject);
        handlerRank = TAnimationTool.CheckComponent<HandlerRank>(gameObject);
        handlerGetServerList = TAnimationTool.CheckComponent<HandlerGetServerList>(gameObject);
        handlerSign = TAnimationTool.CheckComponent<HandlerSign>(gameObject);
        handlerCheckVersion = TAnimationTool.CheckComponent<HandlerCheckVersion>(gameObject);
        handlerHeatBeat = TAnimationTool.CheckComponent<HandlerHeatBeat>(gameObject);
        handlerLoginSafeCode = TAnimationTool.CheckComponent<HandlerLoginSafeCode>(gameObject);
        handlerLogin = TAnimationTool.CheckComponent<HandlerLogin>(gameObject);
        handlerLogoinOtherPlace = TAnimationTool.CheckComponent<HandlerLogoinOtherPlace>(gameObject);
        handlerSyncData = TAnimationTool.CheckComponent<HandlerSyncData>(gameObject);
        handlerCombinData = TAnimationTool.CheckComponent<HandlerCombinData>(gameObject);
        handlerSyncPlayerLevelData = TAnimationTool.CheckComponent<HandlerSyncPlayerLevelData>(gameObject);
    }


    ///=====================统一处理方法(带有心跳)=====================
    public void RequestServerData(int cmd, JsonData data, ServerType type = ServerType.CenterServer, ConnectType connectType = ConnectType.HTTP)
    {
        // While the network is marked down, the request is dropped without calling
        // NotifyUI_DataReady.
        if (OpenServer && isNet)
        {
            StartCoroutine(IRequestServerData(cmd, data, type, connectType));
        }
    }

    /// <summary>
    /// Example: with startTime 100, a check at 161 is past 160, so the socket is closed and the
    /// window starts again from 161.
    /// </summary>
    IEnumerator CloseSocketWithNoConnect()
    {
        startTime = UnityEngine.Time.realtimeSinceStartup;
        while (true)
        {
            if (UnityEngine.Time.realtimeSinceStartup > (startTime + CLOST_SOCKET_TIME))
            {
                ServerSocket.instance.CloseConnect();
                startTime = UnityEngine.Time.realtimeSinceStartup;
            }
            yield return new UnityEngine.WaitForSeconds(RECONECT_TIME);
        }
    }

    /// <summary>
    /// Both paths end in ServerSocket's receive queue, so TCP and HTTP replies both reach
    /// HandleMessage through Update. A failed TCP connect or an HTTP error is reported as
    /// network_connect_faile for this cmd.
    /// </summary>
    IEnumerator IRequestServerData(int cmd, JsonData data, ServerType type = ServerType.CenterServer, ConnectType connectType = ConnectType.HTTP)
    {
        if (connectType == ConnectType.TCP)
        {
            ServerSocket.instance.ConnectServer(type);

            yield return StartCoroutine(ServerSocket.instance.WaitingConnect());

            if (ServerSocket.instance.IsConnectServer())
            {
                ServerSocket.instance.SendData(cmd, data);
            }
            else
            {
                NotifyUI_DataReady(ErrorCode.network_connect_faile, cmd);
            }
        }
        else
        {
            UnityEngine.WWW httpData = ServerSocket.instance.HttpServerDate(cmd, data, type);
            yield return httpData;
            if (httpData.error != null)
            {
                UnityEngine.Debug.Log("msg error : " + cmd + "  " + httpData.error);
                // CloseSocket also stops any running reconnect loop before NotifyUI_DataReady may
                // start a new one.
                CloseSocket();
                NotifyUI_DataReady(ErrorCode.network_connect_faile, cmd);
            }
            else
            {
                ServerSocket.instance.ReceiveData(httpData.text);
            }

            httpData.Dispose();
        }
    }


    /// <summary>
    /// Any message counts as activity and resets the idle timer. The "cmd" field is parsed as an
    /// int to choose the handler.
    /// </summary>
    void HandleMessage(JsonData data)
    {
        startTime = UnityEngine.Time.realtimeSinceStartup;
        int cmd = int.Parse(data["cmd"].ToString());
        serverMessageMap[cmd].ReceivedMeaasge(data);
    }



    //请求用户信息
    public IEnumerator GetAllUserData()
    {
        // User data is requested only after the safe-code step has succeeded; otherwise the
        // coroutine ends at once without an error.
        if (handlerLoginSafeCode.rightDone)
        {
            handlerRequestAllData.Join(null);
            yield return StartCoroutine(handlerRequestAllData.YieldWaitingDone());
        }
    }

    //同步玩家等级信息
    public IEnumerator SyncPlayerLevelData()
    {
        // Skipped when there is no level data to upload or no confirmed login.
        if (handlerLoginSafeCode.rightDone && DataManager.playerLevelData.Count > 0)
        {
            handlerSyncPlayerLevelData.ignoreNotify = true;
            handlerSyncPlayerLevelData.Join(null);
            yield return StartCoroutine(handlerSyncPlayerLevelData.YieldWaitingDone());
        }
    }

    //获取默认的数据
    public void GetDefaultData(int cmd)
    {
        serverMessageMap[cmd].Join(null);
    }
    //终止获取默认数据
    public void CanceelGetDefaultData()
    {
        canceelGetData = true;
    }

    /// <summary>
    /// isFirst holds the caller's value only while the login runs, and it is always left false
    /// afterwards.
    /// </summary>
    public IEnumerator LogionServer(bool isGuester, bool isFirst = true)
    {
        this.isFirst = isFirst;
        if (handlerGetServerList.rightDone)
        {
            yield return StartCoroutine(LoginLogic.instance.Login(isGuester));
        }
        else
        {
            NotifyUI_DataReady(ErrorCode.network_connect_faile, Command.LOGIN_CENTER);
        }
        this.isFirst = false;
    }

    //合并账户
    public IEnumerator CombinAccount(bool isNew, long userId)
    {
        handlerCombinData.Join(isNew, userId);
        yield return StartCoroutine(handlerCombinData.YieldWaitingDone());
    }

    //登陆中心服务器
    public IEnumerator LoginCenter(string account, int isGuest)
    {
        if (handlerGetServerList.rightDone)
        {
            handlerLogin.Join(account, isGuest);
            yield return StartCoroutine(handlerLogin.YieldWaitingDone());
        }
    }

    public IEnumerator LogionSafeCode(string authorization_code)
    {
        if (handlerLogin.rightDone)
        {
            handlerLoginSafeCode.Join(authorization_code);
            yield return StartCoroutine(handlerLoginSafeCode.YieldWaitingDone());
        }
    }

    /// <summary>
    /// 修改体力
    /// </summary>
    /// <param name="count">体力改变数,可正可为负（当为正的时候是会回逻辑体力，如果不想回逻辑体力，就不能为正）</param>
    /// <returns></returns>
    public IEnumerator ChangeEnergy(int count)
    {
        // Without a successful sync, energy is reset locally and the change is reported as a _1007
        // error instead of being sent.
        if (handlerSyncData.rightDone)
        {
            handlerChangeEnergy.Join(count);
            yield return StartCoroutine(handlerChangeEnergy.YieldWaitingDone());
        }
        else
        {
            EnergySystem.SetCurrentEnergy();
            NotifyUI_DataReady(ErrorCode.network_connect_faile,ServerConstant._1007_SET_ENERGY_ERROR);
        }
    }

    public IEnumerator SyncServerData(bool lockConnect=false)
    {

        if (handlerLoginSafeCode.rightDone)
        {
            // A second call made while a sync is running returns at once and does not wait for the
            // running sync.
            if(isSyncDone)
            {
                isSyncDone = false;
                handlerSyncData.Join(null);
                yield return StartCoroutine(handlerSyncData.YieldWaitingDone());
                isSyncDone = true;
            }
        }
        else
        {
            NotifyUI_DataReady(ErrorCode.network_connect_faile,ServerConstant._1003_SYNC_DATA_ERROR);
        }
    }

    public IEnumerator GetServerInfo()
    {
        handlerGetServerList.Join(null);
        yield return StartCoroutine(handlerGetServerList.YieldWaitingDone());
    }

    /// <summary>
    /// The file list is fetched only if the version check succeeded, and the returned versionInfo
    /// is passed along with the client's version id.
    /// </summary>
    public IEnumerator CheckVersionUpdateVersion(int currentVersionId)
    {
        yield return StartCoroutine(CheckVersion());
        if (handlerCheckVersion.rightDone)
        {
            yield return StartCoroutine(CheckVersionUpdateInfo(currentVersionId));
        }
    }
    public IEnumerator CheckVersion()
    {
        handlerCheckVersion.Join(null);
        yield return StartCoroutine(handlerCheckVersion.YieldWaitingDone());
    }
    public IEnumerator CheckVersionUpdateInfo(int currentVersionId)
    {
        handlerGetFileList.Join(handlerCheckVersion.versionInfo, currentVersionId);
        yield return StartCoroutine(handlerGetFileList.YieldWaitingDone());
    }
    public IEnumerator GetNewAssetsURL(string[] keys)
    {
        handlerDownloadFile.Join(keys);
        yield return StartCoroutine(handlerDownloadFile.YieldWaitingDone());
    }


    bool CheckCurrentDBIsLoginAccount(long gameId)
    {
        if (gameId == DataManager.playerData.userInfo.gameId)
        {
            return true;
        }
        return false;
    }

    public void CloseSocket()
    {
        // Stopping by name works because OpenReConnect starts this coroutine by its string name.
        StopCoroutine("RunTimeCheckNetReConnect");
        isOpenReconnect = false;
        ServerSocket.instance.CloseConnect();
    }

    /// <summary>
    /// A connection error is shown in the UI and starts reconnecting only when the player asked for
    /// the request; with no player request it is dropped. Every other error id goes to
    /// HandlerError.
    /// </summary>
    public void NotifyUI_DataReady(int id, int cmd = -1)
    {
        if (isPlayerAsk && id == ServerConstant._0_CONNEC_ERROR)
        {
            UIEvent.NotifyUI_DataReady(ServerTool.GetErrorState(id));
            OpenReConnect();
        }
        else if (id != ServerConstant._0_CONNEC_ERROR)
        {
            HandlerError.instance.HandlerMsgError(isPlayerAsk, cmd, id, string.Empty);
        }
        // Cleared on every call, so isPlayerAsk applies to only one request.
        isPlayerAsk = false;
    }



    /// <summary>
    /// Uploads any pending level data, then starts the polling loop by name so CloseSocket can stop
    /// it.
    /// </summary>
    public void OpenReConnect()
    {
        if (isOpenReconnect) return;
        isOpenReconnect = true;
        StartCoroutine(SyncPlayerLevelData());
        StartCoroutine("RunTimeCheckNetReConnect");
    }

    /// <summary>
    /// Repeats the whole login chain with the stored account; each step checks the previous
    /// handler's rightDone, so a failure stops the steps after it.
    /// </summary>
    public IEnumerator ReGetSafeCode()
    {
        yield return  StartCoroutine(instance.GetServerInfo());
        yield return StartCoroutine(instance.LoginCenter(DataManager.playerData.userInfo.account, LoginLogic.instance.CheckLastLoginIsGuester()?1:0));
        yield return StartCoroutine(instance.LogionSafeCode(instance.handlerLogin.authorization_code));
    }

    /// <summary>
    /// Acts only when the state has flipped: a return to online logs in again, and a drop to
    /// offline clears the sign-in data.
    /// </summary>
    IEnumerator RunTimeCheckNetReConnect()
    {
        while (true)
        {
            //检查网络状态
            yield return StartCoroutine(CheckNetCanUse());
            //判断网络是否发生变化了
            if (isNetChange && isNet)
            {//连接上了
                yield return StartCoroutine(ReconnectLogin());
            }
            else if (isNetChange && !isNet)
            {//没有链接上了
                HandleSignData(false);
            }
            isNetChange = false;
            yield return new UnityEngine.WaitForSeconds(RECONECT_TIME); ;
        }
    }
    /// <summary>
    /// Signs in again only when a new safe code was obtained.
    /// </summary>
    IEnumerator ReconnectLogin()
    {
        yield return StartCoroutine(ReGetSafeCode());
        //logicLogin县获取safe_code
        if (handlerLoginSafeCode.rightDone)
        {
            handlerSign.Join(true);
            yield return StartCoroutine(instance.handlerSign.YieldWaitingDone());
        }
    }

    /// <summary>
    /// 检查网络是否可用，并设置变化
    /// </summary>
    /// <returns></returns>
    IEnumerator CheckNetCanUse()
    {
        // The device's reachability is checked first, so no HTTP probe is made when the OS reports
        // no network; otherwise the server must answer CHECK_NET_URL without an error.
        bool curentNetState = false;
        if (UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable)
        {
            UnityEngine.WWW httpData = new UnityEngine.WWW(CHECK_NET_URL);
            yield return httpData;
            curentNetState = httpData.error == null;
            httpData.Dispose();
        }
        else
        {
            curentNetState = false;
        }
        //检查是网络变化
        if (curentNetState != isNet)
        {
            isNet = curentNetState;
            isNetChange = true;
        }
        
    }

    /// <summary>
    /// Runs only when going offline while sign-in data exists.
    /// </summary>
    void HandleSignData(bool isConnect)
    {
        //如果玩家没有连网，且签到界面不为空的时候，清空数据
        if (!isConnect && DataManager.uiModel.signInModel != null)
        {
            DataManager.uiModel.signInModel = null;
            UIEvent.NotifySignChange();
            // Only the connection: CloseSocket would also stop the loop this runs in, and nothing would
            // find the server again.
            ServerSocket.instance.CloseConnect();
        }
    }
}
