public partial class PrefabInitTool
{
    /// <summary>
    /// Builds the power-shortage dialog at runtime from a prefab that carries only bare
    /// GameObjects. Phase one walks the hierarchy by child index and attaches NGUI widgets plus the
    /// game's own behaviours. Phase two fills in sprites, fonts, depths and positions. Phase three
    /// hands selected objects and labels to PowerNotEnoughHandler. Every lookup uses a fixed child
    /// index, so the prefab must keep exactly this child order. Transform.GetChild throws when an
    /// index is out of range, so a missing child stops the setup partway through.
    /// </summary>
    static void initPowerNotEnough(UnityEngine.GameObject powerNotEnough)
    {
        // The handler is added first but only receives its references in the binding block at the
        // end, after every widget it points to has been created and configured.
        PowerNotEnoughHandler script = powerNotEnough.AddComponent<PowerNotEnoughHandler>();
        // A UIPanel on the root lets NGUI draw every widget added below. The depth values assigned
        // later order those widgets only relative to each other within this panel.
        UIPanel panle = powerNotEnough.AddComponent<UIPanel>();
        // Child 0 is a container whose own three children become the background textures. The
        // container itself gets no component.
        UnityEngine.GameObject bgImg = powerNotEnough.transform.GetChild(0).gameObject;
        UnityEngine.GameObject bgImg_01 = bgImg.transform.GetChild(0).gameObject;
        // Each of the three background pieces is a UITexture built from a standalone texture, not
        // an atlas sprite. That is why each one needs its own mainTexture and shader further down.
        UITexture bgImg_001 = bgImg_01.AddComponent<UITexture>();
        UnityEngine.GameObject bgImg_02 = bgImg.transform.GetChild(1).gameObject;
        UITexture bgImg_002 = bgImg_02.AddComponent<UITexture>();
        UnityEngine.GameObject bgImg_03 = bgImg.transform.GetChild(2).gameObject;
        UITexture bgImg_003 = bgImg_03.AddComponent<UITexture>();
        // Child 1 groups four parts. Part 0 is the clickable face (sprite, UIEventListener and
        // ButtonClick on one object), parts 1 and 2 are decorative sprites, and part 3 is a label.
        UnityEngine.GameObject closeBtn = powerNotEnough.transform.GetChild(1).gameObject;
        UnityEngine.GameObject closeBtn_01 = closeBtn.transform.GetChild(0).gameObject;
        UISprite closeBtn_001 = closeBtn_01.AddComponent<UISprite>();
        UIEventListener closeBtn_002 = closeBtn_01.AddComponent<UIEventListener>();
        // ButtonClick sits on the same object as the sprite and the UIEventListener. Its hover and
        // duration values are set in the property phase.
        ButtonClick closeBtn_03 = closeBtn_01.AddComponent<ButtonClick>();
        UnityEngine.GameObject closeBtn_04 = closeBtn.transform.GetChild(1).gameObject;
        UISprite closeBtn_005 = closeBtn_04.AddComponent<UISprite>();
        UnityEngine.GameObject closeBtn_06 = closeBtn.transform.GetChild(2).gameObject;
        UISprite closeBtn_007 = closeBtn_06.AddComponent<UISprite>();
        UnityEngine.GameObject closeBtn_08 = closeBtn.transform.GetChild(3).gameObject;
        UILabel closeBtn_009 = closeBtn_08.AddComponent<UILabel>();
        // Unlike closeBtn, child 2 is itself the clickable object, so its sprite, listener and
        // ButtonClick all go on FillPowerBtn directly rather than on a grandchild.
        UnityEngine.GameObject FillPowerBtn = powerNotEnough.transform.GetChild(2).gameObject;
        UISprite FillPowerBtn_01 = FillPowerBtn.AddComponent<UISprite>();
        UIEventListener FillPowerBtn_02 = FillPowerBtn.AddComponent<UIEventListener>();
        ButtonClick FillPowerBtn_03 = FillPowerBtn.AddComponent<ButtonClick>();
        // Children 3, 4 and 5 are plain labels. Their fonts and colours are set below, and
        // powerTime and currentPower are also handed to the handler.
        UnityEngine.GameObject powerTime = powerNotEnough.transform.GetChild(3).gameObject;
        UILabel powerTime_01 = powerTime.AddComponent<UILabel>();
        UnityEngine.GameObject currentPower = powerNotEnough.transform.GetChild(4).gameObject;
        UILabel currentPower_01 = currentPower.AddComponent<UILabel>();
        UnityEngine.GameObject fillPowerPrice = powerNotEnough.transform.GetChild(5).gameObject;
        UILabel fillPowerPrice_01 = fillPowerPrice.AddComponent<UILabel>();
        // Child 6 holds three tiers at child indexes 0, 1 and 2. Each tier has the same layout:
        // price group at 0, item box at 1, number group at 2. Only the variable prefixes (item1,
        // item2, item333) tell them apart.
        UnityEngine.GameObject gradePower = powerNotEnough.transform.GetChild(6).gameObject;
        // The first tier's price sprite gets no ButtonClick or listener, unlike the price sprites
        // of tiers two and three.
        UnityEngine.GameObject item1_gradePower = gradePower.transform.GetChild(0).gameObject;
        UnityEngine.GameObject item1_price = item1_gradePower.transform.GetChild(0).gameObject;
        UnityEngine.GameObject item1_price_01 = item1_price.transform.GetChild(0).gameObject;
        UISprite item1_price_001 = item1_price_01.AddComponent<UISprite>();
        UnityEngine.GameObject item1_price_02 = item1_price.transform.GetChild(1).gameObject;
        UISprite item1_price_003 = item1_price_02.AddComponent<UISprite>();
        // The item box's child 0 is the clickable frame. Child 1 is the icon that can rock, child
        // 2 a label, and child 3 a number frame sprite.
        UnityEngine.GameObject itemBox1 = item1_gradePower.transform.GetChild(1).gameObject;
        UnityEngine.GameObject itemBox1_01 = itemBox1.transform.GetChild(0).gameObject;
        UISprite itemBox1_001 = itemBox1_01.AddComponent<UISprite>();
        UIEventListener itemBox1_002 = itemBox1_01.AddComponent<UIEventListener>();
        ButtonClick itemBox1_003 = itemBox1_01.AddComponent<ButtonClick>();
        UnityEngine.GameObject itemBox1_04 = itemBox1.transform.GetChild(1).gameObject;
        UISprite itemBox1_005 = itemBox1_04.AddComponent<UISprite>();
        // RockWaveAnimation shares an object with the icon sprite it animates. It is switched off
        // in the property phase.
        RockWaveAnimation itemBox1_006 = itemBox1_04.AddComponent<RockWaveAnimation>();
        UnityEngine.GameObject itemBox1_07 = itemBox1.transform.GetChild(2).gameObject;
        UILabel itemBox1_008 = itemBox1_07.AddComponent<UILabel>();
        UnityEngine.GameObject itemBox1_09 = itemBox1.transform.GetChild(3).gameObject;
        UISprite itemBox1_010 = itemBox1_09.AddComponent<UISprite>();
        // The number group pairs a frame sprite and an icon sprite with a label. The label's text
        // differs per tier.
        UnityEngine.GameObject item1_number = item1_gradePower.transform.GetChild(2).gameObject;
        UnityEngine.GameObject item1_number_01 = item1_number.transform.GetChild(0).gameObject;
        UISprite item1_number_001 = item1_number_01.AddComponent<UISprite>();
        UnityEngine.GameObject item1_number_02 = item1_number.transform.GetChild(1).gameObject;
        UISprite item1_number_003 = item1_number_02.AddComponent<UISprite>();
        UnityEngine.GameObject item1_number_04 = item1_number.transform.GetChild(2).gameObject;
        UILabel item1_number_005 = item1_number_04.AddComponent<UILabel>();
        // The second tier repeats the first tier's walk. Here the price sprite at item2_price
        // child 0 also gets a ButtonClick, and that object is later bound as BuyPowerBtn2.
        UnityEngine.GameObject item2_gradePower = gradePower.transform.GetChild(1).gameObject;
        UnityEngine.GameObject item2_price = item2_gradePower.transform.GetChild(0).gameObject;
        UnityEngine.GameObject item2_price_01 = item2_price.transform.GetChild(0).gameObject;
        UISprite item2_price_001 = item2_price_01.AddComponent<UISprite>();
        ButtonClick item2_price_002 = item2_price_01.AddComponent<ButtonClick>();
        UnityEngine.GameObject item2_price_03 = item2_price.transform.GetChild(1).gameObject;
        UISprite item2_price_004 = item2_price_03.AddComponent<UISprite>();
        UnityEngine.GameObject itemBox2 = item2_gradePower.transform.GetChild(1).gameObject;
        UnityEngine.GameObject itemBox2_01 = itemBox2.transform.GetChild(0).gameObject;
        UISprite itemBox2_001 = itemBox2_01.AddComponent<UISprite>();
        UIEventListener itemBox2_002 = itemBox2_01.AddComponent<UIEventListener>();
        ButtonClick itemBox2_003 = itemBox2_01.AddComponent<ButtonClick>();
        UnityEngine.GameObject itemBox2_04 = itemBox2.transform.GetChild(1).gameObject;
        UISprite itemBox2_005 = itemBox2_04.AddComponent<UISprite>();
        RockWaveAnimation itemBox2_006 = itemBox2_04.AddComponent<RockWaveAnimation>();
        UnityEngine.GameObject itemBox2_07 = itemBox2.transform.GetChild(2).gameObject;
        UILabel itemBox2_008 = itemBox2_07.AddComponent<UILabel>();
        UnityEngine.GameObject itemBox2_09 = itemBox2.transform.GetChild(3).gameObject;
        UISprite itemBox2_010 = itemBox2_09.AddComponent<UISprite>();
        UnityEngine.GameObject item2_number = item2_gradePower.transform.GetChild(2).gameObject;
        UnityEngine.GameObject item2_number_01 = item2_number.transform.GetChild(0).gameObject;
        UISprite item2_number_001 = item2_number_01.AddComponent<UISprite>();
        UnityEngine.GameObject item2_number_02 = item2_number.transform.GetChild(1).gameObject;
        UISprite item2_number_003 = item2_number_02.AddComponent<UISprite>();
        UnityEngine.GameObject item2_number_04 = item2_number.transform.GetChild(2).gameObject;
        UILabel item2_number_005 = item2_number_04.AddComponent<UILabel>();
        // The third tier is walked exactly like the second. Its price sprite becomes BuyPowerBtn3
        // and its frame becomes UsePowerBtn3.
        UnityEngine.GameObject item333_gradePower = gradePower.transform.GetChild(2).gameObject;
        UnityEngine.GameObject item333_price = item333_gradePower.transform.GetChild(0).gameObject;
        UnityEngine.GameObject item333_price_01 = item333_price.transform.GetChild(0).gameObject;
        UISprite item333_price_001 = item333_price_01.AddComponent<UISprite>();
        ButtonClick item333_price_002 = item333_price_01.AddComponent<ButtonClick>();
        UnityEngine.GameObject item333_price_03 = item333_price.transform.GetChild(1).gameObject;
        UISprite item333_price_004 = item333_price_03.AddComponent<UISprite>();
        UnityEngine.GameObject itemBox333 = item333_gradePower.transform.GetChild(1).gameObject;
        UnityEngine.GameObject itemBox333_01 = itemBox333.transform.GetChild(0).gameObject;
        UISprite itemBox333_001 = itemBox333_01.AddComponent<UISprite>();
        UIEventListener itemBox333_002 = itemBox333_01.AddComponent<UIEventListener>();
        ButtonClick itemBox333_003 = itemBox333_01.AddComponent<ButtonClick>();
        UnityEngine.GameObject itemBox333_04 = itemBox333.transform.GetChild(1).gameObject;
        UISprite itemBox333_005 = itemBox333_04.AddComponent<UISprite>();
        RockWaveAnimation itemBox333_006 = itemBox333_04.AddComponent<RockWaveAnimation>();
        UnityEngine.GameObject itemBox333_07 = itemBox333.transform.GetChild(2).gameObject;
        UILabel itemBox333_008 = itemBox333_07.AddComponent<UILabel>();
        UnityEngine.GameObject itemBox333_09 = itemBox333.transform.GetChild(3).gameObject;
        UISprite itemBox333_010 = itemBox333_09.AddComponent<UISprite>();
        UnityEngine.GameObject item333_number = item333_gradePower.transform.GetChild(2).gameObject;
        UnityEngine.GameObject item333_number_01 = item333_number.transform.GetChild(0).gameObject;
        UISprite item333_number_001 = item333_number_01.AddComponent<UISprite>();
        UnityEngine.GameObject item333_number_02 = item333_number.transform.GetChild(1).gameObject;
        UISprite item333_number_003 = item333_number_02.AddComponent<UISprite>();
        UnityEngine.GameObject item333_number_04 = item333_number.transform.GetChild(2).gameObject;
        UILabel item333_number_005 = item333_number_04.AddComponent<UILabel>();
        // Children 7, 8 and 9 are a backing sprite, a text label, and a two-part button. In that
        // button, part 0 is clickable and part 1 is an overlay sprite.
        UnityEngine.GameObject powerBackGroud = powerNotEnough.transform.GetChild(7).gameObject;
        UISprite powerBackGroud_01 = powerBackGroud.AddComponent<UISprite>();
        UnityEngine.GameObject fillPowerWord = powerNotEnough.transform.GetChild(8).gameObject;
        UILabel fillPowerWord_01 = fillPowerWord.AddComponent<UILabel>();
        // fillPowerOk's clickable part 0 is what the handler later receives as ContinueBtn.
        UnityEngine.GameObject fillPowerOk = powerNotEnough.transform.GetChild(9).gameObject;
        UnityEngine.GameObject fillPowerOk_01 = fillPowerOk.transform.GetChild(0).gameObject;
        UISprite fillPowerOk_001 = fillPowerOk_01.AddComponent<UISprite>();
        UIEventListener fillPowerOk_002 = fillPowerOk_01.AddComponent<UIEventListener>();
        ButtonClick fillPowerOk_003 = fillPowerOk_01.AddComponent<ButtonClick>();
        UnityEngine.GameObject fillPowerOk_04 = fillPowerOk.transform.GetChild(1).gameObject;
        UISprite fillPowerOk_005 = fillPowerOk_04.AddComponent<UISprite>();

        //初始化属性

        bgImg_001.mainTexture = AssetsData.GetTexture("PowerNotEnoughFrame_01");
        // Each UITexture needs a shader before NGUI can draw it. All three background pieces use
        // the same shader name, resolved through AssetsData.
        bgImg_001.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        bgImg_001.pivot = UIWidget.Pivot.TopLeft;
        // With a TopLeft pivot, localPosition places the texture's top-left corner. The three
        // pieces start at x = 0, 43 and 897 on one shared top edge at y = 0.
        bgImg_001.transform.localPosition = new UnityEngine.Vector3(0f,0f,0f);

        bgImg_002.mainTexture = AssetsData.GetTexture("PowerNotEnoughFrame_02");
        bgImg_002.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        bgImg_002.pivot = UIWidget.Pivot.TopLeft;
        bgImg_002.transform.localPosition = new UnityEngine.Vector3(43f,0f,0f);

        bgImg_003.mainTexture = AssetsData.GetTexture("PowerNotEnoughFrame_03");
        bgImg_003.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        bgImg_003.pivot = UIWidget.Pivot.TopLeft;
        bgImg_003.transform.localPosition = new UnityEngine.Vector3(897f,0f,0f);

        // Atlas sprites need both a sprite name and the atlas that contains it. Depth 6 places
        // this frame under the overlay sprites at depths 7 and 9 and the label at 32.
        closeBtn_001.spriteName = "BuyPush-button_on";
        closeBtn_001.atlas = AssetsData.GetAtlasObject("Atlas01");
        closeBtn_001.depth = 6;

        // Every ButtonClick created in this file gets the same hover colour (0.6, 1, 0.2) and a
        // duration of 0.2. Change them together to keep the buttons consistent.
        closeBtn_03.hover = new UnityEngine.Color(0.6f, 1f, 0.2f);
        closeBtn_03.duration = 0.2f;

        closeBtn_005.spriteName = "FillPower";
        closeBtn_005.atlas = AssetsData.GetAtlasObject("Atlas01");
        closeBtn_005.depth = 9;

        closeBtn_007.spriteName = "GoldCoin";
        closeBtn_007.atlas = AssetsData.GetAtlasObject("Atlas02");
        closeBtn_007.depth = 7;

        // This label starts with the text "999". It is the label bound to the handler's
        // fillPowerPrice field, so the handler can overwrite the text at runtime.
        closeBtn_009.text = "999";
        closeBtn_009.font = AssetsData.GetFontObject("AndroidSceneKnockedFont");
        closeBtn_009.depth = 32;
        closeBtn_009.pivot = UIWidget.Pivot.TopLeft;
        // A z of -1 pulls the label slightly toward the camera relative to its siblings. Depth 32
        // is the highest depth set in this dialog.
        closeBtn_009.transform.localPosition = new UnityEngine.Vector3(-126f,20f,-1f);

        FillPowerBtn_01.spriteName = "ClosePush-button";
        FillPowerBtn_01.atlas = AssetsData.GetAtlasObject("Atlas01");
        FillPowerBtn_01.depth = 6;

        FillPowerBtn_03.hover = new UnityEngine.Color(0.6f, 1f, 0.2f);
        FillPowerBtn_03.duration = 0.2f;
        // isBtnPanel is set only on this ButtonClick. Every other ButtonClick keeps whatever value
        // the component starts with.
        FillPowerBtn_03.isBtnPanel = false;

        powerTime_01.font = AssetsData.GetFontObject("W7_0");
        powerTime_01.color =  new UnityEngine.Color(0f, 0.479918629f, 0.764705896f, 1f);
        powerTime_01.depth = 1;
        // A TopRight pivot anchors the label's right edge at x = 386, so a longer time string
        // grows leftward instead of running past that point.
        powerTime_01.pivot = UIWidget.Pivot.TopRight;
        powerTime_01.transform.localPosition = new UnityEngine.Vector3(386f,253f,-1f);

        currentPower_01.font = AssetsData.GetFontObject("W9_0");
        currentPower_01.color =  new UnityEngine.Color(0.0313725509f, 0.0313725509f, 0.0313725509f, 1f);
        currentPower_01.depth = 1;
        currentPower_01.pivot = UIWidget.Pivot.TopLeft;
        // With a TopLeft pivot at x = -219, the current-power text grows rightward from that
        // point. It sits near the same height as powerTime (256 against 253).
        currentPower_01.transform.localPosition = new UnityEngine.Vector3(-219f,256f,-1f);

        fillPowerPrice_01.font = AssetsData.GetFontObject("W9_0");
        fillPowerPrice_01.color =  new UnityEngine.Color(0.192156866f, 0.129411772f, 0.0313725509f, 1f);
        // This label gets only font, colour and depth, so it keeps the position and pivot it has
        // in the prefab. The handler field of the same name is bound to closeBtn_009, not to this
        // label.
        fillPowerPrice_01.depth = 1;

        // In each tier's price group, part 0 (depth 7) sits under the word sprite in part 1 (depth
        // 8).
        item1_price_001.spriteName = "SendPushButton_on";
        item1_price_001.atlas = AssetsData.GetAtlasObject("Atlas02");
        item1_price_001.depth = 7;

        item1_price_003.spriteName = "BuyWord_on";
        item1_price_003.atlas = AssetsData.GetAtlasObject("Atlas02");
        item1_price_003.depth = 8;

        itemBox1_001.spriteName = "BuyPropFrame";
        itemBox1_001.atlas = AssetsData.GetAtlasObject("Atlas01");
        itemBox1_001.depth = 4;

        itemBox1_003.hover = new UnityEngine.Color(0.6f, 1f, 0.2f);
        itemBox1_003.duration = 0.2f;

        // The three tiers share the same frame and number-frame sprites but use different icon
        // sprites: prop4600, prop4601 and prop4602.
        itemBox1_005.spriteName = "prop4600";
        itemBox1_005.atlas = AssetsData.GetAtlasObject("Atlas02");
        itemBox1_005.depth = 5;

        // Disabling the behaviour right after adding it keeps its per-frame updates from running.
        // The icon stays still until other code sets enabled back to true.
        itemBox1_006.enabled = false;
        // All three tiers configure their rocking identically: shifts of 20, wait 2, speed 250,
        // rockNum 2. Change one tier without the others and they will animate differently.
        itemBox1_006.rShift = 20f;
        itemBox1_006.xShift = 20f;
        itemBox1_006.waitTime = 2f;
        itemBox1_006.speed = 250f;
        itemBox1_006.rockNum = 2;

        itemBox1_008.font = AssetsData.GetFontObject("AndroidScenePropFont");
        itemBox1_008.depth = 6;

        itemBox1_010.spriteName = "NumberFrame_temp";
        itemBox1_010.atlas = AssetsData.GetAtlasObject("Atlas02");
        itemBox1_010.depth = 5;

        // Each tier's number group reuses one frame sprite and one icon sprite. Only the label
        // text changes between tiers.
        item1_number_001.spriteName = "PowerFrame";
        item1_number_001.atlas = AssetsData.GetAtlasObject("Atlas01");
        item1_number_001.depth = 5;

        item1_number_003.spriteName = "prop9003";
        item1_number_003.atlas = AssetsData.GetAtlasObject("Atlas02");
        item1_number_003.depth = 6;

        // The tier labels read "+1", "+5" and "+30" for the first, second and third tier. They use
        // the same font and colour, so only the text tells them apart.
        item1_number_005.text = "+1";
        item1_number_005.font = AssetsData.GetFontObject("W7_0");
        item1_number_005.color =  new UnityEngine.Color(0.203921571f, 0.08235294f, 0.007843138f, 1f);
        item1_number_005.depth = 6;

        // The second tier's price group copies the first tier's sprites and depths. It
        // additionally configures the ButtonClick added during the hierarchy walk.
        item2_price_001.spriteName = "SendPushButton_on";
        item2_price_001.atlas = AssetsData.GetAtlasObject("Atlas02");
        item2_price_001.depth = 7;

        item2_price_002.hover = new UnityEngine.Color(0.6f, 1f, 0.2f);
        item2_price_002.duration = 0.2f;

        item2_price_004.spriteName = "BuyWord_on";
        item2_price_004.atlas = AssetsData.GetAtlasObject("Atlas02");
        item2_price_004.depth = 8;

        itemBox2_001.spriteName = "BuyPropFrame";
        itemBox2_001.atlas = AssetsData.GetAtlasObject("Atlas01");

        itemBox2_003.hover = new UnityEngine.Color(0.6f, 1f, 0.2f);
        itemBox2_003.duration = 0.2f;

        // The tier-two icon is drawn at depth 9, while the tier-one icon uses depth 5.
        itemBox2_005.spriteName = "prop4601";
        itemBox2_005.atlas = AssetsData.GetAtlasObject("Atlas02");
        itemBox2_005.depth = 9;

        itemBox2_006.enabled = false;
        itemBox2_006.rShift = 20f;
        itemBox2_006.xShift = 20f;
        itemBox2_006.waitTime = 2f;
        itemBox2_006.speed = 250f;
        itemBox2_006.rockNum = 2;

        itemBox2_008.font = AssetsData.GetFontObject("AndroidScenePropFont");
        itemBox2_008.depth = 6;

        itemBox2_010.spriteName = "NumberFrame_temp";
        itemBox2_010.atlas = AssetsData.GetAtlasObject("Atlas02");
        itemBox2_010.depth = 5;

        item2_number_001.spriteName = "PowerFrame";
        item2_number_001.atlas = AssetsData.GetAtlasObject("Atlas01");
        item2_number_001.depth = 5;

        item2_number_003.spriteName = "prop9003";
        item2_number_003.atlas = AssetsData.GetAtlasObject("Atlas02");
        item2_number_003.depth = 6;

        item2_number_005.text = "+5";
        item2_number_005.font = AssetsData.GetFontObject("W7_0");
        item2_number_005.color =  new UnityEngine.Color(0.203921571f, 0.08235294f, 0.007843138f, 1f);
        item2_number_005.depth = 6;

        item333_price_001.spriteName = "SendPushButton_on";
        item333_price_001.atlas = AssetsData.GetAtlasObject("Atlas02");
        item333_price_001.depth = 7;

        item333_price_002.hover = new UnityEngine.Color(0.6f, 1f, 0.2f);
        item333_price_002.duration = 0.2f;

        item333_price_004.spriteName = "BuyWord_on";
        item333_price_004.atlas = AssetsData.GetAtlasObject("Atlas02");
        item333_price_004.depth = 8;

        itemBox333_001.spriteName = "BuyPropFrame";
        itemBox333_001.atlas = AssetsData.GetAtlasObject("Atlas01");

        itemBox333_003.hover = new UnityEngine.Color(0.6f, 1f, 0.2f);
        itemBox333_003.duration = 0.2f;

        itemBox333_005.spriteName = "prop4602";
        itemBox333_005.atlas = AssetsData.GetAtlasObject("Atlas02");
        itemBox333_005.depth = 9;

        itemBox333_006.enabled = false;
        itemBox333_006.rShift = 20f;
        itemBox333_006.xShift = 20f;
        itemBox333_006.waitTime = 2f;
        itemBox333_006.speed = 250f;
        itemBox333_006.rockNum = 2;

        itemBox333_008.font = AssetsData.GetFontObject("AndroidScenePropFont");
        itemBox333_008.depth = 6;

        itemBox333_010.spriteName = "NumberFrame_temp";
        itemBox333_010.atlas = AssetsData.GetAtlasObject("Atlas02");
        itemBox333_010.depth = 5;

        item333_number_001.spriteName = "PowerFrame";
        item333_number_001.atlas = AssetsData.GetAtlasObject("Atlas01");
        item333_number_001.depth = 5;

        item333_number_003.spriteName = "prop9003";
        item333_number_003.atlas = AssetsData.GetAtlasObject("Atlas02");
        item333_number_003.depth = 6;

        item333_number_005.text = "+30";
        item333_number_005.font = AssetsData.GetFontObject("W7_0");
        item333_number_005.color =  new UnityEngine.Color(0.203921571f, 0.08235294f, 0.007843138f, 1f);
        item333_number_005.depth = 6;
        // The tier-three number label is the only tier label given an explicit pivot and position.
        // The other two keep their prefab placement. Anchored at its left edge at x = 83, the
        // wider "+30" text extends rightward.
        item333_number_005.pivot = UIWidget.Pivot.Left;
        item333_number_005.transform.localPosition = new UnityEngine.Vector3(83f,-209f,-2f);

        // The backing sprite at child 7 uses the same sprite name as the tier number icons, at the
        // lowest depth used here (1).
        powerBackGroud_01.spriteName = "prop9003";
        powerBackGroud_01.atlas = AssetsData.GetAtlasObject("Atlas02");
        powerBackGroud_01.depth = 1;

        fillPowerWord_01.font = AssetsData.GetFontObject("W7_0");
        fillPowerWord_01.color =  new UnityEngine.Color(0.40784314f, 0.2784314f, 0.09803922f, 1f);
        fillPowerWord_01.depth = 1;

        // The continue button reuses the close-button frame sprite and depth (6), with a different
        // overlay sprite at depth 9.
        fillPowerOk_001.spriteName = "BuyPush-button_on";
        fillPowerOk_001.atlas = AssetsData.GetAtlasObject("Atlas01");
        fillPowerOk_001.depth = 6;

        fillPowerOk_003.hover = new UnityEngine.Color(0.6f, 1f, 0.2f);
        fillPowerOk_003.duration = 0.2f;

        fillPowerOk_005.spriteName = "ContinueGame";
        fillPowerOk_005.atlas = AssetsData.GetAtlasObject("Atlas01");
        fillPowerOk_005.depth = 9;


        //绑定脚本和UI界面
        script.type = WindowType.powerNotEnough;
        // The dialog's window type and UI level are set before the object references. The later
        // assignments only pass existing objects to the handler.
        script.level = UILevel.DIALOG;
        // The handler's closeBtn receives child 2 of the root, the object whose own sprite and
        // ButtonClick were configured as FillPowerBtn above.
        script.closeBtn = FillPowerBtn;
        // Tier containers go over as Transforms, so the handler gets each whole price/box/number
        // group rather than individual widgets.
        script.item2 = item2_gradePower.transform;
        script.item1 = item1_gradePower.transform;
        script.ContinueBtn = fillPowerOk_01;
        // Each UsePowerBtn field receives its tier's clickable frame object, the one that carries
        // the UISprite, UIEventListener and ButtonClick.
        script.UsePowerBtn1 = itemBox1_01;
        script.fillPowerPrice = closeBtn_009;
        script.UsePowerBtn2 = itemBox2_01;
        script.UsePowerBtn3 = itemBox333_01;
        script.item3 = item333_gradePower.transform;
        // Only tiers two and three have a BuyPowerBtn binding. These are the price sprites that
        // received a ButtonClick in the hierarchy walk.
        script.BuyPowerBtn2 = item2_price_01;
        script.powerTime = powerTime_01;
        script.BuyPowerBtn3 = item333_price_01;
        // The handler's FillPowerBtn is closeBtn's clickable child 0, whose group also holds the
        // "999" label bound as fillPowerPrice.
        script.FillPowerBtn = closeBtn_01;
        script.currentPower = currentPower_01;
    }

    /// <summary>
    /// Builds the prop tooltip box the same way: attach widgets by child index, configure them,
    /// then bind them to PropBoxHandler. The prefab's child order must match these indexes exactly.
    /// </summary>
    static void initPropBox(UnityEngine.GameObject propBox)
    {
        // Here the panel is attached before the handler, the reverse of the dialog above. Nothing
        // in this method reads either component before the binding block.
        UIPanel panle = propBox.AddComponent<UIPanel>();//添加NGUI panel
        PropBoxHandler script = propBox.AddComponent<PropBoxHandler>();
        UnityEngine.GameObject arrow = propBox.transform.GetChild(0).gameObject;
        UISprite arrow_001 = arrow.AddComponent<UISprite>();
        // Child 1 holds four frame parts. Index 0 is the top cap, 1 the middle texture, 2 the
        // bottom cap, and 3 a gap sprite. The handler receives them as Box1, Box2, Box3 and Gap.
        UnityEngine.GameObject noUseItem = propBox.transform.GetChild(1).gameObject;
        UnityEngine.GameObject noUseItem_01 = noUseItem.transform.GetChild(0).gameObject;
        UISprite noUseItem_001 = noUseItem_01.AddComponent<UISprite>();
        UnityEngine.GameObject noUseItem_02 = noUseItem.transform.GetChild(1).gameObject;
        // Only the middle part is a UITexture; the caps and gap are atlas sprites. That is why it
        // alone gets a mainTexture and shader below.
        UITexture noUseItem_003 = noUseItem_02.AddComponent<UITexture>();
        UnityEngine.GameObject noUseItem_04 = noUseItem.transform.GetChild(2).gameObject;
        UISprite noUseItem_005 = noUseItem_04.AddComponent<UISprite>();
        UnityEngine.GameObject noUseItem_06 = noUseItem.transform.GetChild(3).gameObject;
        UISprite noUseItem_007 = noUseItem_06.AddComponent<UISprite>();
        // btnPanel is a container for the action button at index 0 and its caption label at index
        // 1. The handler receives the container, the button and the caption separately.
        UnityEngine.GameObject btnPanel = propBox.transform.GetChild(2).gameObject;
        UnityEngine.GameObject useome = btnPanel.transform.GetChild(0).gameObject;
        UISprite useome_01 = useome.AddComponent<UISprite>();
        UIEventListener useome_02 = useome.AddComponent<UIEventListener>();
        ButtonClick useome_03 = useome.AddComponent<ButtonClick>();
        UnityEngine.GameObject useomeWord = btnPanel.transform.GetChild(1).gameObject;
        UILabel useomeWord_01 = useomeWord.AddComponent<UILabel>();
        UnityEngine.GameObject desc = propBox.transform.GetChild(3).gameObject;
        UILabel desc_01 = desc.AddComponent<UILabel>();
        UnityEngine.GameObject gems = propBox.transform.GetChild(4).gameObject;
        // The three gem slots share one shape. Each slot's child 0 carries a MaterialItemHandler,
        // with a background sprite at index 0 and an icon sprite at index 1 beneath it.
        UnityEngine.GameObject gemBox1 = gems.transform.GetChild(0).gameObject;
        UnityEngine.GameObject gemBox1_01 = gemBox1.transform.GetChild(0).gameObject;
        // The MaterialItemHandler is wired to its slot's icon sprite and background object in the
        // property phase below.
        MaterialItemHandler gemBox1_02 = gemBox1_01.AddComponent<MaterialItemHandler>();
        UnityEngine.GameObject box = gemBox1_01.transform.GetChild(0).gameObject;
        UISprite box_01 = box.AddComponent<UISprite>();
        UnityEngine.GameObject propIcon = gemBox1_01.transform.GetChild(1).gameObject;
        UISprite propIcon_01 = propIcon.AddComponent<UISprite>();
        UnityEngine.GameObject gemBox2 = gems.transform.GetChild(1).gameObject;
        UnityEngine.GameObject gemBox2_01 = gemBox2.transform.GetChild(0).gameObject;
        MaterialItemHandler gemBox2_02 = gemBox2_01.AddComponent<MaterialItemHandler>();
        UnityEngine.GameObject box_03 = gemBox2_01.transform.GetChild(0).gameObject;
        UISprite box_004 = box_03.AddComponent<UISprite>();
        UnityEngine.GameObject propIcon_05 = gemBox2_01.transform.GetChild(1).gameObject;
        UISprite propIcon_006 = propIcon_05.AddComponent<UISprite>();
        UnityEngine.GameObject gemBox3 = gems.transform.GetChild(2).gameObject;
        UnityEngine.GameObject gemBox3_01 = gemBox3.transform.GetChild(0).gameObject;
        MaterialItemHandler gemBox3_02 = gemBox3_01.AddComponent<MaterialItemHandler>();
        UnityEngine.GameObject box_03_07 = gemBox3_01.transform.GetChild(0).gameObject;
        UISprite box_004_08 = box_03_07.AddComponent<UISprite>();
        UnityEngine.GameObject propIcon_05_09 = gemBox3_01.transform.GetChild(1).gameObject;
        UISprite propIcon_006_10 = propIcon_05_09.AddComponent<UISprite>();
        // This local is a plain variable that happens to be called name. Its label is bound to the
        // handler's name member at the end.
        UnityEngine.GameObject name = propBox.transform.GetChild(5).gameObject;
        UILabel name_01 = name.AddComponent<UILabel>();
        UnityEngine.GameObject properties = propBox.transform.GetChild(6).gameObject;
        UILabel properties_01 = properties.AddComponent<UILabel>();

        //初始化属性
        arrow_001.spriteName = "PropBox_arrow";
        arrow_001.atlas = AssetsData.GetAtlasObject("Atlas02");
        arrow_001.depth = 1;
        // A Bottom pivot puts the arrow's bottom-centre at (95, 101), so the arrow rises upward
        // from that point.
        arrow_001.pivot = UIWidget.Pivot.Bottom;
        arrow_001.transform.localPosition = new UnityEngine.Vector3(95f,101f,-1f);

        noUseItem_001.spriteName = "PropBoxUp";
        noUseItem_001.atlas = AssetsData.GetAtlasObject("Atlas02");
        noUseItem_001.pivot = UIWidget.Pivot.Bottom;
        // The top cap hangs upward from y = 50 (Bottom pivot) and the bottom cap hangs downward
        // from y = -50 (Top pivot). That leaves a 100-unit band between their inner edges, centred
        // on the middle piece.
        noUseItem_001.transform.localPosition = new UnityEngine.Vector3(0f,50f,0f);

        noUseItem_003.mainTexture = AssetsData.GetTexture("PropBoxMid");
        // The middle texture gets no pivot or position, so it keeps its prefab placement between
        // the two caps.
        noUseItem_003.shader = AssetsData.GetShader("Unlit - Transparent Colored");

        noUseItem_005.spriteName = "PropBoxDown";
        noUseItem_005.atlas = AssetsData.GetAtlasObject("Atlas02");
        noUseItem_005.pivot = UIWidget.Pivot.Top;
        noUseItem_005.transform.localPosition = new UnityEngine.Vector3(0f,-50f,0f);

        noUseItem_007.spriteName = "PropBoxGap";
        noUseItem_007.atlas = AssetsData.GetAtlasObject("Atlas02");
        // The gap sprite is given depth 1. The top and bottom caps are given no depth here.
        noUseItem_007.depth = 1;

        // The action button reuses the same frame sprite as the price buttons in the power dialog.
        useome_01.spriteName = "SendPushButton_on";
        useome_01.atlas = AssetsData.GetAtlasObject("Atlas02");
        useome_01.depth = 2;

        useome_03.hover = new UnityEngine.Color(0.6f, 1f, 0.2f);
        useome_03.duration = 0.2f;

        useomeWord_01.font = AssetsData.GetFontObject("W9_0");
        useomeWord_01.color =  new UnityEngine.Color(0.90344834f, 1f, 0f, 1f);
        // The caption at depth 4 draws above its button sprite at depth 2, so the text stays
        // visible over the button face.
        useomeWord_01.depth = 4;

        // lineWidth 530 makes the label wrap at 530 units. Starting from the TopLeft anchor at x =
        // -266, lines end near x = 264, a span that is nearly centred on the box.
        desc_01.lineWidth = 530;
        desc_01.font = AssetsData.GetFontObject("W9_0");
        desc_01.color =  new UnityEngine.Color(0.426470578f, 0.32612455f, 0.32612455f, 1f);
        desc_01.depth = 3;
        desc_01.pivot = UIWidget.Pivot.TopLeft;
        // The description's top-left sits at y ≈ 64.66. properties is placed at y = 35 with the
        // same x and width, so the two blocks line up on the left.
        desc_01.transform.localPosition = new UnityEngine.Vector3(-266f,64.6554642f,-3.00000024f);

        // All three gem slots get the same background and placeholder icon sprite. Only the
        // objects wired to each MaterialItemHandler differ.
        box_01.spriteName = "GemBackGroud";
        box_01.atlas = AssetsData.GetAtlasObject("Atlas02");
        box_01.depth = 2;

        propIcon_01.spriteName = "prop452";
        propIcon_01.atlas = AssetsData.GetAtlasObject("Atlas02");
        propIcon_01.depth = 3;
        // icon receives the UISprite component, but box receives the background GameObject itself,
        // not its UISprite.
        gemBox1_02.icon = propIcon_01;
        gemBox1_02.box = box;

        box_004.spriteName = "GemBackGroud";
        box_004.atlas = AssetsData.GetAtlasObject("Atlas02");
        box_004.depth = 2;

        propIcon_006.spriteName = "prop452";
        propIcon_006.atlas = AssetsData.GetAtlasObject("Atlas02");
        propIcon_006.depth = 3;
        gemBox2_02.icon = propIcon_006;
        gemBox2_02.box = box_03;

        box_004_08.spriteName = "GemBackGroud";
        box_004_08.atlas = AssetsData.GetAtlasObject("Atlas02");
        box_004_08.depth = 2;

        propIcon_006_10.spriteName = "prop452";
        propIcon_006_10.atlas = AssetsData.GetAtlasObject("Atlas02");
        propIcon_006_10.depth = 3;
        gemBox3_02.icon = propIcon_006_10;
        gemBox3_02.box = box_03_07;

        // name, desc and properties share depth 3 and z ≈ -3, so they sit in front of the depth-1
        // and depth-2 frame and button parts.
        name_01.font = AssetsData.GetFontObject("W9_0");
        name_01.color =  new UnityEngine.Color(0.105882354f, 0.105882354f, 0.105882354f, 1f);
        name_01.depth = 3;
        name_01.pivot = UIWidget.Pivot.Top;
        // A Top pivot at x = 0 centres the name horizontally over the box and lets it hang down
        // from y = 136.
        name_01.transform.localPosition = new UnityEngine.Vector3(0f,136f,-3.00000024f);

        properties_01.lineWidth = 530;
        properties_01.font = AssetsData.GetFontObject("W9_0");
        properties_01.color =  new UnityEngine.Color(0f, 0.6061865f, 0.63235295f, 1f);
        properties_01.depth = 3;
        properties_01.pivot = UIWidget.Pivot.TopLeft;
        properties_01.transform.localPosition = new UnityEngine.Vector3(-266f,35f,-3f);


        //绑定脚本和UI界面
        script.type = WindowType.propBox;
        // The prop box is registered at the TIPS level, while the power dialog uses DIALOG.
        script.level = UILevel.TIPS;
        // The four frame parts are passed as Transforms, so the handler can move or scale them
        // individually.
        script.Gap = noUseItem_06.transform;
        script.Box1 = noUseItem_01.transform;
        script.Box2 = noUseItem_02.transform;
        script.ActionName = useomeWord_01;
        // Btn is the button object's Transform, and BtnPanel is its parent. Moving BtnPanel moves
        // the button and its caption together.
        script.Btn = useome.transform;
        script.desc = desc_01;
        script.BtnPanel = btnPanel.transform;
        script.Arrow = arrow.transform;
        script.properties = properties_01;
        script.Box3 = noUseItem_04.transform;
        // Gems is the parent of the three gem slots. The handler gets the group, while each slot
        // keeps its own MaterialItemHandler wiring from above.
        script.Gems = gems.transform;
        script.name = name_01;
    }
}
