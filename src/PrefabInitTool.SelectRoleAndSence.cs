/*
 * Builds two NGUI screens in code from prefab hierarchies whose children sit in a fixed order: the
 * role selection screen and one scene (level) entry. Each method walks the hierarchy with GetChild
 * by index and adds NGUI widgets and game scripts with AddComponent. It then fills them with
 * textures, shaders, atlases and fonts looked up by name through AssetsData, and sets depth, pivot
 * and local position. Neither method checks for components that are already there, and neither
 * checks that a child exists. Any reordering of the prefab's children shifts every index below it.
 */
using UnityEngine;

public partial class PrefabInitTool
{
	#region 到达选人界面，预制件初始化
    /// <summary>
    /// Prepares the role selection prefab in three passes: collect the child objects by index, add
    /// a component to each, then configure them. initSelectRole ends by handing the widgets and
    /// objects the screen needs to the SelectRoleHandler on the root. The passes must keep this
    /// order, because each pass uses the references the one before it created.
    /// </summary>
    private static void initSelectRole(GameObject selectRole)
    {
        //gameobject
        Transform seclectRoleTransform = selectRole.transform;
        // The prefab is read as root → 0 background, 1 main, and main → 0 frame, 1 button group, 2
        // effect, 3 name input, 4 element frame, 5 title, 6 role. GetChild fails if an index is
        // missing, and a reordered prefab silently gets the wrong components.
        GameObject backGroudgameObject = seclectRoleTransform.GetChild(0).gameObject; 
        GameObject mainGameObject = seclectRoleTransform.GetChild(1).gameObject; 
        Transform mainTransform = mainGameObject.transform; 
        GameObject mainFramegameObject = mainTransform.GetChild(0).gameObject; 
        Transform mainFrameTransform = mainFramegameObject.transform; 
        // The shade is child 2, even though it is read before children 0 and 1. Only the index
        // decides which object gets which texture.
        GameObject mainFrameShadegameObject = mainFrameTransform.GetChild(2).gameObject; 
        GameObject mainFramegameObject_01 = mainFrameTransform.GetChild(0).gameObject; 
        GameObject mainFramegameObject_02 = mainFrameTransform.GetChild(1).gameObject; 
        GameObject makegirlgameObject = mainTransform.GetChild(1).gameObject; 
        Transform makegirlTransform = makegirlgameObject.transform; 
        GameObject makegirlbuttongameObject = makegirlTransform.GetChild(0).gameObject; 
        GameObject wordgameObject = makegirlTransform.GetChild(1).gameObject; 
        GameObject makegameObject = mainTransform.GetChild(2).gameObject; 
        // The name input group has five children in order: label, back frame, dice, text sprite
        // and modify button.
        GameObject inputgameObject = mainTransform.GetChild(3).gameObject; 
        Transform inputTransform = inputgameObject.transform; 
        GameObject inputLabelgameObject = inputTransform.GetChild(0).gameObject; 
        GameObject inputBackgameObject = inputTransform.GetChild(1).gameObject; 
        GameObject inputRandomgameObject = inputTransform.GetChild(2).gameObject; 
        GameObject inputTextgameObject = inputTransform.GetChild(3).gameObject; 
        GameObject bottompressedgameObject = inputTransform.GetChild(4).gameObject; 
        GameObject elementFramegrameObject = mainTransform.GetChild(4).gameObject; 
        Transform elementFrameTransform = elementFramegrameObject.transform; 
        // The element frame holds two groups, five (child 0) and six (child 1). Both have the same
        // layout: button, shade, prop and name. The button itself holds five state images: on,
        // shade on, selected, off and shade off.
        GameObject fiveTransgameObject = elementFrameTransform.GetChild(0).gameObject; 
        Transform fiveTransfromTransform = fiveTransgameObject.transform; 
        GameObject fiveBtngameObject = fiveTransfromTransform.GetChild(0).gameObject; 
        GameObject fiveOngameObject = fiveBtngameObject.transform.GetChild(0).gameObject; 
        GameObject fiveShade_Ongameobject = fiveBtngameObject.transform.GetChild(1).gameObject; 
        GameObject fiveSelectedBtngameObject = fiveBtngameObject.transform.GetChild(2).gameObject; 
        GameObject fiveOffgameObject = fiveBtngameObject.transform.GetChild(3).gameObject;
        GameObject fiveShade_Offgameobject = fiveBtngameObject.transform.GetChild(4).gameObject; 
        GameObject fiveShadegameObject = fiveTransfromTransform.GetChild(1).gameObject; 
        GameObject fivePropgameObject = fiveTransfromTransform.GetChild(2).gameObject; 
        GameObject fiveNamegameObject = fiveTransfromTransform.GetChild(3).gameObject; 
        GameObject sixTransgameObject = elementFrameTransform.GetChild(1).gameObject; 
        Transform sixTransfromTransform = sixTransgameObject.transform; 
        GameObject sixBtngameObject = sixTransfromTransform.GetChild(0).gameObject; 
        GameObject sixOngameObject = sixBtngameObject.transform.GetChild(0).gameObject; 
        GameObject sixShade_Ongameobject = sixBtngameObject.transform.GetChild(1).gameObject; 
        GameObject sixSelectedBtngameObject = sixBtngameObject.transform.GetChild(2).gameObject; 
        GameObject sixOffgameObject = sixBtngameObject.transform.GetChild(3).gameObject; 
        GameObject sixShade_Offgameobject = sixBtngameObject.transform.GetChild(4).gameObject; 
        GameObject sixShadegameObject = sixTransfromTransform.GetChild(1).gameObject; 
        GameObject sixPropgameObject = sixTransfromTransform.GetChild(2).gameObject; 
        GameObject sixNamegameObject = sixTransfromTransform.GetChild(3).gameObject; 
        GameObject roleTitlegameObject = mainTransform.GetChild(5).gameObject; 
        // The role object (main child 6) gets no component here. It is only passed to the handler
        // as rolePanel.
        GameObject rolegameObject = mainTransform.GetChild(6).gameObject;
		
        //Script
        SelectRoleHandler selectrole = selectRole.AddComponent<SelectRoleHandler>();
        // There are two UIPanels, one on the root and one on main. NGUI widgets belong to their
        // nearest parent panel, so the background is drawn by the root panel and everything under
        // main by main's panel. The depth values below are compared only within the same panel.
        UIPanel mainPanel = selectRole.AddComponent<UIPanel>();
        UITexture background  = backGroudgameObject.AddComponent<UITexture>();
        UIPanel mainGameObject_UIPanel = mainGameObject.AddComponent<UIPanel>();
        UITexture mainFramegameObject_01_UITexture  = mainFramegameObject_01.AddComponent<UITexture>();
        UITexture mainFramegameObject_02_UITexture  = mainFramegameObject_02.AddComponent<UITexture>();
        UITexture mainFrameShadegameObject_UITexture  = mainFrameShadegameObject.AddComponent<UITexture>();
        UISprite makegirlbuttongameObject_UISprite  = makegirlbuttongameObject.AddComponent<UISprite>();
        UIEventListener makegirlbuttongameObject_UIEventListener  = makegirlbuttongameObject.AddComponent<UIEventListener>();
        ButtonClick makegirlbuttongameObject_ButtonClick  = makegirlbuttongameObject.AddComponent<ButtonClick>();
        UISprite wordgameObject_UISprite  = wordgameObject.AddComponent<UISprite>();
        UISprite makegameObject_UISprite  = makegameObject.AddComponent<UISprite>();
        UILabel inputLabelgameObject_UILabel  = inputLabelgameObject.AddComponent<UILabel>();
        UIInput inputInputgameObject_UIInput  = inputLabelgameObject.AddComponent<UIInput>();
        UISprite inputBackgameObject_UISprite  = inputBackgameObject.AddComponent<UISprite>();
        UISprite inputRandomgameObject_UISprite  = inputRandomgameObject.AddComponent<UISprite>();
        ButtonClick inputRandomgameObject_ButtonClick  = inputRandomgameObject.AddComponent<ButtonClick>();
        UIEventListener inputRandomgameObject_UIEventListener  = inputRandomgameObject.AddComponent<UIEventListener>();
        UISprite inputTextgameObject_UISprite  = inputTextgameObject.AddComponent<UISprite>();
        UISprite bottompressedgameObject_UISprite  = bottompressedgameObject.AddComponent<UISprite>();
        // SelectElement4SelectRole goes on both the five button and its selected child, and each
        // instance gets its own duration and scale values below.
        SelectElement4SelectRole fiveBtngameObject_SelectElement4SelectRole  = fiveBtngameObject.AddComponent<SelectElement4SelectRole>();
        UITexture fiveOngameObject_UITexture  = fiveOngameObject.AddComponent<UITexture>();
        UITexture fiveShade_Ongameobject_UITexture  = fiveShade_Ongameobject.AddComponent<UITexture>();
        SelectElement4SelectRole fiveSelectedBtngameObject_SelectElement4SelectRole  = fiveSelectedBtngameObject.AddComponent<SelectElement4SelectRole>();
        UITexture fiveSelectedBtngameObject_UITexture  = fiveSelectedBtngameObject.AddComponent<UITexture>();
        UITexture fiveOffgameObject_UITexture  = fiveOffgameObject.AddComponent<UITexture>();
        UITexture fiveShade_Offgameobject_UITexture  = fiveShade_Offgameobject.AddComponent<UITexture>();
        UITexture fiveShadegameObject_UITexture  = fiveShadegameObject.AddComponent<UITexture>();
        UITexture fivePropgameObject_UITexture  = fivePropgameObject.AddComponent<UITexture>();
        UISprite fiveNamegameObject_UISprite  = fiveNamegameObject.AddComponent<UISprite>();
        SelectElement4SelectRole sixBtngameObject_SelectElement4SelectRole  = sixBtngameObject.AddComponent<SelectElement4SelectRole>();
        UITexture sixOngameObject_UITexture  = sixOngameObject.AddComponent<UITexture>();
        UITexture sixShade_Ongameobject_UITexture  = sixShade_Ongameobject.AddComponent<UITexture>();
        SelectElement4SelectRole sixSelectedBtngameObject_SelectElement4SelectRole  = sixSelectedBtngameObject.AddComponent<SelectElement4SelectRole>();
        UITexture sixSelectedBtngameObject_UITexture  = sixSelectedBtngameObject.AddComponent<UITexture>();
        UITexture sixOffgameObject_UITexture  = sixOffgameObject.AddComponent<UITexture>();
        UITexture sixShade_Offgameobject_UITexture  = sixShade_Offgameobject.AddComponent<UITexture>();
        UITexture sixShadegameObject_UITexture  = sixShadegameObject.AddComponent<UITexture>();
        UITexture sixPropgameObject_UITexture  = sixPropgameObject.AddComponent<UITexture>();
        UISprite sixNamegameObject_UISprite  = sixNamegameObject.AddComponent<UISprite>();
        UISprite roleTitlegameObject_UISprite  = roleTitlegameObject.AddComponent<UISprite>();
        //texture
        background.mainTexture = AssetsData.GetTexture("ThemeBackground");
        background.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        // Depth 1 is the lowest value set in this method, so the theme background sits under the
        // root panel's other widgets.
        background.depth = 1; 
        mainFramegameObject_01_UITexture.mainTexture = AssetsData.GetTexture("RoleSelect_BackGroud_01");
        mainFramegameObject_01_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        // With a TopLeft pivot, localPosition places each texture's top-left corner. The frame
        // pieces are laid out from x = 0 to the right.
        mainFramegameObject_01_UITexture.pivot = UIWidget.Pivot.TopLeft; 
        mainFramegameObject_01_UITexture.transform.localPosition = new Vector3(0f,0f,0f); 
        mainFramegameObject_02_UITexture.mainTexture = AssetsData.GetTexture("RoleSelect_BackGroud_02");
        mainFramegameObject_02_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        mainFramegameObject_02_UITexture.pivot = UIWidget.Pivot.TopLeft; 
        // The second frame piece starts 32 units right of the first, and the shade starts at 1344.
        mainFramegameObject_02_UITexture.transform.localPosition = new Vector3(32f,0f,0f); 
        mainFrameShadegameObject_UITexture.mainTexture = AssetsData.GetTexture("RoleSelect_BackGroud_03");
        mainFrameShadegameObject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        mainFrameShadegameObject_UITexture.pivot = UIWidget.Pivot.TopLeft; 
        mainFrameShadegameObject_UITexture.transform.localPosition = new Vector3(1344f,0f,0f); 
        roleTitlegameObject_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        roleTitlegameObject_UISprite.spriteName = "RoldSelectTitle";
        roleTitlegameObject_UISprite.depth = 3; 		
        makegirlbuttongameObject_UISprite.spriteName = "PassRule_Pushbutton";
        makegirlbuttongameObject_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        // The word sprite on the button uses depth 12, one above the button's 11, so it is drawn
        // on top of it.
        makegirlbuttongameObject_UISprite.depth = 11; 
        makegirlbuttongameObject_ButtonClick.hover=new Color(0.6f,1f,0.2f,1);
        makegirlbuttongameObject_ButtonClick.duration=0.2f;
        wordgameObject_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        wordgameObject_UISprite.spriteName = "GetMapWord";
        wordgameObject_UISprite.depth = 12; 
        makegameObject_UISprite.spriteName = "Effect";
        makegameObject_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        makegameObject_UISprite.depth = 7;
        //label name
        inputLabelgameObject_UILabel.maxLineCount = 8;
        inputLabelgameObject_UILabel.font = AssetsData.GetFontObject("W7_0");
        inputLabelgameObject_UILabel.depth = 22;
        // With a Left pivot, the label's left edge is anchored at x = -156, so text grows to the
        // right from there. The z value -7 sits closer to the camera than siblings at z 0.
        inputLabelgameObject_UILabel.pivot = UIWidget.Pivot.Left;
        inputLabelgameObject_UILabel.transform.localPosition = new Vector3(-156f, -3f, -7f);
        // The UIInput edits text through this label. If this link is left out, typed text has no
        // widget to show in.
        inputInputgameObject_UIInput.label = inputLabelgameObject_UILabel;
        inputInputgameObject_UIInput.maxChars = 20;
        inputInputgameObject_UIInput.autoCorrect = true;
        inputBackgameObject_UISprite.spriteName = "NameFrame";
        inputBackgameObject_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        // The name frame and the dice both use depth 10. The label at 22 is drawn above them, and
        // the text sprite at 9 below.
        inputBackgameObject_UISprite.depth = 10;
        inputRandomgameObject_UISprite.spriteName = "Dice";
        inputRandomgameObject_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        inputRandomgameObject_UISprite.depth = 10;
        inputRandomgameObject_ButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1);
        inputRandomgameObject_ButtonClick.duration = 0.2f;
        // isBtnPanel is set only on the dice. The make button keeps the component's default.
        inputRandomgameObject_ButtonClick.isBtnPanel = false;
        inputTextgameObject_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        inputTextgameObject_UISprite.spriteName = "RoleNameWord";      
        inputTextgameObject_UISprite.depth = 9;
        bottompressedgameObject_UISprite.spriteName = "ModifyBtn";
        bottompressedgameObject_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        bottompressedgameObject_UISprite.depth = 11;

        //five
        fiveOngameObject_UITexture.mainTexture = AssetsData.GetTexture("RoleSelect_Frame_01");
        fiveOngameObject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        fiveOngameObject_UITexture.pivot = UIWidget.Pivot.TopLeft;
        fiveOngameObject_UITexture.transform.localPosition = new Vector3(0f, 0f, 0f);
        fiveShade_Ongameobject_UITexture.mainTexture = AssetsData.GetTexture("RoleSelect_Frame_02");
        fiveShade_Ongameobject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        fiveShade_Ongameobject_UITexture.pivot = UIWidget.Pivot.TopLeft;
        // The state images stack from the button's top-left: on at (0,0), shade on and selected at
        // y -64 (selected also at x 40), off at (367,-64), and shade off at y -512.
        fiveShade_Ongameobject_UITexture.transform.localPosition = new Vector3(0f, -64f, 0f);
        fiveSelectedBtngameObject_UITexture.mainTexture = AssetsData.GetTexture("RoleSelect_Frame_03");
        fiveSelectedBtngameObject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        fiveSelectedBtngameObject_UITexture.pivot = UIWidget.Pivot.TopLeft;
        fiveSelectedBtngameObject_UITexture.transform.localPosition = new Vector3(40f, -64f, 0f);
        fiveSelectedBtngameObject_SelectElement4SelectRole.duration = 0.2f;
        // The selected child gets targetScale 1.05 with duration 0.2. It has no localScale value
        // here.
        fiveSelectedBtngameObject_SelectElement4SelectRole.targetScale = new Vector3(1.05f, 1.05f, 1f);
        fiveOffgameObject_UITexture.mainTexture = AssetsData.GetTexture("RoleSelect_Frame_04");
        fiveOffgameObject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        fiveOffgameObject_UITexture.pivot = UIWidget.Pivot.TopLeft;
        fiveOffgameObject_UITexture.transform.localPosition = new Vector3(367f, -64f, 0f);
        fiveShade_Offgameobject_UITexture.mainTexture = AssetsData.GetTexture("RoleSelect_Frame_05");
        fiveShade_Offgameobject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        fiveShade_Offgameobject_UITexture.pivot = UIWidget.Pivot.TopLeft;
        fiveShade_Offgameobject_UITexture.transform.localPosition = new Vector3(0f, -512f, 0f);
        fiveBtngameObject_SelectElement4SelectRole.duration = 0.2f;
        // The button gets localScale 0.93 and targetScale 1, so the target is about 7.5% larger
        // than the start (1 / 0.93 ≈ 1.075).
        fiveBtngameObject_SelectElement4SelectRole.localScale = new Vector3(0.93f, 0.93f, 0.93f);
        fiveBtngameObject_SelectElement4SelectRole.targetScale = new Vector3(1f, 1f, 1f);
        // The shade and prop textures get no pivot or position, so they keep the pivot and
        // position of the prefab objects.
        fiveShadegameObject_UITexture.mainTexture = AssetsData.GetTexture("RoleSelect_Frame_shade");
        fiveShadegameObject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        fivePropgameObject_UITexture.mainTexture = AssetsData.GetTexture("prop8001");
        fivePropgameObject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        // The name sprite starts with the "_off" variant.
        fiveNamegameObject_UISprite.spriteName = "JuniorBrother_off";
        fiveNamegameObject_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        //six
        sixOngameObject_UITexture.mainTexture = AssetsData.GetTexture("RoleSelect_Frame_01");
        sixOngameObject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        sixOngameObject_UITexture.pivot = UIWidget.Pivot.TopLeft;
        sixOngameObject_UITexture.transform.localPosition = new Vector3(0f, 0f, 0f);
        sixShade_Ongameobject_UITexture.mainTexture = AssetsData.GetTexture("RoleSelect_Frame_02");
        sixShade_Ongameobject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        sixShade_Ongameobject_UITexture.pivot = UIWidget.Pivot.TopLeft;
        sixShade_Ongameobject_UITexture.transform.localPosition = new Vector3(0f, -64f, 0f);
        sixSelectedBtngameObject_UITexture.mainTexture = AssetsData.GetTexture("RoleSelect_Frame_03");
        sixSelectedBtngameObject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        sixSelectedBtngameObject_UITexture.pivot = UIWidget.Pivot.TopLeft;
        sixSelectedBtngameObject_UITexture.transform.localPosition = new Vector3(40f, -64f, 0f);
        sixSelectedBtngameObject_SelectElement4SelectRole.duration = 0.2f;
        sixSelectedBtngameObject_SelectElement4SelectRole.targetScale = new Vector3(1.05f, 1.05f, 1f);
        sixOffgameObject_UITexture.mainTexture = AssetsData.GetTexture("RoleSelect_Frame_04");
        sixOffgameObject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        sixOffgameObject_UITexture.pivot = UIWidget.Pivot.TopLeft;
        sixOffgameObject_UITexture.transform.localPosition = new Vector3(367f, -64f, 0f);
        sixShade_Offgameobject_UITexture.mainTexture = AssetsData.GetTexture("RoleSelect_Frame_05");
        sixShade_Offgameobject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        sixShade_Offgameobject_UITexture.pivot = UIWidget.Pivot.TopLeft;
        sixShade_Offgameobject_UITexture.transform.localPosition = new Vector3(0f, -512f, 0f);
        sixBtngameObject_SelectElement4SelectRole.duration = 0.2f;
        sixBtngameObject_SelectElement4SelectRole.localScale = new Vector3(0.93f, 0.93f, 0.93f);
        sixBtngameObject_SelectElement4SelectRole.targetScale = new Vector3(1f, 1f, 1f);
        sixShadegameObject_UITexture.mainTexture = AssetsData.GetTexture("RoleSelect_Frame_shade");
        sixShadegameObject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        // One of the two lines that differ from five: prop8002 instead of prop8001.
        sixPropgameObject_UITexture.mainTexture = AssetsData.GetTexture("prop8002");
        sixPropgameObject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        // The other differing line: the six name sprite.
        sixNamegameObject_UISprite.spriteName = "JuniorSister_off";
        sixNamegameObject_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");

		//script
        selectrole.type = WindowType.selectRole;
        selectrole.level = UILevel.BACK_GROUD;
        selectrole.rolePanel = rolegameObject.transform;
        selectrole.BackGroud = background;
        selectrole.nameLabel = inputLabelgameObject_UILabel;
        selectrole.MainPanel = mainGameObject.transform;
        selectrole.dice = inputRandomgameObject;
        // makeSureBtn is the button object that carries the UISprite, UIEventListener and
        // ButtonClick added above.
        selectrole.makeSureBtn = makegirlbuttongameObject;
    }
	#endregion
	
	#region 选择关卡界面预制件初始化
	
    /// <summary>
    /// Prepares one scene entry prefab. Child 0 is an item with five picture layers, and children
    /// 1–5 are the star text, star, lock, theme icon and theme name. Components are added first and
    /// then configured, as in initSelectRole.
    /// </summary>
    private static void initSence(GameObject sence)
    {
        //gameobject
        Transform senciTransform = sence.transform;
        // The item's children in order are picture background, picture, language frame, language
        // item and picture shade. The item object itself gets the click and drag scripts.
        GameObject senceItemgameObject = senciTransform.GetChild(0).gameObject; 
        Transform senceItemTransform = senceItemgameObject.transform; 
        GameObject senceItemPicBackGroudgameObject = senceItemTransform.GetChild(0).gameObject; 
        GameObject senceItemPicItemgameObject = senceItemTransform.GetChild(1).gameObject; 
        GameObject senceItemLanguagegameObject = senceItemTransform.GetChild(2).gameObject; 
        GameObject senceItemLanguageItemgameObject = senceItemTransform.GetChild(3).gameObject; 
        GameObject senceItemPicShadegameObject = senceItemTransform.GetChild(4).gameObject; 
        GameObject senceItemStarTextgameObject = senciTransform.GetChild(1).gameObject; 
        GameObject senceStargameObject = senciTransform.GetChild(2).gameObject; 
        GameObject senceThemeLockgameObject = senciTransform.GetChild(3).gameObject; 
        GameObject senceThemeIcongameObject = senciTransform.GetChild(4).gameObject; 
        GameObject senceThemeNamegameObject = senciTransform.GetChild(5).gameObject; 
		
        //script
        SenceItemHandler seneItem = sence.AddComponent<SenceItemHandler>();
        // The root gets a UIPanel, a SenceItemHandler and a ScaleAnimation. The ScaleAnimation's
        // duration and curve are set at the end of this method.
        UIPanel mainPanle = sence.AddComponent<UIPanel>();
        ScaleAnimation ScaleAnimation = sence.AddComponent<ScaleAnimation>();
        SenceItemClick SenceItemClick = senceItemgameObject.AddComponent<SenceItemClick>();
        SenceDraggablePanel SenceDraggablePanel = senceItemgameObject.AddComponent<SenceDraggablePanel>();
        UITexture senceItemPicBackGroudgameObject_UITexture  = senceItemPicBackGroudgameObject.AddComponent<UITexture>();
        UITexture senceItemPicItemgameObject_UITexture  = senceItemPicItemgameObject.AddComponent<UITexture>();
        UITexture senceItemLanguagegameObject_UITexture  = senceItemLanguagegameObject.AddComponent<UITexture>();
        UITexture senceItemLanguageItemgameObject_UITexture  = senceItemLanguageItemgameObject.AddComponent<UITexture>();
        UITexture senceItemPicShadegameObject_UITexture  = senceItemPicShadegameObject.AddComponent<UITexture>();
        UILabel senceItemStarTextgameObject_UILabel  = senceItemStarTextgameObject.AddComponent<UILabel>();
        UISprite senceStargameObject_UISprite  = senceStargameObject.AddComponent<UISprite>();
        UISprite senceThemeLockgameObject_UISprite  = senceThemeLockgameObject.AddComponent<UISprite>();
        RockWaveAnimation senceThemeLockgameObject_RockWaveAnimation  = senceThemeLockgameObject.AddComponent<RockWaveAnimation>();
        UISprite senceThemeIcongameObject_UISprite  = senceThemeIcongameObject.AddComponent<UISprite>();
        UILabel senceThemeNamegameObject_UILabel = senceThemeNamegameObject.AddComponent<UILabel>();

        // The picture layers use TopLeft pivots. The background is at (0,0), the picture and the
        // language frame share y -59 (the frame starts at x 813), and the shade is at y -524.
        senceItemPicBackGroudgameObject_UITexture.mainTexture = AssetsData.GetTexture("Map_1_on");
        senceItemPicBackGroudgameObject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        senceItemPicBackGroudgameObject_UITexture.pivot = UIWidget.Pivot.TopLeft;
        senceItemPicBackGroudgameObject_UITexture.transform.localPosition = new Vector3(0f, 0f, 0f);
        senceItemPicItemgameObject_UITexture.mainTexture = AssetsData.GetTexture("Map_2_on");
        senceItemPicItemgameObject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        senceItemPicItemgameObject_UITexture.pivot = UIWidget.Pivot.TopLeft;
        senceItemPicItemgameObject_UITexture.transform.localPosition = new Vector3(0f, -59f, 0f);
        senceItemLanguagegameObject_UITexture.mainTexture = AssetsData.GetTexture("Map_4_on");
        senceItemLanguagegameObject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        senceItemLanguagegameObject_UITexture.pivot = UIWidget.Pivot.TopLeft;
        senceItemLanguagegameObject_UITexture.transform.localPosition = new Vector3(813f, -59f, 0f);
        // The language item gets a shader, pivot and position, but no texture in this method.
        senceItemLanguageItemgameObject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        senceItemLanguageItemgameObject_UITexture.pivot = UIWidget.Pivot.TopLeft;
        // The z value 1 places the language item slightly behind siblings at z 0.
        senceItemLanguageItemgameObject_UITexture.transform.localPosition = new Vector3(38f, -42f, 1f);
        senceItemPicShadegameObject_UITexture.mainTexture = AssetsData.GetTexture("Map_5_on");
        senceItemPicShadegameObject_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        senceItemPicShadegameObject_UITexture.pivot = UIWidget.Pivot.TopLeft;
        senceItemPicShadegameObject_UITexture.transform.localPosition = new Vector3(0f, -524f, 0f);
        SenceItemClick.hover=new Color(0.6f,1f,0.2f,1);
        SenceItemClick.duration=0.2f;
        // Both drag links are explicitly null, and nothing in this method fills them.
        SenceDraggablePanel.selectLevelHandler = null;
        SenceDraggablePanel.senceDragPanel = null;
        // The star count label uses depth 5 over the star sprite at depth 2. No text is set here.
        senceItemStarTextgameObject_UILabel.font = AssetsData.GetFontObject("AndroidStarNumber");
        senceItemStarTextgameObject_UILabel.depth = 5;
        senceStargameObject_UISprite.spriteName = "Star_on";
        senceStargameObject_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        senceStargameObject_UISprite.depth = 2;
        senceThemeLockgameObject_UISprite.spriteName = "ThemeLock";
        senceThemeLockgameObject_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        senceThemeLockgameObject_UISprite.depth = 5;

        // The rock wave component starts disabled. Unity doesn't run Update on a disabled
        // MonoBehaviour, so these values take effect only after something enables it.
        senceThemeLockgameObject_RockWaveAnimation.enabled = false;
        senceThemeLockgameObject_RockWaveAnimation.rShift = 20f;
        senceThemeLockgameObject_RockWaveAnimation.xShift = 40f;
        senceThemeLockgameObject_RockWaveAnimation.waitTime = 2f;
        senceThemeLockgameObject_RockWaveAnimation.speed = 700f;
        // rockNum is an integer count. The other rock wave fields are floats.
        senceThemeLockgameObject_RockWaveAnimation.rockNum = 2;
        senceThemeIcongameObject_UISprite.spriteName = "sence1";
        senceThemeIcongameObject_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        // The theme icon uses depth 2 and the theme name depth 3, so the name is drawn above the
        // icon.
        senceThemeIcongameObject_UISprite.depth =2;
        senceThemeNamegameObject_UILabel.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
        senceThemeNamegameObject_UILabel.depth =3;
        senceThemeNamegameObject_UILabel.pivot = UIWidget.Pivot.TopLeft;
        // With a TopLeft pivot, the name label's top-left corner is at x ≈ -56, y ≈ -239.1. The z
        // value -1 puts it in front of siblings at z 0.
        senceThemeNamegameObject_UILabel.transform.localPosition = new Vector3(-55.999996f, -239.12335f, -1f);
        ScaleAnimation.duration = 0.2f;
        // Keyframe arguments are (time, value, inTangent, outTangent). The tangents between (0,0)
        // and (1,1) are both 1, which matches the slope of the straight line between the two keys.
        // The curve is therefore linear inside that range: at time 0.5 it returns 0.5.
        ScaleAnimation.animationCurve = new AnimationCurve(new Keyframe[] { new Keyframe(0f,0f,0f,1f),new Keyframe(1f,1f,1f,0f)});

    }
	#endregion




}
