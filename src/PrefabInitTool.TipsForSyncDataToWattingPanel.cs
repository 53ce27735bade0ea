/*
 * Turns bare GameObject hierarchies into four NGUI windows: a sync-data tip, a scene-unlock
 * dialog, a warning dialog and a waiting indicator. Each initializer finds its children by fixed
 * index and adds widget, event and click components to them. It then fills in textures, shaders,
 * fonts, sprites and layout from AssetsData. Last, it hands the window type, UI level and key
 * widgets to the window's handler component. The incoming child order is a hard precondition: a
 * missing index makes GetChild fail, and a reordered hierarchy gets its components on the wrong
 * objects.
 */
using UnityEngine;

public partial class PrefabInitTool
{
    /// <summary>
    /// Expects a root with three children: a background holding left, middle and right frame
    /// pieces; a description label; and a button container with a yes and a no button. Each button
    /// has a frame at child 0 and a title at child 1.
    /// </summary>
    private static void initTipsForSyncData(GameObject tipsForSyncData)
    {
        TipsForSyncDataHandler mainComponent = tipsForSyncData.AddComponent<TipsForSyncDataHandler>();

        // The UIPanel is never used through this variable. It is added so the widgets created
        // below under this root have a panel to draw them.
        UIPanel mainPanel = tipsForSyncData.AddComponent<UIPanel>();

        // The background is a three-slice frame: indices 0, 1 and 2 are the left cap, the
        // stretchable middle and the right cap. The next three lines rely on that order.
        GameObject backGroundObj = tipsForSyncData.transform.GetChild(0).gameObject;

        GameObject leftFrameObj = backGroundObj.transform.GetChild(0).gameObject;
        UITexture leftTexture = leftFrameObj.AddComponent<UITexture>();

        GameObject middleFrameObj = backGroundObj.transform.GetChild(1).gameObject;
        UITexture middleTexture = middleFrameObj.AddComponent<UITexture>();

        GameObject rightFrameObj = backGroundObj.transform.GetChild(2).gameObject;
        UITexture rightTexture = rightFrameObj.AddComponent<UITexture>();

        GameObject descObj = tipsForSyncData.transform.GetChild(1).gameObject;
        UILabel desc = descObj.AddComponent<UILabel>();

        // On each button, the sprite, UIEventListener and ButtonClick all go on the frame child,
        // not on the button object itself. The handler is later given the button object, one level
        // above the listener.
        GameObject btnContainer = tipsForSyncData.transform.GetChild(2).gameObject;
        GameObject yesBtnObj = btnContainer.transform.GetChild(0).gameObject;
        GameObject yesBtnFrameObj = yesBtnObj.transform.GetChild(0).gameObject;
        UISprite yesBtnBg = yesBtnFrameObj.AddComponent<UISprite>();
        UIEventListener yesBtn = yesBtnFrameObj.AddComponent<UIEventListener>();
        ButtonClick yesBtnBgClickable = yesBtnFrameObj.AddComponent<ButtonClick>();
        GameObject yesBtnTitleObj = yesBtnObj.transform.GetChild(1).gameObject;
        UILabel yesBtnTitle = yesBtnTitleObj.AddComponent<UILabel>();

        GameObject noBtnObj = btnContainer.transform.GetChild(1).gameObject;
        GameObject noBtnFrameObj = noBtnObj.transform.GetChild(0).gameObject;
        UISprite noBtnBg = noBtnFrameObj.AddComponent<UISprite>();
        UIEventListener noBtn = noBtnFrameObj.AddComponent<UIEventListener>();
        ButtonClick noBtnBgClickable = noBtnFrameObj.AddComponent<ButtonClick>();
        GameObject noBtnTitleObj = noBtnObj.transform.GetChild(1).gameObject;
        UILabel noBtnTitle = noBtnTitleObj.AddComponent<UILabel>();

        /***********************初始化组件***********************/
        leftTexture.mainTexture = AssetsData.GetTexture("CheckPoint_BackFrame_01");
        leftTexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        // All three pieces use a TopLeft pivot, so each localPosition x marks the piece's left
        // edge. The left cap starts at 0, the middle at 47 and the right cap at 983, leaving 983 -
        // 47 = 936 units between them for the middle piece.
        leftTexture.pivot = UIWidget.Pivot.TopLeft;
        leftTexture.transform.localPosition = new Vector3(0, 0, 0);

        middleTexture.mainTexture = AssetsData.GetTexture("CheckPoint_BackFrame_02");
        middleTexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        middleTexture.pivot = UIWidget.Pivot.TopLeft;
        middleTexture.transform.localPosition = new Vector3(47, 0, 0);

        rightTexture.mainTexture = AssetsData.GetTexture("CheckPoint_BackFrame_03");
        rightTexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        rightTexture.pivot = UIWidget.Pivot.TopLeft;
        rightTexture.transform.localPosition = new Vector3(983, 0, 0);

        // Text wider than 920 units wraps onto new lines. The colour divides 0–255 channel values
        // by 255 to get Unity's 0–1 range; for example, 50/255 ≈ 0.196.
        desc.lineWidth = 920;
        desc.font = AssetsData.GetFontObject("W9_tips");
        desc.color = new Color(50f / 255, 34f / 255, 16f / 255);
        desc.pivot = UIWidget.Pivot.TopLeft;
        // With a TopLeft pivot, the first line of text starts at (-368, ~181.9) in root space and
        // wrapped lines grow downward from there. A z of -2 places it in front of the background
        // pieces at z 0.
        desc.transform.localPosition = new Vector3(-368, 181.91922f, -2f);

        yesBtnBg.spriteName = "SignInPush_button_on";
        yesBtnBg.atlas = AssetsData.GetAtlasObject("Atlas01");
        // Every ButtonClick in this file gets the same setup: a hover tint of R 0.6, G 1, B 0.2 at
        // full alpha, and a duration of 0.2. Only the waiting panel's close button changes
        // anything beyond these two values.
        yesBtnBgClickable.hover = new Color(0.6f, 1, 0.2f, 1);
        yesBtnBgClickable.duration = 0.2f;
        yesBtnTitle.font = AssetsData.GetFontObject("W9_0");

        noBtnBg.spriteName = "SignInPush_button_off";
        noBtnBg.atlas = AssetsData.GetAtlasObject("Atlas01");
        noBtnBgClickable.hover = new Color(0.6f, 1, 0.2f, 1);
        noBtnBgClickable.duration = 0.2f;
        noBtnTitle.font = AssetsData.GetFontObject("W9_0");
        /*****************************************************/
        mainComponent.type = WindowType.tipsForSyncData;
        // The handler receives the description label and both button roots. The textures and fonts
        // set above are not passed on; they stay only on the widgets.
        mainComponent.level = UILevel.TIPS;
        mainComponent.desc = desc;
        mainComponent.noBtn = noBtnObj;
        mainComponent.yesBtn = yesBtnObj;
    }
    /// <summary>
    /// Expects a root with four children: a background (frame pieces at 0–2, lock icons at 3 and
    /// 4), a group holding the description, unlock button, gold icon and price, a group holding the
    /// star icon and star label, and a close button. The root itself also gets a UIEventListener.
    /// </summary>
    private static void initUnLockScenePanel(GameObject unLockScenePanel)
    {
        UnlockScenePanelHandler mainComponent = unLockScenePanel.AddComponent<UnlockScenePanelHandler>();

        UIPanel mainPanel = unLockScenePanel.AddComponent<UIPanel>();
        UIEventListener dragArea = unLockScenePanel.AddComponent<UIEventListener>();

        GameObject backGroundObj = unLockScenePanel.transform.GetChild(0).gameObject;

        GameObject leftFrameObj = backGroundObj.transform.GetChild(0).gameObject;
        UITexture leftTexture = leftFrameObj.AddComponent<UITexture>();

        GameObject middleFrameObj = backGroundObj.transform.GetChild(1).gameObject;
        UITexture middleTexture = middleFrameObj.AddComponent<UITexture>();

        GameObject rightFrameObj = backGroundObj.transform.GetChild(2).gameObject;
        UITexture rightTexture = rightFrameObj.AddComponent<UITexture>();

        // The two lock icons get a texture and shader only. No pivot or position is set, so they
        // keep whatever placement the hierarchy already has.
        GameObject leftLockIconObj = backGroundObj.transform.GetChild(3).gameObject;
        UITexture leftLockIcon = leftLockIconObj.AddComponent<UITexture>();

        GameObject rightLockIconObj = backGroundObj.transform.GetChild(4).gameObject;
        UITexture rightLockIcon = rightLockIconObj.AddComponent<UITexture>();




        // Inside this group the order is fixed: description at 0, unlock button at 1, gold icon at
        // 2, price at 3.
        GameObject noPropertyBtnObj = unLockScenePanel.transform.GetChild(1).gameObject;
        GameObject descObj = noPropertyBtnObj.transform.GetChild(0).gameObject;
        UILabel desc = descObj.AddComponent<UILabel>();
        GameObject unlockBtnObj = noPropertyBtnObj.transform.GetChild(1).gameObject;
        UISprite unlockBtnBg = unlockBtnObj.AddComponent<UISprite>();
        UIEventListener unlockBtn = unlockBtnObj.AddComponent<UIEventListener>();
        // Unlike the tip panel's buttons, the sprite, listener and ButtonClick all sit on the same
        // object here. The unlock object handed to the handler is therefore the one that carries
        // the events.
        ButtonClick unlockBtnClickable = unlockBtnObj.AddComponent<ButtonClick>();
        GameObject goldIconObj = noPropertyBtnObj.transform.GetChild(2).gameObject;
        UISprite goldIcon = goldIconObj.AddComponent<UISprite>();
        GameObject priceObj = noPropertyBtnObj.transform.GetChild(3).gameObject;
        UILabel price = priceObj.AddComponent<UILabel>();

        // This second group holds only a star icon and its label, at indices 0 and 1.
        GameObject haveStarBtnObj = unLockScenePanel.transform.GetChild(2).gameObject;
        GameObject needStarIconObj = haveStarBtnObj.transform.GetChild(0).gameObject;
        UISprite needStarIcon = needStarIconObj.AddComponent<UISprite>();
        GameObject needStarLabelObj = haveStarBtnObj.transform.GetChild(1).gameObject;
        UILabel needStarLabel = needStarLabelObj.AddComponent<UILabel>();

        GameObject closeBtnObj = unLockScenePanel.transform.GetChild(3).gameObject;
        UISprite closeBtn = closeBtnObj.AddComponent<UISprite>();
        UIEventListener closeBtnEvListener = closeBtnObj.AddComponent<UIEventListener>();
        ButtonClick	closeBtnClickable = closeBtnObj.AddComponent<ButtonClick>();



        /***********************初始化组件***********************/
        leftTexture.mainTexture = AssetsData.GetTexture("FirstGetProp_Frame_01");
        leftTexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        leftTexture.pivot = UIWidget.Pivot.TopLeft;
        leftTexture.transform.localPosition = new Vector3(0, 0, 0);

        middleTexture.mainTexture = AssetsData.GetTexture("FirstGetProp_Frame_02");
        middleTexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        middleTexture.pivot = UIWidget.Pivot.TopLeft;
        middleTexture.transform.localPosition = new Vector3(47, 0, 0);

        rightTexture.mainTexture = AssetsData.GetTexture("FirstGetProp_Frame_03");
        rightTexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        rightTexture.pivot = UIWidget.Pivot.TopLeft;
        // The frame has the same three-slice layout as the tip panel but is narrower. The right
        // cap sits at 538, leaving 538 - 47 = 491 units for the middle piece. The warning panel
        // reuses exactly these textures and offsets.
        rightTexture.transform.localPosition = new Vector3(538, 0, 0);

        leftLockIcon.mainTexture = AssetsData.GetTexture("LockFrame1");
        leftLockIcon.shader = AssetsData.GetShader("Unlit - Transparent Colored");

        rightLockIcon.mainTexture = AssetsData.GetTexture("LockFrame2");
        rightLockIcon.shader = AssetsData.GetShader("Unlit - Transparent Colored");

        desc.font = AssetsData.GetFontObject("W9_0");
        // NGUI draws widgets with higher depth on top within a panel. The description sits at 5,
        // the button backgrounds at 6 and the gold icon at 7. The price and star label at 32 are
        // therefore drawn over every sprite in this window.
        desc.depth = 5;

        unlockBtnBg.spriteName = "BuyPush-button_on";
        unlockBtnBg.atlas = AssetsData.GetAtlasObject("Atlas01");
        unlockBtnBg.depth = 6;
        unlockBtnClickable.hover = new Color(0.6f, 1, 0.2f, 1);
        unlockBtnClickable.duration = 0.2f;

        goldIcon.spriteName = "GoldCoin";
        goldIcon.atlas = AssetsData.GetAtlasObject("Atlas02");
        goldIcon.depth = 7;

        price.font = AssetsData.GetFontObject("AndroidSceneKnockedFont");
        price.depth = 32;
        // A Left pivot anchors the price's left edge at x ≈ -74.05, so longer price text extends
        // to the right rather than shifting left.
        price.pivot = UIWidget.Pivot.Left;
        price.transform.localPosition = new Vector3(-74.05225f, 0.3472748f, -2);

        // The star icon uses the "off" variant of the unlock button's "BuyPush-button_on" sprite
        // from the same Atlas01.
        needStarIcon.spriteName = "BuyPush-button_off";
        needStarIcon.atlas = AssetsData.GetAtlasObject("Atlas01");
        needStarIcon.depth = 6;

        needStarLabel.font = AssetsData.GetFontObject("W9_0");
        needStarLabel.depth = 32;

        closeBtn.spriteName = "LockWord";
        closeBtn.atlas = AssetsData.GetAtlasObject("Atlas01");
        closeBtn.depth = 6;
        closeBtnClickable.hover = new Color(0.6f, 1, 0.2f, 1);
        closeBtnClickable.duration = 0.2f;
        /*****************************************************/
        mainComponent.type = WindowType.unlockScene;
        // Sets the dialog level. The handler is given the unlock object, the price label and the
        // star label, each looked up on its object by component type.
        mainComponent.level = UILevel.UI_DIALOG;
        mainComponent.closeBtn = unLockScenePanel;
        mainComponent.unlockBtn = unlockBtnObj;
        mainComponent.price = priceObj.GetComponent<UILabel>();
        mainComponent.needStarLabel = needStarLabelObj.GetComponent<UILabel>();
    }
    /// <summary>
    /// Expects a root with three children: a background with the three frame pieces, a button
    /// group, and a description label. Inside the button group, the label comes first and the
    /// background second, the reverse of the tip panel's frame-then-title order.
    /// </summary>
    private static void initWarningPanel(GameObject warningPanel)
    {
        WarningPanelHandler mainComponent = warningPanel.AddComponent<WarningPanelHandler>();

        UIPanel mainPanel = warningPanel.AddComponent<UIPanel>();

        GameObject backGroundObj = warningPanel.transform.GetChild(0).gameObject;

        GameObject leftFrameObj = backGroundObj.transform.GetChild(0).gameObject;
        UITexture leftTexture = leftFrameObj.AddComponent<UITexture>();

        GameObject middleFrameObj = backGroundObj.transform.GetChild(1).gameObject;
        UITexture middleTexture = middleFrameObj.AddComponent<UITexture>();

        GameObject rightFrameObj = backGroundObj.transform.GetChild(2).gameObject;
        UITexture rightTexture = rightFrameObj.AddComponent<UITexture>();

        GameObject buttonObj = warningPanel.transform.GetChild(1).gameObject;
        GameObject buttonNameObj = buttonObj.transform.GetChild(0).gameObject;
        UILabel buttonName = buttonNameObj.AddComponent<UILabel>();
        GameObject buttonBgObj = buttonObj.transform.GetChild(1).gameObject;
        UISprite buttonBg = buttonBgObj.AddComponent<UISprite>();
        // The listener and ButtonClick go on the button's background sprite, not on the group or
        // its label. That background object is what the handler later receives as its button.
        UIEventListener closebtn = buttonBgObj.AddComponent<UIEventListener>();
        ButtonClick buttonBgClickable = buttonBgObj.AddComponent<ButtonClick>();

        GameObject descObj = warningPanel.transform.GetChild(2).gameObject;
        UILabel desc = descObj.AddComponent<UILabel>();


        /***********************初始化组件***********************/
        leftTexture.mainTexture = AssetsData.GetTexture("FirstGetProp_Frame_01");
        leftTexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        leftTexture.pivot = UIWidget.Pivot.TopLeft;
        leftTexture.transform.localPosition = new Vector3(0, 0, 0);

        middleTexture.mainTexture = AssetsData.GetTexture("FirstGetProp_Frame_02");
        middleTexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        middleTexture.pivot = UIWidget.Pivot.TopLeft;
        middleTexture.transform.localPosition = new Vector3(47, 0, 0);

        rightTexture.mainTexture = AssetsData.GetTexture("FirstGetProp_Frame_03");
        rightTexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        rightTexture.pivot = UIWidget.Pivot.TopLeft;
        // Same frame textures and offsets as the unlock dialog: caps at 0 and 538, with 491 units
        // between them for the middle piece.
        rightTexture.transform.localPosition = new Vector3(538, 0, 0);

        buttonName.font = AssetsData.GetFontObject("W9_0");
        // The button label's colour works out to about (0.996, 0.984, 0): 254/255 red, 251/255
        // green, no blue.
        buttonName.color = new Color(254f / 255, 251f / 255, 0);
        buttonName.depth = 5;

        buttonBg.spriteName = "BuyPush-button_on";
        buttonBg.atlas = AssetsData.GetAtlasObject("Atlas01");
        buttonBg.depth = 6;
        buttonBgClickable.hover = new Color(0.6f, 1, 0.2f, 1);
        buttonBgClickable.duration = 0.2f;

        // The description wraps at 480 units and hangs from its top-left corner at (-243, 248).
        // Its colour is 2, 70, 127 out of 255, each channel divided by 255.
        desc.lineWidth = 480;
        desc.font = AssetsData.GetFontObject("W7_0");
        desc.color = new Color(2f / 255, 70f / 255, 127f / 255);
        desc.depth = 5;
        desc.pivot = UIWidget.Pivot.TopLeft;
        desc.transform.localPosition = new Vector3(-243, 248, -2.00016f);
        /*****************************************************/

        mainComponent.type = WindowType.warning;
        // The handler gets the description, the button label (so the caption can be changed) and
        // the background object that carries the click listener.
        mainComponent.level = UILevel.DIALOG;
        mainComponent.desc = desc;
        mainComponent.btnName = buttonName;
        mainComponent.btn = buttonBgObj;

    }
    /// <summary>
    /// Expects a root with six children: background sprite (0), close button (1), three dot groups
    /// (2–4) and a description (5). Each dot group holds a left dot with a frame animation and a
    /// right cloud with scale and line animations. Unlike the other three initializers, this one
    /// adds no UIPanel; the root gets a UIEventListener and the handler.
    /// </summary>
    private static void initWattingPanel(GameObject wattingPanel)
    {
        UIEventListener closePanelClickHandler = wattingPanel.AddComponent<UIEventListener>();

        WattingPanelHandler mainComponent = wattingPanel.AddComponent<WattingPanelHandler>();

        GameObject bgObj = wattingPanel.transform.GetChild(0).gameObject;
        UISprite bgSprite = bgObj.AddComponent<UISprite>();

        GameObject btnObj = wattingPanel.transform.GetChild(1).gameObject;
        UISprite closeBtnBg = btnObj.AddComponent<UISprite>();
        UIEventListener closePanelBtn = btnObj.AddComponent<UIEventListener>();
        // This close button is the only ButtonClick in the file whose isBtnPanel is set; it is
        // turned off.
        ButtonClick closePanelBtnBgClickable = btnObj.AddComponent<ButtonClick>();

        GameObject firstGroupDotObj = wattingPanel.transform.GetChild(2).gameObject;
        GameObject firstGroupLeftDotObj = firstGroupDotObj.transform.GetChild(0).gameObject;
        UISprite firstGroupLeftDot = firstGroupLeftDotObj.AddComponent<UISprite>();
        // Each group's left dot pairs a UISprite with AtlasImageAnimation. The right dot pairs a
        // UISprite with both ScaleAnimation and LineAnimation, all on the same object.
        AtlasImageAnimation firstGroupLeftEf = firstGroupLeftDotObj.AddComponent<AtlasImageAnimation>();
        GameObject firstGroupRightDotObj = firstGroupDotObj.transform.GetChild(1).gameObject;
        UISprite firstGroupRightDot = firstGroupRightDotObj.AddComponent<UISprite>();
        ScaleAnimation firstGroupColudComp = firstGroupRightDotObj.AddComponent<ScaleAnimation>();
        LineAnimation firstGroupColudLineComp = firstGroupRightDotObj.AddComponent<LineAnimation>();

        GameObject secondGroupDotObj = wattingPanel.transform.GetChild(3).gameObject;
        GameObject secondGroupLeftDotObj = secondGroupDotObj.transform.GetChild(0).gameObject;
        UISprite secondGroupLeftDot = secondGroupLeftDotObj.AddComponent<UISprite>();
        AtlasImageAnimation secondGroupLeftEf = secondGroupLeftDotObj.AddComponent<AtlasImageAnimation>();
        GameObject secondGroupRightDotObj = secondGroupDotObj.transform.GetChild(1).gameObject;
        UISprite secondGroupRightDot = secondGroupRightDotObj.AddComponent<UISprite>();
        ScaleAnimation secondGroupColudComp = secondGroupRightDotObj.AddComponent<ScaleAnimation>();
        LineAnimation secondGroupColudLineComp = secondGroupRightDotObj.AddComponent<LineAnimation>();

        GameObject thirdGroupDotObj = wattingPanel.transform.GetChild(4).gameObject;
        GameObject thirdGroupLeftDotObj = thirdGroupDotObj.transform.GetChild(0).gameObject;
        UISprite thirdGroupLeftDot = thirdGroupLeftDotObj.AddComponent<UISprite>();
        AtlasImageAnimation thirdGroupLeftEf = thirdGroupLeftDotObj.AddComponent<AtlasImageAnimation>();
        GameObject thirdGroupRightDotObj = thirdGroupDotObj.transform.GetChild(1).gameObject;
        UISprite thirdGroupRightDot = thirdGroupRightDotObj.AddComponent<UISprite>();
        ScaleAnimation thirdGroupColudComp = thirdGroupRightDotObj.AddComponent<ScaleAnimation>();
        LineAnimation thirdGroupColudLineComp = thirdGroupRightDotObj.AddComponent<LineAnimation>();

        GameObject descObj = wattingPanel.transform.GetChild(5).gameObject;
        UILabel desc = descObj.AddComponent<UILabel>();

        /*****************************初始化部件****************************/
        bgSprite.spriteName = "WaitIconBox";
        bgSprite.atlas = AssetsData.GetAtlasObject("Atlas01");

        closeBtnBg.spriteName = "ClosePush-button";
        closeBtnBg.atlas = AssetsData.GetAtlasObject("Atlas01");
        closeBtnBg.depth = 1;
        closePanelBtnBgClickable.hover = new Color(0.6f, 1, 0.2f, 1);
        closePanelBtnBgClickable.duration = 0.2f;
        closePanelBtnBgClickable.isBtnPanel = false;

        firstGroupLeftDot.spriteName = "Connect1";
        firstGroupLeftDot.atlas = AssetsData.GetAtlasObject("AtlasEF");
        firstGroupLeftDot.depth = 9;
        // The dot starts on sprite "Connect1" from AtlasEF. Its animation is given the name
        // "Connect" and runs at 30 fps here, while the second and third groups run at 15 fps.
        firstGroupLeftEf.FirstName = "Connect";
        firstGroupLeftEf.fps = 30f;

        firstGroupRightDot.spriteName = "Connect_Cloud";
        firstGroupRightDot.atlas = AssetsData.GetAtlasObject("Atlas01");
        firstGroupRightDot.depth = 9;
        // The keys (time 0, value 0, out-slope 1) and (time 1, value 1, in-slope 1) make a
        // straight line from 0 to 1. For example, it evaluates to 0.5 at time 0.5. Each animation
        // component gets its own new curve instance with these same keys.
        firstGroupColudComp.animationCurve = new AnimationCurve(new UnityEngine.Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0));
        firstGroupColudLineComp.animationCurve = new AnimationCurve(new UnityEngine.Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0));

        secondGroupLeftDot.spriteName = "Connect1";
        secondGroupLeftDot.atlas = AssetsData.GetAtlasObject("AtlasEF");
        secondGroupLeftDot.depth = 9;
        secondGroupLeftEf.FirstName = "Connect";
        secondGroupLeftEf.fps = 15f;

        secondGroupRightDot.spriteName = "Connect_Cloud";
        secondGroupRightDot.atlas = AssetsData.GetAtlasObject("Atlas01");
        secondGroupRightDot.depth = 9;
        secondGroupColudComp.animationCurve = new AnimationCurve(new UnityEngine.Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0));
        secondGroupColudLineComp.animationCurve = new AnimationCurve(new UnityEngine.Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0));

        // The third group repeats the second group's setup exactly: the same sprites, depth 9 and
        // 15 fps.
        thirdGroupLeftDot.spriteName = "Connect1";
        thirdGroupLeftDot.atlas = AssetsData.GetAtlasObject("AtlasEF");
        thirdGroupLeftDot.depth = 9;
        thirdGroupLeftEf.FirstName = "Connect";
        thirdGroupLeftEf.fps = 15f;

        thirdGroupRightDot.spriteName = "Connect_Cloud";
        thirdGroupRightDot.atlas = AssetsData.GetAtlasObject("Atlas01");
        thirdGroupRightDot.depth = 9;
        thirdGroupColudComp.animationCurve = new AnimationCurve(new UnityEngine.Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0));
        thirdGroupColudLineComp.animationCurve = new AnimationCurve(new UnityEngine.Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0));


        desc.font = AssetsData.GetFontObject("W7_0");
        // A Right pivot fixes the text's right edge at x = 80, so longer text grows to the left. A
        // z of -1 puts it in front of the background.
        desc.pivot = UIWidget.Pivot.Right;
        desc.transform.localPosition = new Vector3(80, 10, -1);
        /****************************************************************************/
        mainComponent.type = WindowType.wattingPanel;
        mainComponent.level = UILevel.TOP_ITEM;
        mainComponent.closeBtn = btnObj;
        // The array holds the three dot-group transforms in the same order as children 2, 3 and 4.
        // Its fixed size of 3 matches that count. TIME_GAP is set to 1 for the handler's use.
        mainComponent.items = new Transform[3];
        mainComponent.items[0] = firstGroupDotObj.transform;
        mainComponent.items[1] = secondGroupDotObj.transform;
        mainComponent.items[2] = thirdGroupDotObj.transform;
        mainComponent.desc = desc;
        mainComponent.TIME_GAP = 1;
    }
}
