/*
 * Adds the runtime components of a role package window to an existing GameObject hierarchy and
 * links them to each other. It first walks the hierarchy by fixed child indices and attaches
 * sprites, labels, textures, tables, input, draggable panels, animations and item handlers. A
 * second pass sets sprite names, atlases, depths, clipping, scrolling and animation curves on the
 * components it just added. The last step stores the key objects and components in the root's
 * PackageHandler, so all AddComponent calls have to come before those assignments. Every lookup
 * depends on the prefab's child order, and no index is checked.
 */
using UnityEngine;

public partial class PrefabInitTool
{
    /// <summary>
    /// The rolePackage root needs at least twelve children (indices 0 to 11), each with the nested
    /// children used below; if an index is missing, GetChild fails and setup stops partway.
    /// Components are added without checking whether one of the same type is already present.
    /// </summary>
    static private void initRolePackage(GameObject rolePackage)
    {
        // The PackageHandler on the root is left unconfigured until the end of the method, after
        // every component it refers to exists.
        UIPanel panel = rolePackage.AddComponent<UIPanel>();
        PackageHandler packageHandler = rolePackage.AddComponent<PackageHandler>();

        // Child 0 holds the camp section: its child 0 is a shade with three selection sprites, and
        // its child 1 holds two buttons.
        GameObject camp = rolePackage.transform.GetChild(0).gameObject;
        GameObject camp_shade = camp.transform.GetChild(0).gameObject;
        
        
        // The shade's children are fixed as 0 arrow, 1 role frame and 2 equip frame; the shade
        // transform itself is later handed to the handler as btnShade.
        GameObject campSlct = camp_shade.transform.GetChild(0).gameObject;
        UISprite campSlctAni = campSlct.AddComponent<UISprite>();
        GameObject camp_role = camp_shade.transform.GetChild(1).gameObject;
        UISprite campRole = camp_role.AddComponent<UISprite>();
        GameObject camp_equip = camp_shade.transform.GetChild(2).gameObject;
        UISprite campEquip = camp_equip.AddComponent<UISprite>();
        
        // Each of the two buttons gets a sprite, an event listener and a ButtonClick; the parent
        // transform becomes the handler's btnsPanel.
        GameObject btn_camps = camp.transform.GetChild(1).gameObject;
        GameObject camp_btn = btn_camps.transform.GetChild(0).gameObject;
        UISprite campBtn = camp_btn.AddComponent<UISprite>();
        UIEventListener campListener = camp_btn.AddComponent<UIEventListener>();
        ButtonClick btn = camp_btn.AddComponent<ButtonClick>();
        GameObject close_btn = btn_camps.transform.GetChild(1).gameObject;
        UISprite closeBtn = close_btn.AddComponent<UISprite>();
        UIEventListener closeListener = close_btn.AddComponent<UIEventListener>();
        ButtonClick closeButton = close_btn.AddComponent<ButtonClick>();

        GameObject role = rolePackage.transform.GetChild(1).gameObject;
        UISprite roleSprite = role.AddComponent<UISprite>();
        // Child 2 is read again near the end of the method and stored as packageHandler.closeBtn,
        // so this listener and button make up the window's close control, drawn with the
        // "ClosePush-button" sprite.
        GameObject gem = rolePackage.transform.GetChild(2).gameObject;
        UISprite gemSprite = gem.AddComponent<UISprite>();
        UIEventListener gemListener = gem.AddComponent<UIEventListener>();
        ButtonClick gemButton = gem.AddComponent<ButtonClick>();
        
        // This MultiDraggablePanel is linked to the TablePanel on child 9 in the second pass.
        GameObject gem_panel = rolePackage.transform.GetChild(3).gameObject;
        MultiDraggablePanel gemMultiPanel = gem_panel.AddComponent<MultiDraggablePanel>();

        // Child 4 is an equipment slot: the EquipItemHandler sits on the slot, child 0 is the
        // clickable background used as its box, and child 1 is its icon. The handler stores it as
        // weapon.
        GameObject equip = rolePackage.transform.GetChild(4).gameObject;
        EquipItemHandler weapon = equip.AddComponent<EquipItemHandler>();
        GameObject equip_back = equip.transform.GetChild(0).gameObject;
        UISprite equipSprite = equip_back.AddComponent<UISprite>();
        UIEventListener listener = equip_back.AddComponent<UIEventListener>();
        ButtonClick button = equip_back.AddComponent<ButtonClick>();
        GameObject weapon_icon = equip.transform.GetChild(1).gameObject;
        UISprite iconSprite = weapon_icon.AddComponent<UISprite>();

        // Child 5 is a scrolling pet strip: the UIPanel clips it, the UIDraggablePanel scrolls it,
        // child 0 is the selection arrow and child 1 is the table holding the pet items.
        GameObject cloth = rolePackage.transform.GetChild(5).gameObject;
        UIPanel clothPanel =  cloth.AddComponent<UIPanel>();
        UIDraggablePanel mulpt_panel = cloth.AddComponent<UIDraggablePanel>();
        GameObject arrow = cloth.transform.GetChild(0).gameObject;
        UISprite arrowSprite = arrow.AddComponent<UISprite>();
        GameObject content = cloth.transform.GetChild(1).gameObject;
        UITable contentTable = content.AddComponent<UITable>();
        
        // The content table must already have four pet items. Each is built the same way: a
        // PetItemHandler and ScaleAnimation on the item, a background at child 0, and an icon at
        // child 1.
        GameObject petItem1 = content.transform.GetChild(0).gameObject;
        PetItemHandler petHandler1 = petItem1.AddComponent<PetItemHandler>();
        ScaleAnimation petAni1 = petItem1.AddComponent<ScaleAnimation>();

        GameObject petBg_ = petItem1.transform.GetChild(0).gameObject;
        UISprite bg1 = petBg_.AddComponent<UISprite>();
        // UIDragPanelContents on each background is pointed at the strip's UIDraggablePanel in the
        // second pass, so a drag that starts on a pet item scrolls the whole strip.
        UIDragPanelContents dragPanel1 = petBg_.AddComponent<UIDragPanelContents>();
        UIEventListener petBgListener1 = petBg_.AddComponent<UIEventListener>();

        GameObject petIcon = petItem1.transform.GetChild(1).gameObject;
        UISprite petIconSprite1 = petIcon.AddComponent<UISprite>();

        GameObject petItem2 = content.transform.GetChild(1).gameObject;
        PetItemHandler petHandler2 = petItem2.AddComponent<PetItemHandler>();
        ScaleAnimation petAni2 = petItem2.AddComponent<ScaleAnimation>();
        GameObject petBg_2 = petItem2.transform.GetChild(0).gameObject;
        UISprite bg2 = petBg_2.AddComponent<UISprite>();
        UIDragPanelContents dragPanel2 = petBg_2.AddComponent<UIDragPanelContents>();
        UIEventListener petBgListener2 = petBg_2.AddComponent<UIEventListener>();
        GameObject petIcon2 = petItem2.transform.GetChild(1).gameObject;
        UISprite petIconSprite2 = petIcon2.AddComponent<UISprite>();

        GameObject petItem3 = content.transform.GetChild(2).gameObject;
        PetItemHandler petHandler3 = petItem3.AddComponent<PetItemHandler>();
        ScaleAnimation petAni3 = petItem3.AddComponent<ScaleAnimation>();
        GameObject petBg_3 = petItem3.transform.GetChild(0).gameObject;
        UISprite bg3 = petBg_3.AddComponent<UISprite>();
        UIDragPanelContents dragPanel3 = petBg_3.AddComponent<UIDragPanelContents>();
        UIEventListener petBgListener3 = petBg_3.AddComponent<UIEventListener>();
        GameObject petIcon3 = petItem3.transform.GetChild(1).gameObject;
        UISprite petIconSprite3 = petIcon3.AddComponent<UISprite>();

        GameObject petItem4 = content.transform.GetChild(3).gameObject;
        PetItemHandler petHandler4 = petItem4.AddComponent<PetItemHandler>();
        ScaleAnimation petAni4 = petItem4.AddComponent<ScaleAnimation>();
        GameObject petBg_4 = petItem4.transform.GetChild(0).gameObject;
        UISprite bg4 = petBg_4.AddComponent<UISprite>();
        UIDragPanelContents dragPanel4 = petBg_4.AddComponent<UIDragPanelContents>();
        UIEventListener petBgListener4 = petBg_4.AddComponent<UIEventListener>();
        GameObject petIcon4 = petItem4.transform.GetChild(1).gameObject;
        UISprite petIconSprite4 = petIcon4.AddComponent<UISprite>();

        // Children 6 and 7 get no components here; only their transforms are passed to the
        // handler, as petPanel and rolePanel.
        GameObject petPanel = rolePackage.transform.GetChild(6).gameObject;
        GameObject playerPanel = rolePackage.transform.GetChild(7).gameObject;

        // Child 8's three children become textured frame pieces, which are placed side by side
        // later.
        GameObject board = rolePackage.transform.GetChild(8).gameObject;
        GameObject board1 = board.transform.GetChild(0).gameObject;
        UITexture board1Texrure = board1.AddComponent<UITexture>();
        GameObject board2 = board.transform.GetChild(1).gameObject;
        UITexture board2Texrure = board2.AddComponent<UITexture>();
        GameObject board3 = board.transform.GetChild(2).gameObject;
        UITexture board3Texrure = board3.AddComponent<UITexture>();

        // Child 9 carries the TablePanel. Its two parts are each built the same way: a clipped,
        // draggable panel with two LineAnimations and a list child that holds a UITable.
        GameObject tablePanel = rolePackage.transform.GetChild(9).gameObject;
        TablePanel tablePanel_0 = tablePanel.AddComponent<TablePanel>();
        GameObject table_part1 = tablePanel.transform.GetChild(0).gameObject;
        UIPanel panel1 = table_part1.AddComponent<UIPanel>();
        UIDraggablePanel dragPanel_1 = table_part1.AddComponent<UIDraggablePanel>();
        // The same object gets two LineAnimation components, and the second pass gives each one
        // its own curve.
        LineAnimation ani1 = table_part1.AddComponent<LineAnimation>();
        LineAnimation ani2 = table_part1.AddComponent<LineAnimation>();
        GameObject list1 = table_part1.transform.GetChild(0).gameObject;
        UITable table1 = list1.AddComponent<UITable>();

        GameObject table_part2 = tablePanel.transform.GetChild(1).gameObject;
        UIPanel panel2 = table_part2.AddComponent<UIPanel>();
        UIDraggablePanel dragPanel_2 = table_part2.AddComponent<UIDraggablePanel>();
        LineAnimation ani1_1 = table_part2.AddComponent<LineAnimation>();
        LineAnimation ani2_2 = table_part2.AddComponent<LineAnimation>();
        GameObject list2 = table_part2.transform.GetChild(0).gameObject;
        UITable table2 = list2.AddComponent<UITable>();


        // Child 10 is a second equipment slot like child 4, plus a gem hole group at child 1 and
        // an icon at child 2. The handler stores it as cloth.
        GameObject weapon2 = rolePackage.transform.GetChild(10).gameObject;
        EquipItemHandler cloth_2= weapon2.AddComponent<EquipItemHandler>();
        GameObject weapon2_back = weapon2.transform.GetChild(0).gameObject;
        UISprite weapon2Sprite = weapon2_back.AddComponent<UISprite>();
        UIEventListener listener_2 = weapon2_back.AddComponent<UIEventListener>();
        ButtonClick button_2 = weapon2_back.AddComponent<ButtonClick>();

        // The gem hole group needs three slots, each with a background at child 0 and an icon at
        // child 1.
        GameObject gemHole = weapon2.transform.GetChild(1).gameObject;
        GameObject gem1 = gemHole.transform.GetChild(0).gameObject;
        GameObject gemBack1 = gem1.transform.GetChild(0).gameObject;
        UISprite gemBack1Sprite = gemBack1.AddComponent<UISprite>();
        GameObject gemIcon1 = gem1.transform.GetChild(1).gameObject;
        UISprite gemIcon1Sprite = gemIcon1.AddComponent<UISprite>();
        GameObject gem2 = gemHole.transform.GetChild(1).gameObject;
        GameObject gemBack2 = gem2.transform.GetChild(0).gameObject;
        UISprite gemBack2Sprite = gemBack2.AddComponent<UISprite>();
        GameObject gemIcon2 = gem2.transform.GetChild(1).gameObject;
        UISprite gemIcon2Sprite = gemIcon2.AddComponent<UISprite>();
        GameObject gem3 = gemHole.transform.GetChild(2).gameObject;
        GameObject gemBack3 = gem3.transform.GetChild(0).gameObject;
        UISprite gemBack3Sprite = gemBack3.AddComponent<UISprite>();
        GameObject gemIcon3 = gem3.transform.GetChild(1).gameObject;
        UISprite gemIcon3Sprite = gemIcon3.AddComponent<UISprite>();

        GameObject weapon2Icon = weapon2.transform.GetChild(2).gameObject;
        UISprite icon2Sprite = weapon2Icon.AddComponent<UISprite>();

        // Child 11 is the name area: nickname label, name label, rename button, and the editable
        // name field.
        GameObject role_main = rolePackage.transform.GetChild(11).gameObject;
        GameObject nickname = role_main.transform.GetChild(0).gameObject;
        UILabel nicknameLabel = nickname.AddComponent<UILabel>();
        GameObject name = role_main.transform.GetChild(1).gameObject;
        UILabel nameLabel = name.AddComponent<UILabel>();
        GameObject rename = role_main.transform.GetChild(2).gameObject;
        UISprite renameSprite = rename.AddComponent<UISprite>();
        UIEventListener renameButton = rename.AddComponent<UIEventListener>();
        PinBallEffect renameEffectr = rename.AddComponent<PinBallEffect>();
        LineAnimation renameTurn = rename.AddComponent<LineAnimation>();
        GameObject nameEdit = role_main.transform.GetChild(3).gameObject;
        // UIInput and UILabel share one object, and the input is later told to write into that
        // same label.
        UIInput roleInput = nameEdit.AddComponent<UIInput>();
        UILabel roleLabel = nameEdit.AddComponent<UILabel>();

        // Second pass: from here on only properties are set. Depth orders widgets within a panel,
        // so depth 2 frames draw above depth 1 backgrounds.
        campSlctAni.spriteName = "Public_Triangle-arrow";
        campSlctAni.atlas = AssetsData.GetAtlasObject("Atlas01");
        campSlctAni.depth = 2;

        campRole.spriteName = "ShopSelectFrame";
        campRole.atlas = AssetsData.GetAtlasObject("Atlas01");
        campRole.depth = 2;
        campEquip.spriteName = "ShopSelectFrame";
        campEquip.atlas = AssetsData.GetAtlasObject("Atlas01");
        campEquip.depth = 2;

        campBtn.spriteName = "RoleWordprop_on";
        campBtn.atlas = AssetsData.GetAtlasObject("Atlas01");
        campBtn.depth = 2;
        // The camp buttons share a hover tint of red 0.6, green 1.0 and blue 0.2 at full alpha,
        // faded over 0.2 seconds.
        btn.hover = new Color(0.6f, 1.0f, 0.2f, 1.0f);
        btn.duration = 0.2f;
        btn.isBtnPanel = false;
        closeBtn.spriteName = "RoleWordEquipment_on";
        closeBtn.atlas = AssetsData.GetAtlasObject("Atlas01");
        closeBtn.depth = 2;
        closeButton.hover = new Color(0.6f, 1.0f, 0.2f, 1.0f);
        closeButton.duration = 0.2f;
        closeButton.isBtnPanel = false;

        roleSprite.spriteName = "Effect";
        roleSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        roleSprite.depth = 2;

        gemSprite.spriteName = "ClosePush-button";
        gemSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        gemSprite.depth = 1;
        gemButton.hover = new Color(0.6f, 1.0f, 0.2f, 1.0f);
        gemButton.duration = 0.2f;
        gemButton.isBtnPanel = false;

        gemMultiPanel.tablePanel = tablePanel_0;

        equipSprite.spriteName = "ClothBackGroud";
        equipSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        equipSprite.depth = 1;
        // This button gets hover and duration but no isBtnPanel value, so it keeps whatever
        // ButtonClick starts with.
        button.hover = new Color(0.6f, 1.0f, 0.2f, 1.0f);
        button.duration = 0.2f;
        iconSprite.spriteName = "prop6003";
        iconSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        iconSprite.depth = 2;
        // The item handler's box is the background object, the one carrying the listener and
        // ButtonClick, so clicks are taken on the background rather than on the icon.
        weapon.icon = iconSprite;
        weapon.box = equip_back;
        weapon.hasClickEvent = true;

        arrowSprite.spriteName = "PetSelectIcon";
        arrowSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        arrowSprite.depth = 3;

        // In each pet item, the background at depth 3 draws under the icon at depth 4; the arrow
        // is also at depth 3.
        bg1.spriteName = "PetIconBackground_off";
        bg1.atlas = AssetsData.GetAtlasObject("Atlas01");
        bg1.depth = 3;
        // All four pet backgrounds forward their drags to the same strip panel.
        dragPanel1.draggablePanel = mulpt_panel;
        petIconSprite1.spriteName = "pet703";
        petIconSprite1.atlas = AssetsData.GetAtlasObject("Atlas01");
        petIconSprite1.depth = 4;
        petHandler1.icon = petIconSprite1;
        petHandler1.box = petBg_;
        petHandler1.hasClickEvent = true;

        // Keyframe takes time, value, in-tangent and out-tangent. From (0,0) leaving with slope 1
        // to (1,1) arriving with slope 1 gives a straight line, so at t=0.5 the value is 0.5. The
        // same pattern repeats for all four pets.
        petAni1.duration = 0.2f;
        Keyframe kf0;
        Keyframe kf1;
        kf0 = new Keyframe(0f, 0f, 0, 1);
        kf0.tangentMode = 0;
        kf1 = new Keyframe(1f, 1f, 1, 0);
        kf1.tangentMode = 0;
        petAni1.animationCurve = new AnimationCurve(new Keyframe[2] { kf0, kf1 });

        bg2.spriteName = "PetIconBackground_off";
        bg2.atlas = AssetsData.GetAtlasObject("Atlas01");
        bg2.depth = 3;
        dragPanel2.draggablePanel = mulpt_panel;
        petIconSprite2.spriteName = "pet703";
        petIconSprite2.atlas = AssetsData.GetAtlasObject("Atlas01");
        petIconSprite2.depth = 4;
        petHandler2.icon = petIconSprite2;
        petHandler2.box = petBg_2;
        petHandler2.hasClickEvent = true;

        petAni2.duration = 0.2f;
        Keyframe kf2_0;
        Keyframe kf2_1;
        kf2_0 = new Keyframe(0f, 0f, 0, 1);
        kf2_0.tangentMode = 0;
        kf2_1 = new Keyframe(1f, 1f, 1, 0);
        kf2_1.tangentMode = 0;
        petAni2.animationCurve = new AnimationCurve(new Keyframe[2] { kf2_0, kf2_1 });

        bg3.spriteName = "PetIconBackground_off";
        bg3.atlas = AssetsData.GetAtlasObject("Atlas01");
        bg3.depth = 3;
        dragPanel3.draggablePanel = mulpt_panel;
        petIconSprite3.spriteName = "pet703";
        petIconSprite3.atlas = AssetsData.GetAtlasObject("Atlas01");
        petIconSprite3.depth = 4;
        petHandler3.icon = petIconSprite3;
        petHandler3.box = petBg_3;
        petHandler3.hasClickEvent = true;

        petAni3.duration = 0.2f;
        Keyframe kf3_0;
        Keyframe kf3_1;
        kf3_0 = new Keyframe(0f, 0f, 0, 1);
        kf3_0.tangentMode = 0;
        kf3_1 = new Keyframe(1f, 1f, 1, 0);
        kf3_1.tangentMode = 0;
        petAni3.animationCurve = new AnimationCurve(new Keyframe[2] { kf3_0, kf3_1 });

        bg4.spriteName = "PetIconBackground_off";
        bg4.atlas = AssetsData.GetAtlasObject("Atlas01");
        bg4.depth = 3;
        dragPanel4.draggablePanel = mulpt_panel;
        petIconSprite4.spriteName = "pet703";
        petIconSprite4.atlas = AssetsData.GetAtlasObject("Atlas01");
        petIconSprite4.depth = 4;
        petHandler4.icon = petIconSprite4;
        petHandler4.box = petBg_4;
        petHandler4.hasClickEvent = true;

        petAni4.duration = 0.2f;
        Keyframe kf4_0;
        Keyframe kf4_1;
        kf4_0 = new Keyframe(0f, 0f, 0, 1);
        kf4_0.tangentMode = 0;
        kf4_1 = new Keyframe(1f, 1f, 1, 0);
        kf4_1.tangentMode = 0;
        petAni4.animationCurve = new AnimationCurve(new Keyframe[2] { kf4_0, kf4_1 });

        // Table padding is 3 units across and 10 down. The table component is disabled, so Unity
        // does not run its update callbacks until something enables it again.
        contentTable.padding = new Vector2(3, 10);
        contentTable.enabled = false;

        // The strip clips to a 550 by 160 region centred on the panel origin, with soft edges 10
        // wide and 5 high.
        clothPanel.clipping = UIDrawCall.Clipping.SoftClip;
        clothPanel.clipSoftness = new Vector2(10, 5);
        clothPanel.clipRange = new Vector4(0, 0, 550, 160);
        // A drag scale of (1,0,0) multiplies vertical drag movement by zero, so the strip only
        // scrolls sideways.
        mulpt_panel.scale = new Vector3(1,0,0);
        mulpt_panel.scrollWheelFactor = 1f;
        mulpt_panel.momentumAmount = 30.0f;

        // With a top-left pivot, each texture's local position is its top-left corner, so the
        // three frame pieces start at x = 0, 41 and 1226 on one row.
        board1Texrure.mainTexture = AssetsData.GetTexture("RoldPackageFrame_01");
        board1Texrure.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        board1Texrure.pivot = UIWidget.Pivot.TopLeft;
        board1.transform.localPosition = new Vector3(0, 0, 0);
        
        board2Texrure.mainTexture = AssetsData.GetTexture("RoldPackageFrame_02");
        board2Texrure.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        board2Texrure.pivot = UIWidget.Pivot.TopLeft;
        board2.transform.localPosition = new Vector3(41, 0, 0);

        board3Texrure.mainTexture = AssetsData.GetTexture("RoldPackageFrame_03");
        board3Texrure.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        board3Texrure.pivot = UIWidget.Pivot.TopLeft;
        board3.transform.localPosition = new Vector3(1226, 0, 0);

        // Both list tables lay out four columns, with 10 units of padding across and 17 down.
        table1.columns = 4;
        table1.padding = new Vector2(10, 17);

        // Each table part clips to 600 by 720 with soft edges 20 by 10, and can be dragged on both
        // axes; restrictWithinPanel is turned off.
        panel1.clipping = UIDrawCall.Clipping.SoftClip;
        panel1.clipSoftness = new Vector2(20, 10);
        panel1.clipRange = new Vector4(0, 0, 600, 720);
        dragPanel_1.restrictWithinPanel = false;
        dragPanel_1.scale = new Vector3(1, 1, 0);
        dragPanel_1.scrollWheelFactor = 1f;
        dragPanel_1.momentumAmount = 30.0f;
        // This curve leaves (0,0) with slope 2 and reaches (1,1) flat, so it eases out. Using
        // Hermite weights at t=0.5: 0.125·2 + 0.5·1 = 0.75.
        Keyframe kf7_0 = new Keyframe(0.0f, 0.0f, 2.0f, 2.0f);
        kf7_0.tangentMode = 0;
        Keyframe kf7_1 = new Keyframe(1.0f, 1.0f, 0.0f, 0.0f);
        kf7_1.tangentMode = 0;
        ani1.animationCurve = new AnimationCurve(new Keyframe[2] { kf7_0, kf7_1 });
        Keyframe kf8_0 = new Keyframe(0.0f, 0.0f, 2.0f, 2.0f);
        kf8_0.tangentMode = 0;
        Keyframe kf8_1 = new Keyframe(1.0f, 1.0f, 0.0f, 0.0f);
        kf8_1.tangentMode = 0;
        ani2.animationCurve = new AnimationCurve(new Keyframe[2] { kf8_0, kf8_1 });

        // The second table part repeats the first part's table, clipping, drag and curve settings
        // exactly.
        table2.columns = 4;
        table2.padding = new Vector2(10, 17);

        panel2.clipping = UIDrawCall.Clipping.SoftClip;
        panel2.clipSoftness = new Vector2(20, 10);
        panel2.clipRange = new Vector4(0, 0, 600, 720);
        dragPanel_2.restrictWithinPanel = false;
        dragPanel_2.scale = new Vector3(1, 1, 0);
        dragPanel_2.scrollWheelFactor = 1f;
        dragPanel_2.momentumAmount = 30.0f;
        Keyframe kf9_0 = new Keyframe(0.0f, 0.0f, 2.0f, 2.0f);
        kf9_0.tangentMode = 0;
        Keyframe kf9_1 = new Keyframe(1.0f, 1.0f, 0.0f, 0.0f);
        kf9_1.tangentMode = 0;
        ani1_1.animationCurve = new AnimationCurve(new Keyframe[2] { kf9_0, kf9_1 });
        Keyframe kf10_0 = new Keyframe(0.0f, 0.0f, 2.0f, 2.0f);
        kf10_0.tangentMode = 0;
        Keyframe kf10_1 = new Keyframe(1.0f, 1.0f, 0.0f, 0.0f);
        kf10_1.tangentMode = 0;
        ani2_2.animationCurve = new AnimationCurve(new Keyframe[2] { kf10_0, kf10_1 });

        // The TablePanel gets a table width of 640.
        tablePanel_0.tableWidth = 640;

        // The second slot's button, like the first slot's, sets hover and duration but not
        // isBtnPanel.
        weapon2Sprite.spriteName = "ClothBackGroud";
        weapon2Sprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        weapon2Sprite.depth = 1;
        button_2.hover = new Color(0.6f, 1.0f, 0.2f, 1.0f);
        button_2.duration = 0.2f;

        // In each gem slot, the background draws at depth 1 and the gem icon above it at depth 2,
        // both from Atlas02.
        gemBack1Sprite.spriteName = "ClothGemBG";
        gemBack1Sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        gemBack1Sprite.depth = 1;
        gemIcon1Sprite.spriteName = "prop4504";
        gemIcon1Sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        gemIcon1Sprite.depth = 2;
        gemBack2Sprite.spriteName = "ClothGemBG";
        gemBack2Sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        gemBack2Sprite.depth = 1;
        gemIcon2Sprite.spriteName = "prop4504";
        gemIcon2Sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        gemIcon2Sprite.depth = 2;
        gemBack3Sprite.spriteName = "ClothGemBG";
        gemBack3Sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        gemBack3Sprite.depth = 1;
        gemIcon3Sprite.spriteName = "prop4504";
        gemIcon3Sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        gemIcon3Sprite.depth = 2;
        icon2Sprite.spriteName = "prop4401_g";
        icon2Sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        icon2Sprite.depth = 2;
        cloth_2.icon = icon2Sprite;
        // The slot handler receives the gem hole transform, whose three children were given
        // background and icon sprites above.
        cloth_2.gemHoles = gemHole.transform;
        cloth_2.box = weapon2_back;
        cloth_2.hasClickEvent = true;

        // Colour channels are fractions of 255: 0.8156863 is 208/255 and 0.9921569 is 253/255. The
        // nickname is right-pivoted, so its right edge sits at x about -114.
        nicknameLabel.font = AssetsData.GetFontObject("W9_0");
        nicknameLabel.color = new Color(0f, 0.8156863f, 0.9921569f, 1f);
        nicknameLabel.depth = 4;
        nicknameLabel.pivot = UIWidget.Pivot.Right;
        nickname.transform.localPosition = new Vector3(-114.01895f, -10f, 0f);
        nameLabel.font = AssetsData.GetFontObject("W9_0");
        // The name label, the edit field's label and the input's active colour all use the same
        // green, (0.4352941, 0.9921569, 0.2196078), so editing does not change the name's colour.
        nameLabel.color = new Color(0.4352941f, 0.9921569f, 0.2196078f, 1f);
        nameLabel.depth = 4;
        renameSprite.spriteName = "ModifyBtn";
        renameSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        // scaleRatio is 0.9 on x, 1.1 on y and 1 on z.
        renameEffectr.scaleRatio = new Vector3(0.9f, 1.1f, 1);
        // Over 0.5 seconds this three-key curve climbs from 0 to about 1 near the midpoint and
        // falls back to about 0 at the end, with slopes near +5.19 and -5.17, giving an
        // out-and-back pulse.
        renameTurn.duration = 0.5f;
        Keyframe kf6_0 = new Keyframe(0f, 0f, 5.19438f, 5.19438f);
        kf6_0.tangentMode = 0;
        Keyframe kf6_1 = new Keyframe(0.503006959472305f, 0.999411987536296f, -0.0212707761394325f, -0.0212707761394325f);
        kf6_1.tangentMode = 0;
        Keyframe kf6_2 = new Keyframe(0.995192652959383f, 0.000322131669883208f, -5.16940976963263f, -5.16940976963263f);
        kf6_2.tangentMode = 0;
        renameTurn.animationCurve = new AnimationCurve(new Keyframe[3] { kf6_0, kf6_1, kf6_2 });
        // The input writes into the label on the same object, and input is capped at 20
        // characters. With useLabelTextAtStart set, it takes the label's text as its starting
        // value.
        roleInput.label = roleLabel;
        roleInput.maxChars = 20;
        roleInput.autoCorrect = true;
        roleInput.useLabelTextAtStart  = true;
        roleInput.activeColor = new Color(0.4352941f, 0.9921569f, 0.2196078f, 1f);
        // Input events go to the root object, which is where the PackageHandler sits.
        roleInput.eventReceiver = rolePackage;
        roleLabel.font = AssetsData.GetFontObject("W9_0");
        roleLabel.color = new Color(0.4352941f, 0.9921569f, 0.2196078f, 1f);
        roleLabel.depth = 4;
        roleLabel.pivot = UIWidget.Pivot.Left;
        nameEdit.transform.localPosition = new Vector3(-135, -10, 0);

        // Final step: the handler receives the objects, transforms and components built above.
        // closeBtn re-reads child 2, the same object that was given the "ClosePush-button" sprite
        // and click components.
        packageHandler.type = WindowType.role;
        packageHandler.level = UILevel.LEVEL2;
        packageHandler.closeBtn = rolePackage.transform.GetChild(2).gameObject;
        packageHandler.petIconRatio = 0.6f;
        packageHandler.petPanel = petPanel.transform;
        packageHandler.nickNameLabel = nicknameLabel;
        packageHandler.playerNameModifing = roleInput;
        // cloth is the child 10 slot that has gem holes; weapon, set last, is the child 4 slot.
        packageHandler.cloth = cloth_2;
        packageHandler.tablePanel = tablePanel_0;
        packageHandler.PetTable = content;
        packageHandler.btnShade = camp_shade.transform;
        // The pet and prop item prefabs are loaded by name here, once per call to this method.
        packageHandler.PET_ITEM = AssetsData.GetUIPrefab("PetItem");
        packageHandler.rolePanel = playerPanel.transform;
        packageHandler.PetSelectIcon = arrow;
        packageHandler.playerName = nameLabel;
        packageHandler.modifyBtn = rename;
        packageHandler.PROP_ITEM = AssetsData.GetUIPrefab("PackagePropItem");
        packageHandler.btnsPanel = btn_camps.transform;
        packageHandler.weapon = weapon;
    }
}
