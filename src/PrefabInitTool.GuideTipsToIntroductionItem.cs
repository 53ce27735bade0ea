/*
 * Turns three existing GameObject hierarchies into working UI prefabs: a guide tip, a help dialog
 * with three scrolling tables, and an introduction item. Each method finds child objects by their
 * index, adds UI components to them, and then sets textures, sprites, fonts, colours, pivots,
 * positions and depths. At the end it hands the components that matter to a handler component on
 * the root. The methods share no state and can run in any order, but each one needs the child
 * order shown in its code: a missing index makes GetChild throw, and a reordered child gets the
 * wrong components.
 */
using UnityEngine;
    
public partial class PrefabInitTool {

    /// <summary>
    /// Expects this layout: root child 0 is Content, which holds Group (Left, Middle, Right
    /// textures) at index 0 and Desc (label) at index 1.
    /// </summary>
    static void initGuideTips(GameObject guideTips) {
        var dataHandler = guideTips.AddComponent<GuideTipsHandler>();
        var uiPal = guideTips.AddComponent<UIPanel>();
        
        // The tree is walked purely by index, so inserting or reordering children in the prefab
        // moves every component onto a different object.
        var Content = guideTips.transform.GetChild(0).gameObject;
        var Group = Content.transform.GetChild(0).gameObject;
        var Left = Group.transform.GetChild(0).gameObject;
        
        var uiTextureLeft = Left.AddComponent<UITexture>();
        var Middle = Group.transform.GetChild(1).gameObject;
        
        var uiTextureMiddle = Middle.AddComponent<UITexture>();
        var Right = Group.transform.GetChild(2).gameObject;
        
        var uiTextureRight = Right.AddComponent<UITexture>();
        var Desc = Content.transform.GetChild(1).gameObject;
        
        var labelDescLabel = Desc.AddComponent<UILabel>();
        // The background is built from three textures. Left keeps its default pivot and position.
        // Middle and Right are pinned top-left at x -112 and x 832, so the middle piece begins 944
        // units before the right piece.
        uiTextureLeft.mainTexture = AssetsData.GetTexture("TipsBackGroud1") as Texture;
        uiTextureLeft.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        uiTextureMiddle.mainTexture = AssetsData.GetTexture("TipsBackGroud2") as Texture;
        uiTextureMiddle.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        uiTextureMiddle.pivot = UIWidget.Pivot.TopLeft;
        uiTextureMiddle.transform.localPosition = new Vector3(-112, 0, 0);
        uiTextureRight.mainTexture = AssetsData.GetTexture("TipsBackGroud3") as Texture;
        uiTextureRight.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        uiTextureRight.pivot = UIWidget.Pivot.TopLeft;
        uiTextureRight.transform.localPosition = new Vector3(832, 0, 0);
        labelDescLabel.lineWidth = 460;
        labelDescLabel.font = AssetsData.GetFontObject("W9_tips") as UIFont;
        // Colour channels are written as byte values over 255 to get the 0–1 floats Color expects;
        // for example 84/255 ≈ 0.33 red, and 255/255 gives full opacity.
        labelDescLabel.color = new Color(84 / 255f, 49 / 255f, 13 / 255f, 255 / 255f);
        // Depth 3 is set only on the label; the three textures get no depth here.
        labelDescLabel.depth = 3;
        labelDescLabel.pivot = UIWidget.Pivot.TopLeft;
        // The label is placed relative to Desc's parent, with z -1.
        labelDescLabel.transform.localPosition = new Vector3(-135.19156f, 38.508198f, -1);
        dataHandler.type = WindowType.guideTips;
        dataHandler.level = UILevel.TIPS;
        // The handler's panel is the Content transform, not the root that carries the UIPanel.
        dataHandler.panel = (Content.transform as Transform);
        dataHandler.desc = labelDescLabel;
    }

    /// <summary>
    /// Expects five root children in this order: help backgrounds and scroll area (0), three tab
    /// buttons (1), two page markers (2), close button (3) and the table area holding three scroll
    /// tables (4).
    /// </summary>
    static void initHelpPanel(GameObject helpPanel) {
        var dataHandler = helpPanel.AddComponent<HelpPanelHandler>();
        var uiPal = helpPanel.AddComponent<UIPanel>();
        
        var help = helpPanel.transform.GetChild(0).gameObject;
        var helpBackGroudLeft1 = help.transform.GetChild(0).gameObject;
        
        var uiTextureHelpBackGroudLeft1 = helpBackGroudLeft1.AddComponent<UITexture>();
        var helpBackGroudLeft2 = help.transform.GetChild(1).gameObject;
        
        var uiTextureHelpBackGroudLeft2 = helpBackGroudLeft2.AddComponent<UITexture>();
        var helpBackGroudRight = help.transform.GetChild(2).gameObject;
        
        var uiTextureHelpBackGroudRight = helpBackGroudRight.AddComponent<UITexture>();
        var scrollArea = help.transform.GetChild(3).gameObject;
        
        // The scroll area's MultiDraggablePanel is linked to the same TablePanel the handler
        // receives, at the assignment below the background setup.
        var multiDraggablePanelArea = scrollArea.AddComponent<MultiDraggablePanel>();
        var btns = helpPanel.transform.GetChild(1).gameObject;
        var btOne = btns.transform.GetChild(0).gameObject;
        
        var spriteBtOne = btOne.AddComponent<UISprite>();
        // Each clickable object gets a sprite, an event listener and a ButtonClick. The
        // ButtonClick hover colour and duration are filled in later in the method.
        var uiEventListenerBtOne = btOne.AddComponent<UIEventListener>();
        var btnBtOne = btOne.AddComponent<ButtonClick>();
        var btTwo = btns.transform.GetChild(1).gameObject;
        
        var spriteBtTwo = btTwo.AddComponent<UISprite>();
        var uiEventListenerBtTwo = btTwo.AddComponent<UIEventListener>();
        var btnBtTwo = btTwo.AddComponent<ButtonClick>();
        var btThree = btns.transform.GetChild(2).gameObject;
        
        var spriteBtThree = btThree.AddComponent<UISprite>();
        var uiEventListenerBtThree = btThree.AddComponent<UIEventListener>();
        var btnBtThree = btThree.AddComponent<ButtonClick>();
        var btShade = helpPanel.transform.GetChild(2).gameObject;
        var pageOne = btShade.transform.GetChild(0).gameObject;
        
        var spritePageOne = pageOne.AddComponent<UISprite>();
        var pageTwo = btShade.transform.GetChild(1).gameObject;
        
        var spritePageTwo = pageTwo.AddComponent<UISprite>();
        var close = helpPanel.transform.GetChild(3).gameObject;
        
        var spriteClose = close.AddComponent<UISprite>();
        var uiEventListenerClose = close.AddComponent<UIEventListener>();
        var btnClose = close.AddComponent<ButtonClick>();
        var tableArea = helpPanel.transform.GetChild(4).gameObject;
        // This single TablePanel instance is shared by the scroll area and by
        // dataHandler.tablePanel.
        var tablePanel = tableArea.AddComponent<TablePanel>();
        var removeArea = tableArea.transform.GetChild(0).gameObject;
        
        // Each of the three tables follows the same pattern: a clipping UIPanel, a
        // UIDraggablePanel and a LineAnimation on the table object, plus a UITable on its first
        // child.
        var uiPanelRemoveArea = removeArea.AddComponent<UIPanel>();
        var uiDraggablePanelRemoveArea = removeArea.AddComponent<UIDraggablePanel>();
        var lineAnimationRemoveArea = removeArea.AddComponent<LineAnimation>();
        var removeTable = removeArea.transform.GetChild(0).gameObject;
        
        var uITableRemoveTable = removeTable.AddComponent<UITable>();
        // Only the first table has a fixed description item. Its label becomes dataHandler.desc.
        var descItem = removeTable.transform.GetChild(0).gameObject;
        
        var descLabelDescItem = descItem.transform.GetChild(0).gameObject;
        
        var labelDescDescLabelDescItem = descLabelDescItem.AddComponent<UILabel>();
        var proMonTable = tableArea.transform.GetChild(1).gameObject;
        
        var uiPanelProMonTable = proMonTable.AddComponent<UIPanel>();
        var uiDraggablePanelProMonTable = proMonTable.AddComponent<UIDraggablePanel>();
        var lineAnimationProMonTable = proMonTable.AddComponent<LineAnimation>();
        var tablePropMonTable = proMonTable.transform.GetChild(0).gameObject;
        
        var uITablePropMonTable = tablePropMonTable.AddComponent<UITable>();
        var raidesTable = tableArea.transform.GetChild(2).gameObject;
        
        var uiPanelRaidesTable = raidesTable.AddComponent<UIPanel>();
        var uiDraggablePanelRaidesTable = raidesTable.AddComponent<UIDraggablePanel>();
        var lineAnimationRaidesTable = raidesTable.AddComponent<LineAnimation>();
        var raidesDataTable = raidesTable.transform.GetChild(0).gameObject;
        
        var uITableRaidesDataTable = raidesDataTable.AddComponent<UITable>();
        // Left1 is drawn with Help_BackGroud2 and Left2 with Help_BackGroud1. All three are pinned
        // top-left at x 41, 0 and 1317.
        uiTextureHelpBackGroudLeft1.mainTexture = AssetsData.GetTexture("Help_BackGroud2") as Texture;
        uiTextureHelpBackGroudLeft1.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        uiTextureHelpBackGroudLeft1.pivot = UIWidget.Pivot.TopLeft;
        uiTextureHelpBackGroudLeft1.transform.localPosition = new Vector3(41, 0, 0);
        uiTextureHelpBackGroudLeft2.mainTexture = AssetsData.GetTexture("Help_BackGroud1") as Texture;
        uiTextureHelpBackGroudLeft2.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        uiTextureHelpBackGroudLeft2.pivot = UIWidget.Pivot.TopLeft;
        uiTextureHelpBackGroudLeft2.transform.localPosition = new Vector3(0, 0, 0);
        uiTextureHelpBackGroudRight.mainTexture = AssetsData.GetTexture("Help_BackGroud3") as Texture;
        uiTextureHelpBackGroudRight.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        uiTextureHelpBackGroudRight.pivot = UIWidget.Pivot.TopLeft;
        uiTextureHelpBackGroudRight.transform.localPosition = new Vector3(1317, 0, 0);
        multiDraggablePanelArea.tablePanel = tablePanel;
        spriteBtOne.spriteName = "game_introduction_on";
        spriteBtOne.atlas = AssetsData.GetAtlasObject("Atlas01"); 

        // Sets depth through reflection. GetType returns UISprite, GetProperty("depth") finds the
        // public property, and SetValue boxes 10, which has the same effect as spriteBtOne.depth =
        // 10. If the property were renamed, GetProperty would return null and SetValue would
        // throw.
        var layerBtOne = spriteBtOne.GetComponent<UISprite>().GetType().GetProperty("depth");
        layerBtOne.SetValue(spriteBtOne, 10, null);
        // Hover colour (153, 255, 51)/255 is about (0.6, 1.0, 0.2). All four ButtonClick
        // components in this method get this same colour, a 0.2 duration and isBtnPanel false.
        btnBtOne.hover = new Color(153/255f, 255/255f, 51/255f, 255/255f);
        btnBtOne.duration = 0.2f;
        btnBtOne.isBtnPanel = false;
        spriteBtTwo.spriteName = "prop_introduction_on";
        spriteBtTwo.atlas = AssetsData.GetAtlasObject("Atlas01"); 

        var layerBtTwo = spriteBtTwo.GetComponent<UISprite>().GetType().GetProperty("depth");
        layerBtTwo.SetValue(spriteBtTwo, 10, null);
        btnBtTwo.hover = new Color(153/255f, 255/255f, 51/255f, 255/255f);
        btnBtTwo.duration = 0.2f;
        btnBtTwo.isBtnPanel = false;
        spriteBtThree.spriteName = "monster_introduction_on";
        spriteBtThree.atlas = AssetsData.GetAtlasObject("Atlas01"); 

        var layerBtThree = spriteBtThree.GetComponent<UISprite>().GetType().GetProperty("depth");
        layerBtThree.SetValue(spriteBtThree, 10, null);
        btnBtThree.hover = new Color(153/255f, 255/255f, 51/255f, 255/255f);
        btnBtThree.duration = 0.2f;
        btnBtThree.isBtnPanel = false;
        // Both page markers use the ShopSelectFrame sprite at depth 10, the same depth as the tab
        // buttons.
        spritePageOne.spriteName = "ShopSelectFrame";
        spritePageOne.atlas = AssetsData.GetAtlasObject("Atlas01"); 

        var layerPageOne = spritePageOne.GetComponent<UISprite>().GetType().GetProperty("depth");
        layerPageOne.SetValue(spritePageOne, 10, null);
        spritePageTwo.spriteName = "ShopSelectFrame";
        spritePageTwo.atlas = AssetsData.GetAtlasObject("Atlas01"); 

        var layerPageTwo = spritePageTwo.GetComponent<UISprite>().GetType().GetProperty("depth");
        layerPageTwo.SetValue(spritePageTwo, 10, null);
        spriteClose.spriteName = "ClosePush-button";
        spriteClose.atlas = AssetsData.GetAtlasObject("Atlas01"); 

        var layerClose = spriteClose.GetComponent<UISprite>().GetType().GetProperty("depth");
        // The close button is set to depth 8, two below the tab buttons and page markers.
        layerClose.SetValue(spriteClose, 8, null);
        btnClose.hover = new Color(153/255f, 255/255f, 51/255f, 255/255f);
        btnClose.duration = 0.2f;
        btnClose.isBtnPanel = false;
        // The 1180 wrap width fits inside the 1320-wide clip range of the table that holds this
        // label.
        labelDescDescLabelDescItem.lineWidth = 1180;
        labelDescDescLabelDescItem.font = AssetsData.GetFontObject("W9_0") as UIFont;
        labelDescDescLabelDescItem.color = new Color(2 / 255f, 103 / 255f, 137 / 255f, 255 / 255f);
        labelDescDescLabelDescItem.pivot = UIWidget.Pivot.TopLeft;
        labelDescDescLabelDescItem.transform.localPosition = new Vector3(-565, 128, 0);
        // The first table lays items in a single column; the other two tables use two columns.
        uITableRemoveTable.columns = 1;
        uiPanelRemoveArea.clipping = UIDrawCall.Clipping.SoftClip;
        uiPanelRemoveArea.clipSoftness = new Vector2(40, 20);
        // The clip range is centred on the panel origin (x 0, y 0) with size 1320 by 800. Content
        // fades over 40 units at the sides and 20 at the top and bottom.
        uiPanelRemoveArea.clipRange = new Vector4(0, 0, 1320, 800);
        uiDraggablePanelRemoveArea.restrictWithinPanel = false;
        // A drag scale of (1, 1, 0) passes drag movement through on x and y and drops z.
        uiDraggablePanelRemoveArea.scale = new Vector3(1, 1, 0);
        uiDraggablePanelRemoveArea.scrollWheelFactor = 1;
        uiDraggablePanelRemoveArea.momentumAmount = 30;
        // This curve runs from (0, 0) with slope 2 to (1, 1) with slope 0, so it rises fast and
        // then flattens as it reaches 1. The other two tables get an identical curve.
        Keyframe[] animationCurveRemoveArea = new Keyframe[2];
        animationCurveRemoveArea[0] = new Keyframe(0, 0, 2f, 2f);
        animationCurveRemoveArea[0].tangentMode = 0;
        animationCurveRemoveArea[1] = new Keyframe(1, 1, 0f, 0f);
        animationCurveRemoveArea[1].tangentMode = 0;
        lineAnimationRemoveArea.animationCurve = new AnimationCurve(animationCurveRemoveArea);
        uITablePropMonTable.columns = 2;
        uiPanelProMonTable.clipping = UIDrawCall.Clipping.SoftClip;
        uiPanelProMonTable.clipSoftness = new Vector2(40, 20);
        uiPanelProMonTable.clipRange = new Vector4(0, 0, 1320, 800);
        uiDraggablePanelProMonTable.restrictWithinPanel = false;
        uiDraggablePanelProMonTable.scale = new Vector3(1, 1, 0);
        uiDraggablePanelProMonTable.scrollWheelFactor = 1;
        uiDraggablePanelProMonTable.momentumAmount = 30;
        Keyframe[] animationCurveProMonTable = new Keyframe[2];
        animationCurveProMonTable[0] = new Keyframe(0, 0, 2f, 2f);
        animationCurveProMonTable[0].tangentMode = 0;
        animationCurveProMonTable[1] = new Keyframe(1, 1, 0f, 0f);
        animationCurveProMonTable[1].tangentMode = 0;
        lineAnimationProMonTable.animationCurve = new AnimationCurve(animationCurveProMonTable);
        uITableRaidesDataTable.columns = 2;
        uiPanelRaidesTable.clipping = UIDrawCall.Clipping.SoftClip;
        uiPanelRaidesTable.clipSoftness = new Vector2(40, 20);
        uiPanelRaidesTable.clipRange = new Vector4(0, 0, 1320, 800);
        uiDraggablePanelRaidesTable.restrictWithinPanel = false;
        uiDraggablePanelRaidesTable.scale = new Vector3(1, 1, 0);
        uiDraggablePanelRaidesTable.scrollWheelFactor = 1;
        uiDraggablePanelRaidesTable.momentumAmount = 30;
        Keyframe[] animationCurveRaidesTable = new Keyframe[2];
        animationCurveRaidesTable[0] = new Keyframe(0, 0, 2f, 2f);
        animationCurveRaidesTable[0].tangentMode = 0;
        animationCurveRaidesTable[1] = new Keyframe(1, 1, 0f, 0f);
        animationCurveRaidesTable[1].tangentMode = 0;
        lineAnimationRaidesTable.animationCurve = new AnimationCurve(animationCurveRaidesTable);
        // The table width of 1350 is 30 wider than each table's 1320 clip width.
        tablePanel.tableWidth = 1350;
        dataHandler.type = WindowType.help;
        dataHandler.level = UILevel.DIALOG;
        dataHandler.closeBtn = close;
        // Item prefabs are looked up by name. If the asset is not a GameObject, the as cast stores
        // null.
        dataHandler.PROP_AND_MONSTER_ITEM = (AssetsData.GetUIPrefab("IntroductionItem" )as GameObject);
        dataHandler.desc = labelDescDescLabelDescItem;
        dataHandler.GAME_RAIDES_ITEM = (AssetsData.GetUIPrefab("GameRaidesItem" )as GameObject);
        // The tab row and the page markers are handed over as transforms, while the close button
        // is handed over as a GameObject.
        dataHandler.btnsPanel = btns.transform;
        dataHandler.tablePanel = tablePanel;
        dataHandler.btnShade = btShade.transform;
    }
  
    /// <summary>
    /// Expects these root children: the frame texture (0), IntroductionItemFrame holding Icon and a
    /// frame sprite (1), then the Name (2), PropertyName (3) and Desc (4) labels.
    /// </summary>
    static void initIntroductionItem(GameObject introductionItem) {
        var dataHandler = introductionItem.AddComponent<IntroductionItemHandler>();
        var introductionFrame = introductionItem.transform.GetChild(0).gameObject;
        
        var uiTextureIntroductionFrame = introductionFrame.AddComponent<UITexture>();
        var IntroductionItemFrame = introductionItem.transform.GetChild(1).gameObject;
        
        var Icon = IntroductionItemFrame.transform.GetChild(0).gameObject;
        
        var iconSpriteIcon = Icon.AddComponent<UISprite>();
        var IntroductionItemFrame2 = IntroductionItemFrame.transform.GetChild(1).gameObject;
        
        var IntroductionItemFrameSprite2IntroductionItemFrame2 = IntroductionItemFrame2.AddComponent<UISprite>();
        var Name = introductionItem.transform.GetChild(2).gameObject;
        
        var nameLabelName = Name.AddComponent<UILabel>();
        var PropertyName = introductionItem.transform.GetChild(3).gameObject;
        
        var propertyNameLabelPropertyName = PropertyName.AddComponent<UILabel>();
        var Desc = introductionItem.transform.GetChild(4).gameObject;
        
        var descLabelDesc = Desc.AddComponent<UILabel>();
        uiTextureIntroductionFrame.mainTexture = AssetsData.GetTexture("IntroductionBackGroud") as Texture;
        uiTextureIntroductionFrame.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        // The icon starts as prop4001 from Atlas02, while the frame sprite comes from Atlas01.
        iconSpriteIcon.spriteName = "prop4001";
        iconSpriteIcon.atlas = AssetsData.GetAtlasObject("Atlas02"); 

        var layerIconSpriteIcon = iconSpriteIcon.GetComponent<UISprite>().GetType().GetProperty("depth");
        // The icon sits at depth 2, above the frame sprite at depth 1. All three labels sit at
        // depth 5.
        layerIconSpriteIcon.SetValue(iconSpriteIcon, 2, null);
        IntroductionItemFrameSprite2IntroductionItemFrame2.spriteName = "introductionFrame";
        IntroductionItemFrameSprite2IntroductionItemFrame2.atlas = AssetsData.GetAtlasObject("Atlas01"); 

        var layerIntroductionItemFrameSprite2IntroductionItemFrame2 = IntroductionItemFrameSprite2IntroductionItemFrame2.GetComponent<UISprite>().GetType().GetProperty("depth");
        layerIntroductionItemFrameSprite2IntroductionItemFrame2.SetValue(IntroductionItemFrameSprite2IntroductionItemFrame2, 1, null);
        // Only the Name label gets a wrap width (570). PropertyName and Desc have no lineWidth set
        // here.
        nameLabelName.lineWidth = 570;
        nameLabelName.font = AssetsData.GetFontObject("W7_0") as UIFont;
        nameLabelName.color = new Color(89 / 255f, 79 / 255f, 55 / 255f, 255 / 255f);
        nameLabelName.depth = 5;
        nameLabelName.pivot = UIWidget.Pivot.TopLeft;
        nameLabelName.transform.localPosition = new Vector3(-284, 20, -2);
        propertyNameLabelPropertyName.font = AssetsData.GetFontObject("W7_0") as UIFont;
        propertyNameLabelPropertyName.color = new Color(89 / 255f, 79 / 255f, 55 / 255f, 255 / 255f);
        propertyNameLabelPropertyName.depth = 5;
        // PropertyName and Desc are pivoted at the left middle, while Name is pivoted at the top
        // left, so their y positions measure to different points on the label.
        propertyNameLabelPropertyName.pivot = UIWidget.Pivot.Left;
        propertyNameLabelPropertyName.transform.localPosition = new Vector3(-282.37103f, 48.000004f, -2);
        descLabelDesc.font = AssetsData.GetFontObject("W7_0") as UIFont;
        descLabelDesc.color = new Color(156 / 255f, 96 / 255f, 127 / 255f, 255 / 255f);
        descLabelDesc.depth = 5;
        descLabelDesc.pivot = UIWidget.Pivot.Left;
        descLabelDesc.transform.localPosition = new Vector3(-104, 175, -2);
        dataHandler.propertyName = propertyNameLabelPropertyName;
        dataHandler.icon = iconSpriteIcon;
        // The handler's desc field receives the label on child 2 (Name), and its name field
        // receives the label on child 4 (Desc).
        dataHandler.desc = nameLabelName;
        dataHandler.name = descLabelDesc;
        // box is given the transform of the second frame object, not the UISprite on it.
        dataHandler.box = IntroductionItemFrame2.transform;
    }

}
