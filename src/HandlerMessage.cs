using UnityEngine;
using System.Collections;
using LitJson;

/// <summary>
/// Base for one server command. Each handler registers under its cmd, sends a request, and then
/// either waits for a reply or times out and retries once.
/// </summary>
public class HandlerMessage : MonoBehaviour {

    public ServerManager serverManager;

	public bool isDone = false;//handle over
	private bool timeOver = false;
	public int cmd;
	private bool isError =false;
	public bool rightDone=false;//right receive data
    public bool ignoreNotify = false;
	public bool needReConnect = false;
	
    private JsonData sendData;
    private ServerType serverType;
    private ConnectType connectType;

    private int reconnectCount = 0;
    private float waitBeginTime = 0;
    /// <summary>
    /// Seconds to wait for a reply before a wait_net_time_out error is raised. Subclasses raise
    /// this for heavy requests.
    /// </summary>
    public float waitDataTime = 5;
    private bool waittingData = true;


    void Start() 
    {
        OnStart();
    }

    /// <summary>
    /// The default of -1 is replaced by each subclass with its fixed command number before
    /// registering.
    /// </summary>
    public virtual void OnStart(int cmd=-1)
    {
        this.cmd = cmd;
        serverManager= ServerManager.instance;
        RegisterSelf(this);
    }

    public virtual void RegisterSelf(HandlerMessage handler) 
    {
        // Dictionary.Add throws if two handlers register the same cmd, or if one handler starts
        // twice.
        serverManager.serverMessageMap.Add(cmd, handler);
    }

    /// <summary>
    /// Resets the completion flags before each request. Without it, a finished handler would make
    /// YieldWaitingDone return at once.
    /// </summary>
    public void Init()
    {
        isDone = false;
        timeOver = false;
        rightDone = false;
        ignoreNotify = false;
    }
    /// <summary>
    /// every handlerMessage Join 
    /// </summary>
    /// <param name="bisData"></param>
    public virtual void Join(params object[] bisData)
    {
    }

    /// <summary>
    /// When the device is offline, no request is sent and the error path runs at once.
    /// </summary>
    public void RequestServerData(int cmd, JsonData data, ServerType type = ServerType.CenterServer, ConnectType connectType = ConnectType.HTTP, bool isReconnect = false)
    {
		if(ServerManager.isNet)
		{
			this.cmd = cmd;
			this.sendData = data;
			this.serverType = type;
			this.connectType = connectType;
			// Must run before the send so the session fields are included. On reconnect it
			// replaces them with the renewed values.
			HandlerData(isReconnect);
			isError = false;
			waittingData = true;
			serverManager.RequestServerData(this.cmd,sendData,serverType, this.connectType);
			// Every request, a reconnect included, starts its own wait for the reply, because an
			// error reply has already ended the previous wait.
			StartCoroutine(YieldWaitingReceivePackage(this.cmd));
		}else
		{
			HandleError(cmd, ErrorCode.network_connect_faile, null);
		}
    }

    /// <summary>
    /// Handlers with needReConnect set get user_id and authorization_code added to their payload. A
    /// null payload is created first.
    /// </summary>
    void HandlerData(bool isReconnect)
    {
        if (needReConnect)
        {
            if (sendData == null)
                sendData = new JsonData();
            sendData["user_id"] = (JsonData)serverManager.handlerLogin.userId;
            sendData["authorization_code"] = (JsonData)serverManager.handlerLogin.authorization_code;
        }
    }


    /// <summary>
    /// 接收到服务器传来的数据
    /// </summary>
    /// <param name="data"></param>
    public void ReceivedMeaasge(JsonData data)
    {
        string[] args = null;
        // The reply must carry cmd and state. If either is missing or not numeric, this throws
        // before any handler runs.
        int cmd = int.Parse(data["cmd"].ToString());
        int state = int.Parse(data["state"].ToString());
		try
        {
			// args is optional. When parsing fails it stays null.
			args = JsonMapper.ToObject<string[]>(data["args"].ToString());
        }catch{}
        waittingData = false;
        // A nonzero state is a server error code passed to HandleError. A reply that arrives after
        // the timeout fired is dropped.
        if (state != 0)//handle error
        {
            isError = true;
            HandleError(cmd, state, args);
        }else if(!timeOver)//handle data
        {
            HandleReceiveMessage(cmd, data["data"]);
        }
    }

    /// <summary>
    /// 中断HandlerMessage
    /// </summary>
    public void Stop()
    {
        // Uses error code 1066 to end the request through the normal error path.
        HandleError(cmd, 1066, null);
    }

    /// <summary>
    /// 处理 正常返回类型数据
    /// </summary>
    /// <param name="cmd"></param>
    /// <param name="data"></param>
    public virtual void HandleReceiveMessage(int cmd, JsonData data)
    {
		throw new GardeTraException("not override this method !!");
    }

    /// <summary>
    /// 处理 ERROR
    /// </summary>
    /// <param name="errorCode"></param>
    /// <param name="args"></param>
    public virtual void HandleError(int cmd, int errorCode, string[] args) 
    {
        // A session_not_found error gets exactly one retry after renewing the session. A second
        // failure, or any other error, clears the counter and reports.
        if (errorCode == ErrorCode.session_not_found && reconnectCount == 0)
        { 
            reconnectCount = 1;
            StartCoroutine(HandlerReconnect());
        }
        else
        {
            reconnectCount = 0;
            if (!ignoreNotify)
            {
                serverManager.NotifyUI_DataReady(errorCode, cmd);
            }
            isDone = true;
        }
    }

    /// <summary>
    /// 有些时候当session 失效时，需要重新 login safecode 畅通网络后 再传数据 达到与服务器sessionId统一
    /// </summary>
    /// <returns></returns>
    IEnumerator HandlerReconnect()
    {
        // Renews the session first so the repeated request carries the new authorization code.
        yield return StartCoroutine(serverManager.ReGetSafeCode());
        if (serverManager.handlerLoginSafeCode.rightDone)
        {
            waitBeginTime = Time.time;
            RequestServerData(cmd,sendData,serverType,connectType,true);
        }else
        {
            HandleError(cmd, ErrorCode.network_connect_faile, null);
        }
    }
	

	/// <summary>
	/// when get the right data notify ui data is ready,may be you need to override this method to change data model
	/// </summary>
	 public virtual void NotifyUI_DataReady()
     {
         SuccessDone();
         if(!ignoreNotify)
			serverManager.NotifyUI_DataReady(0, cmd);
     } 
		
	public void CloseSocket()
    {
    	serverManager.CloseSocket();
    }

    /// <summary>
    /// yield waiting until done
    /// </summary>
    /// <returns></returns>
    public IEnumerator YieldWaitingDone() 
    {
		while(!isDone) 
		{
			yield return new WaitForEndOfFrame();
		}
    }

    public IEnumerator YieldWaitingReceivePackage(int cmd) 
    {
		waitBeginTime = Time.time;
        // Polls once per frame. It ends when a reply clears waittingData or an error reply sets
        // isError.
        while (waittingData && !isError)
        {
			if(Time.time>waitBeginTime+waitDataTime)
			{
				// Set before HandleError so a late successful reply is ignored by ReceivedMeaasge.
				timeOver=true;
				HandleError(cmd, ErrorCode.wait_net_time_out, null);
				waittingData = false;	
			}
			yield return new WaitForEndOfFrame();
        }	
    }

    public void SuccessDone()
    {
        reconnectCount = 0;
        rightDone = true;
        isDone = true;
    }
}
