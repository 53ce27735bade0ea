/*
 * Builds three UI prefabs by adding NGUI widgets and game handler components to GameObjects whose
 * child hierarchy already exists, then linking the configured pieces into the handler on each
 * root. Every node is found only by child index, so the order of children in each prefab is part
 * of the contract: a reordered child gets the wrong setup, and a missing one makes GetChild throw.
 * Each method runs the same three steps: add components and keep references, set sprites, atlases,
 * textures, fonts, depths and positions, then assign the pieces to the root handler. The methods
 * share no state and can run in any order, but each expects a fresh object, since a second run
 * would call AddComponent again on the same nodes.
 */
using UnityEngine;

public partial class PrefabInitTool
{
    /// <summary>
    /// Builds the end-of-level result dialog. The root gets a UIPanel and a PassPanelHandler, and
    /// its children are read by index: 0 close button, 1 fail group, 2 reward area, 3 an item that
    /// only passes its transform to the handler, 4 success group, 5 to 10 the star sprites. Fail
    /// and success groups are both fully built here, each with its own frame, button, caption and
    /// price frame.
    /// </summary>
    static void initPassPanel(GameObject passPanel)
    {
        UIPanel passPanelPanel = passPanel.AddComponent<UIPanel>();
        PassPanelHandler handler = passPanel.AddComponent<PassPanelHandler>();

        // The close button carries its sprite, UIEventListener and ButtonClick on one object, and
        // the handler later receives that GameObject itself rather than any of its components.
        GameObject closeBtn = passPanel.transform.GetChild(0).gameObject;
        UISprite closeBtnUISprite = closeBtn.AddComponent<UISprite>();
        UIEventListener closeBtnUIEventListener = closeBtn.AddComponent<UIEventListener>();
        ButtonClick closeBtnButtonClick = closeBtn.AddComponent<ButtonClick>();

        // Fail group children by index: 0 a frame made of three texture slices, 1 the try-again
        // button, 2 the lose caption, 3 the price frame.
        GameObject fail = passPanel.transform.GetChild(1).gameObject;

        GameObject frame = fail.transform.GetChild(0).gameObject;
        GameObject frame_top = frame.transform.GetChild(0).gameObject;
        UITexture frame_top_UITexture = frame_top.AddComponent<UITexture>();
        GameObject frame_middle = frame.transform.GetChild(1).gameObject;
        UITexture frame_middle_UITexture = frame_middle.AddComponent<UITexture>();
        GameObject frame_bottom = frame.transform.GetChild(2).gameObject;
        UITexture frame_bottom_UITexture = frame_bottom.AddComponent<UITexture>();

        GameObject tryAgainBtn = fail.transform.GetChild(1).gameObject;
        // Only the _on child gets the listener and ButtonClick; the _off child is a caption sprite
        // set to depth 2, above the depth-1 button sprite. The handler receives the _on object as
        // tryAgainBtn.
        GameObject tryAgainBtn_on = tryAgainBtn.transform.GetChild(0).gameObject;
        UISprite tryAgainBtn_on_UISprite = tryAgainBtn_on.AddComponent<UISprite>();
        UIEventListener tryAgainBtn_UIEventListener = tryAgainBtn_on.AddComponent<UIEventListener>();
        ButtonClick tryAgainBtn_ButtonClick = tryAgainBtn_on.AddComponent<ButtonClick>();
        GameObject tryAgainBtn_off = tryAgainBtn.transform.GetChild(1).gameObject;
        UISprite tryAgainBtn_off_UISprite = tryAgainBtn_off.AddComponent<UISprite>();

        GameObject passLose = fail.transform.GetChild(2).gameObject;
        UISprite passLose_UISprite = passLose.AddComponent<UISprite>();

        GameObject price = fail.transform.GetChild(3).gameObject;
        UITexture price_UITexture = price.AddComponent<UITexture>();

        // Reward area children by index: 0 first prop slot, 1 power readout, 2 coin readout, 3
        // second prop slot, 4 a caption sprite.
        GameObject gemsServer = passPanel.transform.GetChild(2).gameObject;

        // Each prop slot is a PropItemHandler root with box, icon and count children in that
        // order; the handler's references are filled in further down, once the widgets are
        // configured.
        GameObject resultGems = gemsServer.transform.GetChild(0).gameObject;
        PropItemHandler resultGems_PropItemHandler = resultGems.AddComponent<PropItemHandler>();
        GameObject box_gems = resultGems.transform.GetChild(0).gameObject;
        UISprite box_gems_UISprite = box_gems.AddComponent<UISprite>();
        UIEventListener box_gems_UIEventListener = box_gems.AddComponent<UIEventListener>();
        GameObject icon_gems = resultGems.transform.GetChild(1).gameObject;
        UISprite icon_gems_UISprite = icon_gems.AddComponent<UISprite>();
        GameObject num_gems = resultGems.transform.GetChild(2).gameObject;
        UILabel num_gems_UILabel = num_gems.AddComponent<UILabel>();

        GameObject powerValue = gemsServer.transform.GetChild(1).gameObject;
        GameObject powerIcon = powerValue.transform.GetChild(0).gameObject;
        UISprite powerIcon_ = powerIcon.AddComponent<UISprite>();
        GameObject powerNum = powerValue.transform.GetChild(1).gameObject;
        UILabel powerNum_ = powerNum.AddComponent<UILabel>();

        GameObject coinValue = gemsServer.transform.GetChild(2).gameObject;
        GameObject coinIcon = coinValue.transform.GetChild(0).gameObject;
        UISprite coinIcon_ = coinIcon.AddComponent<UISprite>();
        GameObject coinNum = coinValue.transform.GetChild(1).gameObject;
        UILabel coinNum_ = coinNum.AddComponent<UILabel>();
        GameObject coinValue_add = coinValue.transform.GetChild(2).gameObject;
        UILabel coinValue_add_ = coinValue_add.AddComponent<UILabel>();

        GameObject extractGems = gemsServer.transform.GetChild(3).gameObject;
        PropItemHandler extractGems_PropItemHandler = extractGems.AddComponent<PropItemHandler>();
        GameObject box_extractGems = extractGems.transform.GetChild(0).gameObject;
        UISprite box_extractGems_UISprite = box_extractGems.AddComponent<UISprite>();
        UIEventListener box_extractGems_UIEventListener = box_extractGems.AddComponent<UIEventListener>();
        GameObject icon_extractGems = extractGems.transform.GetChild(1).gameObject;
        UISprite icon_extractGems_UISprite = icon_extractGems.AddComponent<UISprite>();
        GameObject num_extractGems = extractGems.transform.GetChild(2).gameObject;
        UILabel num_extractGems_UILabel = num_extractGems.AddComponent<UILabel>();

        GameObject ext_True = gemsServer.transform.GetChild(4).gameObject;
        UISprite ext_True_UISprite = ext_True.AddComponent<UISprite>();

        // HideItem gets no components; only its transform is used, when it is assigned to the
        // handler.
        GameObject HideItem = passPanel.transform.GetChild(3).gameObject;

        GameObject success = passPanel.transform.GetChild(4).gameObject;

        GameObject success_frame = success.transform.GetChild(0).gameObject;
        GameObject success_frame_top = success_frame.transform.GetChild(0).gameObject;
        UITexture success_frame_top_UITexture = success_frame_top.AddComponent<UITexture>();
        GameObject success_frame_middle = success_frame.transform.GetChild(1).gameObject;
        UITexture success_frame_middle_UITexture = success_frame_middle.AddComponent<UITexture>();
        GameObject success_frame_bottom = success_frame.transform.GetChild(2).gameObject;
        UITexture success_frame_bottom_UITexture = success_frame_bottom.AddComponent<UITexture>();

        GameObject nextLevelBtn = success.transform.GetChild(1).gameObject;
        GameObject nextLevelBtn_on = nextLevelBtn.transform.GetChild(0).gameObject;
        UISprite nextLevelBtn_on_UISprite = nextLevelBtn_on.AddComponent<UISprite>();
        UIEventListener nextLevelBtn_UIEventListener = nextLevelBtn_on.AddComponent<UIEventListener>();
        ButtonClick nextLevelBtn_ButtonClick = nextLevelBtn_on.AddComponent<ButtonClick>();
        GameObject nextLevelBtn_off = nextLevelBtn.transform.GetChild(1).gameObject;
        UISprite nextLevelBtn_off_UISprite = nextLevelBtn_off.AddComponent<UISprite>();

        GameObject passSuccess = success.transform.GetChild(2).gameObject;
        UISprite passSuccess_UISprite = passSuccess.AddComponent<UISprite>();

        GameObject passSuccessPrice = success.transform.GetChild(3).gameObject;
        UITexture passSuccessPrice_UITexture = passSuccessPrice.AddComponent<UITexture>();

        // Children 5, 9 and 10 are lit stars that get a ScaleAnimation; 6, 7 and 8 are unlit stars
        // with a sprite only.
        GameObject star3 = passPanel.transform.GetChild(5).gameObject;
        UISprite star3_UISprite = star3.AddComponent<UISprite>();
        ScaleAnimation star3_ScaleAnimation = star3.AddComponent<ScaleAnimation>();
        GameObject star3off = passPanel.transform.GetChild(6).gameObject;
        UISprite star3off_UISprite = star3off.AddComponent<UISprite>();
        GameObject star2off = passPanel.transform.GetChild(7).gameObject;
        UISprite star2off_UISprite = star2off.AddComponent<UISprite>();
        GameObject star1off = passPanel.transform.GetChild(8).gameObject;
        UISprite star1off_UISprite = star1off.AddComponent<UISprite>();
        GameObject star1 = passPanel.transform.GetChild(9).gameObject;
        UISprite star1_UISprite = star1.AddComponent<UISprite>();
        ScaleAnimation star1_ScaleAnimation = star1.AddComponent<ScaleAnimation>();
        GameObject star23 = passPanel.transform.GetChild(10).gameObject;
        UISprite star23_UISprite = star23.AddComponent<UISprite>();
        ScaleAnimation star23_ScaleAnimation = star23.AddComponent<ScaleAnimation>();

        // Depth 1 puts the close sprite above depth-0 widgets in the same panel. isBtnPanel is set
        // false only on this ButtonClick; the try-again and next-level buttons leave it at the
        // component's default.
        closeBtnUISprite.spriteName = "ClosePush-button";
        closeBtnUISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        closeBtnUISprite.depth = 1;
        closeBtnButtonClick.hover = new Color(0.6f, 1, 0.2f, 1);
        closeBtnButtonClick.duration = 0.2f;
        closeBtnButtonClick.isBtnPanel = false;

        // The three frame slices use TopLeft pivots, so each position is a left edge: the first at
        // x 0, the second at 32 and the third at 544, which puts 544 - 32 = 512 units between the
        // start of the middle slice and the start of the last. All three share the same shader.
        frame_top_UITexture.mainTexture = AssetsData.GetTexture("CheckPoint_PassLoseFrame_01");
        frame_top_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        frame_top_UITexture.pivot = UIWidget.Pivot.TopLeft;
        frame_top.transform.localPosition = new Vector3(0, 0, 0);
        frame_middle_UITexture.mainTexture = AssetsData.GetTexture("CheckPoint_PassLoseFrame_02");
        frame_middle_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        frame_middle_UITexture.pivot = UIWidget.Pivot.TopLeft;
        frame_middle.transform.localPosition = new Vector3(32, 0, 0);
        frame_bottom_UITexture.mainTexture = AssetsData.GetTexture("CheckPoint_PassLoseFrame_03");
        frame_bottom_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        frame_bottom_UITexture.pivot = UIWidget.Pivot.TopLeft;
        frame_bottom.transform.localPosition = new Vector3(544, 0, 0);

        tryAgainBtn_on_UISprite.spriteName = "PassRule_Pushbutton";
        tryAgainBtn_on_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        tryAgainBtn_on_UISprite.depth = 1;
        tryAgainBtn_ButtonClick.hover = new Color(0.6f, 1, 0.2f, 1);
        tryAgainBtn_ButtonClick.duration = 0.2f;
        tryAgainBtn_off_UISprite.spriteName = "TryAgainWord";
        tryAgainBtn_off_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        tryAgainBtn_off_UISprite.depth = 2;


        // The lose caption sits at depth 1, one below the price frame's depth 2.
        passLose_UISprite.spriteName = "PassLoseWord";
        passLose_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        passLose_UISprite.depth = 1;

        // No position is set for the price frame, so it keeps the local position it already has in
        // the hierarchy; depth 2 draws it over depth-1 widgets.
        price_UITexture.mainTexture = AssetsData.GetTexture("CheckPoint_PassLose_PriceFrame");
        price_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        price_UITexture.depth = 2;

        // Slot layers stack by depth: box 3, icon 4, count 5, so the number draws over the icon,
        // which draws over the box. The count label's Left pivot at x 28, y 2 fixes where the
        // number starts, and longer numbers extend to the right from there.
        box_gems_UISprite.spriteName = "BagPropFrame";
        box_gems_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        box_gems_UISprite.depth = 3;
        icon_gems_UISprite.spriteName = "prop440";
        icon_gems_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        icon_gems_UISprite.depth = 4;
        num_gems_UILabel.font = AssetsData.GetFontObject("W9_0");
        num_gems_UILabel.color = new Color(0.014705896f, 0.00043252678f, 0.00043252678f, 1);
        num_gems_UILabel.depth = 5;
        num_gems_UILabel.pivot = UIWidget.Pivot.Left;
        num_gems.transform.localPosition = new Vector3(28, 2, -2);
        // icon and num receive components while box receives the GameObject. Both slots get the
        // same empty numPrefix and false isHideWhenNumIs1.
        resultGems_PropItemHandler.icon = icon_gems_UISprite;
        resultGems_PropItemHandler.numPrefix = "";
        resultGems_PropItemHandler.isHideWhenNumIs1 = false;
        resultGems_PropItemHandler.num = num_gems_UILabel;
        resultGems_PropItemHandler.box = box_gems;

        //powerValue
        powerIcon_.spriteName = "prop9003";
        // Power and coin icons use depth 3 and their numbers depth 4, one step lower than the prop
        // slots, so these labels sit under any overlapping slot widgets.
        powerIcon_.atlas = AssetsData.GetAtlasObject("Atlas02");
        powerIcon_.depth = 3;
        powerNum_.font = AssetsData.GetFontObject("W9_0");
        powerNum_.color = new Color(0.10980392f, 0.10980392f, 0.10980392f, 1);
        powerNum_.depth = 4;
        // The Left pivot at x 25.48 sets where the power number starts; the coin number below uses
        // x 31.67 in its own row.
        powerNum_.pivot = UIWidget.Pivot.Left;
        powerNum.transform.localPosition = new Vector3(25.478012f, 0, -1);

        //coinValue
        coinIcon_.spriteName = "SilverCoin";
        coinIcon_.atlas = AssetsData.GetAtlasObject("Atlas02");
        coinIcon_.depth = 3;
        coinNum_.font = AssetsData.GetFontObject("W9_0");
        coinNum_.color = new Color(0.10980392f, 0.10980392f, 0.10980392f, 1);
        coinNum_.depth = 4;
        coinNum_.pivot = UIWidget.Pivot.Left;
        coinNum.transform.localPosition = new Vector3(31.665573f, 0, -1);
        // The coin row has a second label, placed at (40, -3), slightly lower than the total, in a
        // different color; the handler receives it as sliverCoinAddValue next to the total in
        // sliverCoinValue.
        coinValue_add_.font = AssetsData.GetFontObject("W9_0");
        coinValue_add_.color = new Color(0, 0.6061865f, 0.63235295f, 1);
        coinValue_add_.depth = 4;
        coinValue_add_.pivot = UIWidget.Pivot.Left;
        coinValue_add.transform.localPosition = new Vector3(40, -3, -1);

        // The second slot repeats the first slot's sprites, atlas, font, color, depths and 28, 2
        // offset value for value, so a visual change to one slot has to be copied to the other.
        box_extractGems_UISprite.spriteName = "BagPropFrame";
        box_extractGems_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        box_extractGems_UISprite.depth = 3;
        icon_extractGems_UISprite.spriteName = "prop440";
        icon_extractGems_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        icon_extractGems_UISprite.depth = 4;
        num_extractGems_UILabel.font = AssetsData.GetFontObject("W9_0");
        num_extractGems_UILabel.color = new Color(0.014705896f, 0.00043252678f, 0.00043252678f, 1);
        num_extractGems_UILabel.depth = 5;
        num_extractGems_UILabel.pivot = UIWidget.Pivot.Left;
        num_extractGems.transform.localPosition = new Vector3(28, 2, -2);
        extractGems_PropItemHandler.icon = icon_extractGems_UISprite;
        extractGems_PropItemHandler.numPrefix = "";
        extractGems_PropItemHandler.isHideWhenNumIs1 = false;
        extractGems_PropItemHandler.num = num_extractGems_UILabel;
        extractGems_PropItemHandler.box = box_extractGems;

        // The caption sprite at depth 2 is the last child of the reward area and is not passed to
        // the handler.
        ext_True_UISprite.spriteName = "PassSuccessGetWord";
        ext_True_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        ext_True_UISprite.depth = 2;

        // The success frame repeats the fail frame's offsets of 0, 32 and 544 with TopLeft pivots,
        // using its own three textures.
        success_frame_top_UITexture.mainTexture = AssetsData.GetTexture("CheckPoint_PassRuleFrame_01");
        success_frame_top_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        success_frame_top_UITexture.pivot = UIWidget.Pivot.TopLeft;
        success_frame_top.transform.localPosition = new Vector3(0, 0, 0);
        success_frame_middle_UITexture.mainTexture = AssetsData.GetTexture("CheckPoint_PassRuleFrame_02");
        success_frame_middle_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        success_frame_middle_UITexture.pivot = UIWidget.Pivot.TopLeft;
        success_frame_middle.transform.localPosition = new Vector3(32, 0, 0);
        success_frame_bottom_UITexture.mainTexture = AssetsData.GetTexture("CheckPoint_PassRuleFrame_03");
        success_frame_bottom_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        success_frame_bottom_UITexture.pivot = UIWidget.Pivot.TopLeft;
        success_frame_bottom.transform.localPosition = new Vector3(544, 0, 0);

        // Same layout as the try-again button: the _on sprite at depth 1 has the listener and
        // ButtonClick, the _off caption sits above it at depth 2, and the handler receives the _on
        // object.
        nextLevelBtn_on_UISprite.spriteName = "PassRule_Pushbutton";
        nextLevelBtn_on_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        nextLevelBtn_on_UISprite.depth = 1;
        nextLevelBtn_ButtonClick.hover = new Color(0.6f, 1, 0.2f, 1);
        nextLevelBtn_ButtonClick.duration = 0.2f;
        nextLevelBtn_off_UISprite.spriteName = "BeginNextGameWord";
        nextLevelBtn_off_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        nextLevelBtn_off_UISprite.depth = 2;

        passSuccess_UISprite.spriteName = "PassSuccessWord";
        passSuccess_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        passSuccess_UISprite.depth = 1;

        // As with the fail price frame, only texture, shader and depth are set, so the position
        // comes from the hierarchy.
        passSuccessPrice_UITexture.mainTexture = AssetsData.GetTexture("CheckPoint_PassSuccess_PriceFrame");
        passSuccessPrice_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        passSuccessPrice_UITexture.depth = 2;

        // Lit stars use Atlas02 at depth 5, above the unlit stars' depth 2 in Atlas01, so a lit
        // star covers an unlit one at the same spot.
        star3_UISprite.spriteName = "Star_on";
        star3_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        star3_UISprite.depth = 5;
        // The scale runs from (1,1,1) toward (158,152,1) along a four-key curve: about 0.99 at
        // time 0.53, down to about 0.63 at 0.76, ending near 0.80 at 1.0, so the value peaks early
        // and settles below its maximum. isAutoPlay is set true on every lit star.
        star3_ScaleAnimation.from = new Vector3(1, 1, 1);
        star3_ScaleAnimation.to = new Vector3(158, 152, 1);
        Keyframe[] star3_ScaleAnimation_keyframes = new Keyframe[4];
        star3_ScaleAnimation_keyframes[0] = new Keyframe(0, 0, 0, 1);
        star3_ScaleAnimation_keyframes[0].tangentMode = 0;
        star3_ScaleAnimation_keyframes[1] = new Keyframe(0.53168404f, 0.9857475f, 1.0001659f, 1.0001659f);
        star3_ScaleAnimation_keyframes[1].tangentMode = 0;
        star3_ScaleAnimation_keyframes[2] = new Keyframe(0.7632034f, 0.62735486f, -0.65379095f, -0.65379095f);
        star3_ScaleAnimation_keyframes[2].tangentMode = 0;
        star3_ScaleAnimation_keyframes[3] = new Keyframe(0.9989955f, 0.79830676f, 0.01886819f, 0.01886819f);
        star3_ScaleAnimation_keyframes[3].tangentMode = 0;
        // Each lit star builds its own keyframe array and AnimationCurve, so changing one star's
        // curve later does not affect the others.
        star3_ScaleAnimation.animationCurve = new AnimationCurve(star3_ScaleAnimation_keyframes);
        star3_ScaleAnimation.isAutoPlay = true;

        // All three unlit stars share sprite name, atlas and depth, with no animation.
        star3off_UISprite.spriteName = "Star_off";
        star3off_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        star3off_UISprite.depth = 2;
        star2off_UISprite.spriteName = "Star_off";
        star2off_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        star2off_UISprite.depth = 2;
        star1off_UISprite.spriteName = "Star_off";
        star1off_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        star1off_UISprite.depth = 2;

        star1_UISprite.spriteName = "Star_on";
        star1_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        star1_UISprite.depth = 5;
        // Same from, to, curve keys and isAutoPlay as star3; any tweak to the star animation has
        // to be made in all three copies.
        star1_ScaleAnimation.from = new Vector3(1, 1, 1);
        star1_ScaleAnimation.to = new Vector3(158, 152, 1);
        Keyframe[] star1_ScaleAnimation_keyframes = new Keyframe[4];
        star1_ScaleAnimation_keyframes[0] = new Keyframe(0, 0, 0, 1);
        star1_ScaleAnimation_keyframes[0].tangentMode = 0;
        star1_ScaleAnimation_keyframes[1] = new Keyframe(0.53168404f, 0.9857475f, 1.0001659f, 1.0001659f);
        star1_ScaleAnimation_keyframes[1].tangentMode = 0;
        star1_ScaleAnimation_keyframes[2] = new Keyframe(0.7632034f, 0.62735486f, -0.65379095f, -0.65379095f);
        star1_ScaleAnimation_keyframes[2].tangentMode = 0;
        star1_ScaleAnimation_keyframes[3] = new Keyframe(0.9989955f, 0.79830676f, 0.01886819f, 0.01886819f);
        star1_ScaleAnimation_keyframes[3].tangentMode = 0;
        star1_ScaleAnimation.animationCurve = new AnimationCurve(star1_ScaleAnimation_keyframes);
        star1_ScaleAnimation.isAutoPlay = true;

        star23_UISprite.spriteName = "Star_on";
        star23_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        star23_UISprite.depth = 5;
        // Third copy of the lit-star settings, identical to star3 and star1.
        star23_ScaleAnimation.from = new Vector3(1, 1, 1);
        star23_ScaleAnimation.to = new Vector3(158, 152, 1);
        Keyframe[] star23_ScaleAnimation_keyframes = new Keyframe[4];
        star23_ScaleAnimation_keyframes[0] = new Keyframe(0, 0, 0, 1);
        star23_ScaleAnimation_keyframes[0].tangentMode = 0;
        star23_ScaleAnimation_keyframes[1] = new Keyframe(0.53168404f, 0.9857475f, 1.0001659f, 1.0001659f);
        star23_ScaleAnimation_keyframes[1].tangentMode = 0;
        star23_ScaleAnimation_keyframes[2] = new Keyframe(0.7632034f, 0.62735486f, -0.65379095f, -0.65379095f);
        star23_ScaleAnimation_keyframes[2].tangentMode = 0;
        star23_ScaleAnimation_keyframes[3] = new Keyframe(0.9989955f, 0.79830676f, 0.01886819f, 0.01886819f);
        star23_ScaleAnimation_keyframes[3].tangentMode = 0;
        star23_ScaleAnimation.animationCurve = new AnimationCurve(star23_ScaleAnimation_keyframes);
        star23_ScaleAnimation.isAutoPlay = true;

        // Handler wiring comes last, after every widget is configured. Buttons go in as their _on
        // GameObjects, the fail and success groups as GameObjects, readouts as UILabels, icons and
        // HideItem as transforms.
        handler.level = UILevel.UI_DIALOG;
		handler.type = WindowType.passPanel;
        handler.closeBtn = closeBtn;
        handler.tryAgainBtn = tryAgainBtn_on;
        handler.fail = fail;
        // clothMaterial takes the first prop slot and weaponMaterial the second.
        handler.clothMaterial = resultGems_PropItemHandler;
        // powerIcon_.transform and coinIcon.transform both resolve to the icon object's own
        // Transform, one reached through the sprite component and one through the GameObject.
        handler.powerIcon = powerIcon_.transform;
        handler.powerValue = powerNum_;
        handler.coinIcon = coinIcon.transform;
        handler.sliverCoinValue = coinNum_;
        handler.sliverCoinAddValue = coinValue_add_;
        handler.weaponMaterial = extractGems_PropItemHandler;
        handler.HideItem = HideItem.transform;
        handler.nextLevelBtn = nextLevelBtn_on;
        handler.success = success;
    }

    /// <summary>
    /// Builds one selectable pet tile: the root holds a PetItemHandler and a ScaleAnimation, child
    /// 0 is the background box and child 1 the pet icon. Only the box gets UIDragPanelContents and
    /// UIEventListener, so those components sit on the background while the icon carries just its
    /// sprite. The handler receives the icon sprite, the box GameObject and hasClickEvent set true.
    /// </summary>
    static void initPetItem(GameObject petItem)
    {
        PetItemHandler handler = petItem.AddComponent<PetItemHandler>();
        ScaleAnimation scale = petItem.AddComponent<ScaleAnimation>();

        GameObject box = petItem.transform.GetChild(0).gameObject;
        UISprite box_UISprite = box.AddComponent<UISprite>();
        UIDragPanelContents box_UIDragPanelContents = box.AddComponent<UIDragPanelContents>();
        UIEventListener box_UIEventListener = box.AddComponent<UIEventListener>();
        GameObject icon = petItem.transform.GetChild(1).gameObject;
        UISprite icon_UISprite = icon.AddComponent<UISprite>();

        // Box depth 3 under icon depth 4 keeps the pet picture in front of its background; both
        // use Atlas01.
        box_UISprite.spriteName = "PetIconBackground_off";
        box_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        box_UISprite.depth = 3;
        icon_UISprite.spriteName = "pet7001_on";
        icon_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        icon_UISprite.depth = 4;
        handler.icon = icon_UISprite;
        handler.box = box;
        handler.hasClickEvent = true;
        // The curve has keys (0,0) with out tangent 1 and (1,1) with in tangent 1; equal slopes of
        // 1 over a span of 1 make it a straight line, so time 0.5 gives 0.5. Unlike the stars,
        // only a 0.2 duration is set here, with no from, to or isAutoPlay.
        scale.duration = 0.2f;
        Keyframe[] container = new Keyframe[2];
        container[0] = new Keyframe(0, 0, 0, 1);
        container[0].tangentMode = 0;
        container[1] = new Keyframe(1, 1, 1, 0);
        container[1].tangentMode = 0;
        scale.animationCurve = new AnimationCurve(container);
    }

    /// <summary>
    /// Builds the pet prop tip box. Root children by index: 0 arrow, 1 a background of top cap,
    /// middle texture, bottom cap and gap sprite, 2 a nested UIPanel holding the buy button, its
    /// caption, coin icon and price, 3 description, 4 name, 5 properties. The root gets its own
    /// UIPanel and a PetPropBoxHandler, and the button group has a second UIPanel of its own.
    /// </summary>
    static void initPetPropBox(GameObject petPropBox)
    {
        UIPanel petPropBox_UIPanel = petPropBox.AddComponent<UIPanel>();
        PetPropBoxHandler handler = petPropBox.AddComponent<PetPropBoxHandler>();

        GameObject arrow = petPropBox.transform.GetChild(0).gameObject;
        UISprite arrow_UISprite = arrow.AddComponent<UISprite>();
        GameObject Box = petPropBox.transform.GetChild(1).gameObject;
        GameObject box1 = Box.transform.GetChild(0).gameObject;
        UISprite box1_UISprite = box1.AddComponent<UISprite>();
        GameObject box2 = Box.transform.GetChild(1).gameObject;
        UITexture box2_UITexture = box2.AddComponent<UITexture>();
        GameObject box3 = Box.transform.GetChild(2).gameObject;
        UISprite box3_UISprite = box3.AddComponent<UISprite>();
        GameObject gap = Box.transform.GetChild(3).gameObject;
        UISprite gap_UISprite = gap.AddComponent<UISprite>();
        GameObject BtnPanel = petPropBox.transform.GetChild(2).gameObject;
        UIPanel BtnPanel_UIPanel = BtnPanel.AddComponent<UIPanel>();
        GameObject Btn = BtnPanel.transform.GetChild(0).gameObject;
        UISprite Btn_UISprite = Btn.AddComponent<UISprite>();
        UIEventListener Btn_UIEventListener = Btn.AddComponent<UIEventListener>();
        ButtonClick Btn_ButtonClick = Btn.AddComponent<ButtonClick>();
        GameObject ActionName = BtnPanel.transform.GetChild(1).gameObject;
        UISprite ActionName_UISprite = ActionName.AddComponent<UISprite>();
        GameObject Gems = BtnPanel.transform.GetChild(2).gameObject;
        UISprite Gems_UISprite = Gems.AddComponent<UISprite>();
        GameObject price = BtnPanel.transform.GetChild(3).gameObject;
        UILabel price_UILabel = price.AddComponent<UILabel>();
        GameObject desc = petPropBox.transform.GetChild(3).gameObject;
        UILabel desc_UILabel = desc.AddComponent<UILabel>();
        GameObject name = petPropBox.transform.GetChild(4).gameObject;
        UILabel name_UILabel = name.AddComponent<UILabel>();
        GameObject properties = petPropBox.transform.GetChild(5).gameObject;
        UILabel properties_UILabel = properties.AddComponent<UILabel>();

        // Depth 12 keeps the arrow above the box pieces; its Bottom pivot at (95, 97) fixes where
        // the arrow's bottom edge sits.
        arrow_UISprite.spriteName = "PropBox_arrow";
        arrow_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        arrow_UISprite.depth = 12;
        arrow_UISprite.pivot = UIWidget.Pivot.Bottom;
        arrow.transform.localPosition = new Vector3(95, 97, -1);
        // The top cap's Bottom pivot at y 50 and the bottom cap's Top pivot at y -50 leave a
        // 100-unit band around the center between them, where the middle texture keeps its
        // existing position; x 0.5 is the same for both caps.
        box1_UISprite.spriteName = "PropBoxUp_b";
        box1_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        box1_UISprite.pivot = UIWidget.Pivot.Bottom;
        box1.transform.localPosition = new Vector3(0.5f, 50, 0);
        box2_UITexture.mainTexture = AssetsData.GetTexture("PropBoxMid_b");
        box2_UITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        box3_UISprite.spriteName = "PropBoxDown_b";
        box3_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        box3_UISprite.pivot = UIWidget.Pivot.Top;
        box3.transform.localPosition = new Vector3(0.5f, -50, 0);
        gap_UISprite.spriteName = "PropBoxGap";
        gap_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        gap_UISprite.depth = 1;

        // Button layers stack inside BtnPanel by depth: button 6, coin icon 7, action caption 9,
        // price 32, so each draws over the one before it.
        Btn_UISprite.spriteName = "BuyPush-button_on";
        Btn_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        Btn_UISprite.depth = 6;
        Btn_ButtonClick.hover = new Color(0.6f, 1, 0.2f, 1);
        Btn_ButtonClick.duration = 0.2f;
        ActionName_UISprite.spriteName = "BuyWord_on";
        ActionName_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        ActionName_UISprite.depth = 9;
        Gems_UISprite.spriteName = "GoldCoin";
        Gems_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        Gems_UISprite.depth = 7;
        // The price label starts with the text 160 and is the only label here not using the W9_0
        // font.
        price_UILabel.text = "160";
        price_UILabel.font = AssetsData.GetFontObject("AndroidSceneKnockedFont");
        price_UILabel.depth = 32;

        // Description and properties both wrap at lineWidth 650 from a TopLeft pivot at x -320, so
        // their text spans x -320 to 330. Description starts at y about 64.66 and properties at y
        // 35, below it.
        desc_UILabel.lineWidth = 650;
        desc_UILabel.font = AssetsData.GetFontObject("W9_0");
        desc_UILabel.color = new Color(0.49264705f, 0.38759732f, 0.38759732f, 1);
        desc_UILabel.depth = 3;
        desc_UILabel.pivot = UIWidget.Pivot.TopLeft;
        desc.transform.localPosition = new Vector3(-320, 64.655464f, -3.0000002f);
        // The Top pivot at x 0, y 134 centers the name horizontally above the description.
        name_UILabel.font = AssetsData.GetFontObject("W9_0");
        name_UILabel.color = new Color(0.105882354f, 0.105882354f, 0.105882354f, 1);
        name_UILabel.depth = 3;
        name_UILabel.pivot = UIWidget.Pivot.Top;
        name.transform.localPosition = new Vector3(-0, 134, -3.0000002f);
        properties_UILabel.lineWidth = 650;
        properties_UILabel.font = AssetsData.GetFontObject("W9_0");
        properties_UILabel.color = new Color(0, 0.6061865f, 0.63235295f, 1);
        properties_UILabel.depth = 3;
        properties_UILabel.pivot = UIWidget.Pivot.TopLeft;
        properties.transform.localPosition = new Vector3(-320, 35, -3);

        // TIPS level and petPropBox type identify this window. Box pieces, arrow, button panel and
        // button reach the handler as transforms, and the text fields as UILabels.
        handler.type = WindowType.petPropBox;
        handler.level = UILevel.TIPS;
        handler.desc = desc_UILabel;
        handler.Box1 = box1_UISprite.transform;
        handler.Box2 = box2_UITexture.transform;
        handler.Box3 = box3_UISprite.transform;
        handler.Gap = gap_UISprite.transform;
        handler.Arrow = arrow_UISprite.transform;
        handler.BtnPanel = BtnPanel_UIPanel.transform;
        handler.Btn = Btn_UISprite.transform;
        handler.ActionName = null;
        handler.Gems = null;
        handler.price = price_UILabel;
        handler.name = name_UILabel;
        handler.properties = properties_UILabel;
    }
}
