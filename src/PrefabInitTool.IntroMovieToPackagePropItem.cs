/*
 * Builds four UI prefabs at runtime by attaching NGUI components to an existing GameObject
 * hierarchy and configuring them: an intro sequence, a login screen, a guide overlay and a bag
 * item slot. Each method finds its root's children by fixed index with GetChild, adds widgets,
 * panels and input components to them, then fills in textures, atlases, sprites, shaders, depths,
 * pivots and positions from AssetsData lookups by name. Each method ends by giving a handler
 * component its window type, UI level and the objects or widgets it will drive. The methods share
 * no state, and each depends on the child order of the hierarchy it is given.
 */
using UnityEngine;

public partial class PrefabInitTool
{
    /// <summary>
    /// Equips the intro root, whose children must be, in order, a background, a next button, a jump
    /// button, the longLine1 container, the longLine2 container and a foreground. longLine1 needs
    /// at least eight children and longLine2 at least sixteen, each with an image at child index 0.
    /// GetChild throws when an index is out of range, so removing or reordering a node in the
    /// prefab makes this method fail instead of skipping that node.
    /// </summary>
    private static void initIntroMovie(GameObject introMovie)
    {
        // The handler is added before anything is configured; if the root is active, Unity runs
        // the handler's Awake inside AddComponent, before the fields at the end of this method are
        // filled.
        IntroMovieHandler introMovieHandler = introMovie.AddComponent<IntroMovieHandler>();
        // In NGUI a widget is drawn by its nearest UIPanel ancestor, so the background, both
        // buttons, the foreground and the longLine2_1 image render through this root panel.
        UIPanel uIPanel = introMovie.AddComponent<UIPanel>();
        GameObject backGround = introMovie.transform.GetChild(0).gameObject;
        UITexture backGround_UITexture = backGround.AddComponent<UITexture>();
        // Each button gets the same trio of components: a sprite for its look, a ButtonClick whose
        // hover and duration are set further down, and a UIEventListener.
        GameObject nextBtn = introMovie.transform.GetChild(1).gameObject;
        UISprite nextBtn_UISprite = nextBtn.AddComponent<UISprite>();
        ButtonClick nextBtn_ButtonClick = nextBtn.AddComponent<ButtonClick>();
        UIEventListener nextBtn_UIEventListener = nextBtn.AddComponent<UIEventListener>();
        GameObject jumpBtn = introMovie.transform.GetChild(2).gameObject;
        UISprite jumpBtn_UISprite = jumpBtn.AddComponent<UISprite>();
        ButtonClick jumpBtn_ButtonClick = jumpBtn.AddComponent<ButtonClick>();
        UIEventListener jumpBtn_UIEventListener = jumpBtn.AddComponent<UIEventListener>();
        GameObject longLine1 = introMovie.transform.GetChild(3).gameObject;
        GameObject longLine1_1 = longLine1.transform.GetChild(0).gameObject;
        // Every longLine1 entry gets its own UIPanel, so each image is drawn by its entry's panel
        // rather than by the root panel.
        UIPanel longLine1_1_UIPanel = longLine1_1.AddComponent<UIPanel>();
        GameObject longLine1_1_img1 = longLine1_1.transform.GetChild(0).gameObject;
        UITexture longLine1_1_img1_UITexture = longLine1_1_img1.AddComponent<UITexture>();
        GameObject longLine1_2 = longLine1.transform.GetChild(1).gameObject;
        UIPanel longLine1_2_UIPanel = longLine1_2.AddComponent<UIPanel>();
        GameObject longLine1_2_img1 = longLine1_2.transform.GetChild(0).gameObject;
        UITexture longLine1_2_img1_UITexture = longLine1_2_img1.AddComponent<UITexture>();
        GameObject longLine1_3 = longLine1.transform.GetChild(2).gameObject;
        UIPanel longLine1_3_UIPanel = longLine1_3.AddComponent<UIPanel>();
        GameObject longLine1_3_img1 = longLine1_3.transform.GetChild(0).gameObject;
        UITexture longLine1_3_img1_UITexture = longLine1_3_img1.AddComponent<UITexture>();
        GameObject longLine1_4 = longLine1.transform.GetChild(3).gameObject;
        UIPanel longLine1_4_UIPanel = longLine1_4.AddComponent<UIPanel>();
        GameObject longLine1_4_img1 = longLine1_4.transform.GetChild(0).gameObject;
        UITexture longLine1_4_img1_UITexture = longLine1_4_img1.AddComponent<UITexture>();
        GameObject longLine1_5 = longLine1.transform.GetChild(4).gameObject;
        UIPanel longLine1_5_UIPanel = longLine1_5.AddComponent<UIPanel>();
        GameObject longLine1_5_img1 = longLine1_5.transform.GetChild(0).gameObject;
        UITexture longLine1_5_img1_UITexture = longLine1_5_img1.AddComponent<UITexture>();
        GameObject longLine1_6 = longLine1.transform.GetChild(5).gameObject;
        UIPanel longLine1_6_UIPanel = longLine1_6.AddComponent<UIPanel>();
        GameObject longLine1_6_img1 = longLine1_6.transform.GetChild(0).gameObject;
        UITexture longLine1_6_img1_UITexture = longLine1_6_img1.AddComponent<UITexture>();
        GameObject longLine1_7 = longLine1.transform.GetChild(6).gameObject;
        UIPanel longLine1_7_UIPanel = longLine1_7.AddComponent<UIPanel>();
        GameObject longLine1_7_img1 = longLine1_7.transform.GetChild(0).gameObject;
        UITexture longLine1_7_img1_UITexture = longLine1_7_img1.AddComponent<UITexture>();
        GameObject longLine1_8 = longLine1.transform.GetChild(7).gameObject;
        UIPanel longLine1_8_UIPanel = longLine1_8.AddComponent<UIPanel>();
        GameObject longLine1_8_img1 = longLine1_8.transform.GetChild(0).gameObject;
        UITexture longLine1_8_img1_UITexture = longLine1_8_img1.AddComponent<UITexture>();
        GameObject longLine2 = introMovie.transform.GetChild(4).gameObject;
        GameObject longLine2_1 = longLine2.transform.GetChild(0).gameObject;
        // Unlike its fifteen siblings, longLine2_1 gets no UIPanel, so its image falls back to the
        // root panel added at the start.
        GameObject longLine2_1_img1 = longLine2_1.transform.GetChild(0).gameObject;
        UITexture longLine2_1_img1_UITexture = longLine2_1_img1.AddComponent<UITexture>();
        GameObject longLine2_2 = longLine2.transform.GetChild(1).gameObject;
        UIPanel longLine2_2_UIPanel = longLine2_2.AddComponent<UIPanel>();
        GameObject longLine2_2_img1 = longLine2_2.transform.GetChild(0).gameObject;
        UITexture longLine2_2_img1_UITexture = longLine2_2_img1.AddComponent<UITexture>();
        // longLine2_2 holds three image children, not one; all three are given the same texture
        // below and are told apart only by depth.
        GameObject longLine2_2_img2 = longLine2_2.transform.GetChild(1).gameObject;
        UITexture longLine2_2_img2_UITexture = longLine2_2_img2.AddComponent<UITexture>();
        GameObject longLine2_2_img3 = longLine2_2.transform.GetChild(2).gameObject;
        UITexture longLine2_2_img3_UITexture = longLine2_2_img3.AddComponent<UITexture>();
        GameObject longLine2_3 = longLine2.transform.GetChild(2).gameObject;
        UIPanel longLine2_3_UIPanel = longLine2_3.AddComponent<UIPanel>();
        GameObject longLine2_3_img1 = longLine2_3.transform.GetChild(0).gameObject;
        UITexture longLine2_3_img1_UITexture = longLine2_3_img1.AddComponent<UITexture>();
        GameObject longLine2_4 = longLine2.transform.GetChild(3).gameObject;
        UIPanel longLine2_4_UIPanel = longLine2_4.AddComponent<UIPanel>();
        GameObject longLine2_4_img1 = longLine2_4.transform.GetChild(0).gameObject;
        UITexture longLine2_4_img1_UITexture = longLine2_4_img1.AddComponent<UITexture>();
        GameObject longLine2_5 = longLine2.transform.GetChild(4).gameObject;
        UIPanel longLine2_5_UIPanel = longLine2_5.AddComponent<UIPanel>();
        GameObject longLine2_5_img1 = longLine2_5.transform.GetChild(0).gameObject;
        UITexture longLine2_5_img1_UITexture = longLine2_5_img1.AddComponent<UITexture>();
        GameObject longLine2_6 = longLine2.transform.GetChild(5).gameObject;
        UIPanel longLine2_6_UIPanel = longLine2_6.AddComponent<UIPanel>();
        GameObject longLine2_6_img1 = longLine2_6.transform.GetChild(0).gameObject;
        UITexture longLine2_6_img1_UITexture = longLine2_6_img1.AddComponent<UITexture>();
        GameObject longLine2_7 = longLine2.transform.GetChild(6).gameObject;
        UIPanel longLine2_7_UIPanel = longLine2_7.AddComponent<UIPanel>();
        GameObject longLine2_7_img1 = longLine2_7.transform.GetChild(0).gameObject;
        UITexture longLine2_7_img1_UITexture = longLine2_7_img1.AddComponent<UITexture>();
        // longLine2_7 also holds a second image child, which later receives the same texture as
        // the first.
        GameObject longLine2_7_img2 = longLine2_7.transform.GetChild(1).gameObject;
        UITexture longLine2_7_img2_UITexture = longLine2_7_img2.AddComponent<UITexture>();
        GameObject longLine2_8 = longLine2.transform.GetChild(7).gameObject;
        UIPanel longLine2_8_UIPanel = longLine2_8.AddComponent<UIPanel>();
        GameObject longLine2_8_img1 = longLine2_8.transform.GetChild(0).gameObject;
        UITexture longLine2_8_img1_UITexture = longLine2_8_img1.AddComponent<UITexture>();
        GameObject longLine2_9 = longLine2.transform.GetChild(8).gameObject;
        UIPanel longLine2_9_UIPanel = longLine2_9.AddComponent<UIPanel>();
        GameObject longLine2_9_img1 = longLine2_9.transform.GetChild(0).gameObject;
        UITexture longLine2_9_img1_UITexture = longLine2_9_img1.AddComponent<UITexture>();
        GameObject longLine2_10 = longLine2.transform.GetChild(9).gameObject;
        UIPanel longLine2_10_UIPanel = longLine2_10.AddComponent<UIPanel>();
        GameObject longLine2_10_img1 = longLine2_10.transform.GetChild(0).gameObject;
        UITexture longLine2_10_img1_UITexture = longLine2_10_img1.AddComponent<UITexture>();
        GameObject longLine2_11 = longLine2.transform.GetChild(10).gameObject;
        UIPanel longLine2_11_UIPanel = longLine2_11.AddComponent<UIPanel>();
        GameObject longLine2_11_img1 = longLine2_11.transform.GetChild(0).gameObject;
        UITexture longLine2_11_img1_UITexture = longLine2_11_img1.AddComponent<UITexture>();
        GameObject longLine2_12 = longLine2.transform.GetChild(11).gameObject;
        UIPanel longLine2_12_UIPanel = longLine2_12.AddComponent<UIPanel>();
        GameObject longLine2_12_img1 = longLine2_12.transform.GetChild(0).gameObject;
        UITexture longLine2_12_img1_UITexture = longLine2_12_img1.AddComponent<UITexture>();
        GameObject longLine2_13 = longLine2.transform.GetChild(12).gameObject;
        UIPanel longLine2_13_UIPanel = longLine2_13.AddComponent<UIPanel>();
        GameObject longLine2_13_img1 = longLine2_13.transform.GetChild(0).gameObject;
        UITexture longLine2_13_img1_UITexture = longLine2_13_img1.AddComponent<UITexture>();
        GameObject longLine2_14 = longLine2.transform.GetChild(13).gameObject;
        UIPanel longLine2_14_UIPanel = longLine2_14.AddComponent<UIPanel>();
        GameObject longLine2_14_img1 = longLine2_14.transform.GetChild(0).gameObject;
        UITexture longLine2_14_img1_UITexture = longLine2_14_img1.AddComponent<UITexture>();
        GameObject longLine2_15 = longLine2.transform.GetChild(14).gameObject;
        UIPanel longLine2_15_UIPanel = longLine2_15.AddComponent<UIPanel>();
        GameObject longLine2_15_img1 = longLine2_15.transform.GetChild(0).gameObject;
        UITexture longLine2_15_img1_UITexture = longLine2_15_img1.AddComponent<UITexture>();
        GameObject longLine2_16 = longLine2.transform.GetChild(15).gameObject;
        UIPanel longLine2_16_UIPanel = longLine2_16.AddComponent<UIPanel>();
        GameObject longLine2_16_img1 = longLine2_16.transform.GetChild(0).gameObject;
        UITexture longLine2_16_img1_UITexture = longLine2_16_img1.AddComponent<UITexture>();
        GameObject foreGround = introMovie.transform.GetChild(5).gameObject;
        UITexture foreGround_UITexture = foreGround.AddComponent<UITexture>();
        // All widget setup happens after every component exists, so a missing child stops the
        // method before any property is written.
        backGround_UITexture.mainTexture = AssetsData.GetTexture("IntroMovieUp");
        backGround_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        // With pivot Top, the local position is the texture's top edge: the background hangs down
        // from y = 540, at z = -5.
        backGround_UITexture.pivot = UIWidget.Pivot.Top;
        backGround.transform.localPosition = new Vector3(0f, 540f, -5f);
        nextBtn_UISprite.spriteName = "NextBtn";
        nextBtn_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        nextBtn_UISprite.pivot = UIWidget.Pivot.BottomRight;
        // Pivot BottomRight makes this position the sprite's bottom-right corner, so the button
        // extends up and to the left of (942.7396, -523).
        nextBtn.transform.localPosition = new Vector3(942.7396f, -523f, -20f);
        nextBtn_ButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        nextBtn_ButtonClick.duration = 0.2f;
        nextBtn_ButtonClick.isBtnPanel = false;
        // The jump button gets no pivot or position here, so it keeps the sprite's default pivot
        // and whatever transform the prefab already has.
        jumpBtn_UISprite.spriteName = "JumpBtn";
        jumpBtn_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        jumpBtn_ButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        jumpBtn_ButtonClick.duration = 0.2f;
        jumpBtn_ButtonClick.isBtnPanel = false;
        // Only some images get a depth; the others keep the UITexture default, and the entries
        // with depth 1 here each share their panel with no other widget.
        longLine1_1_img1_UITexture.mainTexture = AssetsData.GetTexture("1_4");
        longLine1_1_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine1_2_img1_UITexture.mainTexture = AssetsData.GetTexture("1_5");
        longLine1_2_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine1_2_img1_UITexture.depth = 1;
        longLine1_3_img1_UITexture.mainTexture = AssetsData.GetTexture("1_7");
        longLine1_3_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine1_3_img1_UITexture.depth = 1;
        longLine1_4_img1_UITexture.mainTexture = AssetsData.GetTexture("1_1");
        longLine1_4_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine1_4_img1_UITexture.pivot = UIWidget.Pivot.Left;
        longLine1_4_img1.transform.localPosition = new Vector3(0f, 0f, 0f);
        longLine1_5_img1_UITexture.mainTexture = AssetsData.GetTexture("1_2");
        longLine1_5_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine1_5_img1_UITexture.depth = 1;
        longLine1_6_img1_UITexture.mainTexture = AssetsData.GetTexture("1_3");
        longLine1_6_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine1_6_img1_UITexture.depth = 1;
        longLine1_7_img1_UITexture.mainTexture = AssetsData.GetTexture("1_6");
        longLine1_7_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine1_7_img1_UITexture.pivot = UIWidget.Pivot.Right;
        longLine1_7_img1.transform.localPosition = new Vector3(0f, 0f, 0f);
        longLine1_8_img1_UITexture.mainTexture = AssetsData.GetTexture("1_8");
        longLine1_8_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine1_8_img1_UITexture.depth = 1;
        longLine2_1_img1_UITexture.mainTexture = AssetsData.GetTexture("2_1");
        longLine2_1_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine2_1_img1_UITexture.pivot = UIWidget.Pivot.Left;
        longLine2_1_img1.transform.localPosition = new Vector3(0f, 0f, 0f);
        longLine2_2_img1_UITexture.mainTexture = AssetsData.GetTexture("2_4");
        longLine2_2_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        // The three longLine2_2 images share texture "2_4" with depths 0 (default), 2 and 1;
        // within that panel img2 draws on top, img3 under it and img1 at the bottom.
        longLine2_2_img2_UITexture.mainTexture = AssetsData.GetTexture("2_4");
        longLine2_2_img2_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine2_2_img2_UITexture.depth = 2;
        longLine2_2_img3_UITexture.mainTexture = AssetsData.GetTexture("2_4");
        longLine2_2_img3_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine2_2_img3_UITexture.depth = 1;
        longLine2_3_img1_UITexture.mainTexture = AssetsData.GetTexture("2_8");
        longLine2_3_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine2_4_img1_UITexture.mainTexture = AssetsData.GetTexture("2_2");
        longLine2_4_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine2_5_img1_UITexture.mainTexture = AssetsData.GetTexture("2_3");
        longLine2_5_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine2_6_img1_UITexture.mainTexture = AssetsData.GetTexture("2_10");
        longLine2_6_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine2_7_img1_UITexture.mainTexture = AssetsData.GetTexture("2_9");
        longLine2_7_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine2_7_img2_UITexture.mainTexture = AssetsData.GetTexture("2_9");
        longLine2_7_img2_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine2_8_img1_UITexture.mainTexture = AssetsData.GetTexture("2_11");
        longLine2_8_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        // Depth 3 is the highest widget depth set anywhere in this method, though it only orders
        // widgets inside longLine2_8's own panel.
        longLine2_8_img1_UITexture.depth = 3;
        longLine2_9_img1_UITexture.mainTexture = AssetsData.GetTexture("2_5");
        longLine2_9_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine2_10_img1_UITexture.mainTexture = AssetsData.GetTexture("2_12");
        longLine2_10_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine2_10_img1_UITexture.pivot = UIWidget.Pivot.Right;
        // As with longLine1_7, pivot Right at the origin makes this image extend leftwards from
        // its entry.
        longLine2_10_img1.transform.localPosition = new Vector3(0f, 0f, 0f);
        longLine2_11_img1_UITexture.mainTexture = AssetsData.GetTexture("2_6");
        longLine2_11_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        // This entry reuses texture "1_2", the same name already given to longLine1_5's image.
        longLine2_12_img1_UITexture.mainTexture = AssetsData.GetTexture("1_2");
        longLine2_12_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine2_13_img1_UITexture.mainTexture = AssetsData.GetTexture("2_7");
        longLine2_13_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine2_14_img1_UITexture.mainTexture = AssetsData.GetTexture("2_14");
        longLine2_14_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine2_15_img1_UITexture.mainTexture = AssetsData.GetTexture("2_15");
        longLine2_15_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        longLine2_16_img1_UITexture.mainTexture = AssetsData.GetTexture("2_16");
        longLine2_16_img1_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        foreGround_UITexture.mainTexture = AssetsData.GetTexture("IntroMovieDown");
        foreGround_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        // The foreground mirrors the background: pivot Bottom at y = -540 puts its bottom edge
        // there, and both sit at z = -5.
        foreGround_UITexture.pivot = UIWidget.Pivot.Bottom;
        foreGround.transform.localPosition = new Vector3(0f, -540f, -5f);
        // Only the jump and next buttons are handed to the handler; the strip entries and the
        // background are not referenced by it.
        introMovieHandler.type = WindowType.introMovie;
        introMovieHandler.level = UILevel.BACK_GROUD;
        introMovieHandler.jumpBtn = jumpBtn;
        introMovieHandler.nextBtn = nextBtn;
    }

    /// <summary>
    /// Equips the login root, whose children must be, in order, a background, the
    /// accountAndGuestPanel with two button groups, the guestPanel and the accountPanel. Every
    /// button group has its button at child 0 and a label sprite at child 1, and the method fails
    /// in GetChild if any of these is missing.
    /// </summary>
    private static void initLogin(GameObject login)
    {
        // Here the UIPanel is added before the handler, the reverse of the intro method's order.
        UIPanel uIPanel = login.AddComponent<UIPanel>();
        LoginHandler loginHandler = login.AddComponent<LoginHandler>();
        GameObject backGround = login.transform.GetChild(0).gameObject;
        UITexture backGround_UITexture = backGround.AddComponent<UITexture>();
        GameObject accountAndGuestPanel = login.transform.GetChild(1).gameObject;
        GameObject btn1Group = accountAndGuestPanel.transform.GetChild(0).gameObject;
        GameObject btn1 = btn1Group.transform.GetChild(0).gameObject;
        UISprite btn1_UISprite = btn1.AddComponent<UISprite>();
        UIEventListener btn1_UIEventListener = btn1.AddComponent<UIEventListener>();
        ButtonClick btn1_ButtonClick = btn1.AddComponent<ButtonClick>();
        GameObject btnLabel1_2 = btn1Group.transform.GetChild(1).gameObject;
        UISprite btnLabel1_2_UISprite = btnLabel1_2.AddComponent<UISprite>();
        GameObject btn2Group = accountAndGuestPanel.transform.GetChild(1).gameObject;
        GameObject btn2 = btn2Group.transform.GetChild(0).gameObject;
        UISprite btn2_UISprite = btn2.AddComponent<UISprite>();
        UIEventListener btn2_UIEventListener = btn2.AddComponent<UIEventListener>();
        ButtonClick btn2_ButtonClick = btn2.AddComponent<ButtonClick>();
        GameObject btnLabel2_2 = btn2Group.transform.GetChild(1).gameObject;
        UISprite btnLabel2_2_UISprite = btnLabel2_2.AddComponent<UISprite>();
        GameObject guestPanel = login.transform.GetChild(2).gameObject;
        GameObject guestBtnGroup = guestPanel.transform.GetChild(0).gameObject;
        GameObject guestBtn = guestBtnGroup.transform.GetChild(0).gameObject;
        UISprite guestBtn_UISprite = guestBtn.AddComponent<UISprite>();
        UIEventListener guestBtn_UIEventListener = guestBtn.AddComponent<UIEventListener>();
        ButtonClick guestBtn_ButtonClick = guestBtn.AddComponent<ButtonClick>();
        GameObject guestLoginBtn_1 = guestBtnGroup.transform.GetChild(1).gameObject;
        UISprite guestLoginBtn_1_UISprite = guestLoginBtn_1.AddComponent<UISprite>();
        GameObject accountPanel = login.transform.GetChild(3).gameObject;
        GameObject accountBtnGroup = accountPanel.transform.GetChild(0).gameObject;
        GameObject accountBtn = accountBtnGroup.transform.GetChild(0).gameObject;
        UISprite accountBtn_UISprite = accountBtn.AddComponent<UISprite>();
        UIEventListener accountBtn_UIEventListener = accountBtn.AddComponent<UIEventListener>();
        ButtonClick accountBtn_ButtonClick = accountBtn.AddComponent<ButtonClick>();
        GameObject acountLoginBtn_2 = accountBtnGroup.transform.GetChild(1).gameObject;
        UISprite acountLoginBtn_2_UISprite = acountLoginBtn_2.AddComponent<UISprite>();
        // The background gets only a texture and shader; unlike the intro's background, its pivot
        // and position come from the prefab.
        backGround_UITexture.mainTexture = AssetsData.GetTexture("lander");
        backGround_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        btn1_UISprite.spriteName = "LoginBtn1";
        btn1_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        // In each group the label draws above its button: depths 3 and 5 for the first group, 2
        // and 4 for the second, and 3 and 5 again for the guest and account groups.
        btn1_UISprite.depth = 3;
        btn1_ButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        btn1_ButtonClick.duration = 0.2f;
        btnLabel1_2_UISprite.spriteName = "StartGame";
        btnLabel1_2_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        btnLabel1_2_UISprite.depth = 5;
        btn2_UISprite.spriteName = "LoginBtn2";
        btn2_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        btn2_UISprite.depth = 2;
        btn2_ButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        // Only btn2 sets isNeedChangeColor; no login button sets isBtnPanel, so they keep the
        // ButtonClick default rather than the explicit false used for the intro buttons.
        btn2_ButtonClick.isNeedChangeColor = true;
        btn2_ButtonClick.duration = 0.2f;
        btnLabel2_2_UISprite.spriteName = "GuestLogin";
        btnLabel2_2_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        btnLabel2_2_UISprite.depth = 4;
        // The guest and account buttons reuse the "LoginBtn1" sprite of btn1, and the guest label
        // reuses "StartGame", so these three buttons differ mainly in their label sprites.
        guestBtn_UISprite.spriteName = "LoginBtn1";
        guestBtn_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        guestBtn_UISprite.depth = 3;
        guestBtn_ButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        guestBtn_ButtonClick.duration = 0.2f;
        guestLoginBtn_1_UISprite.spriteName = "StartGame";
        guestLoginBtn_1_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        guestLoginBtn_1_UISprite.depth = 5;
        accountBtn_UISprite.spriteName = "LoginBtn1";
        accountBtn_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        accountBtn_UISprite.depth = 3;
        accountBtn_ButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        accountBtn_ButtonClick.duration = 0.2f;
        acountLoginBtn_2_UISprite.spriteName = "AccountLogin";
        acountLoginBtn_2_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        acountLoginBtn_2_UISprite.depth = 5;
        // BtnLabel1 and BtnLabel2 are passed as UISprite components, while buttons and panels are
        // passed as GameObjects; the guest and account label sprites are not passed at all.
        loginHandler.type = WindowType.login;
        loginHandler.level = UILevel.BACK_GROUD;
        loginHandler.Btn1 = btn1;
        loginHandler.GuestPanel = guestPanel;
        loginHandler.GuestBtn = guestBtn;
        loginHandler.Btn2 = btn2;
        loginHandler.AccountPanel = accountPanel;
        loginHandler.BtnLabel2 = btnLabel2_2_UISprite;
        loginHandler.BtnLabel1 = btnLabel1_2_UISprite;
        loginHandler.AccountBtn = accountBtn;
        loginHandler.AccountAndGuestPanel = accountAndGuestPanel;
    }

    /// <summary>
    /// Equips the guide overlay, whose children must be a shade container with one sprite child at
    /// index 0, then a texture node at index 1. The shade container gets its own UIPanel, while the
    /// root gets none here.
    /// </summary>
    private static void initNewGuiedEffect(GameObject newGuiedEffect)
    {
        ExtendFingerHandler extendFingerHandler = newGuiedEffect.AddComponent<ExtendFingerHandler>();
        GameObject panleShade = newGuiedEffect.transform.GetChild(0).gameObject;
        UIPanel panleShade_UIPanel = panleShade.AddComponent<UIPanel>();
        GameObject panleShadeSprite = panleShade.transform.GetChild(0).gameObject;
        UISprite panleShadeSprite_UISprite = panleShadeSprite.AddComponent<UISprite>();
        GameObject extendFinger = newGuiedEffect.transform.GetChild(1).gameObject;
        UITexture extendFinger_UITexture = extendFinger.AddComponent<UITexture>();
        panleShadeSprite_UISprite.spriteName = "PanelShade";
        panleShadeSprite_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        // The shade sprite keeps white RGB but its alpha is about 0.62, so what lies beneath it
        // stays partly visible.
        panleShadeSprite_UISprite.color = new Color(1f, 1f, 1f, 0.6196079f);
        extendFinger_UITexture.mainTexture = AssetsData.GetTexture("ExtendFinger");
        extendFinger_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        // This is the only root set to UILevel.TOP_ITEM; the intro and login roots use BACK_GROUD.
        extendFingerHandler.type = WindowType.extendFinger;
        extendFingerHandler.level = UILevel.TOP_ITEM;
    }

    /// <summary>
    /// Equips one bag item slot, whose children must be, in order, the box, boxSelected,
    /// EquipedIcon, gemHoles, equipUsedIcon and num. gemHoles needs three hole groups, each with a
    /// background at child 0 and a gem at child 1. The root gets no UIPanel, so its widgets are
    /// drawn by whatever panel it ends up under.
    /// </summary>
    private static void initPackagePropItem(GameObject packagePropItem)
    {
        PackagePropItemHandler packagePropItemHandler = packagePropItem.AddComponent<PackagePropItemHandler>();
        GameObject box = packagePropItem.transform.GetChild(0).gameObject;
        UISprite box_UISprite = box.AddComponent<UISprite>();
        // The box is the only node that carries drag, event and click components together; the
        // other children are display only.
        MultiDraggablePanel box_MultiDraggablePanel = box.AddComponent<MultiDraggablePanel>();
        UIEventListener box_UIEventListener = box.AddComponent<UIEventListener>();
        ButtonClick box_ButtonClick = box.AddComponent<ButtonClick>();
        GameObject boxSelected = packagePropItem.transform.GetChild(1).gameObject;
        UISprite boxSelected_UISprite = boxSelected.AddComponent<UISprite>();
        GameObject EquipedIcon = packagePropItem.transform.GetChild(2).gameObject;
        UISprite EquipedIcon_UISprite = EquipedIcon.AddComponent<UISprite>();
        GameObject gemHoles = packagePropItem.transform.GetChild(3).gameObject;
        // The hole groups are numbered in reverse: clotheHole3 sits at index 0 and clotheHole1 at
        // index 2.
        GameObject clotheHole3 = gemHoles.transform.GetChild(0).gameObject;
        GameObject clotheHole3_1 = clotheHole3.transform.GetChild(0).gameObject;
        UISprite clotheHole3_1_UISprite = clotheHole3_1.AddComponent<UISprite>();
        GameObject clotheHole3_2 = clotheHole3.transform.GetChild(1).gameObject;
        UISprite clotheHole3_2_UISprite = clotheHole3_2.AddComponent<UISprite>();
        GameObject clotheHole2 = gemHoles.transform.GetChild(1).gameObject;
        GameObject clotheHole2_1 = clotheHole2.transform.GetChild(0).gameObject;
        UISprite clotheHole2_1_UISprite = clotheHole2_1.AddComponent<UISprite>();
        GameObject clotheHole2_2 = clotheHole2.transform.GetChild(1).gameObject;
        UISprite clotheHole2_2_UISprite = clotheHole2_2.AddComponent<UISprite>();
        GameObject clotheHole1 = gemHoles.transform.GetChild(2).gameObject;
        GameObject clotheHole1_1 = clotheHole1.transform.GetChild(0).gameObject;
        UISprite clotheHole1_1_UISprite = clotheHole1_1.AddComponent<UISprite>();
        GameObject clotheHole1_2 = clotheHole1.transform.GetChild(1).gameObject;
        UISprite clotheHole1_2_UISprite = clotheHole1_2.AddComponent<UISprite>();
        GameObject equipUsedIcon = packagePropItem.transform.GetChild(4).gameObject;
        UISprite equipUsedIcon_UISprite = equipUsedIcon.AddComponent<UISprite>();
        GameObject num = packagePropItem.transform.GetChild(5).gameObject;
        UILabel num_UILabel = num.AddComponent<UILabel>();
        box_UISprite.spriteName = "BagPropFrame";
        box_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        box_ButtonClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        box_ButtonClick.duration = 0.2f;
        boxSelected_UISprite.spriteName = "HighLightFrame";
        boxSelected_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        // Slot depths stack as box 0, boxSelected and equipUsedIcon 1, num 2, EquipedIcon 3, so
        // the equipped mark draws above the count, which draws above the icon and highlight.
        boxSelected_UISprite.depth = 1;
        EquipedIcon_UISprite.spriteName = "Equiping";
        EquipedIcon_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        EquipedIcon_UISprite.depth = 3;
        clotheHole3_1_UISprite.spriteName = "ClothGemBG";
        clotheHole3_1_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        // In every hole the gem sprite "prop4504" at depth 1 draws over the "ClothGemBG"
        // background at default depth 0.
        clotheHole3_2_UISprite.spriteName = "prop4504";
        clotheHole3_2_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        clotheHole3_2_UISprite.depth = 1;
        clotheHole2_1_UISprite.spriteName = "ClothGemBG";
        clotheHole2_1_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        clotheHole2_2_UISprite.spriteName = "prop4504";
        clotheHole2_2_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        clotheHole2_2_UISprite.depth = 1;
        clotheHole1_1_UISprite.spriteName = "ClothGemBG";
        clotheHole1_1_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        clotheHole1_2_UISprite.spriteName = "prop4504";
        clotheHole1_2_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        clotheHole1_2_UISprite.depth = 1;
        equipUsedIcon_UISprite.spriteName = "prop407";
        equipUsedIcon_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        equipUsedIcon_UISprite.depth = 1;
        num_UILabel.font = AssetsData.GetFontObject("W9_0");
        num_UILabel.depth = 2;
        // Pivot Right anchors the label's right edge at (52, -43, -5), so when the count goes from
        // "9" to "10" the extra digit grows leftwards.
        num_UILabel.pivot = UIWidget.Pivot.Right;
        num.transform.localPosition = new Vector3(52f, -43f, -5f);
        // The handler receives the icon as a UISprite, num as a UILabel and gemHoles as a
        // Transform, while box, boxSelected and EquipedIcon are passed as GameObjects.
        packagePropItemHandler.icon = equipUsedIcon_UISprite;
        packagePropItemHandler.EquipedIcon = EquipedIcon;
        // Both flags are set explicitly here: isHideWhenNumIs1 false and hasClickEvent true.
        packagePropItemHandler.isHideWhenNumIs1 = false;
        packagePropItemHandler.num = num_UILabel;
        packagePropItemHandler.gemHoles = gemHoles.transform;
        packagePropItemHandler.boxSelected = boxSelected;
        packagePropItemHandler.box = box;
        packagePropItemHandler.hasClickEvent = true;
    }
}
