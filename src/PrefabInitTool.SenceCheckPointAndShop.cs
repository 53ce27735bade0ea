/*
 * Builds two NGUI windows, a checkpoint picker and a shop, by adding components to children of a
 * prefab whose hierarchy already exists. Every child is reached by its GetChild index, so each
 * method depends on the child order in the prefab. Each method adds widgets, clipped scroll panels
 * and tables, then fills in shaders, textures, atlases and fonts looked up by name through
 * AssetsData, along with positions and scroll settings. Last, it hands the key children and item
 * prefabs to a handler component on the root: CheckPointHandler for checkpoints and ShopHandler
 * for the shop. The two methods share no state.
 */
using UnityEngine;
public partial class PrefabInitTool
{
	/// <summary>
	/// Expects senceCheckPoint to have three children in this order: a frame container, a scrolling
	/// checkpoint area and an unlock popup. Reordering them in the prefab changes which object gets
	/// which component, and a missing child makes Transform.GetChild throw.
	/// </summary>
	private static void initSenceCheckPoint(GameObject senceCheckPoint)
	{
		// Unity runs a component's Awake inside AddComponent when the object is active, so every
		// value set further down is applied after Awake has run.
		UIPanel uipanel = senceCheckPoint.AddComponent<UIPanel>();
		CheckPointHandler checkPointhandler = senceCheckPoint.AddComponent<CheckPointHandler>();
		// The container's five children are decoration and close textures in index order 0 to 4.
		// They get only a shader, pivot and position here; no mainTexture is assigned to them in
		// this method.
		GameObject Container = senceCheckPoint.transform.GetChild(0).gameObject;
		UIDragPanelContents containter = Container.AddComponent<UIDragPanelContents>();
		GameObject TitleFrame = Container.transform.GetChild(0).gameObject;
		UITexture titleFrame=TitleFrame.AddComponent<UITexture>();
		GameObject TitleFont = Container.transform.GetChild(1).gameObject;
		UITexture titleFont = TitleFont.AddComponent<UITexture>();
		GameObject CloseButton = Container.transform.GetChild(2).gameObject;
		UITexture closeButton = CloseButton.AddComponent<UITexture>();
		GameObject PageFrame = Container.transform.GetChild(3).gameObject;
		UITexture pageFrame = PageFrame.AddComponent<UITexture>();
		GameObject Close = Container.transform.GetChild(4).gameObject;
		UITexture close = Close.AddComponent<UITexture>();

		// Nesting is senceCheckPoint > CheckPointAllScene > CheckPoints (clipped, draggable panel)
		// > CheckPointScene (table). The handler receives the outer CheckPointAllScene object, not
		// the table.
		GameObject CheckPointAllScene = senceCheckPoint.transform.GetChild(1).gameObject;
		GameObject CheckPoints = CheckPointAllScene.transform.GetChild(0).gameObject;
		UIPanel checkpointsPanel = CheckPoints.AddComponent<UIPanel>();
		UIDraggablePanel checkpointsDraggablePanel = CheckPoints.AddComponent<UIDraggablePanel>();
		GameObject CheckPointScene = CheckPoints.transform.GetChild(0).gameObject;
		UITable checkPointScene = CheckPointScene.AddComponent<UITable>();
		
		// Unlock popup: child 0 is the background that also carries NoWaveButtonClick, child 1 is
		// the buy button group and child 2 is the description label.
		GameObject UnlockPanel = senceCheckPoint.transform.GetChild(2).gameObject;
		UIPanel unlockPanel = UnlockPanel.AddComponent<UIPanel>();
		GameObject UnlockBg = UnlockPanel.transform.GetChild(0).gameObject;
		UITexture unlockBg = UnlockBg.AddComponent<UITexture>();
		// This background object is also passed to the handler as hideBtn, so the same widget both
		// draws the backdrop and receives the hide click.
		NoWaveButtonClick unlockWindowNoBtn = UnlockBg.AddComponent<NoWaveButtonClick>();
		GameObject BuyUnlockBtn = UnlockPanel.transform.GetChild(1).gameObject;
		GameObject BuyBtnBg = BuyUnlockBtn.transform.GetChild(0).gameObject;
		UISprite buyBtnBg = BuyBtnBg.AddComponent<UISprite>();
		// UIEventListener and ButtonClick sit on the sprite object rather than on its BuyUnlockBtn
		// parent. That sprite is also what the handler receives as UnlockBtn.
		UIEventListener buyBtnEvents = BuyBtnBg.AddComponent<UIEventListener>();
		ButtonClick buyBtn =  BuyBtnBg.AddComponent<ButtonClick>();
		GameObject HappyCoin = BuyUnlockBtn.transform.GetChild(1).gameObject;
		UISprite happyCoin = HappyCoin.AddComponent<UISprite>();
		GameObject BuyLabel = BuyUnlockBtn.transform.GetChild(2).gameObject;
		UILabel buyLabel = BuyLabel.AddComponent<UILabel>();
		GameObject UnlockDesc = UnlockPanel.transform.GetChild(2).gameObject;
		UILabel unlockDesc = UnlockDesc.AddComponent<UILabel>();

		// With a TopLeft pivot, each localPosition below places the texture's top-left corner. For
		// example, the title font sits 35 units below the title frame's corner.
		titleFrame.shader = AssetsData.GetShader ("Unlit - Transparent Colored");
		titleFrame.pivot = UIWidget.Pivot.TopLeft;
		titleFrame.transform.localPosition = new Vector3 (0,0,0);
		
		titleFont.shader = AssetsData.GetShader ("Unlit - Transparent Colored");
		titleFont.pivot = UIWidget.Pivot.TopLeft;
		titleFont.transform.localPosition = new Vector3 (0,-35,0);
		
		closeButton.shader = AssetsData.GetShader ("Unlit - Transparent Colored");
		closeButton.pivot = UIWidget.Pivot.TopLeft;
		closeButton.transform.localPosition = new Vector3 (25,-35,0);
		
		pageFrame.shader = AssetsData.GetShader ("Unlit - Transparent Colored");
		pageFrame.pivot = UIWidget.Pivot.TopLeft;
		pageFrame.transform.localPosition = new Vector3 (1654,-35,0);
		
		close.shader = AssetsData.GetShader ("Unlit - Transparent Colored");
		close.pivot = UIWidget.Pivot.TopLeft;
		close.transform.localPosition = new Vector3 (0,-718,0);
		containter.draggablePanel = checkpointsDraggablePanel;
		// The table wraps items into rows of 7. For example, 20 checkpoint items give rows of 7, 7
		// and 6, with the padding of 33 by 34 added around each cell.
		checkPointScene.columns = 7;
		checkPointScene.padding = new Vector2 (33, 34);
		
		// Soft clipping fades content over 40 units horizontally and 20 vertically at the clip
		// edges instead of cutting it off hard.
		checkpointsPanel.clipping = UIDrawCall.Clipping.SoftClip;
		checkpointsPanel.clipSoftness = new Vector2(40,20);
		// NGUI reads clipRange as centre x, centre y, width, height. The visible area is 1485 by
		// 740, centred 10 units left of and 41 units below the panel origin.
		checkpointsPanel.clipRange = new Vector4(-10,-41,1485,740);
		// A scale of (0,1,0) limits dragging to the vertical axis. The shop panels use (1,1,0) and
		// so allow both axes.
		checkpointsDraggablePanel.scale = new Vector3 (0, 1, 0);
		checkpointsDraggablePanel.scrollWheelFactor = 1;
		checkpointsDraggablePanel.momentumAmount = 30;

		unlockBg.mainTexture = AssetsData.GetTexture ("UnlockSceneBtnBG");
		unlockBg.shader = AssetsData.GetShader ("Unlit - Transparent Colored");
		// The hover colour works out to RGBA (0.6, 1, 0.2, 1), a light green. The same value
		// recurs for every button set up in this document, each with a 0.2 duration.
		unlockWindowNoBtn.hover = new Color (153f/255,1f,51f/255,255f/255);
		unlockWindowNoBtn.duration = 0.2f;
		
		buyBtnBg.spriteName = "BuyPush-button_on";
		buyBtnBg.atlas = AssetsData.GetAtlasObject("Atlas01");
		// Depths 6 and 7 draw the currency icon above the button background in the same atlas.
		// Swapping them would hide the icon behind the button.
		buyBtnBg.depth = 6;
		buyBtn.hover = new Color (153f/255,1f,51f/255,255f/255);
		buyBtn.duration = 0.2f;
		
		happyCoin.spriteName = "RMBIcon";
		happyCoin.atlas = AssetsData.GetAtlasObject("Atlas01");
		happyCoin.depth = 7;
		
		// This label gets only a font here. It is handed to the handler as unlockPrice, so its
		// text is expected to be filled in later.
		buyLabel.font = AssetsData.GetFontObject("TORVORIXGoldCoinNum");
		
		unlockDesc.font = AssetsData.GetFontObject("W7_0");
		unlockDesc.color = new Color (62f/255,224f/255,89f/255,255f/255);
		// A Right pivot anchors the description's right edge at x ≈ 535.7, so longer text grows to
		// the left.
		unlockDesc.pivot = UIWidget.Pivot.Right;
		unlockDesc.transform.localPosition = new Vector3(535.7221f,3.361084f,-7f);
		
		// The handler receives the type, the UI level, the item prefab to instantiate and
		// references to the popup parts. CheckPointItem is looked up by name at this point, so the
		// prefab must be loadable through AssetsData when this runs.
		checkPointhandler.type = WindowType.checkPoint;
		checkPointhandler.level = UILevel.BACK_GROUD;
		// The close target is the whole checkpoint root, not a separate child button as in
		// initShop.
		checkPointhandler.closeBtn = senceCheckPoint;
		checkPointhandler.unlockPrice = buyLabel;
		checkPointhandler.UnlockBtn = BuyBtnBg;
		checkPointhandler.CheckPointItem = AssetsData.GetUIPrefab("CheckPointItem");
		checkPointhandler.checkPoints = CheckPointAllScene;
		checkPointhandler.unlockDesc = unlockDesc;
		checkPointhandler.UnlockPanel = UnlockPanel;
		checkPointhandler.hideBtn = UnlockBg;
	}

	/// <summary>
	/// Expects shop to have four children in index order: a button frame group, the category table,
	/// a background texture and the top bar. Within the top bar, indices 0 to 9 are read, so it
	/// needs at least ten children.
	/// </summary>
	private static void initShop(GameObject shop)
	{
		ShopHandler shopHandler = shop.AddComponent<ShopHandler>();
		UIPanel uipanel = shop.AddComponent<UIPanel>();
		// ShopBtns holds the four frame textures under Btns (child 0) and the title frame (child
		// 1).
		GameObject ShopBtns = shop.transform.GetChild(0).gameObject;
		UIPanel uiPanel = ShopBtns.AddComponent<UIPanel>();
		GameObject Btns = ShopBtns.transform.GetChild(0).gameObject;
		MultiDraggablePanel multiDraggablePanel = Btns.AddComponent<MultiDraggablePanel>();
		GameObject ShopPropFrame_01 = Btns.transform.GetChild(0).gameObject;
		UITexture shopPropFrame_01 = ShopPropFrame_01.AddComponent<UITexture>();
		GameObject ShopPropFrame_02 = Btns.transform.GetChild(1).gameObject;
		UITexture shopPropFrame_02 = ShopPropFrame_02.AddComponent<UITexture>();
		GameObject ShopPropFrame_03 = Btns.transform.GetChild(2).gameObject;
		UITexture shopPropFrame_03 = ShopPropFrame_03.AddComponent<UITexture>();
		GameObject ShopPropFrame_04 = Btns.transform.GetChild(3).gameObject;
		UITexture shopPropFrame_04 = ShopPropFrame_04.AddComponent<UITexture>();
		GameObject shopTitleFrame = ShopBtns.transform.GetChild(1).gameObject;
		UITexture ShopTitleFrame = shopTitleFrame.AddComponent<UITexture>();
		// ShopPanelTable has four category pages in index order: package, prop, pet and gold. Each
		// gets a clipped UIPanel, a UIDraggablePanel, a LineAnimation and a UITable on its first
		// child.
		GameObject ShopPanelTable = shop.transform.GetChild(1).gameObject;
		TablePanel tablePanel = ShopPanelTable.AddComponent<TablePanel>();
		multiDraggablePanel.tablePanel = tablePanel;
		
		GameObject PACKAGE = ShopPanelTable.transform.GetChild(0).gameObject;
		UIPanel packagePanel = PACKAGE.AddComponent<UIPanel>();
		UIDraggablePanel packageDraggablePanel = PACKAGE.AddComponent<UIDraggablePanel>();
		LineAnimation packageAnimation = PACKAGE.AddComponent<LineAnimation>();
		GameObject package = PACKAGE.transform.GetChild(0).gameObject;
		UITable Package = package.AddComponent<UITable>();
		
		GameObject PROP = ShopPanelTable.transform.GetChild(1).gameObject;
		UIPanel propPanel = PROP.AddComponent<UIPanel>();
		UIDraggablePanel propDraggablePanel = PROP.AddComponent<UIDraggablePanel>();
		LineAnimation propAnimation = PROP.AddComponent<LineAnimation>();
		GameObject prop = PROP.transform.GetChild(0).gameObject;
		UITable Prop = prop.AddComponent<UITable>();
		
		GameObject PET = ShopPanelTable.transform.GetChild(2).gameObject;
		UIPanel petPanel = PET.AddComponent<UIPanel>();
		UIDraggablePanel petDraggablePanel = PET.AddComponent<UIDraggablePanel>();
		LineAnimation petAnimation = PET.AddComponent<LineAnimation>();
		GameObject pet = PET.transform.GetChild(0).gameObject;
		UITable Pet = pet.AddComponent<UITable>();
		
		GameObject GOLD = ShopPanelTable.transform.GetChild(3).gameObject;
		UIPanel goldPanel = GOLD.AddComponent<UIPanel>();
		UIDraggablePanel goldDraggablePanel = GOLD.AddComponent<UIDraggablePanel>();
		LineAnimation goldAnimation = GOLD.AddComponent<LineAnimation>();
		GameObject gold = GOLD.transform.GetChild(0).gameObject;
		UITable Gold = gold.AddComponent<UITable>();
		
		// The background texture sits at root index 2, after the category table at index 1.
		GameObject ShopBg = shop.transform.GetChild(2).gameObject;
		UITexture shopBg = ShopBg.AddComponent<UITexture>();
		GameObject TopBackground = shop.transform.GetChild(3).gameObject;
		UIPanel topBackground = TopBackground.AddComponent<UIPanel>();
		GameObject CloseBtn = TopBackground.transform.GetChild (0).gameObject;
		UISprite closeBtn = CloseBtn.AddComponent<UISprite>();
		UIEventListener closeBtnEvents = CloseBtn.AddComponent<UIEventListener>();
		ButtonClick closeButton = CloseBtn.AddComponent<ButtonClick>();
		// Btns_01 holds two ShopSelectFrame sprites and a triangle arrow. It is passed to the
		// handler as btnShade, while the clickable selectors under Btns_02 become btnsPanel.
		GameObject Btns_01 = TopBackground.transform.GetChild(1).gameObject;
		GameObject Select01 = Btns_01.transform.GetChild(0).gameObject;
		UISprite select01 = Select01.AddComponent<UISprite>();
		GameObject Select02 = Btns_01.transform.GetChild(1).gameObject;
		UISprite select02 = Select02.AddComponent<UISprite>();
		GameObject Select03 = Btns_01.transform.GetChild(2).gameObject;
		UISprite select03 = Select03.AddComponent<UISprite>();
		
		GameObject Btns_02 = TopBackground.transform.GetChild(2).gameObject;
		GameObject PackageSelector = Btns_02.transform.GetChild(0).gameObject;
		UISprite packageSelector = PackageSelector.AddComponent<UISprite>();
		UIEventListener packageEvents = PackageSelector.AddComponent<UIEventListener>();
		ButtonClick packageBtn = PackageSelector.AddComponent<ButtonClick>();
		GameObject PropSelector = Btns_02.transform.GetChild(1).gameObject;
		UISprite propSelector = PropSelector.AddComponent<UISprite>();
		UIEventListener propEvents = PropSelector.AddComponent<UIEventListener>();
		ButtonClick propBtn = PropSelector.AddComponent<ButtonClick>();
		GameObject PetSelector = Btns_02.transform.GetChild(2).gameObject;
		UISprite petSelector = PetSelector.AddComponent<UISprite>();
		UIEventListener petEvents = PetSelector.AddComponent<UIEventListener>();
		ButtonClick petBtn = PetSelector.AddComponent<ButtonClick>();
		GameObject GoldSelector = Btns_02.transform.GetChild(3).gameObject;
		UISprite goldSelector = GoldSelector.AddComponent<UISprite>();
		UIEventListener goldEvents = GoldSelector.AddComponent<UIEventListener>();
		ButtonClick goldBtn = GoldSelector.AddComponent<ButtonClick>();

		// The recharge sprite at index 0 of RechargeBg carries the click components, and the word
		// sprite at index 1 is decoration only.
		GameObject RechargeBg = TopBackground.transform.GetChild(3).gameObject;
		GameObject RechargeBtn = RechargeBg.transform.GetChild(0).gameObject;
		UISprite rechargeBtn = RechargeBtn.AddComponent<UISprite>();
		UIEventListener rechargeBtnEvents = RechargeBtn.AddComponent<UIEventListener>();
		ButtonClick rechargeBtnBtn = RechargeBtn.AddComponent<ButtonClick>();
		GameObject RechargeWord = RechargeBg.transform.GetChild(1).gameObject;
		UISprite rechargeWord = RechargeWord.AddComponent<UISprite>();
		GameObject MyCoin = TopBackground.transform.GetChild(4).gameObject;
		UILabel myCoin = MyCoin.AddComponent<UILabel>();
		// CoinAnimation is added next to each balance label (my coin and silver coin), and both
		// get the same curve further down.
		CoinAnimation myCoinAnimation=MyCoin.AddComponent<CoinAnimation>();
		GameObject HappyCoinWord = TopBackground.transform.GetChild(5).gameObject;
		UISprite happyCoinWord = HappyCoinWord.AddComponent<UISprite>();
		GameObject SliverCoinWord = TopBackground.transform.GetChild(6).gameObject;
		UISprite silverCoinWord = SliverCoinWord.AddComponent<UISprite>();
		GameObject SilverCoin = TopBackground.transform.GetChild(7).gameObject;
		UILabel silverCoin = SilverCoin.AddComponent<UILabel>();
		CoinAnimation sliverCoinAnimaiton=SilverCoin.AddComponent<CoinAnimation>();
		GameObject goldCoin = TopBackground.transform.GetChild(8).gameObject;
		UISprite GoldCoin = goldCoin.AddComponent<UISprite>();
		GameObject MyHappyCoinWord = TopBackground.transform.GetChild(9).gameObject;
		UISprite myHappyCoinWord = MyHappyCoinWord.AddComponent<UISprite>();
		
		// The frame textures stack with TopLeft pivots: frames 02, 03 and 04 all sit 55 units
		// down, at x = 0, 51 and 1829.
		shopPropFrame_01.mainTexture = AssetsData.GetTexture ("Shop_ShopPropFrame_01");
		shopPropFrame_01.shader = AssetsData.GetShader ("Unlit - Transparent Colored");
		shopPropFrame_01.pivot = UIWidget.Pivot.TopLeft;
		shopPropFrame_01.transform.localPosition = new Vector3 (0,0,0);
		
		shopPropFrame_02.mainTexture = AssetsData.GetTexture ("Shop_ShopPropFrame_02");
		shopPropFrame_02.shader = AssetsData.GetShader ("Unlit - Transparent Colored");
		shopPropFrame_02.pivot = UIWidget.Pivot.TopLeft;
		shopPropFrame_02.transform.localPosition = new Vector3 (0,-55,0);
		
		shopPropFrame_03.mainTexture = AssetsData.GetTexture ("Shop_ShopPropFrame_03");
		shopPropFrame_03.shader = AssetsData.GetShader ("Unlit - Transparent Colored");
		shopPropFrame_03.pivot = UIWidget.Pivot.TopLeft;
		shopPropFrame_03.transform.localPosition = new Vector3 (51,-55,0);
		
		shopPropFrame_04.mainTexture = AssetsData.GetTexture ("Shop_ShopPropFrame_04");
		shopPropFrame_04.shader = AssetsData.GetShader ("Unlit - Transparent Colored");
		shopPropFrame_04.pivot = UIWidget.Pivot.TopLeft;
		shopPropFrame_04.transform.localPosition = new Vector3 (1829,-55,0);
		
		ShopTitleFrame.mainTexture = AssetsData.GetTexture ("Shop_ShopTitleFrame");
		ShopTitleFrame.shader = AssetsData.GetShader ("Unlit - Transparent Colored");
		

		// Column counts differ per category: package 2, prop 5, pet 5 and gold 3. Eight package
		// items, for example, fill four rows of two.
		Package.columns = 2;
		Package.padding = new Vector2 (20,10);
		
		// All four category pages use the same clip window of 1820 by 700 centred on the panel
		// origin, with a 20 by 10 soft edge.
		packagePanel.clipping = UIDrawCall.Clipping.SoftClip;
		packagePanel.clipSoftness = new Vector2(20,10);
		packagePanel.clipRange = new Vector4(0,0,1820,700);
		packageDraggablePanel.scale = new Vector3 (1, 1, 0);
		packageDraggablePanel.scrollWheelFactor = 1;
		packageDraggablePanel.momentumAmount = 30;
		// Keyframe(time, value, inTangent, outTangent): the curve leaves 0 with slope 2 and
		// reaches 1 with slope 0, so it rises fast and eases out at the end. The same curve is
		// used for all four pages.
		packageAnimation.animationCurve = new AnimationCurve(new Keyframe(0, 0, 2, 2),new Keyframe(1, 1, 0, 0));
		
		// Prop and Pet both use 5 columns and differ only in vertical padding, 22 versus 10.
		Prop.columns = 5;
		Prop.padding = new Vector2 (13,22);

		propPanel.clipping = UIDrawCall.Clipping.SoftClip;
		propPanel.clipSoftness = new Vector2(20,10);
		propPanel.clipRange = new Vector4(0,0,1820,700);
		propDraggablePanel.scale = new Vector3 (1, 1, 0);
		propDraggablePanel.scrollWheelFactor = 1;
		propDraggablePanel.momentumAmount = 30;
		propAnimation.animationCurve = new AnimationCurve(new Keyframe(0, 0, 2, 2),new Keyframe(1, 1, 0, 0));

		Pet.columns = 5;
		Pet.padding = new Vector2 (13,10);
		
		petPanel.clipping = UIDrawCall.Clipping.SoftClip;
		petPanel.clipSoftness = new Vector2(20,10);
		petPanel.clipRange = new Vector4(0,0,1820,700);
		petDraggablePanel.scale = new Vector3 (1, 1, 0);
		petDraggablePanel.scrollWheelFactor = 1;
		petDraggablePanel.momentumAmount = 30;
		petAnimation.animationCurve = new AnimationCurve(new Keyframe(0, 0, 2, 2),new Keyframe(1, 1, 0, 0));

		Gold.columns = 3;
		Gold.padding = new Vector2 (28,10);
		
		goldPanel.clipping = UIDrawCall.Clipping.SoftClip;
		goldPanel.clipSoftness = new Vector2(20,10);
		goldPanel.clipRange = new Vector4(0,0,1820,700);
		goldDraggablePanel.scale = new Vector3 (1, 1, 0);
		goldDraggablePanel.scrollWheelFactor = 1;
		goldDraggablePanel.momentumAmount = 30;
		goldAnimation.animationCurve = new AnimationCurve(new Keyframe(0, 0, 2, 2),new Keyframe(1, 1, 0, 0));
		
		// TablePanel receives only its width here; the four category pages are not passed to it in
		// this method.
		tablePanel.tableWidth = 1990;
		
		shopBg.mainTexture = AssetsData.GetTexture ("Shop_Background");
		shopBg.shader = AssetsData.GetShader ("Unlit - Transparent Colored");
		
		// Depth 10 is used for every top-bar sprite and label, placing them in one layer within
		// the TopBackground panel.
		closeBtn.spriteName = "ClosePush-button";
		closeBtn.atlas = AssetsData.GetAtlasObject("Atlas01");
		closeBtn.depth = 10;
		closeButton.hover = new Color (153f/255,1f,51f/255,255f/255);
		closeButton.duration = 0.2f;
		// isBtnPanel is set to false for the close button and the four category selectors. The
		// recharge button leaves it at its default.
		closeButton.isBtnPanel = false;
		
		select01.spriteName = "ShopSelectFrame";
		select01.atlas = AssetsData.GetAtlasObject("Atlas01");
		select01.depth = 10;
		select02.spriteName = "ShopSelectFrame";
		select02.atlas = AssetsData.GetAtlasObject("Atlas01");
		select02.depth = 10;
		select03.spriteName = "Public_Triangle-arrow";
		select03.atlas = AssetsData.GetAtlasObject("Atlas01");
		select03.depth = 10;
		
		packageSelector.spriteName = "GroupWord_on";
		packageSelector.atlas = AssetsData.GetAtlasObject("Atlas01");
		packageSelector.depth = 10;
		packageBtn.hover = new Color (153f/255,1f,51f/255,255f/255);
		packageBtn.duration = 0.2f;
		packageBtn.isBtnPanel = false;
		
		propSelector.spriteName = "PropWord_on";
		propSelector.atlas = AssetsData.GetAtlasObject("Atlas01");
		propSelector.depth = 10;
		propBtn.hover = new Color (153f/255,1f,51f/255,255f/255);
		propBtn.duration = 0.2f;
		propBtn.isBtnPanel = false;
		
		petSelector.spriteName = "PetWord_on";
		petSelector.atlas = AssetsData.GetAtlasObject("Atlas01");
		petSelector.depth = 10;
		petBtn.hover = new Color (153f/255,1f,51f/255,255f/255);
		petBtn.duration = 0.2f;
		petBtn.isBtnPanel = false;
		
		goldSelector.spriteName = "GoldCoinWord_on";
		goldSelector.atlas = AssetsData.GetAtlasObject("Atlas01");
		goldSelector.depth = 10;
		goldBtn.hover = new Color (153f/255,1f,51f/255,255f/255);
		goldBtn.duration = 0.2f;
		goldBtn.isBtnPanel = false;
		
		rechargeBtn.spriteName = "RechargePush-button";
		// The recharge button draws from Atlas02, while its word sprite comes from Atlas01, so
		// both atlases must be loadable.
		rechargeBtn.atlas = AssetsData.GetAtlasObject("Atlas02");
		rechargeBtn.depth = 10;
		rechargeBtnBtn.hover = new Color (153f/255,1f,51f/255,255f/255);
		rechargeBtnBtn.duration = 0.2f;
		
		rechargeWord.spriteName = "RechargeWord";
		rechargeWord.atlas = AssetsData.GetAtlasObject("Atlas01");
		rechargeWord.depth = 10;
		
		// The label starts at "0" until the handler, which receives it as happyCoinNum, updates
		// it. The Left pivot makes the number grow rightward from x = -541.
		myCoin.text = "0";
		myCoin.font = AssetsData.GetFontObject("AndroidSceneKnockedFont");
		myCoin.depth = 10;
		myCoin.pivot = UIWidget.Pivot.Left;
		myCoin.transform.localPosition = new Vector3 (-541, -486, -1.5258789e-05f);
		myCoinAnimation.needAbbreviatedValue=false;
		// The curve goes from (0,0) to (1,1) with an out-tangent of 1 at the start and an
		// in-tangent of 1 at the end, which makes a straight line. Abbreviation is switched off,
		// so full numbers are expected.
		myCoinAnimation.animationCurve=new AnimationCurve(new Keyframe(0,0, 0, 1),new Keyframe(1,1, 1, 0));
		
		happyCoinWord.spriteName = "GoldCoin";
		happyCoinWord.atlas = AssetsData.GetAtlasObject("Atlas02");
		happyCoinWord.depth = 10;
		
		silverCoinWord.spriteName = "MyCoinWord";
		silverCoinWord.atlas = AssetsData.GetAtlasObject("Atlas01");
		silverCoinWord.depth = 10;
		
		// silverCoin mirrors myCoin's setup at x = 99 and is passed to the handler as
		// sliverCoinNum.
		silverCoin.text = "0";
		silverCoin.font = AssetsData.GetFontObject("AndroidSceneKnockedFont");
		silverCoin.depth = 10;
		silverCoin.pivot = UIWidget.Pivot.Left;
		silverCoin.transform.localPosition = new Vector3 (99, -483, -1.5258789e-05f);
		sliverCoinAnimaiton.needAbbreviatedValue=false;
		sliverCoinAnimaiton.animationCurve=new AnimationCurve(new Keyframe(0,0, 0, 1),new Keyframe(1,1, 1, 0));
		
		GoldCoin.spriteName = "SilverCoin";
		GoldCoin.atlas = AssetsData.GetAtlasObject("Atlas02");
		GoldCoin.depth = 10;
		
		myHappyCoinWord.spriteName = "MyHappyCoinWord";
		myHappyCoinWord.atlas = AssetsData.GetAtlasObject("Atlas01");
		myHappyCoinWord.depth = 10;
		
		// ShopHandler gets LEVEL2, whereas the checkpoint window uses BACK_GROUD. It receives
		// three item prefabs: recharge, shop prop and package.
		shopHandler.type = WindowType.shop;
		shopHandler.level = UILevel.LEVEL2;
		shopHandler.closeBtn = CloseBtn;
		shopHandler.RECHARGE_ITEM = AssetsData.GetUIPrefab ("RechargeItem");
		shopHandler.sliverCoinNum = silverCoin;
		// btnsPanel gets the transform of the four category selectors, so the handler sees them as
		// that transform's children in the same index order.
		shopHandler.btnsPanel = Btns_02.transform;
		shopHandler.rechargeBtn = RechargeBtn;
		shopHandler.happyCoinNum = myCoin;
		shopHandler.tablePanel = tablePanel;
		shopHandler.SHOP_ITEM = AssetsData.GetUIPrefab("ShopPropItem");
		shopHandler.btnShade = Btns_01.transform;
		// PACKAGE_ITEM is loaded by name like the other two prefabs. A failed lookup is stored as
		// is, with no check in this method.
		shopHandler.PACKAGE_ITEM = AssetsData.GetUIPrefab("ShopPackageItem");
	}
}
