/*
 * Runs the on-screen panel for one level of play: a bar of usable props along the bottom,
 * task-condition slots, a score bar with three star markers, key and life-bottle counters, a
 * road-mine counter and two material slots. init wires the button clicks, subscribes to HMessage
 * events, measures layout sizes from sprite scales and then builds each panel from
 * DataManager.mapData. After that, the panel changes only in response to those events and to
 * clicks. A pickup is routed by goods type first to a bottom-bar or material slot, then to a
 * condition slot, and otherwise shown as a floating icon that rises and is destroyed. The static
 * closeUI tears the level down and removes every listener init registered. Most animations run as
 * coroutines started on WindowManager.instance.
 */
using System;
using System.Collections;
using LitJson;
using UnityEngine;

public class SceneForUiHandler : UIHandler
{

    /// <summary>
    /// Horizontal gap between bottom-bar items, in the same units as the frame and item background
    /// scales that initBottomItems uses for layout.
    /// </summary>
    public int BOTTOM_ITEM_GAP = 45;
    private const string STAR_LIGHT = "Star_on";
    private const string STAR_GRAY = "Star_off";
    /// <summary>
    /// Height in local units that floating point labels and prop icons rise before they are
    /// destroyed.
    /// </summary>
    private const int ACTIVE_ITEM_SHIFT_DISTANCE = 200;
    /// <summary>
    /// The score bar's full length stands for 1.1 times the third star threshold, so the last star
    /// marker sits short of the bar's end (see initPointPanel).
    /// </summary>
    private const float MAXPOINT_RATIO=1.1f;
    public GameObject deadTimePanel;
    public GameObject noSignPanel;
    public GameObject noNumPanel;

    public GameObject conditionsPanel;
    public GameObject conditionBG;
    public GameObject conditionPanelBtn;

    public GameObject starBtn1;
    public GameObject starBtn2;
    public GameObject starBtn3;

    public GameObject BloodKeyPanel;
    public GameObject conditionBox;
    public GameObject conditionOutBox;

    public GameObject starProgress;
    public UIPanel progressPanel;
    public UIPanel progressPanelGray;
    public GameObject stars;
    public UILabel pointLabel;

    public UILabel checkPointNumLabel;
    public GameObject roadMinePanel;
    public UILabel roadMineNumLabel;

    public PropItemHandler clothMaterial;
    public PropItemHandler weaponMaterial;

    public GameObject returnBackBtn;
    public GameObject helpBtn;

    // bottom panel
    public GameObject activeProp;
    public GameObject activePoint;
    public GameObject bottomItem;
    public GameObject bottomItems;
    public Transform bottomFrame;
    /// <summary>
    /// Bottom-bar item currently selected as the player's action, or null; ClickBottomItem sets and
    /// clears it, and CancelSelectBottomItem clears it.
    /// </summary>
    Transform lastSelectBottomItem;
    /// <summary>
    /// bottomLength and bottomItemX are widths read from the frame and item background scales;
    /// bottomItemScaleX holds the left margin that centres the row, and bottomItemScaleY holds the
    /// vertical offset given to every item.
    /// </summary>
    float bottomLength;
    float bottomItemX;
    float bottomItemScaleX;
    float bottomItemScaleY;

    /// <summary>
    /// Parallel arrays: conditionItems[i] is the UI slot showing taskConditions[i], and it may be
    /// null.
    /// </summary>
    private TaskCondition[] taskConditions;
    private ConditionItemHandler[] conditionItems;

    private int[] starPoints;
    /// <summary>
    /// One flag per star, so each star's pop-in animation plays only once per level.
    /// </summary>
    private bool[] hasShowStar;

    private Color green = new Color(49f/255, 1f, 0f);
    private Color red = new Color(1f, 0f, 32f/255);
    private float starProgressLength;
    /// <summary>
    /// Number of general conditions placed in the Condition slots of conditionsPanel; conditions
    /// shown in their own dedicated panels are not counted.
    /// </summary>
    private int conditionPanelItemNum;
    /// <summary>
    /// Left edge of progressPanel's clip range, taken at init; the score offset is added to this.
    /// </summary>
    private float powerPositionX;

    /// <summary>
    /// Bottom-bar items for bomb and sightglass, kept for tellUserUseProp; each is null when the
    /// level does not offer that prop.
    /// </summary>
    private BottomItemHandler bombItem;
    private BottomItemHandler sightglassItem;


    /// <summary>
    /// Order matters here: the sizes read below must be measured before initPointPanel and
    /// initBottomItems use starProgressLength and the bottom widths, and powerPositionX is taken
    /// after the panels are built.
    /// </summary>
    protected override void init()
    {
        UIEventListener.Get(returnBackBtn).onClick = ClickRetunBack;
		UIEventListener.Get(helpBtn).onClick = ClickHelpBtn;

        UIEventListener.Get(conditionPanelBtn).onClick = ShowConditions;
        UIEventListener.Get(starBtn1).onClick = ShowPoint1;
        UIEventListener.Get(starBtn2).onClick = ShowPoint2;
        UIEventListener.Get(starBtn3).onClick = ShowPoint3;

        UIEventListener.Get(BloodKeyPanel.transform.FindChild("Key").gameObject).onClick =  clickKey;
        UIEventListener.Get(BloodKeyPanel.transform.FindChild("Blood").gameObject).onClick = clickBlood;


        // These stay disabled until the end of showRuleShowPanel; ClickRetunBack and ClickHelpBtn
        // check this flag, so clicks during the intro do nothing.
        returnBackBtn.GetComponent<ButtonClick>().isEnabled = false;
        helpBtn.GetComponent<ButtonClick>().isEnabled = false;

        // Each listener added here is removed by name in closeUI, so a new listener must be
        // removed there too.
        HMessage.AddListenMessage("update_prop", UpdateProp);
		HMessage.AddListenMessage("monster_sign", MonsterSign);
		HMessage.AddListenMessage("update_reward_prop", UpdateRewardProp );
        HMessage.AddListenMessage("use_key", UseKey);
		HMessage.AddListenMessage("ui_condition", ConditionChanged);
		HMessage.AddListenMessage("ui_point", PointChanged);
		HMessage.AddListenMessage("UI_LEVELUUP_WEAPON", clickStone);
		HMessage.AddListenMessage("canncel_player_action", CancelSelectBottomItem);
        
        HMessage.AddListenMessage("sign_ui_click_prop", ShowGuideItem);
        HMessage.AddListenMessage("sign_ui_click_help", ShowHelpItem);
        HMessage.AddListenMessage("sign_ui_click_task", clickConditionPanel);
		HMessage.AddListenMessage("notify_use_prop", tellUserUseProp);
		HMessage.AddListenMessage("mine_or_spear_change", refreshRoadMinePanel);
		HMessage.AddListenMessage("notify_buy_goods", buyProp);
        bottomLength = bottomFrame.transform.localScale.x;
        bottomItemX = bottomItem.transform.FindChild("BackGroud").localScale.x;
        // This is half the height difference, negated: with a frame height of 150 and an item
        // height of 100 it gives -25, lowering each item so the bottom edges line up when both are
        // centred on the same origin.
        bottomItemScaleY = -(bottomFrame.transform.localScale.y- bottomItem.transform.FindChild("BackGroud").localScale.y) / 2;
        starProgressLength = starProgress.transform.GetChild(0).localScale.x;

        hasShowStar = new bool[3];
		initPointPanel ();
        initConditions();
        initBottomItems();
        initMaterial();
        initBloodKey();

        powerPositionX = progressPanel.clipRange.x;

        checkPointNumLabel.text = LanguageResources.get("CHECK_POINT_NUM", new string[] { "" + DataManager.mapData.level });

        // The coroutine is started on WindowManager.instance, so its lifetime is tied to that
        // object rather than to this handler.
        WindowManager.instance.StartCoroutine(showRuleShowPanel());
    }

    /// <summary>
    /// Intro sequence: after 0.1 s it creates the rule window and waits for its buy-prop effect,
    /// which receives this handler. After 1 s it shows the ruleShow window, and after another
    /// second it sets the Esc state to 1, enables the return and help buttons and fills the
    /// road-mine counter.
    /// </summary>
    IEnumerator showRuleShowPanel() 
    {
        yield return new WaitForSeconds(0.1f);
        RulePanelHandler ruleHandler = WindowManager.instance.CreatWindow(WindowType.rule, 0).GetComponent<RulePanelHandler>();
        yield return WindowManager.instance.StartCoroutine(ruleHandler.showBuyPropEffect(this));
        yield return new WaitForSeconds(1f);
        WindowManager.instance.ShowWindow(WindowType.ruleShow, 0);
        yield return new WaitForSeconds(1f);
        WindowManager.instance.setEscBtnState(1);
        returnBackBtn.GetComponent<ButtonClick>().isEnabled = true;
        helpBtn.GetComponent<ButtonClick>().isEnabled = true;
        // Passing null is fine, because refreshRoadMinePanel reads its counts from taskData and
        // ignores its argument.
        refreshRoadMinePanel(null);
    }
 
    /// <summary>
    /// Redraws the key and life-bottle buttons from the current prop counts. A positive count
    /// selects the sprite and shows "x" plus the count, so 3 keys shows "x3"; zero greys the sprite
    /// and hides the label. It is called after any change to these counts and from customRefresh.
    /// </summary>
    public void initBloodKey() {
        int keyNum = PropTool.getPropNum((int)GoodsType.PROP_KEY);
        int bloodNum = PropTool.getPropNum((int)GoodsType.PROP_LIFEBOTTLE);

        if (bloodNum > 0)
        {
            UITool.setSelectedPngName(BloodKeyPanel.transform.FindChild("Blood"));
            BloodKeyPanel.transform.FindChild("BloodNum").gameObject.SetActive(true);
            BloodKeyPanel.transform.FindChild("BloodNum").GetComponent<UILabel>().text = "x"+bloodNum;
        }
        else {
            UITool.setUnSelectedPngName(BloodKeyPanel.transform.FindChild("Blood"));
            BloodKeyPanel.transform.FindChild("BloodNum").gameObject.SetActive(false);
        }

        if (keyNum > 0)
        {
            UITool.setSelectedPngName(BloodKeyPanel.transform.FindChild("Key"));
            BloodKeyPanel.transform.FindChild("KeyNum").gameObject.SetActive(true);
            BloodKeyPanel.transform.FindChild("KeyNum").GetComponent<UILabel>().text = "x" + keyNum;
        }
        else
        {
            UITool.setUnSelectedPngName(BloodKeyPanel.transform.FindChild("Key"));
            BloodKeyPanel.transform.FindChild("KeyNum").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Tapping either counter starts buying one unit through UITool, whatever the current count.
    /// </summary>
    private void clickBlood(GameObject o)
    {
        UITool.buyProp((int)GoodsType.PROP_LIFEBOTTLE, 1);
    }

    private void clickKey(GameObject o)
    {
        UITool.buyProp((int)GoodsType.PROP_KEY, 1);
    }

    /// <summary>
    /// Lays out one bottom item per prop in availablePropInfo, centred in the frame. The margin is
    /// (frame width − items × item width − gaps) / 2: with a frame of 800, items of 100, three
    /// items and a gap of 45 it is (800 − 300 − 90) / 2 = 205.
    /// </summary>
    private void initBottomItems()
    {
        int num = DataManager.mapData.availablePropInfo.Length;
        bottomItemScaleX = (bottomLength - bottomItemX * num - (num - 1) * BOTTOM_ITEM_GAP) / 2;
        for (int i = 0; i < num; i++)
        {
            createBottomItem(i);
        }
        // The help button's pin-ball effect starts only when OtherInfo.GetValue(2) is false and
        // the current scene type and level are not a sign level; ClickHelpBtn and close stop it.
        if (!OtherInfo.GetValue(2) && !PlayerSignManager.instance.IsSignLevel((int)DataManager.playerData.sceneType, DataManager.playerData.level))
        {
            helpBtn.GetComponent<PinBallEffect>().setEnable(true);
        }
    }

    void createBottomItem(int index)
    {
        int propNum = DataManager.mapData.availablePropInfo[index].type;
        // Centre x relative to the frame centre; continuing the example, 205 + i × 145 + 50 − 400
        // gives −145, 0 and 145 for i = 0, 1 and 2.
        float x = bottomItemScaleX + index* (bottomItemX+BOTTOM_ITEM_GAP) + bottomItemX/2 - bottomLength / 2;

        Transform obj = (UnityEngine.Object.Instantiate(bottomItem) as GameObject).transform;
        GameObject back = obj.FindChild("BackGroud").gameObject;
        UIEventListener.Get(back).onClick = ClickBottomItem;

        // pid[0] chooses which number frame is visible (1 shows NumberFrame_temp, 0 shows
        // NumberFrame), and pid[1] is the count shown.
        int[] pid = GetPropCount((GoodsType)propNum);

        obj.FindChild("ScaleGroup2").FindChild("NumberFrame").gameObject.SetActive(pid[0]==0);
        obj.FindChild("ScaleGroup2").FindChild("NumberFrame_temp").gameObject.SetActive(pid[0]==1);
        obj.parent = bottomItems.transform;
        obj.localScale = Vector3.one;
        obj.localPosition = new Vector3(x, bottomItemScaleY, 0);
        // Props listed in DataManager.BuyTempProp start with a displayed count one below the count
        // GetPropCount returns.
        if (DataManager.BuyTempProp.Contains(propNum))
        {
            obj.GetComponent<PropItemHandler>().initData(new PropInfo(propNum, pid[1] - 1));
        }
        else
        {
            obj.GetComponent<PropItemHandler>().initData(new PropInfo(propNum, pid[1]));
        }
        if (propNum == (int)GoodsType.PROP_SIGHTGLASS)
        {
            sightglassItem = obj.GetComponent<BottomItemHandler>();
        }
        if (propNum == (int)GoodsType.PROP_BOMB)
        {
            bombItem = obj.GetComponent<BottomItemHandler>();
        }
    }

    void initMaterial()
    {
        clothMaterial.initData(new PropInfo((int)GoodsType.PROP_CLOTH, 0));
        int currentUpgradeWeapon = PropTool.getCurrentMaterialId();
        weaponMaterial.initData(new PropInfo(currentUpgradeWeapon, 0));
    }

    /// <summary>
    /// Handles "update_prop". A pickup either opens the first-get window or flies the prop from the
    /// given position into its slot. Otherwise the prop's count changed: the bar or material slot
    /// is refreshed, and the matching condition slot is refreshed only when no such slot exists.
    /// </summary>
    public void UpdateProp(JsonData jd)
	{
		bool isPickup = bool.Parse (jd ["isPickup"].ToString ());
		GoodsType type = (GoodsType)(int.Parse (jd ["goodsType"].ToString()));

		if (isPickup) {
			int positionX = int.Parse (jd ["positionX"].ToString ());
            int positionY = int.Parse(jd["positionY"].ToString());

            bool isFirstGetProp = bool.Parse(jd["isFirstGetProp"].ToString());
            if (isFirstGetProp)
            {
                WindowManager.instance.CreatWindow(WindowType.firstGetProp, 0).GetComponent<FirstGetPropHandler>().initData(type);
            }
            else
            {
                WindowManager.instance.StartCoroutine(AddProp(new Vector3(positionX, positionY, 0), type));
            }
		} else {
			// PropNumberChange returns false when no bar or material slot shows this type.
			if (!PropNumberChange(type)) {
				ConditionChange (type);
			}
		}
	}

	private void MonsterSign(JsonData jd)
	{
		GoodsType type = (GoodsType)(int.Parse (jd ["goodsType"].ToString()));
		WindowManager.instance.CreatWindow(WindowType.firstGetProp, 0).GetComponent<FirstGetPropHandler>().initData (type);
	}

	/// <summary>
	/// A reward shows a floating icon carrying the reward count. It then refreshes the prop's bar
	/// slot, if there is one, and the key and life-bottle counters, since the reward may be either
	/// of those.
	/// </summary>
	void UpdateRewardProp(JsonData jd)
	{
		int positionX = int.Parse (jd ["positionX"].ToString ());
        int positionY = int.Parse(jd["positionY"].ToString());
        int count = int.Parse(jd["count"].ToString());
        int goodsType = int.Parse(jd["goodsType"].ToString());
        AddTreasureProp(new Vector3(positionX, positionY, 0), new PropInfo(goodsType,count));
        PropNumberChange((GoodsType)goodsType);
        initBloodKey();
    }


    void UseKey(JsonData jd)
    {
        WindowManager.instance.StartCoroutine(showUseKeyEffect());
    }

    /// <summary>
    /// The key icon's pulse (scale 1, 1.2, 1) runs without waiting. After 0.3 s the count label
    /// pulses and that pulse is awaited, so initBloodKey redraws the count only once the label
    /// animation has finished.
    /// </summary>
    IEnumerator showUseKeyEffect() 
    {
        Transform keyPanel = BloodKeyPanel.transform.FindChild("Key");
        Transform keyNumPanel = BloodKeyPanel.transform.FindChild("KeyNum");
        UITool.showWaveEffect(keyPanel, keyPanel.localScale, new float[] { 1, 1.2f, 1 });    
        yield return new WaitForSeconds(0.3f);
        yield return WindowManager.instance.StartCoroutine(UITool.yieldShowWaveEffect(keyNumPanel, keyNumPanel.localScale, new float[] { 1, 1.2f, 1 }));    
        initBloodKey();
        
    }

	/// <summary>
	/// The icon is parented to WindowManager so it appears over the scene; ShowFlyAniamtion raises
	/// it and then destroys it.
	/// </summary>
	void AddTreasureProp(Vector3 position, PropInfo prop)
	{
		Transform treasureProp = (UnityEngine.Object.Instantiate (activeProp) as GameObject).transform;
		treasureProp.parent = WindowManager.instance.transform;
		treasureProp.localScale = Vector3.one;
		treasureProp.localPosition = new Vector3 (position.x, position.y, 0);
		treasureProp.GetComponent<PropItemHandler> ().initData (prop);
		treasureProp.GetComponent<PropItemHandler> ().isHideWhenNumIs1 = false;

		WindowManager.instance.StartCoroutine (ShowFlyAniamtion (treasureProp, ACTIVE_ITEM_SHIFT_DISTANCE));
	}

	/// <summary>
	/// Refreshes the first slot whose condition has the same conditionType and whose goodsType
	/// equals conditionValue. Later matches are ignored, and an unmatched pair does nothing.
	/// </summary>
	public void ConditionChanged(JsonData jd)
	{
		int type = int.Parse (jd ["conditionType"].ToString ());
		int value = int.Parse (jd ["conditionValue"].ToString ());
		for (int i = 0; i < taskConditions.Length; i++) {
			if (type == taskConditions [i].conditionType && value == taskConditions [i].goodsType) {
				conditionItems [i].autoRefresh ();
				return;
			}
		}
	}
	/// <summary>
	/// The score is read from taskData.allScore, not from the message, so jd may be null to refresh
	/// without the "+points" popup. Each star whose threshold is reached lights once. The bar fills
	/// by score / (third threshold × 1.1), capped at 1: with thresholds 100, 200 and 300 the full
	/// bar is 330, so a score of 165 fills half of starProgressLength.
	/// </summary>
	public void PointChanged(JsonData jd)
	{
		int data = GameLogic.instance.gameOverManager.taskData.allScore;
		pointLabel.text = "" + data;
		for (int i = 0; i < 3; i++) {
			if (!hasShowStar [i] && data >= starPoints [i]) {
				ShowStarAniamtion (stars.transform.GetChild (i).FindChild("Star"));
				hasShowStar [i] = true;
			}
		}

		float ratio = ((float)data) / (starPoints [2]*MAXPOINT_RATIO);
		if (ratio > 1) {
			ratio = 1;
		}
		float posX = ratio * starProgressLength;
        // Only the clip range's x changes, which moves the visible region of the bar; y, z and w
        // are kept.
        progressPanel.clipRange = new Vector4(powerPositionX + posX, progressPanel.clipRange.y, progressPanel.clipRange.z, progressPanel.clipRange.w);
		
        // Shows "+" and the points at the given position, rising and then destroyed by
        // ShowPointAniamtion.
        if (jd != null)
        {
            int positionX = int.Parse(jd["positionX"].ToString());
            int positionY = int.Parse(jd["positionY"].ToString());
            int addPoint = int.Parse(jd["point"].ToString());
            Transform pointItem = (UnityEngine.Object.Instantiate(activePoint) as GameObject).transform;

            pointItem.FindChild("Value").GetComponent<UILabel>().text = "+" + addPoint;
            pointItem.parent = WindowManager.instance.transform;
            pointItem.localPosition = new Vector3(positionX, positionY, 0);
            pointItem.localScale = Vector3.one; 
            WindowManager.instance.StartCoroutine(ShowPointAniamtion(pointItem));
        }
	}

	/// <summary>
	/// Handles "UI_LEVELUUP_WEAPON" by reusing the point popup. A localized message in red, at 1.5
	/// times the label scale, rises from the given position and is then destroyed.
	/// </summary>
	private void clickStone(JsonData jd){
		int positionX = int.Parse (jd ["positionX"].ToString ());
		int positionY = int.Parse(jd["positionY"].ToString());
		Transform pointItem = (UnityEngine.Object.Instantiate(activePoint) as GameObject).transform;
		UILabel value = pointItem.FindChild("Value").GetComponent<UILabel>();
		value.transform.localScale = value.transform.localScale*1.5f;
		value.color = new Color(1,0,0,1);
		value.text = LanguageResources.get("YOU_NEED_LEVELUP_WEAPON");
		pointItem.parent = WindowManager.instance.transform;
		pointItem.localPosition = new Vector3(positionX, positionY, 0);
		pointItem.localScale = Vector3.one; 
		WindowManager.instance.StartCoroutine(ShowPointAniamtion(pointItem));
	}

	void ShowStarAniamtion(Transform starItem)
	{
		starItem.gameObject.SetActive (true);
		ScaleAnimation scaleAni = starItem.GetComponent<ScaleAnimation>();
		scaleAni.Play ();
	}

	/// <summary>
	/// Moves the item straight up by ACTIVE_ITEM_SHIFT_DISTANCE from where it sits, waits for the
	/// line animation to finish and then destroys it; ShowFlyAniamtion does the same with a height
	/// given by the caller.
	/// </summary>
	IEnumerator ShowPointAniamtion(Transform pointItem)
	{
		LineAnimation lin = pointItem.GetComponent<LineAnimation>();
		lin.from = pointItem.localPosition;
		lin.to = new Vector3 (lin.from.x, lin.from.y + ACTIVE_ITEM_SHIFT_DISTANCE, lin.from.z);
		yield return WindowManager.instance.StartCoroutine(lin.YieldPlay ());
		UnityEngine.Object.Destroy (pointItem.gameObject);
	}

	/// <summary>
	/// Places the three star markers along the bar at length × threshold / (third threshold × 1.1):
	/// with a length of 400 and thresholds 100, 200 and 300 they sit at about 121, 242 and 364.
	/// Stars start hidden and the score label starts at 0. starProgressLength must be set before
	/// this runs.
	/// </summary>
	void initPointPanel()
	{
		starPoints = DataManager.mapData.starPoints;
		float maxPoint = starPoints[2] * MAXPOINT_RATIO;
		for (int i = 0; i < 3; i++) {
			stars.transform.GetChild(i).localPosition = new Vector3(starProgressLength * starPoints[i] / maxPoint, 0, 0);
			stars.transform.GetChild(i).FindChild("Star").gameObject.SetActive(false);
		}
		pointLabel.text = 0 + "";
	}

	#region 界面关闭逻辑
	/// <summary>
	/// Static teardown for leaving the level. It broadcasts "exit_main_game", destroys the
	/// senceBottom window, shows the checkPoint and sceneLevel windows, removes every HMessage
	/// listener that init added and starts a looping sound.
	/// </summary>
	public static void closeUI()
	{
		// 开启esc关闭
		WindowManager.instance.setEscBtnState(0);
		HMessage.BroadcastMessage("exit_main_game");

		WindowManager.instance.DestoryWindow (WindowType.senceBottom);
		WindowManager.instance.ShowWindow (WindowType.checkPoint);
		WindowManager.instance.ShowWindow (WindowType.sceneLevel);

		HMessage.RemoveMessage ("update_prop");
		HMessage.RemoveMessage ("monster_sign");
		HMessage.RemoveMessage ("update_reward_prop");
        HMessage.RemoveMessage("use_key");
		HMessage.RemoveMessage ("ui_condition");
		HMessage.RemoveMessage ("ui_point");
		HMessage.RemoveMessage ("canncel_player_action");
		HMessage.RemoveMessage ("UI_LEVELUUP_WEAPON");
        HMessage.RemoveMessage("sign_ui_click_prop");
        HMessage.RemoveMessage("sign_ui_click_help");
        HMessage.RemoveMessage("sign_ui_click_task");
        HMessage.RemoveMessage("notify_use_prop");
		HMessage.RemoveMessage ("mine_or_spear_change");
		HMessage.RemoveMessage ("notify_buy_goods");

		SoundManager.PlayLoopSound(AudioType._开心锤子主界面, 1f, 0.0f, 0,true);
	}
	#endregion

    #region 手帐和奖品
    #region 属性变化接口

    /// <summary>
    /// Returns { kind, count } for a goods type. It gives { 1, temp } when the type is owned with a
    /// non-zero temporary count, { 0, fixed } when the temporary count is zero, and { 0, 0 } when
    /// the type is not owned.
    /// </summary>
    private int[] GetPropCount(GoodsType type)
    {
        if (DataManagerTool.CheckOwnPropContain(type))
        {
            int tempCount = DataManagerTool.GetOwnPropTempCount(type);
            if (tempCount == 0)
            {
                return new int[2] { 0, DataManagerTool.GetOwnPropFixCount(type) };
            }
            return new int[2] { 1, tempCount };
        }
        return new int[2] { 0, 0 };
    }

    /*
    * 道具数量改变
    * */
    private bool PropNumberChange(GoodsType goodsType)
    {
        // Returns false without changing anything when no bar or material slot exists, so callers
        // can fall back to the condition slot.
        Transform item = getPropItem(goodsType);

        if (item == null)
        {
            return false;
        }

        // Cloth and materials show what this level has collected so far in taskData.tempReward (0
        // if the key is absent) and pop from 1.3 to 1. Other props show the count from
        // GetPropCount, switch the number frame, pulse ScaleGroup2 and pop from 2 to 1.
        if (goodsType == GoodsType.PROP_CLOTH || PropTool.getPropSameType((int)goodsType) == PropTool.MATERIAL)
        {
            int num = 0;
            if (GameLogic.instance.gameOverManager.taskData.tempReward.ContainsKey(goodsType))
            {
                num = GameLogic.instance.gameOverManager.taskData.tempReward[goodsType];
            }
            item.GetComponent<PropItemHandler>().setNum(num);
            ScaleAnimation s = item.FindChild("ScaleGroup3").GetComponent<ScaleAnimation>();
            s.to = Vector3.one;
            s.from = new Vector3(1.3f, 1.3f, 1f);
            item.FindChild("ScaleGroup3").GetComponent<ScaleAnimation>().Play();
        }
        else
        {
            item.FindChild("ScaleGroup2").GetComponent<ScaleAnimation>().Play();
            ScaleAnimation s = item.FindChild("ScaleGroup3").GetComponent<ScaleAnimation>();
            int[] pid = GetPropCount(goodsType);
            item.GetComponent<PropItemHandler>().setNum(pid[1]);
            item.FindChild("ScaleGroup2").FindChild("NumberFrame").gameObject.SetActive(pid[0] == 0);
            item.FindChild("ScaleGroup2").FindChild("NumberFrame_temp").gameObject.SetActive(pid[0] == 1);
            s.to = Vector3.one;
            s.from = new Vector3(2f, 2f, 1f);
            item.FindChild("ScaleGroup3").GetComponent<ScaleAnimation>().Play();
        }

        return true;
    }

    /*
     * 任务条件改变
     * */
    private void ConditionChange(GoodsType goodsType)
    {
        // Null when no condition slot collects this type; the update is then dropped.
        Transform item = getConditionItem(goodsType);

        if (item == null)
        {
            return;
        }

        item.GetComponent<ConditionItemHandler>().autoRefresh();
    }

    
    /*
     * 道具增加
    */
    public IEnumerator AddProp(Vector3 position, GoodsType goodsType)
    {
        // Looks for the bar or material slot first, then a condition slot. When a slot is found,
        // the prop flies from the position into its icon and the count is redrawn. With no slot at
        // all, a floating icon with count 1 rises at the position and is destroyed.
        Transform item = getPropItem(goodsType);
		if (item == null) {
			item = getConditionItem (goodsType);
		}
        if (item != null)
        {
            yield return WindowManager.instance.StartCoroutine(UITool.flyEffect(position, item.FindChild("ScaleGroup1").FindChild("Icon"), false));
            // Reaching this branch means item is a condition slot, so its ConditionItemHandler is
            // refreshed instead.
            if (!PropNumberChange(goodsType))
            {
                item.GetComponent<ConditionItemHandler>().refresh();

            }
        }
        else
        {
            Transform prop = (UnityEngine.Object.Instantiate(activeProp) as GameObject).transform;
            prop.parent = WindowManager.instance.transform;
            prop.localScale = Vector3.one;
            prop.localPosition = new Vector3(position.x, position.y, 0);
            prop.GetComponent<PropItemHandler>().initData(new PropInfo((int)goodsType, 1));

            WindowManager.instance.StartCoroutine(ShowFlyAniamtion(prop,ACTIVE_ITEM_SHIFT_DISTANCE ));
        }
    }

    /// <summary>
    /// Uses the same routing as the position overload, but flies from a scene transform, which it
    /// can optionally hide. It also sends keys and life bottles to their counters and redraws those
    /// counters afterwards.
    /// </summary>
    public IEnumerator AddProp(Transform srcItem, GoodsType goodsType,bool hideSrcItem=false)
    {
        Transform item = getPropItem(goodsType);
		if (item == null) {
			item = getConditionItem (goodsType);
		}
        if (item != null)
        {
            yield return WindowManager.instance.StartCoroutine(UITool.flyEffect(srcItem, item.FindChild("ScaleGroup1").FindChild("Icon"), hideSrcItem,false));
            if (!PropNumberChange(goodsType))
            {
                item.GetComponent<ConditionItemHandler>().refresh();
            }
        }
        else if(goodsType == GoodsType.PROP_KEY)
        {// 钥匙、血瓶
            yield return WindowManager.instance.StartCoroutine(UITool.flyEffect(srcItem,BloodKeyPanel.transform.FindChild("Key"), false,false));
            initBloodKey();
        }
        else if (goodsType == GoodsType.PROP_LIFEBOTTLE)
        {
            yield return WindowManager.instance.StartCoroutine(UITool.flyEffect(srcItem, BloodKeyPanel.transform.FindChild("Blood"), false, false));
            initBloodKey();
        }
        else{
            Transform prop = (UnityEngine.Object.Instantiate(activeProp) as GameObject).transform;
            prop.parent = WindowManager.instance.transform;
            prop.localScale = Vector3.one;
            prop.localPosition = UITool.getPosition(srcItem);
            prop.GetComponent<PropItemHandler>().initData(new PropInfo((int)goodsType, 1));

            WindowManager.instance.StartCoroutine(ShowFlyAniamtion(prop, ACTIVE_ITEM_SHIFT_DISTANCE));
        }
    }

    IEnumerator ShowFlyAniamtion(Transform item, float height)
    {
        LineAnimation lin = item.GetComponent<LineAnimation>();
        lin.from = item.localPosition;
        lin.to = new Vector3(lin.from.x, lin.from.y + height, lin.from.z);
        yield return WindowManager.instance.StartCoroutine(lin.YieldPlay());
        UnityEngine.Object.Destroy(item.gameObject);
    }

    /// <summary>
    /// Cloth and any material type map to the two material slots. Other types are matched by
    /// comparing each bar item's icon sprite name with PropTool.getPngUrl for that type. Returns
    /// null when nothing matches.
    /// </summary>
    private Transform getPropItem(GoodsType goodsType)
    {
        if (goodsType == GoodsType.PROP_CLOTH)
        {
            return clothMaterial.transform;
        }
        else if (PropTool.getPropSameType((int)goodsType) == PropTool.MATERIAL)
        {
            return weaponMaterial.transform;
        }
        for (int i = 0; i < bottomItems.transform.childCount; i++)
        {
            Transform item = bottomItems.transform.GetChild(i);
            if (item.FindChild("ScaleGroup1").FindChild("Icon").GetComponent<UISprite>().spriteName.Equals(PropTool.getPngUrl((int)goodsType)))
            {
                return item;
            }
        }
        return null;
    }

    private Transform getConditionItem(GoodsType goodsType)
    {
        // Only the first conditionPanelItemNum children of conditionsPanel are checked, by child
        // index. The type is the number between the "condition" prefix and the first '_' of the
        // icon sprite name.
        for (int i = 0; i < conditionPanelItemNum; i++)
        {
            Transform item = conditionsPanel.transform.GetChild(i);
            string name = item.FindChild("ScaleGroup1").FindChild("Icon").GetComponent<UISprite>().spriteName;
            int p = name.IndexOf("_");
			int type = int.Parse(name.Substring("condition".Length, p - "condition".Length));
            if (type ==(int)ConditionType.COLLECT)
            {
                // For COLLECT icons, the segment between the first and second '_' is the goods
                // id. It must be followed by another '_' or p2 is -1 and Substring throws.
                int p2 = name.IndexOf("_", p + 1);
                int id = int.Parse(name.Substring(p + 1, p2 - p - 1));
                if (goodsType == (GoodsType)id)
                {
                    return item;

                }
            }
            
        }
        // A sandglass with no collecting slot maps to the dead-time panel.
        if (goodsType == GoodsType.PROP_SANDGLASS) {
            return deadTimePanel.transform;
        }
        return null;
    }

	/// <summary>
	/// Finds the slot for a condition by == against taskConditions and returns its icon. Returns
	/// null when the condition is not listed or its slot is null.
	/// </summary>
	public Transform getConditionItemIcon(TaskCondition condition)
	{
		for (int i = 0; i < taskConditions.Length; i++) {
			if (condition == taskConditions[i] && conditionItems [i] != null) {
				return conditionItems [i].transform.FindChild ("ScaleGroup1").FindChild ("Icon");
			}
		}
		return null;
	}
    #endregion

    #region 其他panel
    /// <summary>
    /// Guided-tutorial step that highlights the bar item of the given type; when it is clicked,
    /// signStepDone runs.
    /// </summary>
    public void ShowGuideItem(JsonData jd)
    {
        int goodType = int.Parse(jd["goodsType"].ToString());
        UITool.justClickGuiedItem(getPropItem((GoodsType)goodType).FindChild("BackGroud"), signStepDone);
    }
    public void ShowHelpItem(JsonData jd)
    {
        UITool.justClickGuiedItem(helpBtn.transform, signStepDone);
    }

    /// <summary>
    /// Broadcasts "sign_step_done", then after 0.01 s disables every button through UITool. This
    /// coroutine runs on this handler, not on WindowManager.
    /// </summary>
    void signStepDone()
    {
        HMessage.BroadcastMessage("sign_step_done");
        StartCoroutine(WaitForbidEveryBtn());
    }

    IEnumerator WaitForbidEveryBtn()
    {
        yield return new WaitForSeconds(0.01f);
        UITool.forbidEveryBtn();
    }

    /// <summary>
    /// Fills conditionItems. Dead-time, no-sign and no-number conditions use their own panels, and
    /// every other condition takes the next Condition slot in order. So collect, dead-time, collect
    /// conditions land in Condition0, deadTimePanel and Condition1, and conditionPanelItemNum
    /// becomes 2.
    /// </summary>
    void initConditions()
    {
        taskConditions = DataManager.mapData.taskConditions;
        conditionItems = new ConditionItemHandler[taskConditions.Length];
        bool hasRoadMine = false;
        int temp = 0;
        for (int i = 0; i < taskConditions.Length; i++)
        {
            TaskCondition con = taskConditions[i];
            if (con.conditionType == (int)ConditionType.MINE)
            {
                hasRoadMine = true;
            }
            if (con.conditionType == (int)ConditionType.DEAD_TIME)
            {   //沙漏UI特殊处理
                conditionItems[i] = deadTimePanel.GetComponent<ConditionItemHandler>();

            }
            else if (con.conditionType == (int)ConditionType.NO_SIGN)
            {
                conditionItems[i] = noSignPanel.GetComponent<ConditionItemHandler>();

            }
            else if (con.conditionType == (int)ConditionType.NO_NUMBER)
            {
                conditionItems[i] = noNumPanel.GetComponent<ConditionItemHandler>();

            }else
            {
                conditionItems[i] = conditionsPanel.transform.FindChild("Condition" + temp).GetComponent<ConditionItemHandler>();
                temp++;
            }
            
            // GetComponent may return null, so a condition without a handler is skipped here and
            // in the other loops over conditionItems.
            if (conditionItems[i] != null)
            {
                conditionItems[i].initData(con);
            }
        }
        conditionPanelItemNum = temp;
        Vector3 c = conditionBG.transform.localScale;
        // With one general condition or none, the background is halved in height.
        if (temp <= 1)
        {
            conditionBG.transform.localScale= new Vector3(c.x,c.y/2,c.z);
        }
        // Slots from the first unused index up to Condition2 are hidden.
        for (; temp < 3; temp++)
        {
            conditionsPanel.transform.FindChild("Condition" + temp).gameObject.SetActive(false);
        }
        roadMinePanel.SetActive(hasRoadMine);

    }

    /// <summary>
    /// Guided step pointing at the condition background. The outer box is shown for the step and
    /// hidden again in signClickConditionBoxDone.
    /// </summary>
    void clickConditionPanel(JsonData jd) {
        conditionOutBox.SetActive(true);
        UITool.justClickGuiedItem(conditionBG.transform, signClickConditionBoxDone,true,false,0,-1);
    }

    void signClickConditionBoxDone() {
        HMessage.BroadcastMessage("sign_step_done");
        conditionOutBox.SetActive(false);
        StartCoroutine(WaitForbidEveryBtn());
    }

    /*
     * 初始刷新，不清零任务模型
     * */
    public void firstRefreshConditions()
    {
        for (int i = 0; i < conditionItems.Length; i++)
        {
            if (conditionItems[i] != null)
            {
                conditionItems[i].firstRefresh();
            }
        }
    }

    /// <summary>
    /// State 1 starts the hint effect on one item: the bomb if any are owned, else the sightglass
    /// if any are owned, else the bomb even when none are owned. Any other state stops the effect
    /// on both items.
    /// </summary>
    void tellUserUseProp(JsonData jd) {
        bool state = int.Parse(jd["state"].ToString())==1;
        //设置UI上道具
        if (state)
        {
            if (bombItem != null && GetPropCount(GoodsType.PROP_BOMB)[1]>0)
            {
                bombItem.startEffect();
            }
            else if (sightglassItem != null && GetPropCount(GoodsType.PROP_SIGHTGLASS)[1] > 0)
            {
                sightglassItem.startEffect();
            }
            else if(bombItem != null){
                bombItem.startEffect();
            }
        }
        else {
            if (bombItem != null)
            {
                bombItem.stopEffect();
            }
            if (sightglassItem != null)
            {
                sightglassItem.stopEffect();
            }
        }
    }

    #endregion


    #endregion
    #region 操作栏

    /// <summary>
    /// Handles a tap on a bar item's background; the item is its parent. The prop id is parsed from
    /// the icon sprite name after its first four characters. A bomb or sightglass tap always sends
    /// "notify_use_prop_done". With a count of 0 the buy flow starts and the selection is
    /// unchanged. Otherwise the tap toggles: tapping the selected item clears it and sends NONE,
    /// while tapping another item selects it, clears the previous one and sends its id.
    /// </summary>
    private void ClickBottomItem(GameObject go)
    {
        Transform item = go.transform.parent;
        string itemName = item.FindChild("ScaleGroup1").FindChild("Icon").GetComponent<UISprite>().spriteName;
        int pid = int.Parse(itemName.Substring(4, itemName.Length - 4));
        if (pid == (int)GoodsType.PROP_SIGHTGLASS || pid == (int)GoodsType.PROP_BOMB)
        {
            HMessage.BroadcastMessage("notify_use_prop_done");
        }

        if (GetPropCount((GoodsType)pid)[1] == 0)
        {
            UITool.buyProp(pid, 1);
            return;
        }

        JsonData jd = new JsonData();
        if (item == lastSelectBottomItem)
        {
            jd ["playerAction"] = (int)GoodsType.NONE;
            HMessage.BroadcastMessage ("player_action", jd);
            item.GetComponent<PropItemHandler> ().setUnSelected ();
            lastSelectBottomItem = null;
        }
        else
        {
            jd ["playerAction"] = pid;
            HMessage.BroadcastMessage ("player_action", jd);
            item.GetComponent<PropItemHandler> ().setSelected ();

            if (lastSelectBottomItem != null) {
                lastSelectBottomItem.GetComponent<PropItemHandler> ().setUnSelected ();
            }
            lastSelectBottomItem = item;
        }
    }

    private void buyProp(JsonData jd) {
        int goodsType = int.Parse(jd["goodsType"].ToString());
        UITool.buyProp(goodsType, 1);
    }

    /// <summary>
    /// Shows a copy of the condition box with each general condition's localized text in Desc1,
    /// Desc2 and so on. With a single condition the "1." numbering is left off. The copy is
    /// destroyed after 3 s, and the conditions button stays disabled for that time.
    /// </summary>
    void ShowConditions(GameObject o)
    {
        Transform conditionBoxCopy = (UnityEngine.Object.Instantiate(conditionBox) as GameObject).transform;
        conditionBoxCopy.parent = WindowManager.instance.transform;
        conditionBoxCopy.localPosition = conditionBox.transform.localPosition;
        conditionBoxCopy.localScale = conditionBox.transform.localScale;
        if (conditionPanelItemNum == 1)
        {
			int i = 0;
			TaskCondition con = conditionsPanel.transform.FindChild ("Condition" + i).GetComponent<ConditionItemHandler> ().condition;
			conditionBoxCopy.FindChild ("Desc" + (i + 1)).GetComponent<UILabel>().text = LanguageResources.getEnumLanguage (((ConditionType)con.conditionType), new string[] { PropConstants.getPropName (con.goodsType) });
        }
        else
        {
            for (int i = 0; i < conditionPanelItemNum; i++)
            {
				TaskCondition con = conditionsPanel.transform.FindChild("Condition"+i).GetComponent<ConditionItemHandler>().condition;
                conditionBoxCopy.FindChild("Desc" + (i + 1)).GetComponent<UILabel>().text = (i + 1) + "." + LanguageResources.getEnumLanguage (((ConditionType)con.conditionType), new string[] { PropConstants.getPropName (con.goodsType) });
            }
        }
        WindowManager.instance.StartCoroutine(showConditionBox(conditionBoxCopy));
    }

	IEnumerator showConditionBox(Transform conditionBoxCopy)
    {
        conditionPanelBtn.GetComponent<ButtonClick>().setEnabled(false);
        yield return WindowManager.instance.StartCoroutine(UITool.YieldDestroyObjectAfterTime(conditionBoxCopy.gameObject, 3));
        conditionPanelBtn.GetComponent<ButtonClick>().setEnabled(true);
    }

    void ShowPoint1(GameObject o)
    {
        showPoint(o, 0);
    }
    void ShowPoint2(GameObject o)
    {
        showPoint(o, 1);
    }
    void ShowPoint3(GameObject o)
    {
        showPoint(o, 2);
    }

    /// <summary>
    /// Shows a star's score threshold in blue, 50 units below the tapped star button, and destroys
    /// it after 3 s; an index of 0 to 2 picks the threshold.
    /// </summary>
    void showPoint(GameObject o, int index)
    {
        Transform pointItem = (UnityEngine.Object.Instantiate(activePoint) as GameObject).transform;
        UILabel value = pointItem.FindChild("Value").GetComponent<UILabel>();
        value.text = "" + starPoints[index];
        value.color = new Color(45f / 255, 90f / 255, 1f, 1f);
        pointItem.parent = WindowManager.instance.transform;
        Vector3 p = UITool.getPosition(o.transform);
        pointItem.localPosition = new Vector3(p.x, p.y-50f, -750);
        pointItem.localScale = Vector3.one;
        UITool.DestroyObjectAfterTime(pointItem.gameObject, 3f);
    }


    public void ClickRetunBack(GameObject go)
    {
        // Acts only once showRuleShowPanel has enabled the button.
        if (returnBackBtn.GetComponent<ButtonClick>().isEnabled)
        {
            WindowManager.instance.ShowWindow(WindowType.backGame, UITool.getPosition(returnBackBtn.transform));
        }
    }

    /// <summary>
    /// Red when road mines outnumber spears, green otherwise: 3 mines with 2 spears shows red, and
    /// 2 with 2 shows green.
    /// </summary>
    void refreshRoadMinePanel(JsonData jd) {
        int count = GameLogic.instance.gameOverManager.taskData.rodeMineCount;
        int spears = GameLogic.instance.gameOverManager.taskData.spearCount;
        if (count > spears)
        {
            roadMineNumLabel.color = red;
        }
        else {
            roadMineNumLabel.color = green;
        }
        roadMineNumLabel.text = count + "";
    }

    private void ClickHelpBtn(GameObject go)
    {
        if (go.GetComponent<ButtonClick>().isEnabled)
        {
            WindowManager.instance.ShowWindow(WindowType.help, UITool.getPosition(go.transform));
            // Opening help also stops the pin-ball hint started in initBottomItems.
            helpBtn.GetComponent<PinBallEffect>().setEnable(false);
        }
    }

    /// <summary>
    /// On "canncel_player_action" the selected bar item is cleared without broadcasting anything.
    /// </summary>
    void CancelSelectBottomItem(JsonData jd) {
        if (lastSelectBottomItem == null) {
            return;
        }
        lastSelectBottomItem.GetComponent<PropItemHandler>().setUnSelected();
        lastSelectBottomItem = null;
    }

    /// <summary>
    /// Only the key and life-bottle counters are redrawn on refresh.
    /// </summary>
    public override void customRefresh()
    {
        initBloodKey();
    }

    public override void close() {
        // The pin-ball hint on the help button is stopped before the base close runs.
        helpBtn.GetComponent<PinBallEffect>().stop();
        base.close();
    }
    #endregion
}
