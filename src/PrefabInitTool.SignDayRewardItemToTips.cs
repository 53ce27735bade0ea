/*
 * Attaches and configures the UI components on prefab GameObject trees whose children already sit
 * in a fixed order. The trees are daily and total sign-in reward slots, two recharge dialogs and a
 * tips dialog. Each static method follows the same three steps: it reaches children by index and
 * adds widgets, event listeners and ButtonClick effects; it sets sprites, atlases, textures,
 * fonts, colours, depths and positions looked up by name from AssetsData; then it fills the fields
 * of one handler component with references to those widgets. The methods share no state, but every
 * GetChild index assumes the prefab's child order, so reordering the hierarchy breaks them.
 */
using UnityEngine;

public partial class PrefabInitTool
{
    /// <summary>
    /// Sets up one daily sign-in reward slot. The root carries a PropItemHandler, and its children
    /// must be, in order, the icon (0), the frame box (1) and the count label (2).
    /// </summary>
    private static void initSignDayRewardItem(GameObject signDayRewardItem)
    {
        // The handler sits on the root while its widgets sit on the children. A root with fewer
        // than three children makes one of the GetChild calls below fail.
        PropItemHandler signDayRewardItemPropItemHandler = signDayRewardItem.AddComponent<PropItemHandler>();
        GameObject propIconSprite = signDayRewardItem.transform.GetChild(0).gameObject;
        UISprite propIconSpriteUISprite = propIconSprite.AddComponent<UISprite>();
        GameObject boxSprite = signDayRewardItem.transform.GetChild(1).gameObject;
        UISprite propBoxUISprite = boxSprite.AddComponent<UISprite>();
        // The listener is only attached here; it is not configured. The box GameObject that
        // carries it is handed to the handler at the end.
        UIEventListener boxSpriteUIEventListener = boxSprite.AddComponent<UIEventListener>();
        GameObject numLabel = signDayRewardItem.transform.GetChild(2).gameObject;
        UILabel propNumUILabel = numLabel.AddComponent<UILabel>();

        // Depths order the three widgets: icon 20 above frame 19, and the count label at 13 below
        // both.
        propIconSpriteUISprite.spriteName = "prop403";
        propIconSpriteUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        propIconSpriteUISprite.depth = 20;

        propBoxUISprite.spriteName = "PropFrame_l";
        propBoxUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        propBoxUISprite.depth = 19;

        propNumUILabel.font = AssetsData.GetFontObject("W9_0");
        // The count text is opaque black, unlike the yellow used by the other reward slots in this
        // file.
        propNumUILabel.color = new Color(0f, 0f, 0f, 1f);
        propNumUILabel.depth = 13;

        // The handler gets the icon widget, the label widget and the box as a GameObject rather
        // than its UISprite. The "X" prefix, the false hide flag and the click flag are passed
        // through unchanged.
        signDayRewardItemPropItemHandler.icon = propIconSpriteUISprite;
        signDayRewardItemPropItemHandler.numPrefix = "X";
        signDayRewardItemPropItemHandler.isHideWhenNumIs1 = false;
        signDayRewardItemPropItemHandler.num = propNumUILabel;
        signDayRewardItemPropItemHandler.box = boxSprite;
        signDayRewardItemPropItemHandler.hasClickEvent = true;
    }

    /// <summary>
    /// Sets up a sign-in reward row. Child 0 holds the claim button and its tick mark, and child 1
    /// holds exactly three prop slots, each laid out as icon, box and count like the daily slot. No
    /// handler is attached to the row root; only the three slots get PropItemHandlers.
    /// </summary>
    private static void initSignRewardItem(GameObject signRewardItem)
    {
        // The clickable button is the first grandchild under child 0, not child 0 itself. The
        // UISprite, the listener and the ButtonClick all go on that grandchild, and the tick is
        // child 0's second child.
        GameObject btnGraySprite = signRewardItem.transform.GetChild(0).gameObject;
        GameObject fillRewardBtnSprite = btnGraySprite.transform.GetChild(0).gameObject;
        UISprite rewardBtnGraySpriteUISprite = fillRewardBtnSprite.AddComponent<UISprite>();
        UIEventListener fillRewardBtnUIEventListener = fillRewardBtnSprite.AddComponent<UIEventListener>();
        ButtonClick fillRewardBtnBtnClick = fillRewardBtnSprite.AddComponent<ButtonClick>();
        GameObject ticksSprite = btnGraySprite.transform.GetChild(1).gameObject;
        UISprite ticksUISprite = ticksSprite.AddComponent<UISprite>();
        // Each slot is set up with identical code. Adding a fourth slot to the prefab would need a
        // fourth copy of this block and of its settings below.
        GameObject signRewardPropItemsSprite = signRewardItem.transform.GetChild(1).gameObject;
        GameObject propIconSprite1 = signRewardPropItemsSprite.transform.GetChild(0).gameObject;
        PropItemHandler signRewardPropItem1Handler = propIconSprite1.AddComponent<PropItemHandler>();
        GameObject propIconSprite1Sprite = propIconSprite1.transform.GetChild(0).gameObject;
        UISprite propIcon1UISprite = propIconSprite1Sprite.AddComponent<UISprite>();
        GameObject boxSprite1Sprite = propIconSprite1.transform.GetChild(1).gameObject;
        UISprite box1UISprite = boxSprite1Sprite.AddComponent<UISprite>();
        UIEventListener box1UIEventListener = boxSprite1Sprite.AddComponent<UIEventListener>();
        GameObject num1LabelSprite = propIconSprite1.transform.GetChild(2).gameObject;
        UILabel propNum1UILabel = num1LabelSprite.AddComponent<UILabel>();

        GameObject propIconSprite2 = signRewardPropItemsSprite.transform.GetChild(1).gameObject;
        PropItemHandler signRewardPropItem2Handler = propIconSprite2.AddComponent<PropItemHandler>();
        GameObject propIconSprite2Sprite = propIconSprite2.transform.GetChild(0).gameObject;
        UISprite propIcon2UISprite = propIconSprite2Sprite.AddComponent<UISprite>();
        GameObject boxSprite2Sprite = propIconSprite2.transform.GetChild(1).gameObject;
        UISprite box2UISprite = boxSprite2Sprite.AddComponent<UISprite>();
        UIEventListener box2UIEventListener = boxSprite2Sprite.AddComponent<UIEventListener>();
        GameObject num2LabelSprite = propIconSprite2.transform.GetChild(2).gameObject;
        UILabel propNum2UILabel = num2LabelSprite.AddComponent<UILabel>();

        GameObject propIconSprite3 = signRewardPropItemsSprite.transform.GetChild(2).gameObject;
        PropItemHandler signRewardPropItem3Handler = propIconSprite3.AddComponent<PropItemHandler>();
        GameObject propIconSprite3Sprite = propIconSprite3.transform.GetChild(0).gameObject;
        UISprite propIcon3UISprite = propIconSprite3Sprite.AddComponent<UISprite>();
        GameObject boxSprite3Sprite = propIconSprite3.transform.GetChild(1).gameObject;
        UISprite box3UISprite = boxSprite3Sprite.AddComponent<UISprite>();
        UIEventListener box3UIEventListener = boxSprite3Sprite.AddComponent<UIEventListener>();
        GameObject num3LabelSprite = propIconSprite3.transform.GetChild(2).gameObject;
        UILabel propNum3UILabel = num3LabelSprite.AddComponent<UILabel>();

        // The button sprite (depth 17) sits below the tick sprite (depth 18), so the tick draws
        // over the button.
        rewardBtnGraySpriteUISprite.spriteName = "Receivepush-button_off";
        rewardBtnGraySpriteUISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        rewardBtnGraySpriteUISprite.depth = 17;

        // Every ButtonClick in this file gets this same hover colour (0.6, 1, 0.2) and a 0.2
        // duration.
        fillRewardBtnBtnClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        fillRewardBtnBtnClick.duration = 0.2f;

        ticksUISprite.spriteName = "Receiveword_off";
        ticksUISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        ticksUISprite.depth = 18;

        // The icon and the count label share depth 1. The box sprite gets no depth here, so it
        // keeps whatever depth a freshly added UISprite has.
        propIcon1UISprite.spriteName = "prop403";
        propIcon1UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        propIcon1UISprite.depth = 1;

        box1UISprite.spriteName = "PropFrame_l";
        box1UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");

        propNum1UILabel.font = AssetsData.GetFontObject("W9_0");
        // The count colour is a yellow of 252, 253 and 53 out of 255, written as 0–1 floats. The
        // second and third slots and the total-day slot reuse it.
        propNum1UILabel.color = new Color(0.9882353f, 0.99215686f, 0.20784314f, 1f);
        propNum1UILabel.depth = 1;

        signRewardPropItem1Handler.icon = propIcon1UISprite;
        signRewardPropItem1Handler.numPrefix = "X";
        signRewardPropItem1Handler.isHideWhenNumIs1 = false;
        signRewardPropItem1Handler.num = propNum1UILabel;
        // box1UISprite.gameObject is the same object as boxSprite1Sprite. The handler therefore
        // receives the GameObject that also holds the slot's UIEventListener.
        signRewardPropItem1Handler.box = box1UISprite.gameObject;
        signRewardPropItem1Handler.hasClickEvent = true;

        // The second slot repeats the first slot's sprite, atlas, font, colour and handler
        // settings exactly.
        propIcon2UISprite.spriteName = "prop403";
        propIcon2UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        propIcon2UISprite.depth = 1;

        box2UISprite.spriteName = "PropFrame_l";
        box2UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");

        propNum2UILabel.font = AssetsData.GetFontObject("W9_0");
        propNum2UILabel.color = new Color(0.9882353f, 0.99215686f, 0.20784314f, 1f);
        propNum2UILabel.depth = 1;

        signRewardPropItem2Handler.icon = propIcon2UISprite;
        signRewardPropItem2Handler.numPrefix = "X";
        signRewardPropItem2Handler.isHideWhenNumIs1 = false;
        signRewardPropItem2Handler.num = propNum2UILabel;
        signRewardPropItem2Handler.box = box2UISprite.gameObject;
        signRewardPropItem2Handler.hasClickEvent = true;

        // The third slot repeats them once more, so all three slots start with the same
        // placeholder icon until their handlers change it.
        propIcon3UISprite.spriteName = "prop403";
        propIcon3UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        propIcon3UISprite.depth = 1;

        box3UISprite.spriteName = "PropFrame_l";
        box3UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");

        propNum3UILabel.font = AssetsData.GetFontObject("W9_0");
        propNum3UILabel.color = new Color(0.9882353f, 0.99215686f, 0.20784314f, 1f);
        propNum3UILabel.depth = 1;

        signRewardPropItem3Handler.icon = propIcon3UISprite;
        signRewardPropItem3Handler.numPrefix = "X";
        signRewardPropItem3Handler.isHideWhenNumIs1 = false;
        signRewardPropItem3Handler.num = propNum3UILabel;
        signRewardPropItem3Handler.box = box3UISprite.gameObject;
        signRewardPropItem3Handler.hasClickEvent = true;
    }

    /// <summary>
    /// Sets up the cumulative sign-in reward slot with the same child order as the daily slot:
    /// icon, box, then count label. The icon and label use depth 1 with yellow text instead of the
    /// daily slot's 20/19/13 and black.
    /// </summary>
    private static void initSignTotalDayRewardItem(GameObject signTotalDayRewardItem)
    {
        PropItemHandler signTotalDayRewardItemPropItemHandler = signTotalDayRewardItem.AddComponent<PropItemHandler>();
        GameObject propIconSprite = signTotalDayRewardItem.transform.GetChild(0).gameObject;
        UISprite propIconSpriteUISprite = propIconSprite.AddComponent<UISprite>();
        GameObject boxSprite = signTotalDayRewardItem.transform.GetChild(1).gameObject;
        UISprite propBoxUISprite = boxSprite.AddComponent<UISprite>();
        UIEventListener boxSpriteUIEventListener = boxSprite.AddComponent<UIEventListener>();
        GameObject numLabel = signTotalDayRewardItem.transform.GetChild(2).gameObject;
        UILabel propNumUILabel = numLabel.AddComponent<UILabel>();

        propIconSpriteUISprite.spriteName = "prop403";
        propIconSpriteUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        propIconSpriteUISprite.depth = 1;

        propBoxUISprite.spriteName = "PropFrame_l";
        propBoxUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");

        propNumUILabel.font = AssetsData.GetFontObject("W9_0");
        propNumUILabel.color = new Color(0.9882353f, 0.99215686f, 0.20784314f, 1f);
        propNumUILabel.depth = 1;

        // isHideWhenNumIs1 is not assigned in this method, so the handler keeps whatever value
        // that field holds once the component has been added.
        signTotalDayRewardItemPropItemHandler.icon = propIconSpriteUISprite;
        signTotalDayRewardItemPropItemHandler.numPrefix = "X";
        signTotalDayRewardItemPropItemHandler.num = propNumUILabel;
        signTotalDayRewardItemPropItemHandler.box = boxSprite;
        signTotalDayRewardItemPropItemHandler.hasClickEvent = true;
    }

    /// <summary>
    /// Builds the dialog shown after a recharge completes. It adds a UIPanel, a
    /// TorvorixRechargeOverHandler and a UIEventListener to the root, then sets up its seven
    /// children: the three-piece background, a description sub-panel, the close button, the success
    /// text, the title-description icon, the title and a panel holding a send button.
    /// </summary>
    private static void initTELECRechargeOverPanel(GameObject tELECRechargeOverPanel)
    {
        // The root GameObject gets its own UIEventListener, and the same root is later passed to
        // the handler as MyCloseBtn.
        UIPanel tELECRechargeOverPanelUIPanel = tELECRechargeOverPanel.AddComponent<UIPanel>();
        TorvorixRechargeOverHandler tELECRechargeOverPanelTorvorixRechargeOverHandler = tELECRechargeOverPanel.AddComponent<TorvorixRechargeOverHandler>();
        UIEventListener tELECRechargeOverPanelUIEventListener = tELECRechargeOverPanel.AddComponent<UIEventListener>();
        // The background is split into left, centre and right textures under child 0, each
        // positioned below.
        GameObject backGroudSprite = tELECRechargeOverPanel.transform.GetChild(0).gameObject;
        GameObject bgLeftSprite = backGroudSprite.transform.GetChild(0).gameObject;
        UITexture backGroudLeftUITexture = bgLeftSprite.AddComponent<UITexture>();
        GameObject bgCenterSprite = backGroudSprite.transform.GetChild(1).gameObject;
        UITexture backGroudCenterUITexture = bgCenterSprite.AddComponent<UITexture>();
        GameObject bgRightSprite = backGroudSprite.transform.GetChild(2).gameObject;
        UITexture backGroudRightUITexture = bgRightSprite.AddComponent<UITexture>();
        // The description group gets its own nested UIPanel, so its label and sprite are drawn by
        // that panel rather than the root one.
        GameObject descSprite = tELECRechargeOverPanel.transform.GetChild(1).gameObject;
        UIPanel descUIPanel = descSprite.AddComponent<UIPanel>();
        GameObject desc1Label = descSprite.transform.GetChild(0).gameObject;
        UILabel desc1UILabel = desc1Label.AddComponent<UILabel>();
        GameObject desc2Sprite = descSprite.transform.GetChild(1).gameObject;
        UISprite desc2UISprite = desc2Sprite.AddComponent<UISprite>();
        GameObject closeBtnSprite = tELECRechargeOverPanel.transform.GetChild(2).gameObject;
        UISprite closeBtnUISprite = closeBtnSprite.AddComponent<UISprite>();
        UIEventListener closeBtnUIEventListener = closeBtnSprite.AddComponent<UIEventListener>();
        ButtonClick closeBtnButtonClick = closeBtnSprite.AddComponent<ButtonClick>();
        // Children 3 to 6 are taken straight from the root. Child 6 is a container whose first
        // child is the button and whose second child is the sprite placed on top of it.
        GameObject rechargeSuccessDescLabel = tELECRechargeOverPanel.transform.GetChild(3).gameObject;
        UILabel rechargeSuccessDescUILabel = rechargeSuccessDescLabel.AddComponent<UILabel>();
        GameObject rechargeDescIconSprite = tELECRechargeOverPanel.transform.GetChild(4).gameObject;
        UISprite rechargeDescIconUISprite = rechargeDescIconSprite.AddComponent<UISprite>();
        GameObject titleSprite = tELECRechargeOverPanel.transform.GetChild(5).gameObject;
        UISprite titleUISprite = titleSprite.AddComponent<UISprite>();
        GameObject applyCodePanelSprite = tELECRechargeOverPanel.transform.GetChild(6).gameObject;
        GameObject applayCodeSprite = applyCodePanelSprite.transform.GetChild(0).gameObject;
        UISprite applayCodeUISprite = applayCodeSprite.AddComponent<UISprite>();
        UIEventListener applayCodeUIEventListener = applayCodeSprite.AddComponent<UIEventListener>();
        ButtonClick applayCodeButtonClick = applayCodeSprite.AddComponent<ButtonClick>();
        GameObject accountPassswordNumberSprite = applyCodePanelSprite.transform.GetChild(1).gameObject;
        UISprite accountPassswordNumberUISprite = accountPassswordNumberSprite.AddComponent<UISprite>();

        // With TopLeft pivots the x values are the left edges of the pieces. The centre piece
        // starts 46 units and the right piece 708 units from the left piece's edge at 0, all at y
        // 0.
        backGroudLeftUITexture.mainTexture = AssetsData.GetTexture("BuySuccesBackGroud01");
        backGroudLeftUITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        backGroudLeftUITexture.pivot = UIWidget.Pivot.TopLeft;
        backGroudLeftUITexture.transform.localPosition = new Vector3(0f, 0f, 0f);

        backGroudCenterUITexture.mainTexture = AssetsData.GetTexture("BuySuccesBackGroud02");
        backGroudCenterUITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        backGroudCenterUITexture.pivot = UIWidget.Pivot.TopLeft;
        backGroudCenterUITexture.transform.localPosition = new Vector3(46f, 0f, 0f);

        backGroudRightUITexture.mainTexture = AssetsData.GetTexture("BuySuccesBackGroud03");
        backGroudRightUITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        backGroudRightUITexture.pivot = UIWidget.Pivot.TopLeft;
        backGroudRightUITexture.transform.localPosition = new Vector3(708f, 0f, 0f);

        // Only the font is set for this label; its text, colour and depth come from the prefab or
        // from the handler that receives it as checkPoint.
        desc1UILabel.font = AssetsData.GetFontObject("AndroidMissionNumberForFont");

        desc2UISprite.spriteName = "RechargeIcon2";
        desc2UISprite.atlas = AssetsData.GetAtlasObject("AtlasEF");
        desc2UISprite.depth = 2;

        closeBtnUISprite.spriteName = "ClosePush-button";
        closeBtnUISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        closeBtnUISprite.depth = 1;

        closeBtnButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        closeBtnButtonClick.duration = 0.2f;

        // isBtnPanel is cleared only on the two close buttons in this file; every other
        // ButtonClick keeps its value as added.
        closeBtnButtonClick.isBtnPanel = false;

        rechargeSuccessDescUILabel.font = AssetsData.GetFontObject("W9_0");
        // The success text is a dark brown of 85, 59 and 40 out of 255. The recharge panel's
        // description and contact labels use the same colour.
        rechargeSuccessDescUILabel.color = new Color(0.33333334f, 0.23137255f, 0.15686275f, 1f);
        rechargeSuccessDescUILabel.depth = 1;

        rechargeDescIconUISprite.spriteName = "RechargeTitleDesc1";
        rechargeDescIconUISprite.atlas = AssetsData.GetAtlasObject("AtlasEF");

        titleUISprite.spriteName = "RechargeTitle1";
        titleUISprite.atlas = AssetsData.GetAtlasObject("AtlasEF");

        // The send button (depth 9) sits under its overlay sprite (depth 10). Neither of them is
        // handed to the handler below.
        applayCodeUISprite.spriteName = "SendPushButton_on";
        applayCodeUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        applayCodeUISprite.depth = 9;

        applayCodeButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        applayCodeButtonClick.duration = 0.2f;

        accountPassswordNumberUISprite.spriteName = "SendWord_on";
        accountPassswordNumberUISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        accountPassswordNumberUISprite.depth = 10;

        // The handler gets the window type and dialog level, then one reference for each widget it
        // drives. Several fields take widgets (UISprite, UILabel), while closeBtn takes a
        // GameObject.
        tELECRechargeOverPanelTorvorixRechargeOverHandler.type = WindowType.TORVORIXRechargeOver;
        tELECRechargeOverPanelTorvorixRechargeOverHandler.level = UILevel.DIALOG;
        tELECRechargeOverPanelTorvorixRechargeOverHandler.closeBtn = closeBtnSprite;
        tELECRechargeOverPanelTorvorixRechargeOverHandler.rechargeIcon = desc2UISprite;
        tELECRechargeOverPanelTorvorixRechargeOverHandler.title = titleUISprite;
        tELECRechargeOverPanelTorvorixRechargeOverHandler.titleDesc = rechargeDescIconUISprite;
        tELECRechargeOverPanelTorvorixRechargeOverHandler.checkPoint = desc1UILabel;
        // MyCloseBtn is given the dialog root itself, not the close button that closeBtn receives.
        tELECRechargeOverPanelTorvorixRechargeOverHandler.MyCloseBtn = tELECRechargeOverPanel;
        tELECRechargeOverPanelTorvorixRechargeOverHandler.rechargeSuccessDesc = rechargeSuccessDescUILabel;
    }

    /// <summary>
    /// Builds the recharge purchase dialog. It adds a TorvorixRechargeHandler and a UIPanel to the
    /// root, then sets up eight children: the background, a sub-panel of price and value widgets
    /// (seven children), the close button, two contact labels, a description label, a title label
    /// and a bottom panel with the buy button. The configured widgets are then wired into the
    /// handler.
    /// </summary>
    private static void initTELECRechargePanel(GameObject tELECRechargePanel)
    {
        TorvorixRechargeHandler tELECRechargePanelTorvorixRechargeHandler = tELECRechargePanel.AddComponent<TorvorixRechargeHandler>();
        UIPanel tELECRechargePanelUIPanel = tELECRechargePanel.AddComponent<UIPanel>();
        GameObject backGroudSprite = tELECRechargePanel.transform.GetChild(0).gameObject;
        GameObject bgLeftSprite = backGroudSprite.transform.GetChild(0).gameObject;
        UITexture backGroudLeftUITexture = bgLeftSprite.AddComponent<UITexture>();
        GameObject bgCenterSprite = backGroudSprite.transform.GetChild(1).gameObject;
        UITexture backGroudCenterUITexture = bgCenterSprite.AddComponent<UITexture>();
        GameObject bgRightSprite = backGroudSprite.transform.GetChild(2).gameObject;
        UITexture backGroudRightUITexture = bgRightSprite.AddComponent<UITexture>();
        // This nested UIPanel groups the price, check-point and value labels, the recharge icons
        // and the "=" label in children 0 to 6.
        GameObject panelSprite = tELECRechargePanel.transform.GetChild(1).gameObject;
        UIPanel panelUIPanel = panelSprite.AddComponent<UIPanel>();
        GameObject priceLabel = panelSprite.transform.GetChild(0).gameObject;
        UILabel priceUILabel = priceLabel.AddComponent<UILabel>();
        GameObject checkPointLabel = panelSprite.transform.GetChild(1).gameObject;
        UILabel checkPointUILabel = checkPointLabel.AddComponent<UILabel>();
        GameObject rechargeValueLabel = panelSprite.transform.GetChild(2).gameObject;
        UILabel rechargeValueUILabel = rechargeValueLabel.AddComponent<UILabel>();
        GameObject rechargeIconSprite = panelSprite.transform.GetChild(3).gameObject;
        UISprite rechargeIconUISprite = rechargeIconSprite.AddComponent<UISprite>();
        GameObject rechargeDescIconSprite = panelSprite.transform.GetChild(4).gameObject;
        UISprite rechargeDescIconUISprite = rechargeDescIconSprite.AddComponent<UISprite>();
        UIEventListener rechargeDescIconUIEventListener = rechargeDescIconSprite.AddComponent<UIEventListener>();
        ButtonClick rechargeDescIconButtonClick = rechargeDescIconSprite.AddComponent<ButtonClick>();
        GameObject desc1Sprite = panelSprite.transform.GetChild(5).gameObject;
        UISprite desc1UISprite = desc1Sprite.AddComponent<UISprite>();
        GameObject desc2Label = panelSprite.transform.GetChild(6).gameObject;
        UILabel desc2UILabel = desc2Label.AddComponent<UILabel>();
        // Children 2 to 7 hang directly off the root. Child 7 is a third UIPanel that holds the
        // buy button (0) and its backing sprite (1).
        GameObject closeBtnSprite = tELECRechargePanel.transform.GetChild(2).gameObject;
        UISprite closeBtnUISprite = closeBtnSprite.AddComponent<UISprite>();
        UIEventListener closeBtnUIEventListener = closeBtnSprite.AddComponent<UIEventListener>();
        ButtonClick closeBtnButtonClick = closeBtnSprite.AddComponent<ButtonClick>();
        GameObject contact1Label = tELECRechargePanel.transform.GetChild(3).gameObject;
        UILabel contact1UILabel = contact1Label.AddComponent<UILabel>();
        GameObject rechargeDescLabel = tELECRechargePanel.transform.GetChild(4).gameObject;
        UILabel rechargeDescUILabel = rechargeDescLabel.AddComponent<UILabel>();
        GameObject contact2Label = tELECRechargePanel.transform.GetChild(5).gameObject;
        UILabel contact2UILabel = contact2Label.AddComponent<UILabel>();
        GameObject titleLabel = tELECRechargePanel.transform.GetChild(6).gameObject;
        UILabel titleUILabel = titleLabel.AddComponent<UILabel>();
        GameObject bottomPanel = tELECRechargePanel.transform.GetChild(7).gameObject;
        UIPanel bottomUIPanel = bottomPanel.AddComponent<UIPanel>();
        GameObject buyBtn = bottomPanel.transform.GetChild(0).gameObject;
        UISprite buyBtnUISprite = buyBtn.AddComponent<UISprite>();
        UIEventListener buyBtnUIEventListener = buyBtn.AddComponent<UIEventListener>();
        ButtonClick buyBtnButtonClick = buyBtn.AddComponent<ButtonClick>();
        GameObject bgSprite = bottomPanel.transform.GetChild(1).gameObject;
        UISprite bgUISprite = bgSprite.AddComponent<UISprite>();

        // The pieces use the same TopLeft scheme as the recharge-complete dialog, but with
        // different textures and offsets: left at 0, centre at 50 and right at 704.
        backGroudLeftUITexture.mainTexture = AssetsData.GetTexture("BackGroud1");
        backGroudLeftUITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        backGroudLeftUITexture.pivot = UIWidget.Pivot.TopLeft;
        backGroudLeftUITexture.transform.localPosition = new Vector3(0f, 0f, 0f);

        backGroudCenterUITexture.mainTexture = AssetsData.GetTexture("BackGroud2");
        backGroudCenterUITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        backGroudCenterUITexture.pivot = UIWidget.Pivot.TopLeft;
        backGroudCenterUITexture.transform.localPosition = new Vector3(50f, 0f, 0f);

        backGroudRightUITexture.mainTexture = AssetsData.GetTexture("BackGroud3");
        backGroudRightUITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        backGroudRightUITexture.pivot = UIWidget.Pivot.TopLeft;
        backGroudRightUITexture.transform.localPosition = new Vector3(704f, 0f, 0f);

        priceUILabel.font = AssetsData.GetFontObject("TORVORIXGoldCoinNum");
        priceUILabel.depth = 3;

        checkPointUILabel.font = AssetsData.GetFontObject("AndroidMissionNumberForFont");

        rechargeValueUILabel.font = AssetsData.GetFontObject("TORVORIXGoldCoinNum");
        rechargeValueUILabel.depth = 3;
        // A Right pivot anchors the label's right edge at x ≈ 199.5, so a longer value grows to
        // the left instead of past that point.
        rechargeValueUILabel.pivot = UIWidget.Pivot.Right;
        rechargeValueUILabel.transform.localPosition = new Vector3(199.50903f, -102.50307f, -7.998943E-05f);

        rechargeIconUISprite.spriteName = "RechargeIcon2";
        rechargeIconUISprite.atlas = AssetsData.GetAtlasObject("AtlasEF");
        rechargeIconUISprite.depth = 2;

        // This sprite carries the listener and the ButtonClick. The handler's rechargeDescIcon
        // field, though, receives desc1UISprite from child 5.
        rechargeDescIconUISprite.spriteName = "TORVORIXRmbIcon";
        rechargeDescIconUISprite.atlas = AssetsData.GetAtlasObject("AtlasEF");

        rechargeDescIconButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        rechargeDescIconButtonClick.duration = 0.2f;

        // The sprite's right edge is pinned at x 335, 135.5 units to the right of the value
        // label's right edge at about 199.5.
        desc1UISprite.spriteName = "RechargeIconDesc4";
        desc1UISprite.atlas = AssetsData.GetAtlasObject("AtlasEF");
        desc1UISprite.depth = 2;
        desc1UISprite.pivot = UIWidget.Pivot.Right;
        desc1UISprite.transform.localPosition = new Vector3(335f, -112.5f, -1f);

        // This is the only label in the file given literal text; the "=" is fixed here rather than
        // set by the handler.
        desc2UILabel.text = "=";
        desc2UILabel.font = AssetsData.GetFontObject("TORVORIXGoldCoinNum");
        desc2UILabel.depth = 2;

        closeBtnUISprite.spriteName = "ClosePush-button";
        closeBtnUISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        closeBtnUISprite.depth = 1;

        closeBtnButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        closeBtnButtonClick.duration = 0.2f;

        closeBtnButtonClick.isBtnPanel = false;

        // Both contact labels use a Left pivot with x near −360, so their left edges line up and
        // their text grows rightward. contact2 sits about 61 units below contact1.
        contact1UILabel.font = AssetsData.GetFontObject("W7_0");
        contact1UILabel.color = new Color(0.33333334f, 0.23137255f, 0.15686275f, 1f);
        contact1UILabel.depth = 1;
        contact1UILabel.pivot = UIWidget.Pivot.Left;
        contact1UILabel.transform.localPosition = new Vector3(-359.99997f, -167.99985f, -1.0001183f);

        // With a Left pivot at x −361 and a 730 line width, the text wraps at roughly x 369 (−361
        // + 730).
        rechargeDescUILabel.lineWidth = 730;
        rechargeDescUILabel.font = AssetsData.GetFontObject("W9_0");
        rechargeDescUILabel.color = new Color(0.33333334f, 0.23137255f, 0.15686275f, 1f);
        rechargeDescUILabel.depth = 1;
        rechargeDescUILabel.pivot = UIWidget.Pivot.Left;
        rechargeDescUILabel.transform.localPosition = new Vector3(-361.00003f, -61f, -1.0001183f);

        contact2UILabel.font = AssetsData.GetFontObject("W7_0");
        contact2UILabel.color = new Color(0.33333334f, 0.23137255f, 0.15686275f, 1f);
        contact2UILabel.depth = 1;
        contact2UILabel.pivot = UIWidget.Pivot.Left;
        contact2UILabel.transform.localPosition = new Vector3(-360f, -229.27003f, -1f);

        titleUILabel.font = AssetsData.GetFontObject("TORVORIXTitle");
        titleUILabel.depth = 1;

        buyBtnUISprite.spriteName = "BuyPush-button_on";
        buyBtnUISprite.atlas = AssetsData.GetAtlasObject("Atlas01");

        buyBtnButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        buyBtnButtonClick.duration = 0.2f;

        bgUISprite.spriteName = "TELECMakeSure";
        bgUISprite.atlas = AssetsData.GetAtlasObject("AtlasEF");
        bgUISprite.depth = 2;

        // The handler receives nine widget or object references plus type and level. buyBtn and
        // closeBtn are GameObjects; the rest are the UISprite or UILabel components created above.
        tELECRechargePanelTorvorixRechargeHandler.type = WindowType.TORVORIXRecharge;
        tELECRechargePanelTorvorixRechargeHandler.level = UILevel.DIALOG;
        tELECRechargePanelTorvorixRechargeHandler.closeBtn = closeBtnSprite;
        tELECRechargePanelTorvorixRechargeHandler.rechargeDescIcon = desc1UISprite;
        tELECRechargePanelTorvorixRechargeHandler.rechargeIcon = rechargeIconUISprite;
        tELECRechargePanelTorvorixRechargeHandler.buyBtn = buyBtn;
        tELECRechargePanelTorvorixRechargeHandler.contact1 = contact1UILabel;
        tELECRechargePanelTorvorixRechargeHandler.contact2 = contact2UILabel;
        tELECRechargePanelTorvorixRechargeHandler.rechargeValue = rechargeValueUILabel;
        tELECRechargePanelTorvorixRechargeHandler.title = titleUILabel;
        tELECRechargePanelTorvorixRechargeHandler.price = priceUILabel;
        tELECRechargePanelTorvorixRechargeHandler.checkPoint = checkPointUILabel;
        tELECRechargePanelTorvorixRechargeHandler.rechargeDesc = rechargeDescUILabel;
    }

    /// <summary>
    /// Builds the generic tips dialog. It adds a TipsHandler and a UIPanel, sets up a three-piece
    /// background and a wrapped title label, then four buttons under child 2 in the order btn3,
    /// btn2, btn1 and the recharge button. Their parent GameObjects are handed to the handler as
    /// yes, no, just-yes and recharge-yes.
    /// </summary>
    private static void initTips(GameObject tips)
    {
        TipsHandler tipsHandler = tips.AddComponent<TipsHandler>();
        UIPanel tipsUIPanel = tips.AddComponent<UIPanel>();
        GameObject backGroudSprite = tips.transform.GetChild(0).gameObject;
        GameObject bgLeftSprite = backGroudSprite.transform.GetChild(0).gameObject;
        UITexture backGroudLeftUITexture = bgLeftSprite.AddComponent<UITexture>();
        GameObject bgCenterSprite = backGroudSprite.transform.GetChild(1).gameObject;
        UITexture backGroudCenterUITexture = bgCenterSprite.AddComponent<UITexture>();
        GameObject bgRightSprite = backGroudSprite.transform.GetChild(2).gameObject;
        UITexture backGroudRightUITexture = bgRightSprite.AddComponent<UITexture>();
        GameObject titleLabel = tips.transform.GetChild(1).gameObject;
        UILabel titleUILabel = titleLabel.AddComponent<UILabel>();
        // Every button is a parent whose first child carries the sprite, the listener and the
        // ButtonClick. Its second child is a label, or, for the recharge button, the coin sprite
        // followed by a number label at child 2.
        GameObject btnsSprite = tips.transform.GetChild(2).gameObject;
        GameObject btn3Sprite = btnsSprite.transform.GetChild(0).gameObject;
        GameObject btn3GraySprite = btn3Sprite.transform.GetChild(0).gameObject;
        UISprite btn3GrayUISprite = btn3GraySprite.AddComponent<UISprite>();
        UIEventListener btn3GrayUIEventListener = btn3GraySprite.AddComponent<UIEventListener>();
        ButtonClick btn3GrayButtonClick = btn3GraySprite.AddComponent<ButtonClick>();
        GameObject btn3GrayLabel = btn3Sprite.transform.GetChild(1).gameObject;
        UILabel btn3GrayUILabel = btn3GrayLabel.AddComponent<UILabel>();
        GameObject btn2Sprite = btnsSprite.transform.GetChild(1).gameObject;
        GameObject btn2GraySprite = btn2Sprite.transform.GetChild(0).gameObject;
        UISprite btn2GrayUISprite = btn2GraySprite.AddComponent<UISprite>();
        UIEventListener btn2GrayUIEventListener = btn2GraySprite.AddComponent<UIEventListener>();
        ButtonClick btn2GrayButtonClick = btn2GraySprite.AddComponent<ButtonClick>();
        GameObject btn2GrayLabel = btn2Sprite.transform.GetChild(1).gameObject;
        UILabel btn2GrayUILabel = btn2GrayLabel.AddComponent<UILabel>();
        GameObject btn1Sprite = btnsSprite.transform.GetChild(2).gameObject;
        GameObject btn1GraySprite = btn1Sprite.transform.GetChild(0).gameObject;
        UISprite btn1GrayUISprite = btn1GraySprite.AddComponent<UISprite>();
        UIEventListener btn1GrayUIEventListener = btn1GraySprite.AddComponent<UIEventListener>();
        ButtonClick btn1GrayButtonClick = btn1GraySprite.AddComponent<ButtonClick>();
        GameObject btn1GrayLabel = btn1Sprite.transform.GetChild(1).gameObject;
        UILabel btn1GrayUILabel = btn1GrayLabel.AddComponent<UILabel>();
        GameObject rechargeBtnSprite = btnsSprite.transform.GetChild(3).gameObject;
        GameObject rechargeBtnGraySprite = rechargeBtnSprite.transform.GetChild(0).gameObject;
        UISprite rechargeBtnGrayUISprite = rechargeBtnGraySprite.AddComponent<UISprite>();
        UIEventListener rechargeBtnGrayUIEventListener = rechargeBtnGraySprite.AddComponent<UIEventListener>();
        ButtonClick rechargeBtnGrayButtonClick = rechargeBtnGraySprite.AddComponent<ButtonClick>();
        GameObject descNumSprite = rechargeBtnSprite.transform.GetChild(1).gameObject;
        UISprite descNumUISprite = descNumSprite.AddComponent<UISprite>();
        GameObject descNumLabel = rechargeBtnSprite.transform.GetChild(2).gameObject;
        UILabel descNumUILabel = descNumLabel.AddComponent<UILabel>();

        // The left piece gets no pivot or position here, so it stays where the prefab put it. The
        // centre and right pieces are placed with TopLeft pivots.
        backGroudLeftUITexture.mainTexture = AssetsData.GetTexture("TipsBackGroud1");
        backGroudLeftUITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");

        backGroudCenterUITexture.mainTexture = AssetsData.GetTexture("TipsBackGroud2");
        backGroudCenterUITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        backGroudCenterUITexture.pivot = UIWidget.Pivot.TopLeft;
        // The centre piece starts at x −112 and the right piece at x 832, a 944-unit span between
        // their left edges.
        backGroudCenterUITexture.transform.localPosition = new Vector3(-112f, 0f, 0f);

        backGroudRightUITexture.mainTexture = AssetsData.GetTexture("TipsBackGroud3");
        backGroudRightUITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        backGroudRightUITexture.pivot = UIWidget.Pivot.TopLeft;
        backGroudRightUITexture.transform.localPosition = new Vector3(832f, 0f, 0f);

        // The description wraps at 700 units from its TopLeft anchor at about (−199, 149). Its
        // colour is a dark brown of 84, 49 and 13 out of 255.
        titleUILabel.lineWidth = 700;
        titleUILabel.font = AssetsData.GetFontObject("W9_tips");
        titleUILabel.color = new Color(0.32941177f, 0.19215687f, 0.050980393f, 1f);
        titleUILabel.pivot = UIWidget.Pivot.TopLeft;
        titleUILabel.transform.localPosition = new Vector3(-199.01901f, 148.97232f, -2f);

        // btn3, btn1 and the recharge button use the "_on" sprite, while btn2 (later the handler's
        // noBtn) uses the "_off" variant.
        btn3GrayUISprite.spriteName = "SignInPush_button_on";
        btn3GrayUISprite.atlas = AssetsData.GetAtlasObject("Atlas01");

        btn3GrayButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        btn3GrayButtonClick.duration = 0.2f;

        btn3GrayUILabel.font = AssetsData.GetFontObject("W9_0");

        btn2GrayUISprite.spriteName = "SignInPush_button_off";
        btn2GrayUISprite.atlas = AssetsData.GetAtlasObject("Atlas01");

        btn2GrayButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        btn2GrayButtonClick.duration = 0.2f;

        btn2GrayUILabel.font = AssetsData.GetFontObject("W9_0");

        btn1GrayUISprite.spriteName = "SignInPush_button_on";
        btn1GrayUISprite.atlas = AssetsData.GetAtlasObject("Atlas01");

        btn1GrayButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        btn1GrayButtonClick.duration = 0.2f;

        btn1GrayUILabel.font = AssetsData.GetFontObject("W9_0");

        rechargeBtnGrayUISprite.spriteName = "SignInPush_button_on";
        rechargeBtnGrayUISprite.atlas = AssetsData.GetAtlasObject("Atlas01");

        rechargeBtnGrayButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        rechargeBtnGrayButtonClick.duration = 0.2f;

        // The coin sprite draws at depth 7, and the number label is at depth 32, above it.
        descNumUISprite.spriteName = "GoldCoin";
        descNumUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        descNumUISprite.depth = 7;

        descNumUILabel.font = AssetsData.GetFontObject("AndroidSceneKnockedFont");
        descNumUILabel.depth = 32;

        // The handler gets the button parents, not their clickable children. Child 0 (btn3)
        // becomes yesBtn, child 1 noBtn, child 2 (btn1) justYesBtn and child 3 rechargeYesBtn.
        tipsHandler.type = WindowType.tips;
        tipsHandler.level = UILevel.TIPS;
        tipsHandler.desc = titleUILabel;
        tipsHandler.rechargeYesBtn = rechargeBtnSprite;
        tipsHandler.noBtn = btn2Sprite;
        tipsHandler.yesBtn = btn3Sprite;
        tipsHandler.justYesBtn = btn1Sprite;
    }
}
