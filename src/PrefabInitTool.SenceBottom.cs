/*
 * Builds the in-level bottom bar UI from a bare GameObject hierarchy. It walks fixed child
 * indices, attaches NGUI widgets and project components, styles them, and hands references to a
 * SceneForUiHandler. The work runs in three passes. First it resolves every child and adds
 * components. Then it sets sprites, fonts, depths, positions and animation curves. Finally it
 * assigns the configured pieces, plus several prefabs from AssetsData, to the handler's fields.
 * Nothing is kept between calls, and the order of senceBottom's children is an implicit contract:
 * reordering them in the prefab changes which object receives which component.
 */
using UnityEngine;
using LitJson;

public partial class PrefabInitTool
{
    /// <summary>
    /// senceBottom must hold at least fourteen direct children (indices 0 to 13), each with the
    /// sub-children indexed below. GetChild on a missing index fails. Because every AddComponent
    /// call runs before any configuration, such a failure leaves components attached but unstyled
    /// and the handler unwired. AddComponent is called unconditionally, so running this twice on
    /// one object tries to attach every component again instead of reusing the first set.
    /// </summary>
    private static void initSenceBottom(GameObject senceBottom)
    {
        // When senceBottom is active, Unity runs each added component's Awake (and OnEnable if
        // enabled) inside AddComponent. Any start-up logic in SceneForUiHandler and the widgets
        // below therefore sees default field values, because the fields are only filled near the
        // end of the method.
        UIPanel uipanel = senceBottom.AddComponent<UIPanel>();
        SceneForUiHandler sceneForUiHandler = senceBottom.AddComponent<SceneForUiHandler>();

        // Children 0 and 1 share one shape: a ConditionItemHandler on the root, a box child
        // carrying a ScaleAnimation, and a frame sprite under the box. Child 0 is later stored as
        // noNumPanel and child 1 as noSignPanel.
        GameObject getNoSignPanel = senceBottom.transform.GetChild(0).gameObject;
        ConditionItemHandler noSignConditionItemHandler = getNoSignPanel.AddComponent<ConditionItemHandler>();
        GameObject noSignPanelBox = getNoSignPanel.transform.GetChild(0).gameObject;
        ScaleAnimation noSignPanelBoxScaleAnimation = noSignPanelBox.AddComponent<ScaleAnimation>();
        GameObject noSignPanelBox_Frame = noSignPanelBox.transform.GetChild(0).gameObject;
        UISprite noSignPanelBox_Frame_Sprite = noSignPanelBox_Frame.AddComponent<UISprite>();

        GameObject getSignPanel = senceBottom.transform.GetChild(1).gameObject;
        ConditionItemHandler signConditionItemHandler = getSignPanel.AddComponent<ConditionItemHandler>();
        GameObject signPanelBox = getSignPanel.transform.GetChild(0).gameObject;
        ScaleAnimation signPanelBoxScaleAnimation = signPanelBox.AddComponent<ScaleAnimation>();
        GameObject signPanelBox_Frame = signPanelBox.transform.GetChild(0).gameObject;
        UISprite signPanelBox_Frame_Sprite = signPanelBox_Frame.AddComponent<UISprite>();

        // Child 2 is a clipped strip holding one sprite; its UIPanel is what the handler later
        // receives as progressPanelGray.
        GameObject starProgress = senceBottom.transform.GetChild(2).gameObject;
        UIPanel starProgressUIPanel = starProgress.AddComponent<UIPanel>();
        GameObject starProgress_Sprite = starProgress.transform.GetChild(0).gameObject;
        UISprite starProgress_UISprite = starProgress_Sprite.AddComponent<UISprite>();
        // Child 3 is a prop slot: a PropItemHandler on the root, a frame that also takes drag and
        // event components, an icon sprite one level under child 1, and a count label under a
        // scaling child 2. Child 12 repeats this exact layout.
        GameObject strengthMinePanel = senceBottom.transform.GetChild(3).gameObject;
        PropItemHandler strengthMineItemHandler = strengthMinePanel.AddComponent<PropItemHandler>();
        GameObject depthOneOrTwo_Rank1_1_1_FrameObject = strengthMinePanel.transform.GetChild(0).gameObject;
        UISprite strengthMinePanelFameUISprite = depthOneOrTwo_Rank1_1_1_FrameObject.AddComponent<UISprite>();
        // MultiDraggablePanel and UIEventListener are attached here but given no settings anywhere
        // in the method, so they run with their defaults.
        MultiDraggablePanel depthOneOrTwo_Rank1_1_1_FrameMultiDraggablePanel = depthOneOrTwo_Rank1_1_1_FrameObject.AddComponent<MultiDraggablePanel>();
        UIEventListener depthOneOrTwo_Rank1_1_1_FrameUIEventListener = depthOneOrTwo_Rank1_1_1_FrameObject.AddComponent<UIEventListener>();
        GameObject strengthMinePanelIconObject = strengthMinePanel.transform.GetChild(1).gameObject;
        GameObject strengthMinePanelIconSpriteObject = strengthMinePanelIconObject.transform.GetChild(0).gameObject;
        UISprite strengthMinePanelIcon_1_1_1_1_1_1 = strengthMinePanelIconSpriteObject.AddComponent<UISprite>();
        GameObject strengthMinePanelNumObject = strengthMinePanel.transform.GetChild(2).gameObject;
        ScaleAnimation strengthMinePanelNumScaleAnimation = strengthMinePanelNumObject.AddComponent<ScaleAnimation>();
        GameObject strengthMinePanelNumLabelObject = strengthMinePanelNumObject.transform.GetChild(0).gameObject;
        UILabel strengthMinePanelNumLabel = strengthMinePanelNumLabelObject.AddComponent<UILabel>();

        // Child 4 holds the star frame sprite; the handler stores this GameObject as starProgress,
        // not its UIPanel.
        GameObject starProgressPanel = senceBottom.transform.GetChild(4).gameObject;
        UIPanel starProgressPanelUIPanel = starProgressPanel.AddComponent<UIPanel>();
        GameObject starProgressPanelFrameObject = starProgressPanel.transform.GetChild(0).gameObject;
        UISprite starProgressPanelFrame = starProgressPanelFrameObject.AddComponent<UISprite>();

        // Child 5 mirrors child 2 with the same sprite and clip settings; its UIPanel becomes the
        // handler's progressPanel.
        GameObject starProgressGrayPanel = senceBottom.transform.GetChild(5).gameObject;
        UIPanel starProgressGrayPanelUIPanel = starProgressGrayPanel.AddComponent<UIPanel>();
        GameObject starProgressGrayPanel_Sprite = starProgressGrayPanel.transform.GetChild(0).gameObject;
        UISprite starProgressGrayPanel_UISprite = starProgressGrayPanel_Sprite.AddComponent<UISprite>();

        // Child 6 groups the bottom frame background (index 0), the bottomItems container (index
        // 1, passed on with no components added), and a holder (index 2) for the help button.
        GameObject activeMineCtl = senceBottom.transform.GetChild(6).gameObject;
        UITable activeMineCtlUITable = activeMineCtl.AddComponent<UITable>();
        GameObject activeMineCtlBG = activeMineCtl.transform.GetChild(0).gameObject;
        UISprite activeMineCtlBGUISprite = activeMineCtlBG.AddComponent<UISprite>();
        GameObject bottomItems = activeMineCtl.transform.GetChild(1).gameObject;
        GameObject helpBtnPanel = activeMineCtl.transform.GetChild(2).gameObject;

        // Five components stack on the help button. The sprite, ButtonClick, PinBallEffect and
        // LineAnimation get settings below; the UIEventListener keeps its defaults.
        GameObject helpBtn = helpBtnPanel.transform.GetChild(0).gameObject;
        UISprite helpBtn_UISprite = helpBtn.AddComponent<UISprite>();
        ButtonClick helpBtnButtonClick = helpBtn.AddComponent<ButtonClick>();
        UIEventListener helpBtnUIEventListener = helpBtn.AddComponent<UIEventListener>();
        PinBallEffect helpBtnPinBallEffect = helpBtn.AddComponent<PinBallEffect>();
        LineAnimation helpBtnLineAnimation = helpBtn.AddComponent<LineAnimation>();

        // Child 7 gets no component of its own. Its five children alternate: time frame sprite,
        // blood background button, blood count label, key button, key count label.
        GameObject bloodKeyPanel = senceBottom.transform.GetChild(7).gameObject;
        GameObject timeFrame = bloodKeyPanel.transform.GetChild(0).gameObject;
        UISprite timeFrameUISprite = timeFrame.AddComponent<UISprite>();

        GameObject bloodKeyBg = bloodKeyPanel.transform.GetChild(1).gameObject;
        UISprite bloodKeyBgUISprite = bloodKeyBg.AddComponent<UISprite>();
        UIEventListener bloodKeyBgUIEventListener = bloodKeyBg.AddComponent<UIEventListener>();
        ButtonClick bloodKeyBgButtonClick = bloodKeyBg.AddComponent<ButtonClick>();
        GameObject bloodNum = bloodKeyPanel.transform.GetChild(2).gameObject;
        UILabel bloodNumUILabel = bloodNum.AddComponent<UILabel>();
        GameObject bloodKeyBgKey = bloodKeyPanel.transform.GetChild(3).gameObject;
        UISprite bloodKeyBgKeyUISprite = bloodKeyBgKey.AddComponent<UISprite>();
        ButtonClick bloodKeyBgKeyButtonClick = bloodKeyBgKey.AddComponent<ButtonClick>();
        UIEventListener bloodKeyBgKeyUIEventListener = bloodKeyBgKey.AddComponent<UIEventListener>();
        GameObject bloodKeyBgNum = bloodKeyPanel.transform.GetChild(4).gameObject;
        UILabel bloodKeyBgNumUILabel = bloodKeyBgNum.AddComponent<UILabel>();

        // Child 8 is the conditions area. It holds four ConditionBox sprites under its child 0, a
        // check-point label, a clickable background, and the group of three condition rows.
        GameObject conditionsPanel = senceBottom.transform.GetChild(8).gameObject;
        GameObject minePanel = conditionsPanel.transform.GetChild(0).gameObject;
        GameObject mineNumPanel_1 = minePanel.transform.GetChild(0).gameObject;
        UISprite mineNumPanel_1_UISprite = mineNumPanel_1.AddComponent<UISprite>();
        GameObject mineNumPanel_2 = minePanel.transform.GetChild(1).gameObject;
        UISprite mineNumPanel_2_UISprite = mineNumPanel_2.AddComponent<UISprite>();
        GameObject mineNumPanel_3 = minePanel.transform.GetChild(2).gameObject;
        UISprite mineNumPanel_3_UISprite = mineNumPanel_3.AddComponent<UISprite>();
        GameObject mineNumPanel_4 = minePanel.transform.GetChild(3).gameObject;
        UISprite mineNumPanel_4_UISprite = mineNumPanel_4.AddComponent<UISprite>();

        GameObject condition1CheckPointNumLabel = conditionsPanel.transform.GetChild(1).gameObject;
        UILabel condition1CheckPointNumLabel_UILabel = condition1CheckPointNumLabel.AddComponent<UILabel>();
        GameObject boxBg = conditionsPanel.transform.GetChild(2).gameObject;
        UISprite boxBg_UISprite = boxBg.AddComponent<UISprite>();
        ButtonClick boxBgButtonClick = boxBg.AddComponent<ButtonClick>();
        UIEventListener boxBgUIEventListener = boxBg.AddComponent<UIEventListener>();
        // Each of the three rows under child 3 has a ConditionItemHandler and four children in the
        // same order: two labels, a scaling box holding a sprite, and a scaling holder with a
        // label.
        GameObject condition1 = conditionsPanel.transform.GetChild(3).gameObject;
        GameObject condition1a = condition1.transform.GetChild(0).gameObject;
        ConditionItemHandler condition1a_ConditionItemHandler = condition1a.AddComponent<ConditionItemHandler>();
        GameObject condition1a_Left = condition1a.transform.GetChild(0).gameObject;
        UILabel condition1a_Left_UILabel = condition1a_Left.AddComponent<UILabel>();
        GameObject condition1a_mid = condition1a.transform.GetChild(1).gameObject;
        UILabel condition1a_mid_UILabel = condition1a_mid.AddComponent<UILabel>();
        GameObject condition1a_Box = condition1a.transform.GetChild(2).gameObject;
        ScaleAnimation condition1a_Box_ScaleAnimation = condition1a_Box.AddComponent<ScaleAnimation>();
        GameObject condition1a_back = condition1a_Box.transform.GetChild(0).gameObject;
        UISprite condition1a_back_UISprite = condition1a_back.AddComponent<UISprite>();
        GameObject condition1a_Right = condition1a.transform.GetChild(3).gameObject;
        ScaleAnimation condition1a_Right_ScaleAnimation = condition1a_Right.AddComponent<ScaleAnimation>();
        GameObject condition1a_right_label = condition1a_Right.transform.GetChild(0).gameObject;
        UILabel condition1a_right_label_UILabel = condition1a_right_label.AddComponent<UILabel>();

        GameObject condition1b = condition1.transform.GetChild(1).gameObject;
        ConditionItemHandler condition1a_ConditionItemHandler2 = condition1b.AddComponent<ConditionItemHandler>();
        GameObject condition1b_mid = condition1b.transform.GetChild(0).gameObject;
        UILabel condition1b_mid_UILabel = condition1b_mid.AddComponent<UILabel>();
        GameObject condition1b_right = condition1b.transform.GetChild(1).gameObject;
        UILabel condition1b_right_UILabel = condition1b_right.AddComponent<UILabel>();
        GameObject condition1b_Box = condition1b.transform.GetChild(2).gameObject;
        ScaleAnimation condition1b_Box_ScaleAnimation = condition1b_Box.AddComponent<ScaleAnimation>();
        GameObject condition1b_back = condition1b_Box.transform.GetChild(0).gameObject;
        UISprite condition1b_back_UISprite = condition1b_back.AddComponent<UISprite>();
        GameObject condition1b_Right = condition1b.transform.GetChild(3).gameObject;
        ScaleAnimation condition1b_Right_ScaleAnimation = condition1b_Right.AddComponent<ScaleAnimation>();
        GameObject condition1b_right_label = condition1b_Right.transform.GetChild(0).gameObject;
        UILabel condition1b_right_label_UILabel = condition1b_right_label.AddComponent<UILabel>();


        GameObject condition1c = condition1.transform.GetChild(2).gameObject;
        ConditionItemHandler condition1a_ConditionItemHandler3 = condition1c.AddComponent<ConditionItemHandler>();
        GameObject condition1c_mid = condition1c.transform.GetChild(0).gameObject;
        UILabel condition1c_mid_UILabel = condition1c_mid.AddComponent<UILabel>();
        GameObject condition1c_right = condition1c.transform.GetChild(1).gameObject;
        UILabel condition1c_right_UILabel = condition1c_right.AddComponent<UILabel>();
        GameObject condition1c_Box = condition1c.transform.GetChild(2).gameObject;
        ScaleAnimation condition1c_Box_ScaleAnimation = condition1c_Box.AddComponent<ScaleAnimation>();
        GameObject condition1c_back = condition1c_Box.transform.GetChild(0).gameObject;
        UISprite condition1c_back_UISprite = condition1c_back.AddComponent<UISprite>();
        GameObject condition1c_Right = condition1c.transform.GetChild(3).gameObject;
        ScaleAnimation condition1c_Right_ScaleAnimation = condition1c_Right.AddComponent<ScaleAnimation>();
        GameObject condition1c_right_label = condition1c_Right.transform.GetChild(0).gameObject;
        UILabel condition1c_right_label_UILabel = condition1c_right_label.AddComponent<UILabel>();


        // Child 9 carries the point label, three star groups and a dot sprite.
        GameObject rankingNumPanel = senceBottom.transform.GetChild(9).gameObject;
        GameObject depthOneOrTwo_Rank1_3_1_NumL = rankingNumPanel.transform.GetChild(0).gameObject;
        UILabel depthOneOrTwo_Rank1_3_1_NumL_UILabel = depthOneOrTwo_Rank1_3_1_NumL.AddComponent<UILabel>();
        GameObject starPanel = rankingNumPanel.transform.GetChild(1).gameObject;
        // In every star group, index 0 gets the StarBG sprite plus a listener and ButtonClick, and
        // index 1 gets Star_on plus a ScaleAnimation. The on/off words in the variable names come
        // in a different order for group a than for groups b and c, so go by index.
        GameObject stars_3a = starPanel.transform.GetChild(0).gameObject;
        GameObject star_on_3 = stars_3a.transform.GetChild(0).gameObject;
        UISprite star_on_3_UISprite = star_on_3.AddComponent<UISprite>();
        UIEventListener starOn_3UIEventListener = star_on_3.AddComponent<UIEventListener>();
        // Despite its variable name, this is a ButtonClick, configured later like the other
        // buttons.
        ButtonClick starOn_3PinBallEffect = star_on_3.AddComponent<ButtonClick>();
        GameObject star_off_3 = stars_3a.transform.GetChild(1).gameObject;
        UISprite star_off_3_UISprite = star_off_3.AddComponent<UISprite>();
        ScaleAnimation star_off_3_ScaleAnimation = star_off_3.AddComponent<ScaleAnimation>();
        GameObject stars_3b = starPanel.transform.GetChild(1).gameObject;
        GameObject star_off_3b = stars_3b.transform.GetChild(0).gameObject;
        UISprite star_off_3b_UISprite = star_off_3b.AddComponent<UISprite>();
        UIEventListener star_off_3bUIEventListener = star_off_3b.AddComponent<UIEventListener>();
        ButtonClick star_off_3bButtonClick = star_off_3b.AddComponent<ButtonClick>();
        GameObject star_on_3b = stars_3b.transform.GetChild(1).gameObject;
        UISprite star_on_3b_UISprite = star_on_3b.AddComponent<UISprite>();
        ScaleAnimation star_on_3b_ScaleAnimation = star_on_3b.AddComponent<ScaleAnimation>();
        GameObject stars_3c = starPanel.transform.GetChild(2).gameObject;
        GameObject star_off_3c = stars_3c.transform.GetChild(0).gameObject;
        UISprite star_off_3c_UISprite = star_off_3c.AddComponent<UISprite>();
        UIEventListener star_off_3cUIEventListener = star_off_3c.AddComponent<UIEventListener>();
        ButtonClick star_off_3cButtonClick = star_off_3c.AddComponent<ButtonClick>();
        GameObject star_on_3c = stars_3c.transform.GetChild(1).gameObject;
        UISprite star_on_3c_UISprite = star_on_3c.AddComponent<UISprite>();
        ScaleAnimation star_on_3c_ScaleAnimation = star_on_3c.AddComponent<ScaleAnimation>();
        GameObject path5 = rankingNumPanel.transform.GetChild(2).gameObject;
        UISprite path5_UISprite = path5.AddComponent<UISprite>();

        // Child 10 is a single clickable sprite, stored on the handler as returnBackBtn.
        GameObject rankNum = senceBottom.transform.GetChild(10).gameObject;
        UISprite rankNum_UISprite = rankNum.AddComponent<UISprite>();
        UIEventListener rankNumUIEventListener = rankNum.AddComponent<UIEventListener>();
        ButtonClick rankNumButtonClick = rankNum.AddComponent<ButtonClick>();

        // Child 11 follows the condition-row shape: a background sprite, a scaling holder with a
        // time label, and a scaling holder with an icon sprite.
        GameObject getDeadTimeConditionPanel = senceBottom.transform.GetChild(11).gameObject;
        ConditionItemHandler deadTimeConditionItemHandler = getDeadTimeConditionPanel.AddComponent<ConditionItemHandler>();
        GameObject deadTimePanel = getDeadTimeConditionPanel.transform.GetChild(0).gameObject;
        UISprite deadTimePanel_UISprite = deadTimePanel.AddComponent<UISprite>();
        GameObject deadTimeNum = getDeadTimeConditionPanel.transform.GetChild(1).gameObject;
        ScaleAnimation deadTimeNumScaleAnimation = deadTimeNum.AddComponent<ScaleAnimation>();
        GameObject deadTimeNumLabelObject = deadTimeNum.transform.GetChild(0).gameObject;
        UILabel deadTimeNumUILabel = deadTimeNumLabelObject.AddComponent<UILabel>();
        GameObject deadTimeIcon = getDeadTimeConditionPanel.transform.GetChild(2).gameObject;
        ScaleAnimation deadTimeIconScaleAnimation = deadTimeIcon.AddComponent<ScaleAnimation>();
        GameObject sign = deadTimeIcon.transform.GetChild(0).gameObject;
        UISprite sign_UISprite = sign.AddComponent<UISprite>();

        // Child 12 is the second prop slot, built exactly as child 3. Its handler becomes
        // clothMaterial, while child 3's becomes weaponMaterial.
        GameObject propItem = senceBottom.transform.GetChild(12).gameObject;
        PropItemHandler propItemHanlder = propItem.AddComponent<PropItemHandler>();
        GameObject scaleObject = propItem.transform.GetChild(0).gameObject;
        UISprite propItemFrameSprite = scaleObject.AddComponent<UISprite>();
        MultiDraggablePanel propItemMultiDraggablePanel = scaleObject.AddComponent<MultiDraggablePanel>();
        UIEventListener propItemUIEventListener = scaleObject.AddComponent<UIEventListener>();
        GameObject propItemIconObject = propItem.transform.GetChild(1).gameObject;
        GameObject propItemIconSpriteObject = propItemIconObject.transform.GetChild(0).gameObject;
        UISprite propItemSprite = propItemIconSpriteObject.AddComponent<UISprite>();
        GameObject propItemNumObject = propItem.transform.GetChild(2).gameObject;
        ScaleAnimation propItemNumScaleAnimation = propItemNumObject.AddComponent<ScaleAnimation>();
        GameObject numLableObject = propItemNumObject.transform.GetChild(0).gameObject;
        UILabel propItemLabel = numLableObject.AddComponent<UILabel>();

        // Child 13 is the remaining-mine panel: a background sprite and a number label, both
        // stored on the handler.
        GameObject getActiveMinePanel = senceBottom.transform.GetChild(13).gameObject;
        ConditionItemHandler getActiveMinePanelConditionItemHandler = getActiveMinePanel.AddComponent<ConditionItemHandler>();
        GameObject activeMinePanel = getActiveMinePanel.transform.GetChild(0).gameObject;
        UISprite activeMinePanelUISprite = activeMinePanel.AddComponent<UISprite>();
        GameObject activeMineNum = getActiveMinePanel.transform.GetChild(1).gameObject;
        UILabel activeMineNumLabel = activeMineNum.AddComponent<UILabel>();


        // Only properties are set from here on. Every object used was resolved above, so moving
        // any of these lines above its lookup would reference an unassigned local and not compile.
        noSignPanelBox_Frame_Sprite.spriteName = "condition7_on";
        noSignPanelBox_Frame_Sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        // NGUI draws higher depth on top within a panel, so 11 places this frame above the depth
        // -1 to 2 backgrounds and labels used elsewhere in the bar.
        noSignPanelBox_Frame_Sprite.depth = 11;
        noSignPanelBoxScaleAnimation.from = new Vector3(1, 1, 1);
        noSignPanelBoxScaleAnimation.to = new Vector3(1.3f, 1.3f, 1);
        // Keys are (time, value, in-tangent, out-tangent). With flat tangents, this curve starts
        // near 0, peaks near 1.0 at time 0.5024, and returns near 0 at time 1, so it ends where it
        // started. The same three keys recur for every other pulse in the method, with different
        // from/to targets.
        noSignPanelBoxScaleAnimation.animationCurve = new AnimationCurve(
            new Keyframe(0, -0.0019606351852417f, 0f, 0f),
            new Keyframe(0.502423346042633f, 1.00196075439453f, 0f, 0f),
            new Keyframe(1f, -0.0019606351852417f, 0f, 0f));

        // Same setup as child 0's box except for the sprite name.
        signPanelBox_Frame_Sprite.spriteName = "condition8_on";
        signPanelBox_Frame_Sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        signPanelBox_Frame_Sprite.depth = 11;
        signPanelBoxScaleAnimation.from = new Vector3(1, 1, 1);
        signPanelBoxScaleAnimation.to = new Vector3(1.3f, 1.3f, 1);
        signPanelBoxScaleAnimation.animationCurve = new AnimationCurve(
            new Keyframe(0, -0.0019606351852417f, 0f, 0f),
            new Keyframe(0.502423346042633f, 1.00196075439453f, 0f, 0f),
            new Keyframe(1f, -0.0019606351852417f, 0f, 0f));



        starProgress_UISprite.spriteName = "StarProgress";
        starProgress_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        // Alpha of about 0.34 makes this strip translucent. The child 5 copy sets no colour and
        // keeps the widget default.
        starProgress_UISprite.color = new Color(0f, 0.2f, 0.192156866192818f, 0.341176480054855f);
        starProgress_UISprite.depth = 1;
        // SoftClip with a 1 by 1 softness fades only a one-unit band at each clip edge.
        starProgressUIPanel.clipping = UIDrawCall.Clipping.SoftClip;
        starProgressUIPanel.clipSoftness = new Vector2(1f, 1f);
        // NGUI reads clipRange as centre x, centre y, width, height. The visible window therefore
        // spans x from -1405 to -415 (-910 ± 495) and y from -25 to 25. Child 5 uses the identical
        // range.
        starProgressUIPanel.clipRange = new Vector4(-910f, 0f, 990f, 50f);

        strengthMinePanelFameUISprite.spriteName = "BagPropFrame";
        strengthMinePanelFameUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");

        // prop440 is the starting icon, the same as child 12's; the PropItemHandler receives this
        // sprite as icon further down.
        strengthMinePanelIcon_1_1_1_1_1_1.spriteName = "prop440";
        strengthMinePanelIcon_1_1_1_1_1_1.atlas = AssetsData.GetAtlasObject("Atlas02");
        // Icon at 12 and count label at 13 put the number above the icon, and both above the
        // frame, whose depth is left unset.
        strengthMinePanelIcon_1_1_1_1_1_1.depth = 12;

        // The count scales from 1 to 2 over a 0.5 duration, with the same settings child 12's
        // count uses.
        strengthMinePanelNumScaleAnimation.from = new Vector3(1,1,1);
        strengthMinePanelNumScaleAnimation.to = new Vector3(2, 2, 1);
        strengthMinePanelNumScaleAnimation.duration = 0.5f;
        // Two keys whose value equals their time, with slope 1 at both ends, make the curve
        // exactly linear. At time 0.25 it yields 0.25, and at 0.5 it yields 0.5.
        Keyframe[] strengthMinePanelNumKeys = new Keyframe[] {
            new Keyframe(0, 0, 1 , 1),
            new Keyframe(1, 1, 1, 1) };
        // Keyframe is a struct, so tangentMode is written through the array index; changing a
        // local copy would leave the array unchanged. Both keys are set before the array is handed
        // to AnimationCurve.
        strengthMinePanelNumKeys[0].tangentMode = 10;
        strengthMinePanelNumKeys[1].tangentMode = 10;
        strengthMinePanelNumScaleAnimation.animationCurve = new AnimationCurve(strengthMinePanelNumKeys);
        strengthMinePanelNumLabel.font = AssetsData.GetFontObject("W7_0");
        strengthMinePanelNumLabel.depth = 13;
        strengthMinePanelNumLabel.pivot = UIWidget.Pivot.Left;
        // Uses the same -10 z offset as child 12's count label, which carries the reason in its
        // own comment.
        strengthMinePanelNumLabelObject.transform.localPosition = new Vector3(0, 0, -10);

        // isHideWhenNumIs1 is false on both prop slots. box receives the frame GameObject, not its
        // UISprite.
        strengthMineItemHandler.icon = strengthMinePanelIcon_1_1_1_1_1_1;
        strengthMineItemHandler.isHideWhenNumIs1 = false;
        strengthMineItemHandler.num = strengthMinePanelNumLabel;
        strengthMineItemHandler.box = depthOneOrTwo_Rank1_1_1_FrameObject;

        // The star frame sets no depth and keeps the widget default.
        starProgressPanelFrame.spriteName = "StarFrame";
        starProgressPanelFrame.atlas = AssetsData.GetAtlasObject("Atlas02");

        // Same sprite, depth and clipping as child 2, minus the translucent colour.
        starProgressGrayPanel_UISprite.spriteName = "StarProgress";
        starProgressGrayPanel_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        starProgressGrayPanel_UISprite.depth = 1;
        starProgressGrayPanelUIPanel.clipping = UIDrawCall.Clipping.SoftClip;
        starProgressGrayPanelUIPanel.clipSoftness = new Vector2(1f, 1f);
        starProgressGrayPanelUIPanel.clipRange = new Vector4(-910f, 0f, 990f, 50f);

        // Background of child 6; its Transform is what the handler stores as bottomFrame.
        activeMineCtlBGUISprite.spriteName = "PropFrameBackground";
        activeMineCtlBGUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");

        helpBtn_UISprite.spriteName = "help_icon_checkPoint";
        helpBtn_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        helpBtn_UISprite.depth = 7;
        // This hover colour (0.6, 1, 0.2, 1) and the 0.2 duration recur on every ButtonClick in
        // this method.
        helpBtnButtonClick.hover = new Color(0.6f, 1.0f, 0.2f, 1.0f);
        helpBtnButtonClick.duration = 0.2f;
        // isBtnPanel is set false here and on the blood, key and rank buttons. boxBg and the three
        // star buttons leave it at the component default.
        helpBtnButtonClick.isBtnPanel = false;
        // The ratio is asymmetric: 0.9 on x and 1.1 on y.
        helpBtnPinBallEffect.scaleRatio = new Vector3(0.9f,1.1f, 1);
        helpBtnLineAnimation.duration = 0.5f;
        // Steep end tangents of about ±5.2 make this curve climb quickly from 0 to about 1 at time
        // 0.503 and fall back to about 0 at time 0.995.
        helpBtnLineAnimation.animationCurve = new AnimationCurve(
            new Keyframe(0, 0, 5.19437980651855f, 5.19437980651855f),
            new Keyframe(0.503006935119629f, 0.999411940574646f, -0.0212707761675119f, -0.0212707761675119f),
            new Keyframe(0.995192646980286f, 0.000322131668683141f, -5.1694097518920898f, -5.1694097518920898f));
        // Disabled right after being added, so Unity gives the table no Update or LateUpdate calls
        // until something enables it.
        activeMineCtlUITable.enabled = false;

        // Uses the same ConditionBackGroud sprite as boxBg in child 8.
        timeFrameUISprite.spriteName = "ConditionBackGroud";
        timeFrameUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");

        // The blood background at depth 2 sits under its count label at 8. The key sprite at 11
        // sits above both labels, including its own count at 8.
        bloodKeyBgUISprite.spriteName = "bloodkey_blood_off";
        bloodKeyBgUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        bloodKeyBgUISprite.depth = 2;
        bloodKeyBgButtonClick.hover = new Color(0.6f,1.0f,0.2f,1.0f);
        bloodKeyBgButtonClick.duration = 0.2f;
        bloodKeyBgButtonClick.isBtnPanel = false;
        // Both count labels in child 7 use the W9_0 font at depth 8.
        bloodNumUILabel.font = AssetsData.GetFontObject("W9_0");
        bloodNumUILabel.depth = 8;
        bloodKeyBgKeyUISprite.spriteName = "bloodkey_key_off";
        bloodKeyBgKeyUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        bloodKeyBgKeyUISprite.depth = 11;
        bloodKeyBgKeyButtonClick.hover = new Color(0.6f, 1.0f, 0.2f, 1.0f);
        bloodKeyBgKeyButtonClick.duration = 0.2f;
        bloodKeyBgKeyButtonClick.isBtnPanel = false;
        bloodKeyBgNumUILabel.font = AssetsData.GetFontObject("W9_0");
        bloodKeyBgNumUILabel.depth = 8;
        // Starting text only; the blood count label gets no text here.
        bloodKeyBgNumUILabel.text = "x10";

        // These four boxes are the only sprites taken from Atlas01. Depth -1 puts them under
        // widgets at depth 0 and above.
        mineNumPanel_1_UISprite.spriteName = "ConditionBox";
        mineNumPanel_1_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        mineNumPanel_1_UISprite.depth = -1;
        mineNumPanel_2_UISprite.spriteName = "ConditionBox";
        mineNumPanel_2_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        mineNumPanel_2_UISprite.depth = -1;
        mineNumPanel_3_UISprite.spriteName = "ConditionBox";
        mineNumPanel_3_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        mineNumPanel_3_UISprite.depth = -1;
        mineNumPanel_4_UISprite.spriteName = "ConditionBox";
        mineNumPanel_4_UISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        mineNumPanel_4_UISprite.depth = -1;
        // This label is handed to the handler as checkPointNumLabel. The remaining-mine number in
        // child 13 shares its font.
        condition1CheckPointNumLabel_UILabel.font = AssetsData.GetFontObject("AndroidCheckPointNum");
        condition1CheckPointNumLabel_UILabel.depth = 1;
        // boxBg is stored twice on the handler, as conditionBG and as conditionPanelBtn.
        boxBg_UISprite.spriteName = "ConditionBackGroud";
        boxBg_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        boxBg_UISprite.depth = -1;
        // A Top pivot anchors the sprite at its top edge, so the y of 61 sets where that edge sits
        // relative to the conditions panel.
        boxBg_UISprite.pivot = UIWidget.Pivot.Top;
        boxBg.transform.localPosition = new Vector3(0, 61, 0);
        boxBgButtonClick.hover = new Color(0.6f,1.0f,0.2f,1.0f);
        boxBgButtonClick.duration = 0.2f;
        // Row a reads "/" then "12". The "12" has a Left pivot at x 95, so it grows rightwards
        // from a fixed start. Rows b and c repeat this through children named mid and right.
        condition1a_Left_UILabel.text = "/";
        condition1a_Left_UILabel.font = AssetsData.GetFontObject("W7_0");
        condition1a_Left_UILabel.color = new Color(0.192156866192818f, 1f, 0f, 1f);
        condition1a_Left_UILabel.depth = 2;
        condition1a_mid_UILabel.text = "12";
        condition1a_mid_UILabel.font = AssetsData.GetFontObject("W7_0");
        condition1a_mid_UILabel.color = new Color(0.192156866192818f, 1f, 0f, 1f);
        condition1a_mid_UILabel.depth = 2;
        condition1a_mid_UILabel.pivot = UIWidget.Pivot.Left;
        condition1a_mid.transform.localPosition = new Vector3(95, -2, -20.000162124634f);
        // The rows differ only in their box sprite: condition5_off here, condition4_4801_on for
        // row b, and condition3_3002_on for row c.
        condition1a_back_UISprite.spriteName = "condition5_off";
        condition1a_back_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        condition1a_back_UISprite.depth = 11;
        // Box and right holder both pulse on the shared three-key curve, here targeting scale 2
        // rather than the 1.3 used for the top panels and the time icon.
        condition1a_Box_ScaleAnimation.from = new Vector3(1, 1, 1);
        condition1a_Box_ScaleAnimation.to = new Vector3(2, 2, 1);
        condition1a_Box_ScaleAnimation.animationCurve = new AnimationCurve(
            new Keyframe(0, -0.0019606351852417f, 0f, 0f),
            new Keyframe(0.502423346042633f, 1.00196075439453f, 0f, 0f),
            new Keyframe(1f, -0.0019606351852417f, 0f, 0f));
        condition1a_Right_ScaleAnimation.from = new Vector3(1, 1, 1);
        condition1a_Right_ScaleAnimation.to = new Vector3(2, 2, 1);
        condition1a_Right_ScaleAnimation.animationCurve = new AnimationCurve(
            new Keyframe(0, -0.0019606351852417f, 0f, 0f),
            new Keyframe(0.502423346042633f, 1.00196075439453f, 0f, 0f),
            new Keyframe(1f, -0.0019606351852417f, 0f, 0f));
        // Right-pivoted at local x 0, this label grows leftwards from its holder's origin,
        // opposite to the Left-pivoted number beside the slash.
        condition1a_right_label_UILabel.text = "12";
        condition1a_right_label_UILabel.font = AssetsData.GetFontObject("W7_0");
        condition1a_right_label_UILabel.depth = 2;
        condition1a_right_label_UILabel.pivot = UIWidget.Pivot.Right;
        condition1a_right_label.transform.localPosition = new Vector3(0, 0, -20);

        // Row b: same fonts, colours, depths and pivots as row a, with the number at about x 95.
        condition1b_mid_UILabel.text = "/";
        condition1b_mid_UILabel.font = AssetsData.GetFontObject("W7_0");
        condition1b_mid_UILabel.color = new Color(0.192156866192818f, 1f, 0f, 1f);
        condition1b_mid_UILabel.depth = 2;
        condition1b_right_UILabel.text = "12";
        condition1b_right_UILabel.font = AssetsData.GetFontObject("W7_0");
        condition1b_right_UILabel.color = new Color(0.192156866192818f, 1f, 0f, 1f);
        condition1b_right_UILabel.depth = 2;
        condition1b_right_UILabel.pivot = UIWidget.Pivot.Left;
        condition1b_right.transform.localPosition = new Vector3(95.0076293945313f, -2.00014877319336f, -20.0017604827881f);
        // The box sprite is the only visual difference from row a.
        condition1b_back_UISprite.spriteName = "condition4_4801_on";
        condition1b_back_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        condition1b_back_UISprite.depth = 11;
        condition1b_Box_ScaleAnimation.from = new Vector3(1f, 1f, 1f);
        condition1b_Box_ScaleAnimation.to = new Vector3(2f, 2f, 1f);
        condition1b_Box_ScaleAnimation.animationCurve = new AnimationCurve(
            new Keyframe(0, -0.0019606351852417f, 0f, 0f),
            new Keyframe(0.502423346042633f, 1.00196075439453f, 0f, 0f),
            new Keyframe(1f, -0.0019606351852417f, 0f, 0f));
        condition1b_Right_ScaleAnimation.from = new Vector3(1f, 1f, 1f);
        condition1b_Right_ScaleAnimation.to = new Vector3(2f, 2f, 1f);
        condition1b_Right_ScaleAnimation.animationCurve = new AnimationCurve(
            new Keyframe(0, -0.0019606351852417f, 0f, 0f),
            new Keyframe(0.502423346042633f, 1.00196075439453f, 0f, 0f),
            new Keyframe(1f, -0.0019606351852417f, 0f, 0f));
        condition1b_right_label_UILabel.text = "12";
        condition1b_right_label_UILabel.font = AssetsData.GetFontObject("W7_0");
        condition1b_right_label_UILabel.depth = 2;
        condition1b_right_label_UILabel.pivot = UIWidget.Pivot.Right;
        condition1b_right_label.transform.localPosition = new Vector3(0, 0, -20);

        // Row c repeats row b exactly except for its box sprite.
        condition1c_mid_UILabel.text = "/";
        condition1c_mid_UILabel.font = AssetsData.GetFontObject("W7_0");
        condition1c_mid_UILabel.color = new Color(0.192156866192818f, 1f, 0f, 1f);
        condition1c_mid_UILabel.depth = 2;
        condition1c_right_UILabel.text = "12";
        condition1c_right_UILabel.font = AssetsData.GetFontObject("W7_0");
        condition1c_right_UILabel.color = new Color(0.192156866192818f, 1f, 0f, 1f);
        condition1c_right_UILabel.depth = 2;
        condition1c_right_UILabel.pivot = UIWidget.Pivot.Left;
        condition1c_right.transform.localPosition = new Vector3(95.0076293945313f, -2.00014877319336f, -20.0017604827881f);
        condition1c_back_UISprite.spriteName = "condition3_3002_on";
        condition1c_back_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        condition1c_back_UISprite.depth = 11;
        condition1c_Box_ScaleAnimation.from = new Vector3(1f, 1f, 1f);
        condition1c_Box_ScaleAnimation.to = new Vector3(2f, 2f, 1f);
        condition1c_Box_ScaleAnimation.animationCurve = new AnimationCurve(
            new Keyframe(0, -0.0019606351852417f, 0f, 0f),
            new Keyframe(0.502423346042633f, 1.00196075439453f, 0f, 0f),
            new Keyframe(1f, -0.0019606351852417f, 0f, 0f));
        condition1c_Right_ScaleAnimation.from = new Vector3(1f, 1f, 1f);
        condition1c_Right_ScaleAnimation.to = new Vector3(2f, 2f, 1f);
        condition1c_Right_ScaleAnimation.animationCurve = new AnimationCurve(
            new Keyframe(0, -0.0019606351852417f, 0f, 0f),
            new Keyframe(0.502423346042633f, 1.00196075439453f, 0f, 0f),
            new Keyframe(1f, -0.0019606351852417f, 0f, 0f));
        condition1c_right_label_UILabel.text = "12";
        condition1c_right_label_UILabel.font = AssetsData.GetFontObject("W7_0");
        condition1c_right_label_UILabel.depth = 2;
        condition1c_right_label_UILabel.pivot = UIWidget.Pivot.Right;
        condition1c_right_label.transform.localPosition = new Vector3(0, 0, -20.0001621246338f);

        // The point label has its own font and a Left pivot at x 500, so longer numbers extend
        // rightwards. The handler receives it as pointLabel.
        depthOneOrTwo_Rank1_3_1_NumL_UILabel.font = AssetsData.GetFontObject("AndroidRankNuberFont");
        depthOneOrTwo_Rank1_3_1_NumL_UILabel.depth = 6;
        depthOneOrTwo_Rank1_3_1_NumL_UILabel.pivot = UIWidget.Pivot.Left;
        depthOneOrTwo_Rank1_3_1_NumL.transform.localPosition = new Vector3(500, 0, -3.00384473800659f);
        // Group a's index 0 is StarBG at depth 4 with a ButtonClick; the handler stores it as
        // starBtn1.
        star_on_3_UISprite.spriteName = "StarBG";
        star_on_3_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        star_on_3_UISprite.depth = 4;
        starOn_3PinBallEffect.hover = new Color(0.6f,1.0f,0.2f,1.0f);
        starOn_3PinBallEffect.duration = 0.2f;
        // Group a's Star_on is at depth 4, equal to its StarBG, whereas groups b and c put Star_on
        // at 5 over StarBG at 4. With equal depths, depth alone does not decide which draws on
        // top.
        star_off_3_UISprite.spriteName = "Star_on";
        star_off_3_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        star_off_3_UISprite.depth = 4;
        star_off_3_ScaleAnimation.from = new Vector3(1f, 1f, 1f);
        // The target is (70, 66, 1), far beyond the from scale of 1, with x and y targets that
        // differ.
        star_off_3_ScaleAnimation.to = new Vector3(70f, 66f, 1f);
        // This curve starts at 0, rises to about 0.99 at time 0.53, dips to about 0.63 at 0.76,
        // and settles near 0.80 at the end, finishing below its peak rather than at 1. Groups b
        // and c reuse these keys.
        star_off_3_ScaleAnimation.animationCurve = new AnimationCurve(
            new Keyframe(0f, 0f, 0f, 1f),
            new Keyframe(0.5316840410232544f, 0.9857475161552429f, 1.00016593933106f, 1.00016593933106f),
            new Keyframe(0.763203442096713f, 0.627354860305786f, -0.653790950775146f, -0.653790950775146f),
            new Keyframe(0.998995482921601f, 0.798306763172149f, 0.01886818744242191f, 0.01886818744242191f));
        // Group b's index 0; this object becomes starBtn2.
        star_off_3b_UISprite.spriteName = "StarBG";
        star_off_3b_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        star_off_3b_UISprite.depth = 4;
        star_off_3bButtonClick.hover = new Color(0.6f, 1.0f, 0.2f, 1.0f);
        star_off_3bButtonClick.duration = 0.2f;
        // Star_on at depth 5 draws over the StarBG at 4 in the same group.
        star_on_3b_UISprite.spriteName = "Star_on";
        star_on_3b_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        star_on_3b_UISprite.depth = 5;
        star_on_3b_ScaleAnimation.from = new Vector3(1f, 1f, 1f);
        star_on_3b_ScaleAnimation.to = new Vector3(70f, 66f, 1f);
        star_on_3b_ScaleAnimation.animationCurve = new AnimationCurve(
            new Keyframe(0f, 0f, 0f, 1f),
            new Keyframe(0.5316840410232544f, 0.9857475161552429f, 1.00016593933106f, 1.00016593933106f),
            new Keyframe(0.763203442096713f, 0.627354860305786f, -0.653790950775146f, -0.653790950775146f),
            new Keyframe(0.998995482921601f, 0.798306763172149f, 0.01886818744242191f, 0.01886818744242191f));
        // Group c's index 0; this object becomes starBtn3, configured like group b.
        star_off_3c_UISprite.spriteName = "StarBG";
        star_off_3c_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        star_off_3c_UISprite.depth = 4;
        star_off_3cButtonClick.hover = new Color(0.6f,1.0f,0.2f,1.0f);
        star_off_3cButtonClick.duration = 0.2f;
        star_on_3c_UISprite.spriteName = "Star_on";
        star_on_3c_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        star_on_3c_UISprite.depth = 5;
        star_on_3c_ScaleAnimation.from = new Vector3(1f, 1f, 1f);
        star_on_3c_ScaleAnimation.to = new Vector3(70f, 66f, 1f);
        star_on_3c_ScaleAnimation.animationCurve = new AnimationCurve(
            new Keyframe(0f, 0f, 0f, 1f),
            new Keyframe(0.5316840410232544f, 0.9857475161552429f, 1.00016593933106f, 1.00016593933106f),
            new Keyframe(0.763203442096713f, 0.627354860305786f, -0.653790950775146f, -0.653790950775146f),
            new Keyframe(0.998995482921601f, 0.798306763172149f, 0.01886818744242191f, 0.01886818744242191f));
        // The dot sprite is child 2 of the ranking panel, at the same depth 4 as the star
        // backgrounds.
        path5_UISprite.spriteName = "Point";
        path5_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        path5_UISprite.depth = 4;

        // Depth 7 matches the help button. This object is handed to the handler as returnBackBtn.
        rankNum_UISprite.spriteName = "BackPush_button";
        rankNum_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        rankNum_UISprite.depth = 7;
        rankNumButtonClick.hover = new Color(0.6f,1.0f,0.2f,1.0f);
        rankNumButtonClick.duration = 0.2f;
        rankNumButtonClick.isBtnPanel = false;

        deadTimePanel_UISprite.spriteName = "TimePanel";
        deadTimePanel_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        // Starting text for the time label; the handler receives the whole child 11 panel, not
        // this label.
        deadTimeNumUILabel.text = "10:22";
        deadTimeNumUILabel.font = AssetsData.GetFontObject("AndroidTimeNum");
        deadTimeNumUILabel.depth = 1;
        // The time number pulses between scale 1 and 2 on the shared curve, while the icon below
        // uses 1.3.
        deadTimeNumScaleAnimation.from = new Vector3(1,1,1);
        deadTimeNumScaleAnimation.to = new Vector3(2,2,1);
        deadTimeNumScaleAnimation.animationCurve = new AnimationCurve(
            new Keyframe(0, -0.0019606351852417f, 0f, 0f),
            new Keyframe(0.502423346042633f, 1.00196075439453f, 0f, 0f),
            new Keyframe(1f, -0.0019606351852417f, 0f, 0f));

        // Icon sprite inside the time panel's scaling holder, at depth 11 like the other condition
        // icons.
        sign_UISprite.spriteName = "prop4004";
        sign_UISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        sign_UISprite.depth = 11;
        deadTimeIconScaleAnimation.from = new Vector3(1, 1, 1);
        deadTimeIconScaleAnimation.to = new Vector3(1.3f, 1.3f, 1);
        deadTimeIconScaleAnimation.animationCurve = new AnimationCurve(
            new Keyframe(0, -0.0019606351852417f, 0f, 0f),
            new Keyframe(0.502423346042633f, 1.00196075439453f, 0f, 0f),
            new Keyframe(1f, -0.0019606351852417f, 0f, 0f));

        // Same frame and icon sprites and icon depth as child 3's slot.
        propItemFrameSprite.spriteName = "BagPropFrame";
        propItemFrameSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        propItemSprite.spriteName = "prop440";
        propItemSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        propItemSprite.depth = 12;

        propItemLabel.font = AssetsData.GetFontObject("W7_0");
        // Only this prop label gets an explicit near-white colour; child 3's count label sets
        // none.
        propItemLabel.color = new Color(0.992647051811218f, 0.963451564311981f, 0.963451564311981f, 1f);
        propItemLabel.depth = 13;
        propItemLabel.pivot = UIWidget.Pivot.Left;
        numLableObject.transform.localPosition = new Vector3(0,0,-10);//数字要能够覆盖SPRITE
        // Scales 1 to 2 over 0.5, matching child 3's count animation.
        propItemNumScaleAnimation.from = new Vector3(1,1,1);
        propItemNumScaleAnimation.to = new Vector3(2,2,1);
        propItemNumScaleAnimation.duration = 0.5f;
        // Same linear two-key curve as child 3, with the same tangent modes set by index before
        // construction.
        Keyframe[] propItemNumKeys = new Keyframe[] {
           new Keyframe(0, 0, 1, 1),
           new Keyframe(1, 1f, 1, 1) };//正常大小，2倍大小
        propItemNumKeys[0].tangentMode = 10;
        propItemNumKeys[1].tangentMode = 10;
        propItemNumScaleAnimation.animationCurve = new AnimationCurve(propItemNumKeys);

        // Wired the same way as child 3's handler: icon sprite, count label, and frame GameObject
        // as box.
        propItemHanlder.icon = propItemSprite;
        propItemHanlder.isHideWhenNumIs1 = false;
        propItemHanlder.num = propItemLabel;
        propItemHanlder.box = scaleObject;

        // The remaining-mine number starts at x 90 with a Left pivot, so it grows rightwards
        // beside the RemainMineNum sprite.
        activeMinePanelUISprite.spriteName = "RemainMineNum";
        activeMinePanelUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        activeMineNumLabel.font = AssetsData.GetFontObject("AndroidCheckPointNum");
        activeMineNumLabel.pivot = UIWidget.Pivot.Left;
        activeMineNum.transform.localPosition = new Vector3(90,0,0);

        // Wiring comes last so every field receives a component already created and styled above.
        // type and level register the handler as the senceBottom window at the BACK_GROUD UI
        // level.
        sceneForUiHandler.type = WindowType.senceBottom;
        sceneForUiHandler.level = UILevel.BACK_GROUD;
        // Fixed gap value of 50 handed to the handler.
        sceneForUiHandler.BOTTOM_ITEM_GAP = 50;
        // pointLabel is the label at child 9/0, and checkPointNumLabel is the label at child 8/1.
        sceneForUiHandler.pointLabel = depthOneOrTwo_Rank1_3_1_NumL_UILabel;
        sceneForUiHandler.checkPointNumLabel = condition1CheckPointNumLabel_UILabel;
        sceneForUiHandler.clothMaterial = propItemHanlder;
        // conditionOutBox is child 8/0 holding the four ConditionBox sprites, while
        // conditionsPanel further down is child 8/3 holding the three rows.
        sceneForUiHandler.conditionOutBox = minePanel;
        sceneForUiHandler.returnBackBtn = rankNum;
        // By index, noSignPanel gets child 1 and noNumPanel gets child 0.
        sceneForUiHandler.noSignPanel = getSignPanel;
        sceneForUiHandler.conditionBG = boxBg;
        // Each star button field receives index 0 of its group: starBtn1 from group a, starBtn2
        // from group b, starBtn3 from group c.
        sceneForUiHandler.starBtn2 = star_off_3b;
        sceneForUiHandler.starBtn3 = star_off_3c;
        sceneForUiHandler.starBtn1 = star_on_3;
        sceneForUiHandler.conditionsPanel = condition1;
        sceneForUiHandler.noNumPanel = getNoSignPanel;
        // By index, progressPanelGray is child 2's UIPanel and progressPanel is child 5's.
        sceneForUiHandler.progressPanelGray = starProgressUIPanel;
        // conditionBox, activeProp, bottomItem and activePoint are prefabs fetched from AssetsData
        // and stored as-is; none is instantiated here.
        sceneForUiHandler.conditionBox = AssetsData.GetUIPrefab("ConditionBox");
        sceneForUiHandler.roadMineNumLabel = activeMineNumLabel;
        sceneForUiHandler.activeProp = AssetsData.GetUIPrefab("ActiveProp");
        sceneForUiHandler.conditionPanelBtn = boxBg;
        sceneForUiHandler.bottomItems = bottomItems;
        sceneForUiHandler.helpBtn = helpBtn;
        // weaponMaterial is child 3's prop handler, and clothMaterial above is child 12's.
        sceneForUiHandler.weaponMaterial = strengthMineItemHandler;
        sceneForUiHandler.progressPanel = starProgressGrayPanelUIPanel;
        sceneForUiHandler.starProgress = starProgressPanel;
        sceneForUiHandler.roadMinePanel = getActiveMinePanel;
        // bottomFrame takes the Transform of child 6's background, unlike most fields here, which
        // take GameObjects or widgets.
        sceneForUiHandler.bottomFrame = activeMineCtlBG.transform;
        sceneForUiHandler.stars = starPanel;
        sceneForUiHandler.bottomItem = AssetsData.GetUIPrefab("BottomItem");
        sceneForUiHandler.activePoint = AssetsData.GetUIPrefab("ActivePoint");
        // The blood/key panel (child 7) and the time panel (child 11) are passed as whole roots
        // rather than as their individual widgets.
        sceneForUiHandler.BloodKeyPanel = bloodKeyPanel;
        sceneForUiHandler.deadTimePanel = getDeadTimeConditionPanel;
    }
}
