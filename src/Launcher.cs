/*
 * Boots the game from a single scene object. Awake starts the Init coroutine, which first reads
 * publish settings from PlayerPrefs and adds the server and asset components to this GameObject.
 * It then checks the server and resource versions, loads assets in stages and starts the game, in
 * that order. Each stage reports progress through SendMessage2Loading, which calls CallDllMessage
 * on this same GameObject. At 90 that handler creates the UI root, and at 100 it opens the login
 * window. The remaining public methods pass callback strings on to SDKServices.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using LitJson;
public class Launcher : MonoBehaviour
{
	private const string PROCESS = "process";
	private const string PROCESS_INFO = "processInfo";
	private 
	#region Publish Setting
	const string PUBLISH_PLATFORM_KEY = "publishPlatform";
	const string PUBLICSHER_NAME_KEY = "PublicerName";
	const string RECHARGE_KEYS_KEY = "recharge_keys_key";
	const string CONTAIN_RECHARGE1_KEY = "contain_recharge1_key";
	
	
	/// <summary>
	/// Publish settings start with these defaults and are overwritten from PlayerPrefs in
	/// InitPublishSetting before any other boot step.
	/// </summary>
	public  static Platform PUBLISH_PLATFORM = Platform.SELF;
    public static int IS_EXIST_SELF = 0;
    static string IS_EXIST_SELF_KEY = "isExistSelf";
	public  static string PUBLICSHER_NAME= "miritra";
	public  static int[] RECHARGE_KEYS = new int[] {1, 2, 3, 4, 5, 6};
	public  static bool containsEneryBottle1Recharge = false;
	#endregion
	
	
    Launcher instance ;
	
	void Awake ()
	{
		TAnimationTool.init(this.gameObject,true,false);
        instance = this ;
        StartCoroutine(Init()) ;
        
	}
	
	void InitPublishSetting()
	{
		// Missing keys fall back to the defaults given here; the stored platform is an int cast
		// straight to Platform.
		PUBLISH_PLATFORM = (Platform) PlayerPrefs.GetInt(PUBLISH_PLATFORM_KEY , 0);
		PUBLICSHER_NAME = PlayerPrefs.GetString(PUBLICSHER_NAME_KEY , "miritra");
		// Recharge keys are stored as one comma-separated string, for example "1,2,3,4,5,6"
		// becomes {1,2,3,4,5,6}.
		string rechargeKeys = PlayerPrefs.GetString(RECHARGE_KEYS_KEY , "1,2,3,4,5,6");
		RECHARGE_KEYS = StringUtil.String2IntArray(rechargeKeys , ",");
		// Only a stored value of exactly 1 enables the flag.
		containsEneryBottle1Recharge = PlayerPrefs.GetInt(CONTAIN_RECHARGE1_KEY , 0) == 1;
        IS_EXIST_SELF = PlayerPrefs.GetInt(IS_EXIST_SELF_KEY, 0);
	}
	
	IEnumerator Init ()
	{
		InitPublishSetting();
		// Components must exist before the version checks and asset loading, which reach
		// ServerManager, AssetsManager and AssetsLoader.
		AddAssetsComponents() ;

		yield return new WaitForSeconds(0.1f) ;
		
		// The version checks, asset loading, asset setup and InitGame run strictly one after
		// another, because each yield waits for the previous coroutine to finish.
		yield return StartCoroutine(RequestCheckVersion()) ;

        yield return StartCoroutine(CheckVersionDataUpdate(ServerManager.instance.handlerGetFileList.serverFileURL));

		SendMessage2Loading(30,"加载资源(不需要流量)") ;

		yield return StartCoroutine(AssetsManager.instance.LoadingAssets());

        SendMessage2Loading(50, "加载资源(不需要流量)");

        yield return StartCoroutine(AssetsManager.instance.LoadingAssets2());

        SendMessage2Loading(60, "加载资源(不需要流量)");

        yield return StartCoroutine(AssetsManager.instance.LoadingAssets3());

		SendMessage2Loading(80,"初始化资源(不需要流量)") ;
		yield return StartCoroutine(AssetsManager.instance.InitAssets());
		
		yield return StartCoroutine(InitGame()) ;
        
        
	}

	IEnumerator RequestCheckVersion ()
	{
      
        yield return StartCoroutine(ServerManager.instance.GetServerInfo());
	

        // Records whether the server list was obtained; the version update check runs only in that
        // case.
        ServerManager.isNet = ServerManager.instance.handlerGetServerList.rightDone;

        if (ServerManager.instance.handlerGetServerList.rightDone)
		{
			// When no versionId has been saved, int.MaxValue is sent as the local version.
			yield return StartCoroutine(ServerManager.instance.CheckVersionUpdateVersion(PlayerPrefs.GetInt("versionId",int.MaxValue)));
		}
	}
	
	
	IEnumerator CheckVersionDataUpdate(string url)
    {
		// With an empty file URL the whole resource-version and config update is skipped, and
		// progress jumps straight to the asset-loading messages.
		if(!StringUtil.isEmpty(url)) {
			yield return StartCoroutine(AssetsLoader.instance.LoadLocalVersionInfo()) ;
			
			SendMessage2Loading(15, "检查资源版本 ") ;
	        yield return StartCoroutine(AssetsManager.instance.CheckNewVersion(url)) ;
			
			SendMessage2Loading(30, "配置文件更新") ;
	       	yield return StartCoroutine(AssetsManager.instance.ConfigUpdate()) ;
		}
	}
	
	
	public IEnumerator InitGame ()
	{
		// The Game prefab is created before progress 90 is sent; because SendMessage runs
		// synchronously, the UI root, WindowManager and SoundManager then exist before player data
		// is initialised.
		GameObject mainGame = Instantiate(AssetsData.GetUIPrefab("Game")) as GameObject ;
		mainGame.SetActive(true);
		ConfigManager.init();
		
		string tips = LanguageResources.getTips();
		SendMessage2Loading(90, tips);
		
		ConfigManager.initPlayerData();
		
		// A one-second pause between progress 90 and 100, after which scene UI data is loaded and
		// the login window opens.
		yield return new WaitForSeconds(1) ;
		GameLogic.instance.LoadingSceneUIData(); 
		SendMessage2Loading(100, tips);
	}
	
	/// <summary>
	/// Receives the loading progress and shows it. Once the assets are set up (90) the UI root
	/// joins the scene, before the Game object starts; at 100 the login window opens.
	/// </summary>
	void CallDllMessage (JsonData jo)
	{
		Debug.Log ("loading " + jo[PROCESS] + "% " + jo[PROCESS_INFO]);
		// The WindowManager.instance null check makes UI root creation happen once, however many
		// messages at 90 or above arrive.
		if (WindowManager.instance == null && (int)jo[PROCESS] >= 90) {
			(Instantiate (AssetsData.GetUIPrefab ("UIRoot2D")) as GameObject).SetActive (true);
			WindowManager.instance.Init ();
			SoundManager.instance.Init ();
		}
		if ((int)jo[PROCESS] == 100) {
			CreatGame ();
		}
	}

	public void CreatGame ()
	{
		WindowManager.instance.CreatWindow(WindowType.login,0.1F);
	}
	
	#region
	/// <summary>
	/// Adds the networking, SDK and asset services to this GameObject, so they live as long as the
	/// launcher.
	/// </summary>
	void AddAssetsComponents()
	{
		gameObject.AddComponent<ServerSocket>() ;
		gameObject.AddComponent<HandlerError>() ;
		gameObject.AddComponent<ServerManager>() ;
		gameObject.AddComponent<SDKServices>() ;
		
		gameObject.AddComponent<AssetsManager>() ;
		gameObject.AddComponent<AssetsLoader>() ;
		gameObject.AddComponent<AssetsUpdate>() ;
	}
	#endregion
	
	public System.Collections.IEnumerator InitData ()
	{
		// Waits for AssetsLoader to load all game assets.
		yield return StartCoroutine(AssetsLoader.instance.LoadAllGameAssets()) ;
	}

	public void SendMessage2Loading (int process , string info)
	{
		// Progress travels as a JSON object with the process and processInfo keys, which
		// CallDllMessage reads back.
		JsonData jo = new JsonData();
		jo[PROCESS] = process;
		jo[PROCESS_INFO] = info;
		// SendMessage calls CallDllMessage on every component of this GameObject that has it,
		// right away and before this method returns.
		SendMessage("CallDllMessage", jo);
	}
	
	public void CallInitSDKResult(string value)
	{
		// The SDK callbacks below pass their string unchanged to the matching SDKServices handler.
		SDKServices.instance.onInitSdkComplated(value);
	}
	public void CallLoadingMessage(string value)
	{
		SDKServices.instance.onPayComplated(value);
	}
	public void CallLoginResult(string result)
	{
		SDKServices.instance.LoginResulted(result);
	}
}
