/*
 * Drives one round of play on the scene's root object. It holds the shared managers and the
 * container transforms that level objects are spawned under, and exposes itself through the static
 * instance. RunGame clears the previous round and builds the level. StartGame then runs a timed
 * start sequence that spawns the role and pet and launches the countdown, game-over check and
 * box-hint loops. Those loops run only while gameOverManager.isGameOver is false, so JoinClear,
 * which sets it true, ends them. HandleGameOver finishes a round; on a win it first opens boxes,
 * collects props and turns leftover seconds into score.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class GameLogic : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so other scripts reach whichever GameLogic woke last.
	/// </summary>
	public static GameLogic instance;

	#region 管理者

	/// <summary>
	/// 生成箱子游戏对象的的组织结构
	/// </summary>
	[HideInInspector]
	public Transform parentBox;
	/// <summary>
	/// 生成场景3D墙体的组织结构
	/// </summary>
	[HideInInspector]
	public Transform parentTerrain;
	/// <summary>
	/// 生成角色组织结构
	/// </summary>
	[HideInInspector]
	public Transform parentRole;
	[HideInInspector]
	public Transform parentEffect;
	/// <summary>
	/// 生成道具组织结构
	/// </summary>
	[HideInInspector]
	public Transform parentProp;

	/// <summary>
	/// The parent number.
	/// </summary>
	[HideInInspector]
	public Transform parentNumber;
	/// <summary>
	/// 桌子
	/// </summary>
	[HideInInspector]
	public Transform parentScene;
	/// <summary>
	/// 场景中人物信息管理
	/// </summary>
	[HideInInspector]
	public RoleManager roleManager;
	/// <summary>
	/// 关卡管理
	/// </summary>
	[HideInInspector]
	public LevelManager levelManager;
	/// <summary>
	/// 道具管理
	/// </summary>
	[HideInInspector]
	public GoodsManager goodsManager;
	/// <summary>
	/// 数字管理，用于2D显示
	/// </summary>
	[HideInInspector]
	public NumberManager numberManager;
	/// <summary>
	/// 界面管理
	/// </summary>
	[HideInInspector]
	public UIManager uiManager;
	/// <summary>
	/// 数据管理
	/// </summary>
	[HideInInspector]
	public DataManager dataManager;
	/// <summary>
	/// 游戏结算
	/// </summary>
	[HideInInspector]
	public GameOverManager gameOverManager;
	///<summary>
	///与服务器交互
	///</summary>
	[HideInInspector]
	public ServerManager serverManager;
	/// <summary>
	/// 签到管理
	/// </summary>
	[HideInInspector]
	public SignClipManager signClipManager;
	/// <summary>
	/// 点击事件
	/// </summary>
	[HideInInspector]
	public ClickEvent clickEvent;
	#endregion

	#region 属性
	/// <summary>
	/// 用来处理游戏是否结束
	/// </summary>
	[HideInInspector]
	public bool isStop;
	/// <summary>
	/// 用来确定玩家是否想服务器请求数据
	/// </summary>
	[HideInInspector]
	public GoodsType playerUseProp = GoodsType.NONE;
	/// <summary>
	/// Taken from the first child of parentScene once Begin has built the new level.
	/// </summary>
	ScenePlantManager scenePlantManager;

    [HideInInspector]
    public bool isBoxOpen;//判断在规定时间段内玩家是否有打开宝箱的行为，解决新手引导问题
    bool isNotify;//判断是否执行过使用道具操作提示，避免重复执行提示动画

	#endregion
	/// <summary>
	/// Only the plain managers are created here. The scene singletons are read later in Init
	/// because their instance fields are set in their own Awake, and Unity runs every Awake of the
	/// loaded scene before any Start.
	/// </summary>
	void Awake(){
		instance = this;
		roleManager = new RoleManager ();
		levelManager = new LevelManager ();
		goodsManager = new GoodsManager ();
		uiManager = new UIManager ();
		gameOverManager = new GameOverManager();
	}

	void Start () {
		Init ();
    }
    private void Init(){
		#region 实例化片段
		// All containers are found by name under the child named Scene. JoinClear, Begin and
		// IStartGame use them, so Init must have run before a round starts.
		GameObject tmpGameObject = GameObjectTool.GetGameObjectChild (gameObject, "Scene");
        parentBox = GameObjectTool.GetGameObjectChildTransform(tmpGameObject, "Box");
		parentTerrain = GameObjectTool.GetGameObjectChildTransform (tmpGameObject, "Terrain");
		parentRole = GameObjectTool.GetGameObjectChildTransform (tmpGameObject, "Role");
		parentEffect = GameObjectTool.GetGameObjectChildTransform (tmpGameObject, "Effect");
		parentProp = GameObjectTool.GetGameObjectChildTransform (tmpGameObject, "Prop");
		parentNumber = GameObjectTool.GetGameObjectChildTransform (tmpGameObject, "Number");
        parentScene = GameObjectTool.GetGameObjectChildTransform (tmpGameObject, "Scene");
        signClipManager = SignClipManager.instance;
		clickEvent = ClickEvent.instance;
		dataManager = DataManager.instance;
		numberManager = NumberManager.instance;
		serverManager = ServerManager.instance;
        #endregion

    }
    /// <summary>
    /// 首次登录数据同步完成后加载场景UI数据（同步数据在WinEnterGame脚本的ShowWindow中,在服务器数据比本地数据旧：清除旧数据，保留服务器最新的数据，
    /// 在服务器数据比本地新：继续使用本地数据，同时同步给服务器）
    /// </summary>
    public void LoadingSceneUIData(){
        dataManager.LoadSceneData();//加载场景ui数据   
    }
	/// <summary>
	/// 游戏开始按钮处理
	/// </summary>
	public void RunGame(){
		// Stops any earlier round's coroutines, such as a start sequence still waiting, so they
		// cannot act on the level built next.
		StopAllCoroutines();
		StartCoroutine(Begin());
    }
    /// <summary>
    /// 处理非强制引导
    /// </summary>
    public void StartGame(){
		StartCoroutine(IStartGame());
    }

    /// <summary>
    /// 游戏开始
    /// </summary>
    IEnumerator Begin(){	
		JoinClear ();
		levelManager.CreatLevel ();
		WindowManager.instance.ShowWindow (WindowType.senceBottom);
        // Object.Destroy takes effect only after the current frame. This short yield lets the
        // children that JoinClear removed from parentScene go before GetChild(0) is read.
        yield return new WaitForSeconds (0.001f);
        scenePlantManager = parentScene.GetChild(0).GetComponent<ScenePlantManager>();
        scenePlantManager.Join();
        roleManager.Join ();
	}
    public IEnumerator IStartGame(){
        // The steps are paced by fixed waits. The clock starts at 0.2 s, the bomb effect at 0.7 s,
        // and the role and sign at 1.7 s. Then the birth effect plays before the game-over and
        // box-hint loops start.
        yield return new WaitForSeconds (0.2f);
        isStop = false;
        RunTime ();//倒计时
        yield return new WaitForSeconds (0.5f);
        StartCoroutine (goodsManager.PlayThrowBomb (DataManager.mapData.entrance, 3));
        yield return new WaitForSeconds (1.0f);
        roleManager.CreatRole (DataManager.mapData.entrance, parentRole);
        PlayerSignManager.instance.Join((int)DataManager.playerData.sceneType,DataManager.playerData.level);
        
        //防止有道具生成的声音导致音效被打断
        parentRole.GetComponent<AudioListener> ().enabled = false;
		TAnimationTool.CheckComponent<AudioListener> (roleManager.mainRole).enabled = true;
        //creat pet
        if (DataManager.playerData.petType != GoodsType.NONE) {
            goodsManager.CreatGoods(DataManager.playerData.petType,DataManager.mapData.entrance,parentRole,true);
        }

        //角色出生
        SoundManager.PlayOneShotSound(AudioType.游戏开始时角色出现特效音,1);
		// The game-over check and the box-hint watcher start only after the birth effect has
		// finished.
		yield return StartCoroutine (GameEffect.instance.ShowRoleBorn(DataManager.mapData.entrance));
        //角色生成完毕，开始结算程序
        StartCoroutine (CheckGameOver ());
		StartCoroutine (ListenPlayerNotOpenBoxTime());

	}
    /// <summary>
    /// 加入时清理
    /// </summary>
    public void JoinClear(){
		// Setting isGameOver ends the countdown, game-over and box-hint loops at their next check.
		// Meanwhile isStop keeps the clock from taking time off.
		gameOverManager.isGameOver = true;
        isStop = true;
        levelManager.StopSound();
		parentRole.GetComponent<AudioListener> ().enabled = true;
		// Every container is emptied, parentScene included, so Begin builds the new level from
		// nothing.
		GameObjectTool.DestoryAllObjectChild(parentBox);
		GameObjectTool.DestoryAllObjectChild(parentTerrain);
		GameObjectTool.DestoryAllObjectChild(parentRole);
		GameObjectTool.DestoryAllObjectChild(parentEffect);
		GameObjectTool.DestoryAllObjectChild(parentProp);
		GameObjectTool.DestoryAllObjectChild(parentNumber);
        GameObjectTool.DestoryAllObjectChild(parentScene);  
        playerUseProp = GoodsType.NONE;//处理如果玩家使用了道具，但是使用过程中突然完成而服务器延迟引起的bug  //玩家死亡后下一关玩家人物导致的闪烁解决
		goodsManager.StopAllLoopSound();
		levelManager.StopSound();
        signClipManager.StopAllCoroutines();
	}
    /// <summary>
    /// 直接退出场景时清理
    /// </summary>
    public void ExistClear(){
		// JoinClear ends the loops through isGameOver. StopAllCoroutines also cuts any start or
		// game-over sequence still waiting on this component before the buttons are released.
		JoinClear();
		StopAllCoroutines();
        UITool.releaseForbidedBtn();
    }

    /// <summary>
    /// 增加剩余时间
    /// </summary>
    /// <param name="time"></param>
    public void AddTime(int time){
        // Passes the change to the same gameOverManager call that the countdown uses with -1 each
        // second.
        gameOverManager.GetChangeLimitTime(time);
    }
	/// <summary>
	/// 重启倒计时
	/// </summary>
	private void RunTime(){
		// The countdown starts only when there is time left. The code uses GetChangeLimitTime(0)
		// as a read of the remaining seconds.
		if(gameOverManager.GetChangeLimitTime(0) > 0){
			StartCoroutine(IRunTime());		
		}
    }

    /// <summary>
    /// 倒计时
    /// </summary>
	IEnumerator IRunTime(){
		while(!gameOverManager.isGameOver){
			yield return new WaitForSeconds(1);
			// While isStop is set, the loop still wakes each second but takes no time off.
			if(!isStop){
				gameOverManager.GetChangeLimitTime(-1);
			}		
		}
	}
    /// <summary>
    /// 更新UIProp
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="pickup">If set to <c>true</c> pickup.</param>
    public void UpdateUIProp(GoodsType type,bool isPickUp,Point point = null){
		// isFly chooses between a delayed update_prop broadcast (true) and an immediate one, and
		// it is also sent as isFirstGetProp.
		bool isFly = true;
        int positionX = 0;
        int positionY = 0;
        JsonData temData = new JsonData ();
        temData ["goodsType"] = (int)type;
        temData ["isPickup"] = isPickUp;
        if (isPickUp) {
			//首次获得道具不再漂浮，到对应位置框框的上面
			if (!DataManagerTool.HandleFirstAppearGoods((int)type)) {
				isFly = false;
                positionX = (int)MagicTool.GetPoint2PixPosition(DataManager.allGoods[MapTool.GetPTI(point)].transform.position).x;
                positionY = (int)MagicTool.GetPoint2PixPosition(DataManager.allGoods[MapTool.GetPTI(point)].transform.position).y;
            }
            temData ["positionX"] = positionX;
            temData ["positionY"] = positionY;
        }
        // After game over, or for a prop type that IsPickUpPropNoSign accepts, the broadcast is
        // immediate.
        if (gameOverManager.isGameOver || MapTool.IsPickUpPropNoSign((int)type)) {
			isFly = false;
		}
        temData["isFirstGetProp"] = isFly;
		if (isFly) {
			StartCoroutine (BroadcastUpdateUIProp (temData));
		}else{
			HMessage.BroadcastMessage ("update_prop", temData);
		}
        // Runs on every call, picked up or not, and the cancel message is sent whatever isFly was.
        instance.playerUseProp = GoodsType.NONE;//玩家使用道具后，道具拾取成功，更新UI，修改标识，以免对之前的引导进行提示 
        HMessage.BroadcastMessage("canncel_player_action");
    }
    /// <summary>
    /// 更新UIRewardProp
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="pickup">If set to <c>true</c> pickup.</param>
    public void UpdateUIRewardProp(GoodsType type,int count,Point point){
		JsonData temData = new JsonData ();
        temData ["goodsType"] = (int)type;
        temData ["count"] = count;
        // point must match an entry in DataManager.allGoods; that object's world position is
        // converted to pixels for the reward display.
        int positionX = (int)MagicTool.GetPoint2PixPosition(DataManager.allGoods[MapTool.GetPTI(point)].transform.position).x;
        int positionY = (int)MagicTool.GetPoint2PixPosition(DataManager.allGoods[MapTool.GetPTI(point)].transform.position).y;
        temData ["positionX"] = positionX;
        temData ["positionY"] = positionY;

        HMessage.BroadcastMessage("update_reward_prop",temData);

    }
    /// <summary>
    /// 广播特效
    /// </summary>
    /// <returns>The show effect position.</returns>
    /// <param name="data">Data.</param>
	IEnumerator BroadcastUpdateUIProp(JsonData data){
		// This 0.2 s delay is the only difference from the immediate path in UpdateUIProp.
		yield return new WaitForSeconds(0.2f);
		HMessage.BroadcastMessage("update_prop",data);
    }

    /// <summary>
    /// 检查游戏结束
    /// </summary>
    /// <returns>The game over.</returns>
	private IEnumerator CheckGameOver(){
		// Polls every 0.5 s and stops once isGameOver is true.
		while(!gameOverManager.isGameOver){
			gameOverManager.CheckGameOver();
			yield return new WaitForSeconds(0.5f);
		}
    }
    /// <summary>
    /// 游戏结束处理
    /// </summary>
    /// <param name="isWin"></param>
    public void HandleGameOver(bool isWin = true){
        // Buttons are forbidden before the sequence starts; ExistClear is one caller of
        // UITool.releaseForbidedBtn.
        UITool.forbidEveryBtn();
		StartCoroutine (GameOver(isWin));

    }
    /// <summary>
    /// 游戏结束处理
    /// </summary>
    /// <returns>The over.</returns>
    /// <param name="isWin">If set to <c>true</c> is win.</param>
    public IEnumerator GameOver(bool isWin){
		// isCG is set on the main role for both outcomes. Only a win runs the box, prop and
		// time-bonus steps before gameOverManager.HandleGameOver.
		instance.roleManager.mRole.isCG = true;
		if(isWin){
			gameOverManager.isGameOver = true;
            isStop = true;
			roleManager.mRole.isCG = true;
            bool isHaveBox = false;
            // Scans all goods for at least one BOX_BOX, skipping null entries. Boxes are opened,
            // and the extra 0.5 s waited, only when one is found.
            foreach(KeyValuePair<int,GameObject> item in DataManager.allGoods){
				if(item.Value != null){
					Goods mGoods = item.Value.GetComponent<Goods>();
                    if(mGoods!=null && mGoods.goodsType == GoodsType.BOX_BOX){
                        isHaveBox = true;
                        break;
                    }
				}
			}
			if (isHaveBox) {
                yield return StartCoroutine(goodsManager.GameOverOpenAllBox());
                yield return new WaitForSeconds(0.5f);
			}
			yield return StartCoroutine(goodsManager.GameOverPickUpAllProp());
            yield return StartCoroutine(GameOverRunTimeAddScore());
        }
        gameOverManager.HandleGameOver(isWin);
    }
    /// <summary>
    /// 结束,剩余时间增加积分
    /// </summary>
    /// <returns></returns>
    private IEnumerator GameOverRunTimeAddScore(){
        // Each leftover second becomes one TIME_REMAIN score step. The delay per step is 3 s
        // spread over the seconds, capped at 0.1 s. For example, 60 s left gives 0.05 s per step
        // (3 s in all), while 10 s left gives 0.3, capped to 0.1 (1 s in all).
        int restTime = gameOverManager.GetChangeLimitTime(0);
        if(restTime > 0) {
            float speed = 3.0f / restTime;

            speed = speed > 0.1f ? 0.1f : speed;
            while (gameOverManager.GetChangeLimitTime(0) > 0) {
                gameOverManager.GetChangeLimitTime(-1);
                gameOverManager.AddScore(PointItem.TIME_REMAIN,GoodsType.PROP_SANDGLASS,Vector3.one,1);
                SoundManager.PlayOneShotSound(AudioType.涨分数, 1);
                yield return new WaitForSeconds(speed);
            }
        }
    }
    /// <summary>
    /// 玩家如果长时间不开宝箱，提示玩家
    /// </summary>
    /// <returns></returns>
    private IEnumerator ListenPlayerNotOpenBoxTime(){
        // Runs only for levels that IsSignLevel rejects, checking every 0.5 s.
        if(!PlayerSignManager.instance.IsSignLevel((int)DataManager.playerData.sceneType,DataManager.playerData.level)){
            int nTime = 10;
            float startTime = Time.time;
            while (!gameOverManager.isGameOver) {
                if (isBoxOpen) {
                    isBoxOpen = false;
                    startTime = Time.time;
                    if(isNotify){//如果驴动过，回复正常
                        isNotify = false;
                        UIEvent.NotifyUseProp(isNotify);
                    }
                    
                }
                // Each 10 s without a box opening flips isNotify, so the hint switches on and off
                // in turn. Opening a box restarts the timer and turns the hint off.
                if (Time.time > (startTime + nTime)){
                    startTime = Time.time;
                    isNotify = !isNotify;
                    UIEvent.NotifyUseProp(isNotify);
                }
                yield return new WaitForSeconds(0.5f);
            }
        }
    }
    /// <summary>
    /// 打开宝箱重新进行计时
    /// </summary>
    public void ReSetOpenBoxTime(){
        // Only raises the flag. The watcher loop clears it on its next 0.5 s check and restarts
        // the 10 s timer.
        isBoxOpen = true;
    }
    /// <summary>
    /// 强制引导结束，释放引导的时候禁用按钮
    /// </summary>
    /// <returns></returns>
    public IEnumerator IreleaseForbidedBtn(){
        // The 0.1 s wait puts the release off to a later frame.
        yield return new WaitForSeconds(0.1f);
        UITool.releaseForbidedBtn();
    }
    /// <summary>
    /// 游戏暂停
    /// </summary>
    void OnApplicationPause(bool pauseStatus){
        // pauseStatus false means the app has resumed; only then is server data synced.
        if (!pauseStatus) {//重新启动
            StartCoroutine(serverManager.SyncServerData());
		}
    }
}
