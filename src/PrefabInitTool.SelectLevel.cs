/*
 * Builds the level-selection screen at runtime on an existing GameObject whose children are
 * already laid out in a fixed order. initSelectLevel walks that hierarchy by child index, adds
 * NGUI widgets (sprites, labels, panels, a table, a draggable panel) and project behaviours to
 * each node, then configures them with atlases, fonts, textures and shaders fetched by name
 * through AssetsData. The method runs in three passes that must stay in this order: fetch nodes
 * and add components, set visual and animation properties, then hand the references to the
 * SelectLevelHandler added first. Two helpers build a fresh AnimationCurve at every call site, so
 * no curve object is shared between components.
 */
using UnityEngine;
using System.Linq;

public partial class PrefabInitTool{  
    
    /// <summary>
    /// Expects selectLevel to have at least six children, indexed 0 to 5, each with the nested
    /// children read below. Transform.GetChild throws when an index is past the child count, so
    /// reordering or removing a node in the source hierarchy breaks the whole build. AddComponent
    /// adds new components on every call, and nothing here checks for existing ones before adding.
    /// </summary>
    private static void initSelectLevel( GameObject selectLevel){

        // Shared hover tint assigned to every ButtonClick and GrandpaButtonClick below, so
        // changing it here retints all of them at once.
        var hoverColor = new Color(0.6f, 1f, 0.2f, 1f);

        // The handler is added before any child is touched, so it already exists when the drag
        // script at child 0 is wired and when the fields are assigned at the end.
        var selectLevelScript = selectLevel.AddComponent<SelectLevelHandler>();
        var selectlevelPanel = selectLevel.AddComponent<UIPanel>();

        // Child 0 gets its own scroll script plus UIDragPanelContents so that drags on it can be
        // routed to the scene scroller at child 5.
        var SelectLevelAllObjecet = selectLevel.transform.GetChild(0).gameObject;
        var scrollViewOfAllObject  = SelectLevelAllObjecet.AddComponent<SenceDraggablePanel>();
        var dragContentOfAllObject = SelectLevelAllObjecet.AddComponent<UIDragPanelContents>();

        // Child 1 holds the background. Its first child is the clickable image that becomes the
        // handler's updateBtn, carrying PinBallEffect, ButtonClick and LineAnimation.
        var BackGround= selectLevel.transform.GetChild(1).gameObject;
        var BGImage = BackGround.transform.GetChild(0).gameObject;
        var BGImageSprite = BGImage.AddComponent<UISprite>();
        var BGImageEventListener = BGImage.AddComponent<UIEventListener>();
        var BGImagePinBallEffect = BGImage.AddComponent<PinBallEffect>();
        var BGImageButtonClick = BGImage.AddComponent<ButtonClick>();
        var BGImageLineAnimation = BGImage.AddComponent<LineAnimation>();

        // Child 2 nests three levels: the container, a root, and the node holding seven button
        // nodes at indices 0 to 6. That innermost node carries its own LineAnimation and becomes
        // the handler's btnsPanel.
        var ContainerPanelOfButtons = selectLevel.transform.GetChild(2).gameObject;
        var ButtonsRootOfContainerPanel = ContainerPanelOfButtons.transform.GetChild(0).gameObject;
        var ButtonsOfContainerPanel = ButtonsRootOfContainerPanel.transform.GetChild(0).gameObject;
        var  LineAnimationOfContainerPanel= ButtonsOfContainerPanel.AddComponent<LineAnimation>();

        //Btn of Ranking and seting
        var RankingBtn = ButtonsOfContainerPanel.transform.GetChild(0).gameObject;
        var RankingSprite = RankingBtn.AddComponent<UISprite>();
        var RankingBtnEventListener = RankingBtn.AddComponent<UIEventListener>();
        var RankingBtnButtonClick = RankingBtn.AddComponent<ButtonClick>();

        // The retract entry is a container. Its child 0 is the clickable frame handed to the
        // handler, and child 1 is an overlay sprite drawn one depth above it.
        var retractBtnContainer = ButtonsOfContainerPanel.transform.GetChild(1).gameObject;
        var retractBtn = retractBtnContainer.transform.GetChild(0).gameObject;
        var retractBtnImage = retractBtn.AddComponent<UISprite>();
        var retractBtnEventListener = retractBtn.AddComponent<UIEventListener>();
        var retractBtnLetLeftSprite = retractBtnContainer.transform.GetChild(1).gameObject;
        var retractBtnLetLeftSpriteImage  = retractBtnLetLeftSprite.AddComponent<UISprite>();

        var ComposeBtnOFContainer =  ButtonsOfContainerPanel.transform.GetChild(2).gameObject; 
        var ComposeBtnOFContainerSprite = ComposeBtnOFContainer.AddComponent<UISprite>();
        var ComposeBtnOFContainerEventListener = ComposeBtnOFContainer.AddComponent<UIEventListener>();
        var ComposeBtnOFContainerButtonClick = ComposeBtnOFContainer.AddComponent<ButtonClick>();
        var ComposeBtnOFContainerLineAnimation = ComposeBtnOFContainer.AddComponent<LineAnimation>();
        var ComposeBtnOFContainerPinBallEffect = ComposeBtnOFContainer.AddComponent<PinBallEffect>();

        var modalityRoleBtnObject  = ButtonsOfContainerPanel.transform.GetChild(3).gameObject;
        var modalityRoleBtnObjectSprite = modalityRoleBtnObject.AddComponent<UISprite>();
        var modalityRoleBtnObjectEventListener = modalityRoleBtnObject.AddComponent<UIEventListener>();
        var modalityRoleBtnObjectButtonClick = modalityRoleBtnObject.AddComponent<ButtonClick>();
      
        var HelpBtn = ButtonsOfContainerPanel.transform.GetChild(4).gameObject;
        var HelpBtnSprite = HelpBtn.AddComponent<UISprite>();
        var HelpBtnEventListener = HelpBtn.AddComponent<UIEventListener>();
        var HelpBtnButtonClick = HelpBtn.AddComponent<ButtonClick>();
        
        // Shop is also a container: child 0 is the button and child 1 is a badge sprite drawn at
        // depth 3 over the button's depth 2.
        var ShopBtnOfContainer = ButtonsOfContainerPanel.transform.GetChild(5).gameObject;
        var ShopBtn = ShopBtnOfContainer.transform.GetChild(0).gameObject;
        var ShopBtnSprite = ShopBtn.AddComponent<UISprite>();
        var ShopBtnEventListener = ShopBtn.AddComponent<UIEventListener>();
        var ShopBtnButtonClick = ShopBtn.AddComponent<ButtonClick>();
        var ShopDiscount = ShopBtnOfContainer.transform.GetChild(1).gameObject;
        var ShopDiscountSprite = ShopDiscount.AddComponent<UISprite>();

        var SignBtn = ButtonsOfContainerPanel.transform.GetChild(6).gameObject;
        var SignBtnSprite = SignBtn.AddComponent<UISprite>();
        var SignBtnEventListener = SignBtn.AddComponent<UIEventListener>();
        var SignBtnButtonClick = SignBtn.AddComponent<ButtonClick>();
        var SignBtnLineAnimation = SignBtn.AddComponent<LineAnimation>();
        var SignBtnPinBallEffect = SignBtn.AddComponent<PinBallEffect>();

        // Settings sits under the container panel's second child, not among the seven grouped
        // nodes, so it is not a child of btnsPanel.
        var SettingBtnContainer = ContainerPanelOfButtons.transform.GetChild(1).gameObject;
        var SettingBtn = SettingBtnContainer.transform.GetChild(0).gameObject;
        var SettingBtnSprite = SettingBtn.AddComponent<UISprite>();
        var SettingBtnEventListener = SettingBtn.AddComponent<UIEventListener>();
        var SettingBtnButtonClick = SettingBtn.AddComponent<ButtonClick>();
        var SettingIcon = SettingBtnContainer.transform.GetChild(1).gameObject;
        var SettingIconSprite = SettingIcon.AddComponent<UISprite>();

        // Child 3 gets its own UIPanel and groups five resource widgets by index: 0 gold coin, 1
        // energy, 2 energy bottle, 3 silver coin, 4 star reward.
        var hideOrShowButtonContainerPanel = selectLevel.transform.GetChild(3).gameObject;
        var hideOrShowButtonContainerPanelSprite = hideOrShowButtonContainerPanel.AddComponent<UIPanel>();

            // Gold coin node children: 0 is the clickable background (the handler's rechargeBtn),
            // 1 an Add sprite, 2 the coin icon (the handler's gemIcon), and 3 the value label.
            var gemButtonOfContainerPanel = hideOrShowButtonContainerPanel.transform.GetChild(0).gameObject;
                var gemButtonOfContainerPanelIner =  gemButtonOfContainerPanel.transform.GetChild(0).gameObject;
                var gemButtonOfContainerPanelInerSprite = gemButtonOfContainerPanelIner.AddComponent<UISprite>();
                var gemButtonOfContainerPanelInerButtonClick = gemButtonOfContainerPanelIner.AddComponent<ButtonClick>();
                var gemButtonOfContainerPanelInerEventListener = gemButtonOfContainerPanelIner.AddComponent<UIEventListener>();
                var gemButtonOfContainerPanelAdd = gemButtonOfContainerPanel.transform.GetChild(1).gameObject;
                var gemButtonOfContainerPanelAddSprite = gemButtonOfContainerPanelAdd.AddComponent<UISprite>();
                var gemButtonOfContainerPanelIcon = gemButtonOfContainerPanel.transform.GetChild(2).gameObject;
                var gemButtonOfContainerPanelIconSprite = gemButtonOfContainerPanelIcon.AddComponent<UISprite>();
                var gemButtonOfContainerPanelValue = gemButtonOfContainerPanel.transform.GetChild(3).gameObject;
                var gemButtonOfContainerPanelValueLabel = gemButtonOfContainerPanelValue.AddComponent<UILabel>();
                // CoinAnimation sits on the label object itself. Both coin labels get this
                // component and are later given the linear curve.
                var gemButtonOfContainerPanelValueCoinAnimation = gemButtonOfContainerPanelValue.AddComponent<CoinAnimation>();

            var energyButtonOfContainerPanel =  hideOrShowButtonContainerPanel.transform.GetChild(1).gameObject; 
            // Energy widgets live one level deeper, under the energy node's first child. The
            // button sits inside its own UIPanel at child 0 and the progress bar inside another
            // UIPanel at child 2, so each can carry a separate clip rectangle.
            var energyButtonOfContainerPanelMomentObject = energyButtonOfContainerPanel.transform.GetChild(0).gameObject;
                var energyButtonPanelObject = energyButtonOfContainerPanelMomentObject.transform.GetChild(0).gameObject;
                var energyButtonPanel = energyButtonPanelObject.AddComponent<UIPanel>();
                var energyButton = energyButtonPanelObject.transform.GetChild(0).gameObject;
                var energyButtonSprite = energyButton.AddComponent<UISprite>();
                var energyButtonEventListener = energyButton.AddComponent<UIEventListener>();
                // Energy and star-reward buttons use GrandpaButtonClick instead of ButtonClick,
                // but both still receive the shared hover colour and the 0.2 duration below.
                var energyButtonClick = energyButton.AddComponent<GrandpaButtonClick>();

                var energyButtonOfContainerPanelPanelIcon = energyButtonOfContainerPanelMomentObject.transform.GetChild(1).gameObject;
                var energyButtonOfContainerPanelPanelIconSprite = energyButtonOfContainerPanelPanelIcon.AddComponent<UISprite>();

                var energyProgressObject = energyButtonOfContainerPanelMomentObject.transform.GetChild(2).gameObject;
                var energyButtonOfContainerPanelPanel = energyProgressObject.AddComponent<UIPanel>();
                var energyProgressBar = energyProgressObject.transform.GetChild(0).gameObject;
                var energyProgressBarSprite = energyProgressBar.AddComponent<UISprite>();

                var remainTimeObject = energyButtonOfContainerPanelMomentObject.transform.GetChild(3).gameObject;
                var remainTimeLabel = remainTimeObject.AddComponent<UILabel>();
                var powerValueObject = energyButtonOfContainerPanelMomentObject.transform.GetChild(4).gameObject;
                var powerValueLabel = powerValueObject.AddComponent<UILabel>();

            var energyBottleContainer = hideOrShowButtonContainerPanel.transform.GetChild(2).gameObject;
                var energyBottleBtn = energyBottleContainer.transform.GetChild(0).gameObject;
                var energyBottleBtnSprite = energyBottleBtn.AddComponent<UISprite>();
                var energyBottleBtnEventListener = energyBottleBtn.AddComponent<UIEventListener>();
                var energyBottleBtnButtonClick = energyBottleBtn.AddComponent<ButtonClick>();
                var energyBottleBtnLineAnimation = energyBottleBtn.AddComponent<LineAnimation>();
                var energyBottleBtnPinBallEffect = energyBottleBtn.AddComponent<PinBallEffect>();

            var sliverCoinButtonOfContainerPanel = hideOrShowButtonContainerPanel.transform.GetChild(3).gameObject;
                var sliverCoinBtn = sliverCoinButtonOfContainerPanel.transform.GetChild(0).gameObject;
                var sliverCoinBtnSprite = sliverCoinBtn.AddComponent<UISprite>();
                var sliverCoinBtnButtonClick = sliverCoinBtn.AddComponent<ButtonClick>();
                var sliverCoinBtnEventListener = sliverCoinBtn.AddComponent<UIEventListener>();
                var sliverCoinButtonOfContainerPanelIcon = sliverCoinButtonOfContainerPanel.transform.GetChild(1).gameObject;
                var sliverCoinButtonOfContainerPanelIconSprite =sliverCoinButtonOfContainerPanelIcon.AddComponent<UISprite>();
                var sliverLabelGameobject = sliverCoinButtonOfContainerPanel.transform.GetChild(2).gameObject;
                var sliverLabel = sliverLabelGameobject.AddComponent<UILabel>();
                var sliverCoinAnimation = sliverLabelGameobject.AddComponent<CoinAnimation>();

            var StarRewardButtonOfContainerPanel = hideOrShowButtonContainerPanel.transform.GetChild(4).gameObject;
            // Star reward mirrors the energy layout: a panel-wrapped button at 0, the star sprite
            // at 1, a panel-wrapped progress bar at 2 and the number label at 3.
            var StarRewardMomentObject = StarRewardButtonOfContainerPanel.transform.GetChild(0).gameObject;
                var StarRewardBtnPanelObject = StarRewardMomentObject.transform.GetChild(0).gameObject;
                var StarRewardButtonOfContainerPanelPanle = StarRewardBtnPanelObject.AddComponent<UIPanel>();
                var StarRewardBtn = StarRewardBtnPanelObject.transform.GetChild(0).gameObject;
                var StarRewardButtonOfContainerPanelSprite = StarRewardBtn.AddComponent<UISprite>();
                var StarRewardBtnEventListener = StarRewardBtn.AddComponent<UIEventListener>();
                var StarRewardBtnButtonClick = StarRewardBtn.AddComponent<GrandpaButtonClick>();

                var StarSprite = StarRewardMomentObject.transform.GetChild(1).gameObject;
                var StarSpriteSprite = StarSprite.AddComponent<UISprite>();
                var StarSpritePinBallEffect = StarSprite.AddComponent<PinBallEffect>();
                var StarSpriteLineAnimation = StarSprite.AddComponent<LineAnimation>();
                var StarSpriteScaleAnimation = StarSprite.AddComponent<ScaleAnimation>();

                var StarProgressPanelObject = StarRewardMomentObject.transform.GetChild(2).gameObject;
                var StarRewardButtonOfContainerPanelPanel = StarProgressPanelObject.AddComponent<UIPanel>();
                var StarProgress = StarProgressPanelObject.transform.GetChild(0).gameObject;
                var StarProgressSprite = StarProgress.AddComponent<UISprite>();

                var GradpStarNumber = StarRewardMomentObject.transform.GetChild(3).gameObject;
                var GradpStarNumberLable = GradpStarNumber.AddComponent<UILabel>();
          
        // Child 4 is a plain texture backdrop whose texture and shader are assigned near the end.
        var GraphBackGround = selectLevel.transform.GetChild(4).gameObject;
        var GraphTexture = GraphBackGround.AddComponent<UITexture>();

        // Child 5 carries the scroll setup: a UIPanel to clip, a UIDraggablePanel to drag, and on
        // its child 0 a UITable that lays out the scene items.
        var SenceOfScroll = selectLevel.transform.GetChild(5).gameObject;
        var SenceOfScrollScript = SenceOfScroll.AddComponent<Sence>();
        var SenceOfScrollPanel = SenceOfScroll.AddComponent<UIPanel>();  //裁剪界面
        var SenceOfScrollDragPanel = SenceOfScroll.AddComponent<UIDraggablePanel>(); //拖拽
        var SenceOfScrollLineAnimation = SenceOfScroll.AddComponent<LineAnimation>();

        var   bottom= SenceOfScroll.transform.GetChild(0).gameObject;
        var SenceOfScrollTable = bottom.AddComponent<UITable>();


        // Routes drags from child 0 into the scene scroller. UIDragPanelContents forwards them to
        // SenceOfScrollDragPanel, and the custom scroll script receives both that panel and the
        // handler. This wiring needs all three components to exist first.
        scrollViewOfAllObject.selectLevelHandler = selectLevelScript;
        scrollViewOfAllObject.senceDragPanel = SenceOfScrollDragPanel;
        dragContentOfAllObject.draggablePanel = SenceOfScrollDragPanel;

        //update button on the background
        BGImageSprite.spriteName = "GameUpdate";
        // The as cast yields null instead of throwing when the asset is missing or not a UIAtlas.
        // A wrong name therefore gives a null atlas rather than an exception, and the same holds
        // for every atlas, font and prefab lookup below.
        BGImageSprite.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        // Button faces use depth 2, while overlays stacked on them use 3 or higher. NGUI draws the
        // higher depth on top within a panel.
        BGImageSprite.depth = 2;
        // Uses the same (0.9, 1.1, 1) ratio as every other PinBallEffect in this method.
        BGImagePinBallEffect.scaleRatio = new Vector3(0.9f, 1.1f, 1f);
        BGImageButtonClick.hover = hoverColor;
        BGImageButtonClick.duration = 0.2f;
        // Among the ButtonClick and GrandpaButtonClick buttons, Shop, Settings, the gold coin, the
        // silver coin and both GrandpaButtonClick buttons leave isBtnPanel at the component's
        // default. Every other button sets it to false.
        BGImageButtonClick.isBtnPanel = false;
        BGImageLineAnimation.duration = 0.5f;
        // The bounce curve rises from 0 to about 1 near the midpoint and falls back to about 0 by
        // t≈0.995. Over a 0.5 s duration, the curve value peaks around 0.25 s and returns near 0
        // at the end.
        BGImageLineAnimation.animationCurve = CreateSelectLevelBounceCurve();

        //Btn of Ranking and seting Sprite
        RankingSprite.spriteName = "Ranking";
        RankingSprite.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        RankingSprite.depth = 2;

        RankingBtnButtonClick.hover = hoverColor;
        RankingBtnButtonClick.duration = 0.2f;
        RankingBtnButtonClick.isBtnPanel = false;

        //Retract Button  and expand 
        retractBtnImage.spriteName = "SetFrame";
        retractBtnImage.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        // The colour tints the atlas sprite. The settings button reuses the same SetFrame sprite
        // without setting a colour.
        retractBtnImage.color = new Color(0f, 0.8473296f, 1f, 1f);
        retractBtnImage.depth = 2;

        retractBtnLetLeftSpriteImage.spriteName = "LetLeft";
        retractBtnLetLeftSpriteImage.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        retractBtnLetLeftSpriteImage.color = new Color(1f, 0.98834634f, 0.38235295f, 1f);
        retractBtnLetLeftSpriteImage.depth = 3;

        ComposeBtnOFContainerSprite.spriteName = "Compose";
        ComposeBtnOFContainerSprite.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        ComposeBtnOFContainerSprite.depth = 2;

        ComposeBtnOFContainerButtonClick.hover = hoverColor;
        ComposeBtnOFContainerButtonClick.duration =0.2f;
        ComposeBtnOFContainerButtonClick.isBtnPanel = false;
        ComposeBtnOFContainerLineAnimation.duration = 0.5f;
        ComposeBtnOFContainerLineAnimation.animationCurve = CreateSelectLevelBounceCurve();
        ComposeBtnOFContainerPinBallEffect.scaleRatio = new Vector3(0.9f, 1.1f, 1f);

        modalityRoleBtnObjectSprite.spriteName = "Role";
        modalityRoleBtnObjectSprite.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        modalityRoleBtnObjectSprite.depth = 2;
        modalityRoleBtnObjectButtonClick.hover = hoverColor;
        modalityRoleBtnObjectButtonClick.duration = 0.2f;
        modalityRoleBtnObjectButtonClick.isBtnPanel = false;

        HelpBtnSprite.spriteName = "Help";
        HelpBtnSprite.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        HelpBtnSprite.depth = 2;
        HelpBtnButtonClick.hover = hoverColor;
        HelpBtnButtonClick.duration = 0.2f;
        HelpBtnButtonClick.isBtnPanel = false;

        ShopBtnSprite.spriteName = "Shop";
        ShopBtnSprite.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        ShopBtnSprite.depth = 2;
        ShopBtnButtonClick.hover = hoverColor;
        ShopBtnButtonClick.duration = 0.2f;

        ShopDiscountSprite.spriteName = "ShopIcon_Discount";
        ShopDiscountSprite.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        ShopDiscountSprite.depth = 3;

        SignBtnSprite.spriteName = "Sign in";
        SignBtnSprite.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        SignBtnSprite.depth = 2;
        SignBtnButtonClick.hover = hoverColor;
        SignBtnButtonClick.duration = 0.2f;
        SignBtnButtonClick.isBtnPanel = false;
        SignBtnLineAnimation.duration = 0.5f;
        SignBtnLineAnimation.animationCurve = CreateSelectLevelBounceCurve();
        SignBtnPinBallEffect.scaleRatio = new Vector3(0.9f, 1.1f, 1f);

        // The button group uses the linear curve over 0.3 s rather than the bounce curve used on
        // single buttons. The same linear curve also drives both CoinAnimations, the star
        // ScaleAnimation and the scroll LineAnimation.
        LineAnimationOfContainerPanel.duration = 0.3f;
        LineAnimationOfContainerPanel.animationType = TTweenAnimation.CurveType.SpeedUp;
        LineAnimationOfContainerPanel.animationCurve = CreateSelectLevelLinearCurve();

        //setting button
        SettingBtnSprite.spriteName = "SetFrame";
        SettingBtnSprite.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        SettingBtnSprite.depth = 2;
        SettingBtnButtonClick.hover = hoverColor;
        SettingBtnButtonClick.duration = 0.2f;

        SettingIconSprite.spriteName = "Set";
        SettingIconSprite.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        SettingIconSprite.depth = 3;

        //1.the gold coin
        gemButtonOfContainerPanelInerSprite.spriteName = "CoinBackground";
        gemButtonOfContainerPanelInerSprite.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        gemButtonOfContainerPanelInerSprite.depth = 2;
        gemButtonOfContainerPanelInerButtonClick.hover = hoverColor;
        gemButtonOfContainerPanelInerButtonClick.duration = 0.2f;

        gemButtonOfContainerPanelAddSprite.spriteName = "Add";
        gemButtonOfContainerPanelAddSprite.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        gemButtonOfContainerPanelAddSprite.depth = 4;

        gemButtonOfContainerPanelIconSprite.spriteName ="GoldCoin";
        gemButtonOfContainerPanelIconSprite.atlas= AssetsData.GetAtlasObject("Atlas02")as UIAtlas;
        gemButtonOfContainerPanelIconSprite.depth =7;

        // The label starts at "0" with a left pivot, so its left edge stays fixed while the text
        // grows rightward as the number gains digits.
        gemButtonOfContainerPanelValueLabel.text= "0";
        gemButtonOfContainerPanelValueLabel.font = AssetsData.GetFontObject("AndroidMissionSelectFont") as UIFont;
        // Color32 (13, 2, 2, 255) is a near-black, fully opaque text colour, the same one used for
        // the silver label.
        gemButtonOfContainerPanelValueLabel.color=new Color32(13,2,2,255);
        gemButtonOfContainerPanelValueLabel.depth=3;
        gemButtonOfContainerPanelValueLabel.pivot = UIWidget.Pivot.Left;
        // With the left pivot, this local position sets where the label's left edge sits, at
        // x=-28.
        gemButtonOfContainerPanelValue.transform.localPosition = new Vector3( -28,7,-2);
        gemButtonOfContainerPanelValueCoinAnimation.animationCurve = CreateSelectLevelLinearCurve();

        //2.the power button, icon and progress
        energyButtonSprite.spriteName = "PowerBG";
        energyButtonSprite.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        energyButtonClick.hover = hoverColor;
        energyButtonClick.duration = 0.2f;
        // The clip rectangle is centred on the panel origin, 367 wide and 50 tall; the star-reward
        // button panel gets the same values.
        energyButtonPanel.clipRange = new Vector4(0, 0, 367, 50);

        energyButtonOfContainerPanelPanelIconSprite.spriteName = "prop9003";
        energyButtonOfContainerPanelPanelIconSprite.atlas = AssetsData.GetAtlasObject("Atlas02")as UIAtlas;
        energyButtonOfContainerPanelPanelIconSprite.depth = 1;

        energyProgressBarSprite.spriteName = "PowerProgress";
        energyProgressBarSprite.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        energyProgressBarSprite.depth = 2;
        // The left pivot fixes the bar's left end at x≈180, so a width change extends or shrinks
        // the bar from that end only.
        energyProgressBarSprite.pivot = UIWidget.Pivot.Left;
        energyProgressBar.transform.localPosition = new Vector3(179.98639f, -4.013672f, -1.0012207f);

        // Soft clipping with 1-pixel softness inside a 500 by 100 window centred at x=-68 covers x
        // from -318 to 182. The star progress window, centred at -70, covers -320 to 180. Each
        // bar's left edge, at about 180 and 181, lies at that window's right boundary.
        energyButtonOfContainerPanelPanel.clipping = UIDrawCall.Clipping.SoftClip;
        energyButtonOfContainerPanelPanel.clipSoftness = new Vector2(1f,1f);
        energyButtonOfContainerPanelPanel.clipRange = new Vector4(-68, 0, 500, 100);

        // The remaining-time and power labels use depth 6 to sit above the energy sprites at
        // depths 1 and 2. No text is set on them here.
        remainTimeLabel.font = AssetsData.GetFontObject("AndroidPownerNum") as UIFont;
        remainTimeLabel.depth = 6;
        powerValueLabel.font = AssetsData.GetFontObject("AndriodSelectLvPowerNum") as UIFont;
        powerValueLabel.depth = 6;

        //3.energy bottle button
        energyBottleBtnSprite.spriteName = "EnergyBottle";
        energyBottleBtnSprite.atlas = AssetsData.GetAtlasObject("Atlas01")as UIAtlas;
        energyBottleBtnSprite.depth = 1;
        energyBottleBtnButtonClick.hover = hoverColor;
        energyBottleBtnButtonClick.duration = 0.2f;
        energyBottleBtnButtonClick.isBtnPanel = false;
        energyBottleBtnLineAnimation.duration = 0.5f;
        energyBottleBtnLineAnimation.animationCurve = CreateSelectLevelBounceCurve();
        energyBottleBtnPinBallEffect.scaleRatio = new Vector3(0.9f, 1.1f, 1f);

        //4.the sliver coin
        sliverCoinBtnSprite.spriteName = "CoinBackground";
        sliverCoinBtnSprite.atlas =AssetsData.GetAtlasObject("Atlas01") as UIAtlas;
        sliverCoinBtnSprite.depth=1;
        sliverCoinBtnButtonClick.hover = hoverColor;
        sliverCoinBtnButtonClick.duration = 0.2f;

        sliverCoinButtonOfContainerPanelIconSprite.spriteName = "SilverCoin";
        sliverCoinButtonOfContainerPanelIconSprite.atlas = AssetsData.GetAtlasObject("Atlas02")as UIAtlas;
        sliverCoinButtonOfContainerPanelIconSprite.depth = 2;

        sliverLabel.text="0";
        sliverLabel.font = AssetsData.GetFontObject("AndroidMissionSelectFont") as UIFont;
        sliverLabel.color = new Color32(13,2,2,255);
        sliverLabel.depth= 3;
        sliverLabel.pivot = UIWidget.Pivot.Left;
        sliverLabelGameobject.transform.localPosition = new Vector3( -26f,6f,-2.0178225f);
        sliverCoinAnimation.animationCurve = CreateSelectLevelLinearCurve();

        //5.star reward
        StarRewardButtonOfContainerPanelSprite.spriteName="StarRewardBG";
        StarRewardButtonOfContainerPanelSprite.atlas = AssetsData.GetAtlasObject("Atlas01") as UIAtlas;
        StarRewardBtnButtonClick.hover = hoverColor;
        StarRewardBtnButtonClick.duration = 0.2f;

        StarRewardButtonOfContainerPanelPanle.clipRange = new Vector4(0,0,367,50);

        StarSpriteSprite.spriteName = "StarRewardStar";
        StarSpriteSprite.atlas =  AssetsData.GetAtlasObject("Atlas01") as UIAtlas;
        StarSpriteSprite.depth=1;
        
        StarSpritePinBallEffect.scaleRatio=new Vector3 (0.9f, 1.1f, 1f);
        StarSpriteLineAnimation.duration= 0.5f ;
        StarSpriteLineAnimation.animationCurve= CreateSelectLevelBounceCurve();
        StarSpriteScaleAnimation.from = new Vector3 (1f, 1f, 1f);
        StarSpriteScaleAnimation.animationCurve=CreateSelectLevelLinearCurve();

        StarProgressSprite.spriteName="StarRewardProgress";
        StarProgressSprite.atlas = AssetsData.GetAtlasObject("Atlas01") as UIAtlas;
        StarProgressSprite.depth=2;
        StarProgressSprite.pivot = UIWidget.Pivot.Left;
        StarProgress.transform.localPosition= new Vector3( 180.99994f, -4.8302307f, -1f);

        StarRewardButtonOfContainerPanelPanel.clipping = UIDrawCall.Clipping.SoftClip;
        StarRewardButtonOfContainerPanelPanel.clipSoftness = new Vector2(1f,1f);
        StarRewardButtonOfContainerPanelPanel.clipRange = new Vector4(-70f, 0f, 500f, 100f);

        GradpStarNumberLable.font = AssetsData.GetFontObject("AndriodSelectLvPowerNum") as UIFont;
        GradpStarNumberLable.depth =6;

        // The backdrop texture and shader are both fetched by name, and the shader string is the
        // NGUI shader's full name.
        GraphTexture.mainTexture = (Texture)AssetsData.GetTexture("ThemeBackground");
        GraphTexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");

        //the scroll 
        SenceOfScrollTable.padding =  new Vector2(42 ,20);
        SenceOfScrollTable.keepWithinPanel =true;

        SenceOfScrollPanel.clipping = UIDrawCall.Clipping.HardClip;
        // The hard clip window is 1920 by 1080 centred at x=-560, which covers x from -1520 to 400
        // and y from -540 to 540.
        SenceOfScrollPanel.clipRange = new Vector4(-560, 0, 1920, 1080);

        // With restrictWithinPanel off, content can be dragged past the clip edges, and
        // disableDragIfFits blocks dragging when all items already fit.
        SenceOfScrollDragPanel.restrictWithinPanel = false;

        SenceOfScrollDragPanel.disableDragIfFits = true;

        // Zero y and z scale discards pointer movement on those axes, so the list scrolls only
        // horizontally. momentumAmount then sets how far a flick carries on.
        SenceOfScrollDragPanel.scale = new Vector3(1f,0,0);

        SenceOfScrollDragPanel.momentumAmount = 20;

        SenceOfScrollLineAnimation.duration =0.3f;
        SenceOfScrollLineAnimation.animationCurve= CreateSelectLevelLinearCurve();

        // Hands the handler its window type and layer plus references to the configured widgets,
        // labels, icons, panels and the scroller. The distance and gap values below are passed
        // through exactly as given.
        selectLevelScript.type = WindowType.sceneLevel;
        selectLevelScript.level = UILevel.BACK_GROUD;
        selectLevelScript.senceInitGap =-60;
        selectLevelScript.sliverIcon = sliverCoinButtonOfContainerPanelIcon.transform;
        selectLevelScript.powerIcon  = energyButtonOfContainerPanelPanelIcon.transform;
        selectLevelScript.powerLabel = powerValueLabel;
        selectLevelScript.remainTimeLable = remainTimeLabel;
        selectLevelScript.settingBtn = SettingBtn;
        selectLevelScript.retractBtn = retractBtn;
        // The scene item is loaded by name as a GameObject. A wrong name or type leaves SenceItem
        // null because of the as cast.
        selectLevelScript.SenceItem = AssetsData.GetUIPrefab("Sence") as GameObject;
        selectLevelScript.roleBtn =modalityRoleBtnObject;
        selectLevelScript.rechargeBtn = gemButtonOfContainerPanelIner;
        selectLevelScript.rankBtn = RankingBtn;
        selectLevelScript.PowerProgressPanel= energyButtonOfContainerPanelPanel;
        selectLevelScript.ShiftDistance = 1161;
        selectLevelScript.composeBtn = ComposeBtnOFContainer;
        selectLevelScript.starRewardBtn = StarRewardBtn;
        selectLevelScript.updateBtn = BGImage;
        selectLevelScript.sliverValue = sliverLabel;
        selectLevelScript.sence = SenceOfScroll;
        selectLevelScript.StarRewardProgressPanel = StarRewardButtonOfContainerPanelPanel;
        selectLevelScript.shopBtn =  ShopBtn;
        selectLevelScript.StarIcon = StarSprite.transform;
        selectLevelScript.gemIcon = gemButtonOfContainerPanelIcon.transform;
        selectLevelScript.powerBtn = energyButton;
        selectLevelScript.btnsPanel = ButtonsOfContainerPanel;
        selectLevelScript.helpBtn =HelpBtn;   
        selectLevelScript.sliverCoinBtn = sliverCoinBtn;
        selectLevelScript.senceItemDistance = 766;
        selectLevelScript.coinValue = gemButtonOfContainerPanelValueLabel;
        selectLevelScript.energyBottleBtn = energyBottleBtn;
        selectLevelScript.starLabel =GradpStarNumberLable;
        selectLevelScript.signBtn = SignBtn;

    }

    /// <summary>
    /// Keyframes are (time, value, inTangent, outTangent). Value is 0 at t=0, leaving with slope
    /// about 5.19; about 1 at t≈0.503 with a near-flat tangent; and about 0 at t≈0.995, arriving
    /// with slope about -5.17. Together they give one rise and fall.
    /// </summary>
    private static AnimationCurve CreateSelectLevelBounceCurve(){
        return new AnimationCurve(
            new Keyframe(0f, 0f, 5.19438f, 5.19438f),
            new Keyframe(0.50300694f, 0.999412f, -0.021270776f, -0.021270776f),
            new Keyframe(0.99519265f, 0.00032213167f, -5.1694098f, -5.1694098f));
    }

    /// <summary>
    /// Two keys joined by tangent 1 on both inner sides form a straight line where value equals
    /// time, so t=0.5 gives 0.5. A new curve is returned on every call, so each component owns its
    /// keys.
    /// </summary>
    private static AnimationCurve CreateSelectLevelLinearCurve(){
        return new AnimationCurve(
            new Keyframe(0f, 0f, 0f, 1f),
            new Keyframe(1f, 1f, 1f, 0f));
    }
    
}
