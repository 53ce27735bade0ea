/*
 * Adds NGUI widgets and game handler scripts to UI prefabs at runtime, then fills in their
 * sprites, fonts, textures, depths and animation curves. startInit looks up each prefab by name
 * through AssetsData.GetUIPrefab and passes it to the matching init method, one after another.
 * Each init method finds child objects only by sibling index through transform.GetChild, so it
 * depends on the prefab's child order; adding, removing or reordering a child shifts every later
 * index. Each method adds its components first and configures them afterwards. Handler fields are
 * then pointed at the widgets and GameObjects it has just created.
 */
using UnityEngine;

public partial class PrefabInitTool
{
    /// <summary>
    /// Calls the setup methods in a fixed order. Nothing here catches exceptions, so a prefab that
    /// comes back null, or lacks a child index an init method reads, stops every init call after
    /// it. If the same GameObjects were passed in again, AddComponent would add another copy of
    /// each component.
    /// </summary>
    public static void startInit()
    {
		initActiveItem(AssetsData.GetUIPrefab("ActiveItem"));
		initActivePoint(AssetsData.GetUIPrefab("ActivePoint"));
		initActiveProp(AssetsData.GetUIPrefab("ActiveProp"));
		initAwardStar(AssetsData.GetUIPrefab("AwardStar"));
		initBackGamePanel(AssetsData.GetUIPrefab("BackGamePanel"));
		initBottomItem(AssetsData.GetUIPrefab("BottomItem"));
		initCheckPointItem(AssetsData.GetUIPrefab("CheckPointItem"));
		initComposePropItem(AssetsData.GetUIPrefab("ComposePropItem"));
		initConditionBox(AssetsData.GetUIPrefab("ConditionBox"));
		initDayItem(AssetsData.GetUIPrefab("DayItem"));
		initDeadPanel(AssetsData.GetUIPrefab("DeadPanel"));
		initEquipCompose(AssetsData.GetUIPrefab("EquipCompose"));
		initFinger(AssetsData.GetUIPrefab("Finger"));
		initFirstGetPropPanel(AssetsData.GetUIPrefab("FirstGetPropPanel"));
		initGameRaidesItem(AssetsData.GetUIPrefab("GameRaidesItem"));
		initGameSet(AssetsData.GetUIPrefab("GameSet"));
		initGameUpdate(AssetsData.GetUIPrefab("GameUpdate"));
		initGemItem(AssetsData.GetUIPrefab("GemItem"));
		initGuideShade(AssetsData.GetUIPrefab("GuideShade"));
		initGuideTips(AssetsData.GetUIPrefab("GuideTips"));
		initHelpPanel(AssetsData.GetUIPrefab("HelpPanel"));
		initIntroductionItem(AssetsData.GetUIPrefab("IntroductionItem"));
		initIntroMovie(AssetsData.GetUIPrefab("IntroMovie"));
		initLogin(AssetsData.GetUIPrefab("Login"));
		initNewGuiedEffect(AssetsData.GetUIPrefab("NewGuiedEffect"));
		initPackagePropItem(AssetsData.GetUIPrefab("PackagePropItem"));
		initPassPanel(AssetsData.GetUIPrefab("PassPanel"));
		initPetItem(AssetsData.GetUIPrefab("PetItem"));
		initPetPropBox(AssetsData.GetUIPrefab("PetPropBox"));
		initPowerNotEnough(AssetsData.GetUIPrefab("PowerNotEnough"));
		initPropBox(AssetsData.GetUIPrefab("PropBox"));
		initPropBoxTips(AssetsData.GetUIPrefab("PropBoxTips"));
		initPropItem(AssetsData.GetUIPrefab("PropItem"));
		initRank(AssetsData.GetUIPrefab("Rank"));
		initRankItem(AssetsData.GetUIPrefab("RankItem"));
		initRechargeItem(AssetsData.GetUIPrefab("RechargeItem"));
		initRewardItem(AssetsData.GetUIPrefab("RewardItem"));
		initRolePackage(AssetsData.GetUIPrefab("RolePackage"));
		initRulePanel(AssetsData.GetUIPrefab("RulePanel"));
		initRuleShowPanel(AssetsData.GetUIPrefab("RuleShowPanel"));
		initSelectLevel(AssetsData.GetUIPrefab("SelectLevel"));
		initSelectRole(AssetsData.GetUIPrefab("SelectRole"));
		initSence(AssetsData.GetUIPrefab("Sence"));
		initSenceBottom(AssetsData.GetUIPrefab("SenceBottom"));
		initSenceCheckPoint(AssetsData.GetUIPrefab("SenceCheckPoint"));
		initShop(AssetsData.GetUIPrefab("Shop"));
		initShopBuy(AssetsData.GetUIPrefab("ShopBuy"));
		initShopPackageBuy(AssetsData.GetUIPrefab("ShopPackageBuy"));
		initShopPackageItem(AssetsData.GetUIPrefab("ShopPackageItem"));
		initShopPropItem(AssetsData.GetUIPrefab("ShopPropItem"));
		initSignDaily(AssetsData.GetUIPrefab("SignDaily"));
		initSignDayRewardItem(AssetsData.GetUIPrefab("SignDayRewardItem"));
		initSignRewardItem(AssetsData.GetUIPrefab("SignRewardItem"));
		initSignTotalDayRewardItem(AssetsData.GetUIPrefab("SignTotalDayRewardItem"));
		initTELECRechargeOverPanel(AssetsData.GetUIPrefab("TELECRechargeOverPanel"));
		initTELECRechargePanel(AssetsData.GetUIPrefab("TELECRechargePanel"));
		initTips(AssetsData.GetUIPrefab("Tips"));
		initTipsForSyncData(AssetsData.GetUIPrefab("TipsForSyncData"));
		initUnLockScenePanel(AssetsData.GetUIPrefab("UnLockScenePanel"));
		initWarningPanel(AssetsData.GetUIPrefab("WarningPanel"));
		initWattingPanel(AssetsData.GetUIPrefab("WattingPanel"));
		// UIRoot2D is the final prefab set up.
		initUIRoot2D(AssetsData.GetUIPrefab("UIRoot2D"));
    }
    #region 初始化ActiveItem
	/// <summary>
	/// Puts a UIPanel on the root and a sprite with a line animation and a scale animation on its
	/// first child. Both animations run for 0.5.
	/// </summary>
	private static void  initActiveItem(GameObject activeItem ){
		UIPanel UIPanel = activeItem.AddComponent<UIPanel>(); 
		// Requires at least one child; Unity throws for an index outside the child count.
		GameObject activeBack = activeItem.transform.GetChild(0).gameObject;
		LineAnimation LineAnimation = activeBack.AddComponent<LineAnimation>(); 
		ScaleAnimation ScaleAnimation = activeBack.AddComponent<ScaleAnimation>(); 
		UISprite UISprite = activeBack.AddComponent<UISprite>(); 
			LineAnimation.duration = 0.5f ;
			// Keyframe arguments are time, value, inTangent and outTangent. Key 0 leaves (0,0)
			// with slope 1 and key 1 reaches (1,1) with slope 1, so the Hermite curve is the
			// straight line y = t; Evaluate(0.25) gives 0.25.
			Keyframe[] key4 = new Keyframe[2];
			key4[0] = new Keyframe(0 ,0,0,1);
				// Assigning through the array index changes the stored struct itself, which a
				// local Keyframe copy would not. These writes come before the AnimationCurve is
				// built from the array. The mode value is stored as given.
				key4[0].tangentMode = 0;
			key4[1] = new Keyframe( 1,1,1,0);
				key4[1].tangentMode = 0;
			LineAnimation.animationCurve = new AnimationCurve(key4);
			// Scales x and y from 1 up to 158 and 152; z stays at 1 at both ends.
			ScaleAnimation.from = new Vector3(1,1,1);
			ScaleAnimation.to = new Vector3(158,152,1);
			ScaleAnimation.duration = 0.5f ;
			Keyframe[] key5 = new Keyframe[2];
			// Slopes of 1 at (0,0) and (1,1) again give the straight line y = t, the same shape as
			// key4, with a different tangent mode stored.
			key5[0] = new Keyframe(0 ,0,1,1);
				key5[0].tangentMode = 10;
			key5[1] = new Keyframe( 1,1,1,1);
				key5[1].tangentMode = 10;
			ScaleAnimation.animationCurve = new AnimationCurve(key5);
			UISprite.spriteName = "prop4800";
			UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
			// In NGUI a higher depth draws above lower-depth widgets, so 100 lifts this sprite
			// over the usual single-digit depths set in this file.
			UISprite.depth = 100;
	}
    #endregion
	
    #region 初始化ActivePoint
	/// <summary>
	/// The line animation sits on the root and the label on its first child. No duration is
	/// assigned here, so LineAnimation keeps its default.
	/// </summary>
	private static void  initActivePoint(GameObject activePoint ){
		LineAnimation LineAnimation = activePoint.AddComponent<LineAnimation>(); 
		GameObject point = activePoint.transform.GetChild(0).gameObject;
		UILabel UILabel = point.AddComponent<UILabel>(); 
			// Starting text of the label.
			UILabel.text = "+2000";
			UILabel.font = AssetsData.GetFontObject("W9_0");
			// Both keys have slope 1, giving the linear curve y = t from (0,0) to (1,1).
			Keyframe[] key1 = new Keyframe[2];
			key1[0] = new Keyframe(0 ,0,1,1);
				key1[0].tangentMode = 10;
			key1[1] = new Keyframe( 1,1,1,1);
				key1[1].tangentMode = 10;
			LineAnimation.animationCurve = new AnimationCurve(key1);
	}
    #endregion
	
    #region 初始化ActiveProp
	/// <summary>
	/// The prefab needs at least three children: 0 is the selected frame, 1 the count label and 2
	/// the icon. The root also gets a panel and a draggable panel.
	/// </summary>
	private static void  initActiveProp(GameObject activeProp ){
		PropItemHandler PropItemHandler = activeProp.AddComponent<PropItemHandler>(); 
		LineAnimation LineAnimation = activeProp.AddComponent<LineAnimation>(); 
		UIPanel UIPanel = activeProp.AddComponent<UIPanel>(); 
		UIDraggablePanel UIDraggablePanel = activeProp.AddComponent<UIDraggablePanel>(); 
		GameObject boxSelected = activeProp.transform.GetChild(0).gameObject;
		UISprite UISprite = boxSelected.AddComponent<UISprite>(); 
		GameObject num = activeProp.transform.GetChild(1).gameObject;
		UILabel UILabel = num.AddComponent<UILabel>(); 
		GameObject box = activeProp.transform.GetChild(2).gameObject;
		UISprite UISprite1 = box.AddComponent<UISprite>(); 
			// The selected-frame sprite gets no depth, so it keeps the NGUI default.
			UISprite.spriteName = "PropFrame_l";
			UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
			UILabel.font = AssetsData.GetFontObject("W9_0");
			UILabel.depth = 2;
			UISprite1.spriteName = "prop411";
			UISprite1.atlas = AssetsData.GetAtlasObject("Atlas02");
			// The icon uses depth 1 and the label depth 2, so the count draws over the icon.
			UISprite1.depth = 1;
			// The handler's box is the child-0 GameObject, not its sprite, while icon and num are
			// the widget components.
			PropItemHandler.icon = UISprite1;
			PropItemHandler.num = UILabel;
			PropItemHandler.box = boxSelected;
			// Starts at 0 with slope 1, overshoots to about 1.07 at t ≈ 0.53, then drops with
			// slope about -2.98 to about 0.37 at t ≈ 1. The curve therefore peaks above 1 and ends
			// well below it.
			Keyframe[] key2 = new Keyframe[3];
			key2[0] = new Keyframe(0 ,0,0,1);
				key2[0].tangentMode = 0;
			key2[1] = new Keyframe( 0.52929807f,1.0706016f ,0.38594007f,0.38594007f);
				key2[1].tangentMode = 0;
			key2[2] = new Keyframe( 0.99836886f,0.36847422f ,-2.9791424f,-2.9791424f);
				key2[2].tangentMode = 0;
			LineAnimation.animationCurve = new AnimationCurve(key2);
	}
    #endregion
	
    #region 初始化
	/// <summary>
	/// Expects nine top-level children at indices 0 to 8. These are a three-piece border, a
	/// description label, a button holding a back sprite and a title, three reward slots, a count
	/// title, a star icon, a second label, a title frame and a star count.
	/// </summary>
	private static void  initAwardStar(GameObject awardStar ){
		StarRewardHandler StarRewardHandler = awardStar.AddComponent<StarRewardHandler>(); 
		UIEventListener UIEventListener = awardStar.AddComponent<UIEventListener>(); 
		// The pic child must hold three children, one texture each, for the left, middle and right
		// border pieces.
		GameObject pic = awardStar.transform.GetChild(0).gameObject;
		GameObject util = pic.transform.GetChild(0).gameObject;
		UITexture UITexture = util.AddComponent<UITexture>(); 
		GameObject util1 = pic.transform.GetChild(1).gameObject;
		UITexture UITexture1 = util1.AddComponent<UITexture>(); 
		GameObject util2 = pic.transform.GetChild(2).gameObject;
		UITexture UITexture2 = util2.AddComponent<UITexture>(); 
		GameObject desc = awardStar.transform.GetChild(1).gameObject;
		UILabel UILabel = desc.AddComponent<UILabel>(); 
		GameObject btn = awardStar.transform.GetChild(2).gameObject;
		GameObject back = btn.transform.GetChild(0).gameObject;
		UISprite UISprite = back.AddComponent<UISprite>(); 
		UIEventListener UIEventListener1 = back.AddComponent<UIEventListener>(); 
		ButtonClick ButtonClick = back.AddComponent<ButtonClick>(); 
		GameObject title = btn.transform.GetChild(1).gameObject;
		UISprite UISprite1 = title.AddComponent<UISprite>(); 
		GameObject awardProps = awardStar.transform.GetChild(3).gameObject;
		// Each reward slot repeats the same layout: child 0 is an icon holding a back sprite and a
		// count label, and child 1 is a frame. Each slot gets its own PropItemHandler.
		GameObject awardProps1 = awardProps.transform.GetChild(0).gameObject;
		PropItemHandler PropItemHandler = awardProps1.AddComponent<PropItemHandler>(); 
		GameObject icon = awardProps1.transform.GetChild(0).gameObject;
		GameObject back1 = icon.transform.GetChild(0).gameObject;
		UISprite UISprite2 = back1.AddComponent<UISprite>(); 
		GameObject num = icon.transform.GetChild(1).gameObject;
		UILabel UILabel1 = num.AddComponent<UILabel>(); 
		GameObject box = awardProps1.transform.GetChild(1).gameObject;
		UISprite UISprite3 = box.AddComponent<UISprite>(); 
		GameObject awardProps2 = awardProps.transform.GetChild(1).gameObject;
		PropItemHandler PropItemHandler1 = awardProps2.AddComponent<PropItemHandler>(); 
		GameObject icon1 = awardProps2.transform.GetChild(0).gameObject;
		GameObject back2 = icon1.transform.GetChild(0).gameObject;
		UISprite UISprite4 = back2.AddComponent<UISprite>(); 
		GameObject num1 = icon1.transform.GetChild(1).gameObject;
		UILabel UILabel2 = num1.AddComponent<UILabel>(); 
		GameObject box1 = awardProps2.transform.GetChild(1).gameObject;
		UISprite UISprite5 = box1.AddComponent<UISprite>(); 
		GameObject awardProps3 = awardProps.transform.GetChild(2).gameObject;
		PropItemHandler PropItemHandler2 = awardProps3.AddComponent<PropItemHandler>(); 
		GameObject icon2 = awardProps3.transform.GetChild(0).gameObject;
		GameObject back3 = icon2.transform.GetChild(0).gameObject;
		UISprite UISprite6 = back3.AddComponent<UISprite>(); 
		GameObject num2 = icon2.transform.GetChild(1).gameObject;
		UILabel UILabel3 = num2.AddComponent<UILabel>(); 
		GameObject box2 = awardProps3.transform.GetChild(1).gameObject;
		UISprite UISprite7 = box2.AddComponent<UISprite>(); 
		GameObject numTitle = awardStar.transform.GetChild(4).gameObject;
		UILabel UILabel4 = numTitle.AddComponent<UILabel>(); 
		GameObject icon3 = awardStar.transform.GetChild(5).gameObject;
		UISprite UISprite8 = icon3.AddComponent<UISprite>(); 
		GameObject descTitle = awardStar.transform.GetChild(6).gameObject;
		UILabel UILabel5 = descTitle.AddComponent<UILabel>(); 
		GameObject backDescFrame = awardStar.transform.GetChild(7).gameObject;
		UISprite UISprite9 = backDescFrame.AddComponent<UISprite>(); 
		GameObject num3 = awardStar.transform.GetChild(8).gameObject;
		UILabel UILabel6 = num3.AddComponent<UILabel>(); 
			// The three border textures all use a TopLeft pivot. Their local x of 0, 43 and 1096
			// therefore places their left edges, so the right piece starts 1053 units after the
			// middle one.
			UITexture.mainTexture =AssetsData.GetTexture("StarPriceBorder_01");
			UITexture.shader =AssetsData.GetShader("Unlit - Transparent Colored");
			UITexture.pivot = UIWidget.Pivot.TopLeft;
			UITexture.transform.localPosition = new Vector3(0,0,0);
			UITexture1.mainTexture =AssetsData.GetTexture("StarPriceBorder_02");
			UITexture1.shader =AssetsData.GetShader("Unlit - Transparent Colored");
			UITexture1.pivot = UIWidget.Pivot.TopLeft;
			UITexture1.transform.localPosition = new Vector3(43,0,0);
			UITexture2.mainTexture =AssetsData.GetTexture("StarPriceBorder_03");
			UITexture2.shader =AssetsData.GetShader("Unlit - Transparent Colored");
			UITexture2.pivot = UIWidget.Pivot.TopLeft;
			UITexture2.transform.localPosition = new Vector3(1096,0,0);
			// Text wraps at a line width of 780; the other description label uses 980.
			UILabel.lineWidth = 780;
			UILabel.font = AssetsData.GetFontObject("W9_0");
			UILabel.color = new Color(0.30882353f,0.22406931f,0.1589533f,1);
			UILabel.depth = 2;
			UILabel.pivot = UIWidget.Pivot.TopLeft;
			UILabel.transform.localPosition = new Vector3(-491,-54,-2.00016f);
			// The receive button's back sprite and its title both come from Atlas01. The title
			// uses depth 3 and the back depth 2, so the title draws over the back.
			UISprite.spriteName = "Receivepush-button_off";
			UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
			UISprite.depth = 2;
			// Same hover colour and 0.2 duration as the other ButtonClick components in this file.
			ButtonClick.hover = new Color(0.6f,1,0.2f,1);
			ButtonClick.duration = 0.2f;
			UISprite1.spriteName = "Receiveword_off";
			UISprite1.atlas = AssetsData.GetAtlasObject("Atlas01");
			UISprite1.depth = 3;
			// In each slot the icon uses depth 3 and the count label depth 10, so the number draws
			// over both icon and frame (depth 2).
			UISprite2.spriteName = "prop403";
			UISprite2.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite2.depth = 3;
			// Only the first slot's label gets starting text. The other two labels receive just a
			// font and depth.
			UILabel1.text = "x10qw";
			UILabel1.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
			UILabel1.depth = 10;
			UISprite3.spriteName = "PropFrame_l";
			UISprite3.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite3.depth = 2;
			// isHideWhenNumIs1 is false and hasClickEvent is true on all three slot handlers.
			PropItemHandler.icon = UISprite2;
			PropItemHandler.isHideWhenNumIs1 = false;
			PropItemHandler.num = UILabel1;
			// The slot handlers get the frame GameObject itself, not its UISprite.
			PropItemHandler.box = box ;
			PropItemHandler.hasClickEvent = true;
			UISprite4.spriteName = "prop403";
			UISprite4.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite4.depth = 3;
			UILabel2.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
			UILabel2.depth = 10;
			UISprite5.spriteName = "PropFrame_l";
			UISprite5.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite5.depth = 2;
			PropItemHandler1.icon = UISprite4;
			PropItemHandler1.isHideWhenNumIs1 = false;
			PropItemHandler1.num = UILabel2;
			PropItemHandler1.box = box1 ;
			PropItemHandler1.hasClickEvent = true;
			UISprite6.spriteName = "prop403";
			UISprite6.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite6.depth = 3;
			UILabel3.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
			UILabel3.depth = 10;
			UISprite7.spriteName = "PropFrame_l";
			UISprite7.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite7.depth = 2;
			PropItemHandler2.icon = UISprite6;
			PropItemHandler2.isHideWhenNumIs1 = false;
			PropItemHandler2.num = UILabel3;
			PropItemHandler2.box = box2 ;
			PropItemHandler2.hasClickEvent = true;
			// The count title, star icon, both labels and the title frame all sit at depth 2.
			UILabel4.font = AssetsData.GetFontObject("W9_0");
			UILabel4.color = new Color(0.39607844f,0.99607843f,0.654902f,1);
			UILabel4.depth = 2;
			UISprite8.spriteName = "Star_on";
			UISprite8.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite8.depth = 2;
			UILabel5.lineWidth = 980;
			UILabel5.font = AssetsData.GetFontObject("W7_0");
			UILabel5.color = new Color(0.30882353f,0.22406931f,0.1589533f,1);
			UILabel5.depth = 2;
			UILabel5.pivot = UIWidget.Pivot.TopLeft;
			UILabel5.transform.localPosition = new Vector3(-492,-114,-2.00016f);
			UISprite9.spriteName = "StarRewardTitle";
			UISprite9.atlas = AssetsData.GetAtlasObject("Atlas01");
			UISprite9.depth = 2;
			UILabel6.font = AssetsData.GetFontObject("W9_0");
			UILabel6.color = new Color(0.6117647f,0.13725491f,0.050980393f,1);
			UILabel6.depth = 2;
			// StarRewardHandler is configured as a DIALOG-level window of type starReward.
			StarRewardHandler.type = WindowType.starReward;
			StarRewardHandler.level = UILevel.DIALOG;
			// closeBtn is the root awardStar object itself, not a separate child.
			StarRewardHandler.closeBtn = awardStar;
			StarRewardHandler.desc=UILabel5;
			// receiveBtn is the back sprite's object, while GetBtn is its parent button container
			// at child 2.
			StarRewardHandler.receiveBtn=back;
			StarRewardHandler.StarNum=UILabel6;
			StarRewardHandler.StarNumTitle=UILabel4;
			StarRewardHandler.GetBtn=btn;
			StarRewardHandler.descTitle=UILabel;
	}
    #endregion
	
    #region 初始化BackGamePanel
	/// <summary>
	/// Expects six children. In order they are the leave button, its word sprite, the close button,
	/// the rebegin word sprite, the rebegin button and a container holding a three-piece background
	/// frame.
	/// </summary>
	private static void  initBackGamePanel(GameObject backGamePanel ){
		UIPanel UIPanel = backGamePanel.AddComponent<UIPanel>(); 
		BackGameHandler BackGameHandler = backGamePanel.AddComponent<BackGameHandler>(); 
		GameObject btn1 = backGamePanel.transform.GetChild(0).gameObject;
		UISprite UISprite = btn1.AddComponent<UISprite>(); 
		UIEventListener UIEventListener = btn1.AddComponent<UIEventListener>(); 
		ButtonClick ButtonClick = btn1.AddComponent<ButtonClick>(); 
		GameObject desc1 = backGamePanel.transform.GetChild(1).gameObject;
		UISprite UISprite1 = desc1.AddComponent<UISprite>(); 
		GameObject close = backGamePanel.transform.GetChild(2).gameObject;
		UISprite UISprite2 = close.AddComponent<UISprite>(); 
		UIEventListener UIEventListener1 = close.AddComponent<UIEventListener>(); 
		ButtonClick ButtonClick1 = close.AddComponent<ButtonClick>(); 
		GameObject desc = backGamePanel.transform.GetChild(3).gameObject;
		UISprite UISprite3 = desc.AddComponent<UISprite>(); 
		GameObject btn = backGamePanel.transform.GetChild(4).gameObject;
		UISprite UISprite4 = btn.AddComponent<UISprite>(); 
		UIEventListener UIEventListener2 = btn.AddComponent<UIEventListener>(); 
		ButtonClick ButtonClick2 = btn.AddComponent<ButtonClick>(); 
		GameObject util = backGamePanel.transform.GetChild(5).gameObject;
		GameObject util1 = util.transform.GetChild(0).gameObject;
		UITexture UITexture = util1.AddComponent<UITexture>(); 
		GameObject util2 = util.transform.GetChild(1).gameObject;
		UITexture UITexture1 = util2.AddComponent<UITexture>(); 
		GameObject util3 = util.transform.GetChild(2).gameObject;
		UITexture UITexture2 = util3.AddComponent<UITexture>(); 
			// Every button here uses depth 1 with the same hover colour and duration. isBtnPanel
			// is set to false on each button, a field the other methods in this file leave unset.
			UISprite.spriteName = "LeaveGamePushbutton";
			UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite.depth = 1;
			ButtonClick.hover = new Color(0.6f,1,0.2f,1);
			ButtonClick.duration = 0.2f;
			ButtonClick.isBtnPanel = false;
			UISprite1.spriteName = "LeaveGameWord";
			UISprite1.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite1.depth = 1;
			UISprite2.spriteName = "ClosePush-button";
			UISprite2.atlas = AssetsData.GetAtlasObject("Atlas01");
			UISprite2.depth = 1;
			ButtonClick1.hover = new Color(0.6f,1,0.2f,1);
			ButtonClick1.duration = 0.2f;
			ButtonClick1.isBtnPanel = false;
			UISprite3.spriteName = "RebeginWord";
			UISprite3.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite3.depth = 1;
			UISprite4.spriteName = "RebeginPushbutton";
			UISprite4.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite4.depth = 1;
			ButtonClick2.hover = new Color(0.6f,1,0.2f,1);
			ButtonClick2.duration = 0.2f;
			ButtonClick2.isBtnPanel = false;
			// TopLeft pivots put the frame pieces' left edges at x 0, 47 and 983, so the right
			// piece starts 936 units after the middle one.
			UITexture.mainTexture =AssetsData.GetTexture("CheckPoint_BackFrame_01");
			UITexture.shader =AssetsData.GetShader("Unlit - Transparent Colored");
			UITexture.pivot = UIWidget.Pivot.TopLeft;
			UITexture.transform.localPosition = new Vector3(0,0,0);
			UITexture1.mainTexture =AssetsData.GetTexture("CheckPoint_BackFrame_02");
			UITexture1.shader =AssetsData.GetShader("Unlit - Transparent Colored");
			UITexture1.pivot = UIWidget.Pivot.TopLeft;
			UITexture1.transform.localPosition = new Vector3(47,0,0);
			UITexture2.mainTexture =AssetsData.GetTexture("CheckPoint_BackFrame_03");
			UITexture2.shader =AssetsData.GetShader("Unlit - Transparent Colored");
			UITexture2.pivot = UIWidget.Pivot.TopLeft;
			UITexture2.transform.localPosition = new Vector3(983,0,0);
			// The handler is a UI_DIALOG-level window of type backGame. It receives only the three
			// clickable objects; the two word sprites and the frame are not passed to it.
			BackGameHandler.type = WindowType.backGame;
			BackGameHandler.level = UILevel.UI_DIALOG;
			BackGameHandler.closeBtn = close;
			// LeaveGamePusbuttion takes child 0 and RebeginPushbutton takes child 4; the word
			// sprites sit between them.
			BackGameHandler.LeaveGamePusbuttion = btn1;
			BackGameHandler.RebeginPushbutton = btn;
	}
    #endregion
	
    #region 初始化BottomItem
	/// <summary>
	/// The root carries the handler, a line animation and a PinBallEffect. Its five children are a
	/// highlight frame, an icon wrapper, a scaling effect holding the count label, a clickable
	/// frame and a scaling group for the plus sign and number backgrounds.
	/// </summary>
	private static void  initBottomItem(GameObject bottomItem ){
		BottomItemHandler BottomItemHandler = bottomItem.AddComponent<BottomItemHandler>(); 
		LineAnimation LineAnimation = bottomItem.AddComponent<LineAnimation>(); 
		PinBallEffect PinBallEffect = bottomItem.AddComponent<PinBallEffect>(); 
		GameObject boxSelected = bottomItem.transform.GetChild(0).gameObject;
		UISprite UISprite = boxSelected.AddComponent<UISprite>(); 
		GameObject icon = bottomItem.transform.GetChild(1).gameObject;
		GameObject back = icon.transform.GetChild(0).gameObject;
		UISprite UISprite1 = back.AddComponent<UISprite>(); 
		GameObject effect = bottomItem.transform.GetChild(2).gameObject;
		ScaleAnimation ScaleAnimation = effect.AddComponent<ScaleAnimation>(); 
		GameObject num = effect.transform.GetChild(0).gameObject;
		UILabel UILabel = num.AddComponent<UILabel>(); 
		GameObject box = bottomItem.transform.GetChild(3).gameObject;
		UISprite UISprite2 = box.AddComponent<UISprite>(); 
		UIEventListener UIEventListener = box.AddComponent<UIEventListener>(); 
		ButtonClick ButtonClick = box.AddComponent<ButtonClick>(); 
		GameObject addIcon = bottomItem.transform.GetChild(4).gameObject;
		ScaleAnimation ScaleAnimation1 = addIcon.AddComponent<ScaleAnimation>(); 
		GameObject addIcon1 = addIcon.transform.GetChild(0).gameObject;
		UISprite UISprite3 = addIcon1.AddComponent<UISprite>(); 
		GameObject numback = addIcon.transform.GetChild(1).gameObject;
		UISprite UISprite4 = numback.AddComponent<UISprite>(); 
		GameObject numback1 = addIcon.transform.GetChild(2).gameObject;
		UISprite UISprite5 = numback1.AddComponent<UISprite>(); 
			// Draw order from back to front: highlight and frame at 1, icon at 2, number
			// backgrounds at 3, and count label and plus sign at 4.
			UISprite.spriteName = "HighLightFrame";
			UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite.depth = 1;
			UISprite1.spriteName = "prop411";
			UISprite1.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite1.depth = 2;
			UILabel.font = AssetsData.GetFontObject("AndroidScenePropFont");
			UILabel.depth = 4;
			// The effect child scales from 1 to 2 in x and y over 0.5. It uses the linear curve y
			// = t, so at t = 0.5 the curve value is 0.5.
			ScaleAnimation.from = new Vector3(1,1,1);
			ScaleAnimation.to = new Vector3(2,2,1);
			ScaleAnimation.duration = 0.5f ;
			Keyframe[] key3 = new Keyframe[2];
			key3[0] = new Keyframe(0 ,0,1,1);
				key3[0].tangentMode = 10;
			key3[1] = new Keyframe( 1,1,1,1);
				key3[1].tangentMode = 10;
			ScaleAnimation.animationCurve = new AnimationCurve(key3);
			UISprite2.spriteName = "PropFrame_l";
			UISprite2.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite2.depth = 1;
			ButtonClick.hover = new Color(0.6f,1,0.2f,1);
			ButtonClick.duration = 0.2f;
			UISprite3.spriteName = "PropAdd";
			UISprite3.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite3.depth = 4;
			UISprite4.spriteName = "NumberFrame";
			UISprite4.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite4.depth = 3;
			UISprite5.spriteName = "NumberFrame_temp";
			UISprite5.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite5.depth = 3;
			// This scale animation gets no duration, so it keeps its default.
			ScaleAnimation1.from = new Vector3(1,1,1);
			ScaleAnimation1.to = new Vector3(2,2,1);
			// Flat tangents make a single bump: about 0 at t = 0, about 1 at t ≈ 0.5 and back to
			// about 0 at t = 1. The end values -0.00196 and 1.00196 lie just outside 0 to 1.
			Keyframe[] key6 = new Keyframe[3];
			key6[0] = new Keyframe(0 ,-0.0019606352f,0,0);
				key6[0].tangentMode = 0;
			key6[1] = new Keyframe( 0.5024233f,1.0019608f ,0,0);
				key6[1].tangentMode = 0;
			key6[2] = new Keyframe( 1,-0.0019606352f ,0,0);
				key6[2].tangentMode = 0;
			ScaleAnimation1.animationCurve = new AnimationCurve(key6);
			// The handler's icon is the back sprite under the icon child, not the icon GameObject.
			BottomItemHandler.icon = UISprite1;
			BottomItemHandler.numPrefix = string.Empty;
			// isHideWhenNumIs1 is false here too, as in the reward slots.
			BottomItemHandler.isHideWhenNumIs1 = false;
			BottomItemHandler.num = UILabel;
			BottomItemHandler.boxSelected = boxSelected;
			BottomItemHandler.box = box;
			// effect gets the PinBallEffect on the root, not the effect child that carries the
			// count label and scale animation.
			BottomItemHandler.effect = PinBallEffect;
			// addIcon gets the plus-sign child object, not the parent that carries
			// ScaleAnimation1.
			BottomItemHandler.addIcon = addIcon1;
			// Also a bump, but with steep ends. It rises with slope about 5.19 from 0 to about 1
			// at t ≈ 0.503, then falls with slope about -5.17 to about 0.0003 at t ≈ 0.995.
			LineAnimation.duration = 0.5f ;
			Keyframe[] key7 = new Keyframe[3];
			key7[0] = new Keyframe(0 ,0,5.19438f,5.19438f);
				key7[0].tangentMode = 0;
			key7[1] = new Keyframe( 0.50300694f,0.999412f ,-0.021270776f,-0.021270776f);
				key7[1].tangentMode = 0;
			key7[2] = new Keyframe( 0.99519265f,0.00032213167f ,-5.1694098f,-5.1694098f);
				key7[2].tangentMode = 0;
			LineAnimation.animationCurve = new AnimationCurve(key7);
			// Sets x and y to different factors, 0.9 and 1.1, with z at 1.
			PinBallEffect.scaleRatio = new Vector3(0.9f,1.1f,1f);
	}
    #endregion
	
  
    #region 初始化CheckPointItem
	/// <summary>
	/// Expects five children. Child 0 is a clickable mission icon; children 1 to 3 are star sprites
	/// and child 4 is a number label.
	/// </summary>
	private static void  initCheckPointItem(GameObject checkPointItem ){
		CheckPointItemHandler CheckPointItemHandler = checkPointItem.AddComponent<CheckPointItemHandler>(); 
		GameObject checkPoint = checkPointItem.transform.GetChild(0).gameObject;
		UISprite UISprite = checkPoint.AddComponent<UISprite>(); 
		// The click handler and UIDragPanelContents share the icon object, so the same widget
		// takes clicks and is linked to NGUI panel dragging.
		CheckPointItemClick CheckPointItemClick = checkPoint.AddComponent<CheckPointItemClick>(); 
		UIDragPanelContents UIDragPanelContents = checkPoint.AddComponent<UIDragPanelContents>(); 
		GameObject starNumFrame = checkPointItem.transform.GetChild(1).gameObject;
		UISprite UISprite1 = starNumFrame.AddComponent<UISprite>(); 
		GameObject awardStarFrame = checkPointItem.transform.GetChild(2).gameObject;
		UISprite UISprite2 = awardStarFrame.AddComponent<UISprite>(); 
		GameObject starNum = checkPointItem.transform.GetChild(3).gameObject;
		UISprite UISprite3 = starNum.AddComponent<UISprite>(); 
		GameObject num = checkPointItem.transform.GetChild(4).gameObject;
		UILabel UILabel = num.AddComponent<UILabel>(); 
			// The icon sprite gets no depth, so it keeps the NGUI default; the three star sprites
			// use 2 and the label 3, which puts the number on top.
			UISprite.spriteName = "MissionIcon_Lock";
			UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
			CheckPointItemClick.hover = new Color(0.6f,1,0.2f,1);
			CheckPointItemClick.duration = 0.2f;
			UISprite1.spriteName = "Star_on";
			UISprite1.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite1.depth = 2;
			UISprite2.spriteName = "Star_on";
			UISprite2.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite2.depth = 2;
			UISprite3.spriteName = "Star_on";
			UISprite3.atlas = AssetsData.GetAtlasObject("Atlas02");
			UISprite3.depth = 2;
			UILabel.font = AssetsData.GetFontObject("AndroidMissionNumberForFont");
			UILabel.depth = 3;
			// senceType is the only handler field set here; none of the child widgets are assigned
			// to the handler.
			CheckPointItemHandler.senceType =0;
	}
    #endregion

}
