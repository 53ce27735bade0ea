/*
 * Turns a bare equipment-compose window hierarchy into a working NGUI screen at runtime. The
 * single static method first walks the hierarchy strictly by child index, attaching widgets,
 * panels, event components and item handlers to each node. It then fills those components with
 * sprite names, atlases, fonts, depths, colors, positions and animation settings looked up through
 * AssetsData. It ends by handing key objects, transforms and effects to the EquipComposeHandler on
 * the root. Every lookup depends on the exact child order of the passed object, and the handler
 * wiring at the end relies on components created earlier in the same call.
 */
using UnityEngine;
using LitJson;

public partial class PrefabInitTool {
    
    /// <summary>
    /// Expects equipCompose to be the window root with children in a fixed order: two backgrounds
    /// under child 0, close button at 1, confirm button at 2, tab bar at 3, the content object at
    /// 4, a drag area at 5, the hammer compose group at 6, the attribute list at 7, labels at 8 and
    /// 9, and a title sprite at 10. Transform.GetChild throws when an index is not below
    /// childCount, so an absent or reordered child aborts the setup partway, leaving the components
    /// already added in place.
    /// </summary>
    private static void initEquipCompose(GameObject equipCompose)
    {
        // The handler is attached first but receives its references only in the last block, after
        // every object it points to has been found and configured.
        var handler = equipCompose.AddComponent<EquipComposeHandler>();
        // The root panel draws every widget that is not under one of the nested UIPanels added
        // further down. The tab bar, the clothes compose area, each material cell, the mount area,
        // the hammer item slots and the attribute list each get their own panel, so their widgets
        // are batched and depth-sorted separately.
        var panel = equipCompose.AddComponent<UIPanel>();
        // Both background textures hang under child 0; they are positioned later with a top-left
        // pivot, so the second one can be offset by x alone.
        var backGround = equipCompose.transform.GetChild(0).gameObject;
        var backGround_1_1 = backGround.transform.GetChild(0).gameObject;
        var texture_1_1 = backGround_1_1.AddComponent<UITexture>();
        var backGround_1_2 = backGround.transform.GetChild(1).gameObject;
        var texture_1_2 = backGround_1_2.AddComponent<UITexture>();
        // The close button gets a sprite, an event listener and a ButtonClick; only the sprite and
        // ButtonClick are configured below, and the GameObject itself is what the handler receives
        // as closeBtn.
        var btnClose = equipCompose.transform.GetChild(1).gameObject;
        var closeSprite = btnClose.AddComponent<UISprite>();
        var closeListener = btnClose.AddComponent<UIEventListener>();
        var closeBtnClick = btnClose.AddComponent<ButtonClick>();
        // The confirm button is a container: child 0 is the clickable sprite, child 1 a mask
        // sprite, child 2 a cost row (cost sprite, coin icon, amount label) and child 3 a tip
        // label. The container itself gets no component and is handed to the handler as
        // MakeSureBtn.
        var makesurebtn = equipCompose.transform.GetChild(2).gameObject;
        var btnSprite = makesurebtn.transform.GetChild(0).gameObject;
        var sprite_2_0 = btnSprite.AddComponent<UISprite>();
        var btnListener = btnSprite.AddComponent<UIEventListener>();
        var btnBtnClick = btnSprite.AddComponent<ButtonClick>();
        var mask = makesurebtn.transform.GetChild(1).gameObject;
        var btnMask = mask.AddComponent<UISprite>();
        var btnContent = makesurebtn.transform.GetChild(2).gameObject;
        var contentCost = btnContent.transform.GetChild(0).gameObject;
        var costSprite = contentCost.AddComponent<UISprite>();
        var contentIcon = btnContent.transform.GetChild(1).gameObject;
        var iconSprite = contentIcon.AddComponent<UISprite>();
        var contentNum = btnContent.transform.GetChild(2).gameObject;
        var numLabel = contentNum.AddComponent<UILabel>();
        var btnTip = makesurebtn.transform.GetChild(3).gameObject;
        var tipLabel = btnTip.AddComponent<UILabel>();
        // Tab bar with two cells; each cell has a clickable button sprite at child 0 and a caption
        // sprite at child 1. The handler stores this panel's transform, not its GameObject.
        var equipClothesBtnsPanel = equipCompose.transform.GetChild(3).gameObject;
        var equipClothesBtnsPanel_Panel = equipClothesBtnsPanel.AddComponent<UIPanel>();
        var equipClothesBtnsPanel_Cell_1 = equipClothesBtnsPanel.transform.GetChild(0).gameObject;
        var equipClothesBtnsPanel_Cell_1_Btn = equipClothesBtnsPanel_Cell_1.transform.GetChild(0).gameObject;
        var equipClothesBtnsPanel_Cell_1_Btn_Name = equipClothesBtnsPanel_Cell_1_Btn.AddComponent<UISprite>();
        var equipClothesBtnsPanel_Cell_1_Btn_Listener = equipClothesBtnsPanel_Cell_1_Btn.AddComponent<UIEventListener>();
        var equipClothesBtnsPanel_Cell_1_Btn_BtnClick = equipClothesBtnsPanel_Cell_1_Btn.AddComponent<ButtonClick>();
        var equipClothesBtnsPanel_Cell_1_Shade = equipClothesBtnsPanel_Cell_1.transform.GetChild(1).gameObject;
        var equipClothesBtnsPanel_Cell_1_Shade_BG = equipClothesBtnsPanel_Cell_1_Shade.AddComponent<UISprite>();
        var equipClothesBtnsPanel_Cell_2 = equipClothesBtnsPanel.transform.GetChild(1).gameObject;
        var equipClothesBtnsPanel_Cell_2_Btn = equipClothesBtnsPanel_Cell_2.transform.GetChild(0).gameObject;
        var equipClothesBtnsPanel_Cell_2_Btn_Name = equipClothesBtnsPanel_Cell_2_Btn.AddComponent<UISprite>();
        var equipClothesBtnsPanel_Cell_2_Btn_Listener = equipClothesBtnsPanel_Cell_2_Btn.AddComponent<UIEventListener>();
        var equipClothesBtnsPanel_Cell_2_Btn_BtnClick = equipClothesBtnsPanel_Cell_2_Btn.AddComponent<ButtonClick>();
        var equipClothesBtnsPanel_Cell_2_Shade = equipClothesBtnsPanel_Cell_2.transform.GetChild(1).gameObject;
        var equipClothesBtnsPanel_Cell_2_Shade_BG = equipClothesBtnsPanel_Cell_2_Shade.AddComponent<UISprite>();
        // Child 4 holds a title sprite, a two-button switch panel, a selection shade, the clothes
        // compose panel and the mount panel, at children 0 through 4. The handler receives this
        // object as ClothesPanel.
        var content = equipCompose.transform.GetChild(4).gameObject;
        var mount = content.transform.GetChild(0).gameObject;
        var mount_Btn_title = mount.AddComponent<UISprite>();
        var mount_Btn_title_Listener = mount.AddComponent<UIEventListener>();
        // Two switch buttons sit under this object at children 0 and 1, each with sprite, listener
        // and ButtonClick; its transform goes to the handler as ClothesBtnsPanel.
        var panel_mount = content.transform.GetChild(1).gameObject;
        var panel_mount_panel = panel_mount.transform.GetChild(0).gameObject;
        var panel_mount_panel_1 = panel_mount_panel.AddComponent<UISprite>();
        var panel_mount_panel_listener = panel_mount_panel.AddComponent<UIEventListener>();
        var panel_mount_panel_btnclick = panel_mount_panel.AddComponent<ButtonClick>();
        var panel_mount_panel_2 = panel_mount.transform.GetChild(1).gameObject;
        var panel_mount_panel_2_sprite = panel_mount_panel_2.AddComponent<UISprite>();
        var panel_mount_panel_2_listener = panel_mount_panel_2.AddComponent<UIEventListener>();
        var panel_mount_panel_2_btnclick = panel_mount_panel_2.AddComponent<ButtonClick>();
        // Arrow, line and frame sprites under this shade object all use depth 4; the handler gets
        // its transform as ClothesBtnsShade.
        var clothesBtnsShade = content.transform.GetChild(2).gameObject;
        var shade_arrow = clothesBtnsShade.transform.GetChild(0).gameObject;
        var image_Arrow = shade_arrow.AddComponent<UISprite>();
        var shade_line = clothesBtnsShade.transform.GetChild(1).gameObject;
        var image_Line = shade_line.AddComponent<UISprite>();
        var shade_1 = clothesBtnsShade.transform.GetChild(2).gameObject;
        var panel_child1Shade1 = shade_1.AddComponent<UISprite>();

        // Clothes compose panel: child 0 is a background texture, child 1 a row of three material
        // cells, child 2 the result slot. Each material cell repeats the same layout (frame at 0,
        // count label at 1, icon at 2), and the three are configured identically below.
        var panel_compose = content.transform.GetChild(3).gameObject;
        var panel_compose_panel = panel_compose.AddComponent<UIPanel>();
        var content_2 = panel_compose.transform.GetChild(0).gameObject;
        var content_2_BG = content_2.AddComponent<UITexture>();
        var content_3 = panel_compose.transform.GetChild(1).gameObject;
        var content_3_cell_1 = content_3.transform.GetChild(0).gameObject;
        var content_3_cell_1_panel = content_3_cell_1.AddComponent<UIPanel>();
        // This MaterialItemHandler is later given the cell's icon sprite, its count label as num,
        // and its frame object as box.
        var panel_compose_item = content_3_cell_1.AddComponent<MaterialItemHandler>();
        var content_3_cell_1_panel_box = content_3_cell_1.transform.GetChild(0).gameObject;
        var panel_compose_frame = content_3_cell_1_panel_box.AddComponent<UISprite>();
        var panel_compose_listener = content_3_cell_1_panel_box.AddComponent<UIEventListener>();
        var panel_compose_btnclick = content_3_cell_1_panel_box.AddComponent<ButtonClick>();
        var panel_compose_name = content_3_cell_1.transform.GetChild(1).gameObject;
        var panel_compose_name_label = panel_compose_name.AddComponent<UILabel>();
        var panel_compose_icon = content_3_cell_1.transform.GetChild(2).gameObject;
        var panel_compose_icon_Icon = panel_compose_icon.AddComponent<UISprite>();
        var content_3_cell_2 = content_3.transform.GetChild(1).gameObject;
        var content_3_cell_2_panel = content_3_cell_2.AddComponent<UIPanel>();
        var content_3_cell_2_item = content_3_cell_2.AddComponent<MaterialItemHandler>();
        var content_3_cell_2_box = content_3_cell_2.transform.GetChild(0).gameObject;
        var content_3_cell_2_box_sprite = content_3_cell_2_box.AddComponent<UISprite>();
        var content_3_cell_2_box_listener = content_3_cell_2_box.AddComponent<UIEventListener>();
        var content_3_cell_2_box_btnclick = content_3_cell_2_box.AddComponent<ButtonClick>();
        var content_3_cell_2_name = content_3_cell_2.transform.GetChild(1).gameObject;
        var content_3_cell_2_name_label = content_3_cell_2_name.AddComponent<UILabel>();
        var content_3_cell_2_icon = content_3_cell_2.transform.GetChild(2).gameObject;
        var content_3_cell_2_icon_sprite = content_3_cell_2_icon.AddComponent<UISprite>();
        var content_3_cell_3 = content_3.transform.GetChild(2).gameObject;
        var content_3_cell_3_panel = content_3_cell_3.AddComponent<UIPanel>();
        var content_3_cell_3_item = content_3_cell_3.AddComponent<MaterialItemHandler>();
        var content_3_cell_3_box = content_3_cell_3.transform.GetChild(0).gameObject;
        var content_3_cell_3_box_sprite = content_3_cell_3_box.AddComponent<UISprite>();
        var content_3_cell_3_box_listener = content_3_cell_3_box.AddComponent<UIEventListener>();
        var content_3_cell_3_box_btnclick = content_3_cell_3_box.AddComponent<ButtonClick>();
        var content_3_cell_3_name = content_3_cell_3.transform.GetChild(1).gameObject;
        var content_3_cell_3_name_label = content_3_cell_3_name.AddComponent<UILabel>();
        var content_3_cell_3_icon = content_3_cell_3.transform.GetChild(2).gameObject;
        var content_3_cell_3_icon_sprite = content_3_cell_3_icon.AddComponent<UISprite>();
        var content_4 = panel_compose.transform.GetChild(2).gameObject;
        // WeaponItemHandler on the result slot; its children are an animated frame (0), a shade
        // whose child carries a second animation (1), an icon sprite (2) and a frame sprite whose
        // GameObject becomes the handler's box (3).
        var content_4_item = content_4.AddComponent<WeaponItemHandler>();
        var content_4_item_box = content_4.transform.GetChild(0).gameObject;
        var content_4_item_box_sprite = content_4_item_box.AddComponent<UISprite>();
        var content_4_item_box_sprite_effect = content_4_item_box.AddComponent<AtlasImageAnimation>();
        var content_4_item_Shade = content_4.transform.GetChild(1).gameObject;
        var content_4_item_Shade_sprite = content_4_item_Shade.transform.GetChild(0).gameObject;
        var content_4_item_Shade_sprite_sprite = content_4_item_Shade_sprite.AddComponent<UISprite>();
        var content_4_item_Shade_sprite_sprite_ef = content_4_item_Shade_sprite.AddComponent<AtlasImageAnimation>();
        var content_4_item_Upgrade_arrows = content_4.transform.GetChild(2).gameObject;
        var content_4_item_Upgrade_arrows_sprite = content_4_item_Upgrade_arrows.AddComponent<UISprite>();
        var content_4_disable = content_4.transform.GetChild(3).gameObject;
        var content_4_disable_sprite = content_4_disable.AddComponent<UISprite>();

        // Mount panel: background texture at 0, an info group (item slot, name label, description
        // label) at 1, and a three-row gem column at 2.
        var clothes_mount = content.transform.GetChild(4).gameObject;
        var clothes_mount_panel = clothes_mount.AddComponent<UIPanel>();
        var clothes_mount_bg = clothes_mount.transform.GetChild(0).gameObject;
        var clothes_mount_bg_texture = clothes_mount_bg.AddComponent<UITexture>();
        var clothes_mount_info = clothes_mount.transform.GetChild(1).gameObject;
        var clothes_mount_item = clothes_mount_info.transform.GetChild(0).gameObject;
        var clothes_mount_item_panel = clothes_mount_item.AddComponent<UIPanel>();
        var clothes_mount_item_handler = clothes_mount_item.AddComponent<MaterialItemHandler>();
        var clothes_mount_item_box = clothes_mount_item.transform.GetChild(0).gameObject;
        var clothes_mount_item_box_sprite = clothes_mount_item_box.AddComponent<UISprite>();
        var clothes_mount_item_box_btnclick = clothes_mount_item_box.AddComponent<ButtonClick>();
        var clothes_mount_item_icon = clothes_mount_item.transform.GetChild(1).gameObject;
        var clothes_mount_item_icon_sprite = clothes_mount_item_icon.AddComponent<UISprite>();
        var clothes_mount_name = clothes_mount_info.transform.GetChild(1).gameObject;
        var clothes_mount_name_label = clothes_mount_name.AddComponent<UILabel>();
        var clothes_mount_desc = clothes_mount_info.transform.GetChild(2).gameObject;
        var clothes_mount_desc_label = clothes_mount_desc.AddComponent<UILabel>();
        var clothes_mount_gems = clothes_mount.transform.GetChild(2).gameObject;
        // The UITable holds the three gem rows; it is set to one column and then disabled further
        // down.
        var clothes_mount_gems_table = clothes_mount_gems.AddComponent<UITable>();
        var gem_1 = clothes_mount_gems.transform.GetChild(0).gameObject;
        var gem_1_item = gem_1.transform.GetChild(0).gameObject;
        // Each gem row nests its handler one level deeper than the material cells: row child 0 is
        // the item (frame at 0, icon at 1) and row child 1 is its name label.
        var gem_1_item_handler = gem_1_item.AddComponent<GemMaterialItemHandler>();
        var gem_1_item_box = gem_1_item.transform.GetChild(0).gameObject;
        var gem_1_item_box_sprite = gem_1_item_box.AddComponent<UISprite>();
        var gem_1_item_box_btnclick = gem_1_item_box.AddComponent<ButtonClick>();
        var gem_1_item_icon = gem_1_item.transform.GetChild(1).gameObject;
        var gem_1_item_icon_sprite = gem_1_item_icon.AddComponent<UISprite>();
        var gem_1_name = gem_1.transform.GetChild(1).gameObject;
        var gem_1_name_label = gem_1_name.AddComponent<UILabel>();
        var gem_2 = clothes_mount_gems.transform.GetChild(1).gameObject;
        var gem_2_item = gem_2.transform.GetChild(0).gameObject;
        var gem_2_item_handler = gem_2_item.AddComponent<GemMaterialItemHandler>();
        var gem_2_item_box = gem_2_item.transform.GetChild(0).gameObject;
        var gem_2_item_box_sprite = gem_2_item_box.AddComponent<UISprite>();
        var gem_2_item_box_btnclick = gem_2_item_box.AddComponent<ButtonClick>();
        var gem_2_item_icon = gem_2_item.transform.GetChild(1).gameObject;
        var gem_2_item_icon_sprite = gem_2_item_icon.AddComponent<UISprite>();
        var gem_2_name = gem_2.transform.GetChild(1).gameObject;
        var gem_2_name_label = gem_2_name.AddComponent<UILabel>();
        var gem_3 = clothes_mount_gems.transform.GetChild(2).gameObject;
        var gem_3_item = gem_3.transform.GetChild(0).gameObject;
        var gem_3_item_handler = gem_3_item.AddComponent<GemMaterialItemHandler>();
        var gem_3_item_box = gem_3_item.transform.GetChild(0).gameObject;
        var gem_3_item_box_sprite = gem_3_item_box.AddComponent<UISprite>();
        var gem_3_item_box_btnclick = gem_3_item_box.AddComponent<ButtonClick>();
        var gem_3_item_icon = gem_3_item.transform.GetChild(1).gameObject;
        var gem_3_item_icon_sprite = gem_3_item_icon.AddComponent<UISprite>();
        var gem_3_name = gem_3.transform.GetChild(1).gameObject;
        var gem_3_name_label = gem_3_name.AddComponent<UILabel>();
        // Child 5 only gets a UIDragPanelContents; it is linked later to the draggable attribute
        // list, so drags on this area scroll that list.
        var drag_panel_content = equipCompose.transform.GetChild(5).gameObject;
        var drag_panel_content_contentMor = drag_panel_content.AddComponent<UIDragPanelContents>();
        // Hammer compose group: frame texture at 0, an input item slot under child 1, the result
        // slot at 2 and a second weapon slot at 3. The whole group goes to the handler as
        // HammerComposePanel.
        var compose = equipCompose.transform.GetChild(6).gameObject;
        var compose_frame = compose.transform.GetChild(0).gameObject;
        var compose_frame_sprite = compose_frame.AddComponent<UITexture>();
        var compose_btns = compose.transform.GetChild(1).gameObject;
        var compose_item = compose_btns.transform.GetChild(0).gameObject;
        var compose_item_panel = compose_item.AddComponent<UIPanel>();
        // PropItemHandler slot: frame with listener at 0, count label at 1, icon sprite at 2.
        var compose_item_item_Handler = compose_item.AddComponent<PropItemHandler>();
        var compose_item_item_box = compose_item.transform.GetChild(0).gameObject;
        var compose_item_item_box_box = compose_item_item_box.AddComponent<UISprite>();
        var compose_item_item_box_listener = compose_item_item_box.AddComponent<UIEventListener>();
        var compose_item_item_box_btnclick = compose_item_item_box.AddComponent<ButtonClick>();
        var compose_item_item_num = compose_item.transform.GetChild(1).gameObject;
        var compose_item_item_num_num = compose_item_item_num.AddComponent<UILabel>();
        var compose_item_disable = compose_item.transform.GetChild(2).gameObject;
        var compose_item_disable_sprite = compose_item_disable.AddComponent<UISprite>();
        var compose_result = compose.transform.GetChild(2).gameObject;
        // Result slot: frame at 0, an animated shade at 1, an arrows group at 2 whose first child
        // holds a sprite and looping animation, and a question-mark sprite at 3 that carries both
        // a PinBallEffect and a LineAnimation.
        var compose_result_Item = compose_result.AddComponent<WeaponComposeResultItemHandler>();
        var compose_result_Item_box = compose_result.transform.GetChild(0).gameObject;
        var compose_result_Item_box_sprite = compose_result_Item_box.AddComponent<UISprite>();
        var compose_result_Item_box_listener = compose_result_Item_box.AddComponent<UIEventListener>();
        var compose_result_Item_box_btnclick = compose_result_Item_box.AddComponent<ButtonClick>();
        var compose_result_Item_Shade = compose_result.transform.GetChild(1).gameObject;
        var compose_result_Item_Shade_sprite = compose_result_Item_Shade.AddComponent<UISprite>();
        var compose_result_Item_Shade_sprite_effect = compose_result_Item_Shade.AddComponent<AtlasImageAnimation>();
        var compose_result_Arrows = compose_result.transform.GetChild(2).gameObject;
        // Reads the same child 2 again and descends to its first child; the arrows group itself
        // gets no component, only this child does.
        var compose_result_Arrows_Handler = compose_result.transform.GetChild(2).GetChild(0).gameObject;
        var compose_result_Arrows_Handler_sprite = compose_result_Arrows_Handler.AddComponent<UISprite>();
        var compose_result_Arrows_Handler_sprite_effect = compose_result_Arrows_Handler.AddComponent<AtlasImageAnimation>();
        var compose_result_arrows_question = compose_result.transform.GetChild(3).gameObject;
        var compose_result_arrows_question_sprite = compose_result_arrows_question.AddComponent<UISprite>();
        var compose_result_arrows_question_sprite_pinball = compose_result_arrows_question.AddComponent<PinBallEffect>();
        var compose_result_arrows_question_sprite_lineAnim = compose_result_arrows_question.AddComponent<LineAnimation>();
        // Keyframe arguments are time, value, in-tangent and out-tangent. The curve climbs from 0
        // at time 0 with a slope of about 5.19 to about 0.999 near time 0.503, then falls back to
        // about 0.0003 near time 0.995 with a slope of about -5.17, tracing a single rise and
        // return. It is assigned to the question-mark LineAnimation further down, together with a
        // 0.5 duration.
        var compose_result_arrows_question_sprite_lineAnim_Curve = new AnimationCurve(
            new Keyframe(0f, 0f, 5.19438f, 5.19438f)
            {
                tangentMode = 0,
            },
            new Keyframe(0.50300694f, 0.999412f, -0.021270776f, -0.021270776f)
            {
                tangentMode = 0,
            },
            new Keyframe(0.99519265f, 0.00032213167f, -5.1694098f, -5.1694098f)
            {
                tangentMode = 0,
            }
            );
        // Second WeaponItemHandler slot: frame with listener at 0 and icon sprite at 1; its own
        // UIPanel keeps these widgets in a separate draw batch.
        var compose_use = compose.transform.GetChild(3).gameObject;
        var compose_use_panel = compose_use.AddComponent<UIPanel>();
        var compose_use_item = compose_use.AddComponent<WeaponItemHandler>();
        var compose_use_item_box = compose_use.transform.GetChild(0).gameObject;
        var compose_use_item_box_sprite = compose_use_item_box.AddComponent<UISprite>();
        var compose_use_item_box_listener = compose_use_item_box.AddComponent<UIEventListener>();
        var compose_use_item_box_btnclick = compose_use_item_box.AddComponent<ButtonClick>();
        var compose_use_item_mask = compose_use.transform.GetChild(1).gameObject;
        var compose_use_item_mask_sprite = compose_use_item_mask.AddComponent<UISprite>();
        // Attribute area: child 0 is a header with title, arrow and two frame sprites; child 1 is
        // the scrolling list whose child 0 holds the rows.
        var attribute_content = equipCompose.transform.GetChild(7).gameObject;
        var attribute_content_title1 = attribute_content.transform.GetChild(0).gameObject;
        var attribute_content_title1_title = attribute_content_title1.transform.GetChild(0).gameObject;
        var attribute_content_title1_title_sprite = attribute_content_title1_title.AddComponent<UISprite>();
        var attribute_content_title1_Arrows = attribute_content_title1.transform.GetChild(1).gameObject;
        var attribute_content_title1_Arrows_sprite = attribute_content_title1_Arrows.AddComponent<UISprite>();
        var attribute_content_title1_Shade1 = attribute_content_title1.transform.GetChild(2).gameObject;
        var attribute_content_title1_Shade1_sprite = attribute_content_title1_Shade1.AddComponent<UISprite>();
        var attribute_content_title1_Shade2 = attribute_content_title1.transform.GetChild(3).gameObject;
        var attribute_content_title1_Shade2_sprite = attribute_content_title1_Shade2.AddComponent<UISprite>();
        var attribute_content_title2 = attribute_content.transform.GetChild(1).gameObject;
        var attribute_content_title2_panel = attribute_content_title2.AddComponent<UIPanel>();
        // UIDraggablePanel and LineAnimation share the list object with its UIPanel; the clip
        // range set below defines the visible window the draggable panel scrolls within.
        var attribute_content_title2_panel_draggablePanel = attribute_content_title2.AddComponent<UIDraggablePanel>();
        var attribute_content_title2_panel_effect = attribute_content_title2.AddComponent<LineAnimation>();        
        var attribute_content_title2_grid = attribute_content_title2.transform.GetChild(0).gameObject;
        // This UITable is what the handler receives as tablePanel; its column count and padding
        // are set near the end.
        var attribute_content_title2_grid_grid = attribute_content_title2_grid.AddComponent<UITable>();
        // Children 8 and 9 are labels handed to the handler as rule and ruleTitle; child 10 is a
        // title sprite.
        var rule_art = equipCompose.transform.GetChild(8).gameObject;
        var rule_art_label = rule_art.AddComponent<UILabel>();
        var rule_title = equipCompose.transform.GetChild(9).gameObject;
        var rule_label = rule_title.AddComponent<UILabel>();
        var Mor = equipCompose.transform.GetChild(10).gameObject;
        var Mor_title = Mor.AddComponent<UISprite>();


        //BackGround
        texture_1_1.mainTexture = AssetsData.GetTexture("Compose_BackGroud_01");
        // Both background textures use the same shader looked up by name and anchor at their
        // top-left corner.
        texture_1_1.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        texture_1_1.pivot = UIWidget.Pivot.TopLeft;
        texture_1_1.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

        texture_1_2.mainTexture = AssetsData.GetTexture("Compose_BackGroud_03");
        texture_1_2.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        texture_1_2.pivot = UIWidget.Pivot.TopLeft;
        // With top-left pivots, the first background starts at x 0 and this one at x 1261 on the
        // same line, so the two sit side by side.
        texture_1_2.transform.localPosition = new Vector3(1261.0f, 0.0f, 0.0f);
        

        //X Btn
        closeSprite.spriteName = "ClosePush-button";
        closeSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        // Depth 10 puts the close sprite above lower-depth widgets drawn by the root panel.
        closeSprite.depth = 10;
        // Every ButtonClick in this method gets the same hover color (RGB 0.6, 1, 0.2, full alpha)
        // and 0.2 duration; changing the look means editing each copy.
        closeBtnClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        closeBtnClick.duration = 0.2f;
        // isBtnPanel is set to false explicitly only here and on the two switch buttons under
        // panel_mount; the other ButtonClick components keep their default.
        closeBtnClick.isBtnPanel = false;
        //Make sure btn
        sprite_2_0.spriteName = "BuyPush-button_on";
        sprite_2_0.atlas = AssetsData.GetAtlasObject("Atlas01");
        //Make sure btn effect
        btnBtnClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        btnBtnClick.duration = 0.2f;
        // Depth 4 draws the mask over the button sprite, whose depth is left at its default.
        btnMask.spriteName = "MaterialNotEnough";
        btnMask.atlas = AssetsData.GetAtlasObject("Atlas01");
        btnMask.depth = 4;
        //Compose_1_title
        costSprite.spriteName = "CastWord_on";
        costSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        costSprite.depth = 4;
        //Compose_1_icon
        iconSprite.spriteName = "SilverCoin";
        // The coin icon comes from Atlas02 while most interface sprites here use Atlas01; a sprite
        // name is looked up in the atlas assigned to that sprite.
        iconSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        iconSprite.depth = 8;
        //Compose_1_label
        numLabel.font = AssetsData.GetFontObject("AndroidSceneKnockedFont");
        // The amount label sits at depth 13, above the cost sprite (4) and the coin icon (8) in
        // the same row.
        numLabel.depth = 13;
        // The tip label is a dark red (about 0.79 red, no green or blue) and keeps its default
        // depth.
        tipLabel.font = AssetsData.GetFontObject("W9_0");
        tipLabel.color = new Color(0.7941176f, 0f, 0f, 1f);
        //Compose_2_1_Cell_1_Btn
        equipClothesBtnsPanel_Cell_1_Btn_Name.spriteName = "Star(Achievement)push-botton_off";
        equipClothesBtnsPanel_Cell_1_Btn_Name.atlas = AssetsData.GetAtlasObject("Atlas01");
        // Cell 1 uses depths 1 and 2 for button and caption, cell 2 uses 26 and 27; in each pair
        // the caption is one higher than its button, so it draws on top.
        equipClothesBtnsPanel_Cell_1_Btn_Name.depth = 1;
        //Compose_2_1_Cell_1_Btn_effect
        equipClothesBtnsPanel_Cell_1_Btn_BtnClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        equipClothesBtnsPanel_Cell_1_Btn_BtnClick.duration = 0.2f;
        //Compose_2_1_Cell_1_Shade_BG
        equipClothesBtnsPanel_Cell_1_Shade_BG.spriteName = "WeaponWord_on";
        equipClothesBtnsPanel_Cell_1_Shade_BG.atlas = AssetsData.GetAtlasObject("Atlas01");
        equipClothesBtnsPanel_Cell_1_Shade_BG.depth = 2;
        //Compose_2_1_Cell_2_Btn
        equipClothesBtnsPanel_Cell_2_Btn_Name.spriteName = "Star(Achievement)push-botton_off";
        equipClothesBtnsPanel_Cell_2_Btn_Name.atlas = AssetsData.GetAtlasObject("Atlas01");
        equipClothesBtnsPanel_Cell_2_Btn_Name.depth = 26;
        //Compose_2_1_Cell_2_Btn_effect
        equipClothesBtnsPanel_Cell_2_Btn_BtnClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        equipClothesBtnsPanel_Cell_2_Btn_BtnClick.duration = 0.2f;
        //Compose_2_1_Cell_2_Shade_BG
        equipClothesBtnsPanel_Cell_2_Shade_BG.spriteName = "ClothWord_off";
        equipClothesBtnsPanel_Cell_2_Shade_BG.atlas = AssetsData.GetAtlasObject("Atlas01");
        equipClothesBtnsPanel_Cell_2_Shade_BG.depth = 27;
        //Compose_2_2
        mount_Btn_title.spriteName = "Public_TitleBG";
        // The title sprite has a listener but no ButtonClick, unlike the two switch buttons
        // configured next.
        mount_Btn_title.atlas = AssetsData.GetAtlasObject("Atlas01");
        panel_mount_panel_1.spriteName = "Compose_on";
        panel_mount_panel_1.atlas = AssetsData.GetAtlasObject("Atlas01");
        panel_mount_panel_1.depth = 10;
        panel_mount_panel_btnclick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        panel_mount_panel_btnclick.duration = 0.2f;
        panel_mount_panel_btnclick.isBtnPanel = false;
        panel_mount_panel_2_sprite.spriteName = "Mount_on";
        panel_mount_panel_2_sprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        // The second switch button's depth 14 sits above the first button's 10, which matters only
        // where the two overlap.
        panel_mount_panel_2_sprite.depth = 14;
        panel_mount_panel_2_btnclick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        panel_mount_panel_2_btnclick.duration = 0.2f;
        panel_mount_panel_2_btnclick.isBtnPanel = false;

        image_Arrow.spriteName = "Public_Triangle-arrow";
        image_Arrow.atlas = AssetsData.GetAtlasObject("Atlas01");
        image_Arrow.depth = 4;
        //line_panel
        image_Line.spriteName = "ShopSelectFrame";
        image_Line.atlas = AssetsData.GetAtlasObject("Atlas01");
        image_Line.depth = 4;
        panel_child1Shade1.spriteName = "ShopSelectFrame";
        panel_child1Shade1.atlas = AssetsData.GetAtlasObject("Atlas01");
        panel_child1Shade1.depth = 4;

        //EquipCoposeHandler content_2_BG
        content_2_BG.mainTexture = AssetsData.GetTexture("Compose_BackGroud2_02");
        // This texture, the mount background and the hammer frame all use the local offset
        // (-590.5793, 437.76648, 2) with a top-left pivot, so each anchors its top-left corner at
        // the same point relative to its own parent.
        content_2_BG.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        content_2_BG.pivot = UIWidget.Pivot.TopLeft;
        content_2_BG.transform.localPosition = new Vector3(-590.5793f, 437.76648f, 2f);

        //panel_compose
        panel_compose_frame.spriteName = "RoleWeaponFrame";
        // Material cell 1 uses frame depth 2 and icon depth 5, so the icon draws over the frame.
        panel_compose_frame.atlas = AssetsData.GetAtlasObject("Atlas01");
        panel_compose_frame.depth = 2;
        panel_compose_btnclick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        panel_compose_btnclick.duration = 0.2f;
        panel_compose_name_label.font = AssetsData.GetFontObject("W9_0");
        // A right pivot anchors the label's right edge at x 45, so a count such as 5 or 120 always
        // ends at x 45 and longer text extends leftward.
        panel_compose_name_label.pivot = UIWidget.Pivot.Right;
        panel_compose_name_label.transform.localPosition = new Vector3(45f, -28f, -2f);
        panel_compose_icon_Icon.spriteName = "prop408";
        panel_compose_icon_Icon.atlas = AssetsData.GetAtlasObject("Atlas02");
        panel_compose_icon_Icon.depth = 5;
        // Links the cell's widgets into its MaterialItemHandler: icon sprite, label as num, frame
        // object as box. Cells 2 and 3 below repeat this with their own objects.
        panel_compose_item.icon = panel_compose_icon_Icon;
        panel_compose_item.num = panel_compose_name_label;
        panel_compose_item.box = content_3_cell_1_panel_box;
        panel_compose_item.hasClickEvent = true;

        content_3_cell_2_box_sprite.spriteName = "RoleWeaponFrame";
        content_3_cell_2_box_sprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        content_3_cell_2_box_sprite.depth = 2;
        content_3_cell_2_box_btnclick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        content_3_cell_2_box_btnclick.duration = 0.2f;
        content_3_cell_2_name_label.font = AssetsData.GetFontObject("W9_0");
        content_3_cell_2_name_label.pivot = UIWidget.Pivot.Right;
        content_3_cell_2_name_label.transform.localPosition = new Vector3(45f, -28f, -2f);
        content_3_cell_2_icon_sprite.spriteName = "prop408";
        content_3_cell_2_icon_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        content_3_cell_2_icon_sprite.depth = 5;
        content_3_cell_2_item.icon = content_3_cell_2_icon_sprite;
        content_3_cell_2_item.num = content_3_cell_2_name_label;
        content_3_cell_2_item.box = content_3_cell_2_box;
        content_3_cell_2_item.hasClickEvent = true;

        content_3_cell_3_box_sprite.spriteName = "RoleWeaponFrame";
        content_3_cell_3_box_sprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        content_3_cell_3_box_sprite.depth = 2;
        content_3_cell_3_box_btnclick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        content_3_cell_3_box_btnclick.duration = 0.2f;
        content_3_cell_3_name_label.font = AssetsData.GetFontObject("W9_0");
        content_3_cell_3_name_label.pivot = UIWidget.Pivot.Right;
        content_3_cell_3_name_label.transform.localPosition = new Vector3(45f, -28f, -2f);
        content_3_cell_3_icon_sprite.spriteName = "prop408";
        content_3_cell_3_icon_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        content_3_cell_3_icon_sprite.depth = 5;
        content_3_cell_3_item.icon = content_3_cell_3_icon_sprite;
        content_3_cell_3_item.num = content_3_cell_3_name_label;
        content_3_cell_3_item.box = content_3_cell_3_box;
        content_3_cell_3_item.hasClickEvent = true;

        // The frame starts on a sprite whose name shares the animation's FirstName prefix, both in
        // AtlasEF. This animation autoplays but does not set isLoop, unlike the Confirm animation
        // on the shade.
        content_4_item_box_sprite.spriteName = "Clothompose8";
        content_4_item_box_sprite.atlas = AssetsData.GetAtlasObject("AtlasEF");
        content_4_item_box_sprite.depth = 9;
        content_4_item_box_sprite_effect.FirstName = "Clothompose";
        content_4_item_box_sprite_effect.isAutoPlay = true;
        content_4_item_box_sprite_effect.fps = 15;
        content_4_item_Shade_sprite_sprite.spriteName = "Confirm7";
        content_4_item_Shade_sprite_sprite.atlas = AssetsData.GetAtlasObject("AtlasEF");
        content_4_item_Shade_sprite_sprite.depth = 9;
        // The shade's child plays the Confirm sequence, looping, starting on Confirm7; the hammer
        // result arrows below reuse the same settings.
        content_4_item_Shade_sprite_sprite_ef.FirstName = "Confirm";
        content_4_item_Shade_sprite_sprite_ef.isAutoPlay = true;
        content_4_item_Shade_sprite_sprite_ef.fps = 15;
        content_4_item_Shade_sprite_sprite_ef.isLoop = true;
        // The sprite at child 2 becomes the slot's icon and the depth-2 frame at child 3 its box;
        // the depth-9 animations on child 0 and the shade draw over that frame and under this icon
        // at depth 20.
        content_4_item_Upgrade_arrows_sprite.spriteName = "prop0000";
        content_4_item_Upgrade_arrows_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        content_4_item_Upgrade_arrows_sprite.depth = 20;
        content_4_disable_sprite.spriteName = "ComposeClothFrame";
        content_4_disable_sprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        content_4_disable_sprite.depth = 2;
        content_4_item.icon = content_4_item_Upgrade_arrows_sprite;
        content_4_item.isHideWhenNumIs1 = false;
        content_4_item.box = content_4_disable;
        content_4_item.hasClickEvent = true;

        //clothes_mount
        clothes_mount_bg_texture.mainTexture = AssetsData.GetTexture("Compose_BackGroud3_02");
        // Same top-left offset as the clothes compose background, so the two panels anchor at the
        // same spot relative to their parents.
        clothes_mount_bg_texture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        clothes_mount_bg_texture.pivot = UIWidget.Pivot.TopLeft;
        clothes_mount_bg_texture.transform.localPosition = new Vector3(-590.5793f, 437.76648f, 2f);
        clothes_mount_item_box_sprite.spriteName = "ClothBackGroud";
        clothes_mount_item_box_sprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        clothes_mount_item_box_sprite.depth = 2;
        clothes_mount_item_box_btnclick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        clothes_mount_item_box_btnclick.duration = 0.2f;
        clothes_mount_item_icon_sprite.spriteName = "prop407";
        clothes_mount_item_icon_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        // Icon depth 16 keeps it above the depth-2 slot background. This handler gets no num
        // label, unlike the material cells.
        clothes_mount_item_icon_sprite.depth = 16;
        clothes_mount_item_handler.icon = clothes_mount_item_icon_sprite;
        clothes_mount_item_handler.box = clothes_mount_item_box;
        clothes_mount_item_handler.hasClickEvent = true;
        clothes_mount_name_label.font = AssetsData.GetFontObject("W9_0");
        // Black name label with a left pivot, so text grows rightward from x -369; the blue
        // description label below starts at x -365, about 68 units lower.
        clothes_mount_name_label.color = new Color(0f, 0f, 0f, 1f);
        clothes_mount_name_label.depth = 13;
        clothes_mount_name_label.pivot = UIWidget.Pivot.Left;
        clothes_mount_name_label.transform.localPosition = new Vector3(-369f, 265.9984f, -1.0000002f);
        clothes_mount_desc_label.font = AssetsData.GetFontObject("W7_0");
        clothes_mount_desc_label.color = new Color(0f, 0.17763686f, 0.8308824f, 1f);
        clothes_mount_desc_label.depth = 13;
        clothes_mount_desc_label.pivot = UIWidget.Pivot.Left;
        clothes_mount_desc_label.transform.localPosition = new Vector3(-365.00003f, 197.75754f, -1.0000002f);

        // Gem rows 1 to 3 are configured identically: frame depth 2, icon depth 3, and a name
        // label at the same local position within each row.
        gem_1_item_box_sprite.spriteName = "GemBackGroud";
        gem_1_item_box_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        gem_1_item_box_sprite.depth = 2;
        gem_1_item_box_btnclick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        gem_1_item_box_btnclick.duration = 0.2f;
        gem_1_item_icon_sprite.spriteName = "prop452";
        gem_1_item_icon_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        gem_1_item_icon_sprite.depth = 3;
        gem_1_item_handler.icon = gem_1_item_icon_sprite;
        gem_1_item_handler.box = gem_1_item_box;
        gem_1_item_handler.hasClickEvent = true;
        gem_1_name_label.font = AssetsData.GetFontObject("W7_0");
        // Channel values are given on a 0–255 scale and divided by 255 for Unity's 0–1 Color; for
        // example 66/255 is about 0.259.
        gem_1_name_label.color = new Color(66f / 255f, 59f / 255f, 56f / 255f, 1f);
        gem_1_name_label.depth = 13;
        gem_1_name_label.pivot = UIWidget.Pivot.Left;
        gem_1_name_label.transform.localPosition = new Vector3(70.01114f, -1.9962158f, -3.0006f);

        gem_2_item_box_sprite.spriteName = "GemBackGroud";
        gem_2_item_box_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        gem_2_item_box_sprite.depth = 2;
        gem_2_item_box_btnclick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        gem_2_item_box_btnclick.duration = 0.2f;
        gem_2_item_icon_sprite.spriteName = "prop452";
        gem_2_item_icon_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        gem_2_item_icon_sprite.depth = 3;
        gem_2_item_handler.icon = gem_2_item_icon_sprite;
        gem_2_item_handler.box = gem_2_item_box;
        gem_2_item_handler.hasClickEvent = true;
        gem_2_name_label.font = AssetsData.GetFontObject("W7_0");
        gem_2_name_label.color = new Color(66f / 255f, 59f / 255f, 56f / 255f, 1f);
        gem_2_name_label.depth = 13;
        gem_2_name_label.pivot = UIWidget.Pivot.Left;
        gem_2_name_label.transform.localPosition = new Vector3(70.01114f, -1.9962158f, -3.0006f);

        gem_3_item_box_sprite.spriteName = "GemBackGroud";
        gem_3_item_box_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        gem_3_item_box_sprite.depth = 2;
        gem_3_item_box_btnclick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        gem_3_item_box_btnclick.duration = 0.2f;
        gem_3_item_icon_sprite.spriteName = "prop452";
        gem_3_item_icon_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        gem_3_item_icon_sprite.depth = 3;
        gem_3_item_handler.icon = gem_3_item_icon_sprite;
        gem_3_item_handler.box = gem_3_item_box;
        gem_3_item_handler.hasClickEvent = true;
        gem_3_name_label.font = AssetsData.GetFontObject("W7_0");
        gem_3_name_label.color = new Color(66f / 255f, 59f / 255f, 56f / 255f, 1f);
        gem_3_name_label.depth = 13;
        gem_3_name_label.pivot = UIWidget.Pivot.Left;
        gem_3_name_label.transform.localPosition = new Vector3(70.01114f, -1.9962158f, -3.0006f);

        // One column with a vertical padding of 10 stacks the gem rows; the table is then
        // disabled, so Unity calls none of its update methods until something enables it again.
        clothes_mount_gems_table.columns = 1;
        clothes_mount_gems_table.padding = new Vector2(0, 10);
        clothes_mount_gems_table.enabled = false;
        // Joins two branches: drag input on child 5 goes to the UIDraggablePanel on the attribute
        // list under child 7. That panel was added earlier in this method, so the reference exists
        // when set here.
        drag_panel_content_contentMor.draggablePanel = attribute_content_title2_panel_draggablePanel;

        //content_quanzhi
        attribute_content_title1_title_sprite.spriteName = "RoleWordprop_on";
        // Header title at depth 10 draws over the arrow and the two frames at depth 4.
        attribute_content_title1_title_sprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        attribute_content_title1_title_sprite.depth = 10;
        attribute_content_title1_Arrows_sprite.spriteName = "Public_Triangle-arrow";
        attribute_content_title1_Arrows_sprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        attribute_content_title1_Arrows_sprite.depth = 4;
        attribute_content_title1_Shade1_sprite.spriteName = "ShopSelectFrame";
        attribute_content_title1_Shade1_sprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        attribute_content_title1_Shade1_sprite.depth = 4;
        attribute_content_title1_Shade2_sprite.spriteName = "ShopSelectFrame";
        attribute_content_title1_Shade2_sprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        attribute_content_title1_Shade2_sprite.depth = 4;

        //ruleContent
        rule_art_label.lineWidth = 550;
        // Rule text wraps at a width of 550; with a top-left pivot extra lines extend downward
        // from (-566.3, -224.5). The rule title sits above it: -193.67 minus -224.50 is about 31
        // units higher.
        rule_art_label.font = AssetsData.GetFontObject("W7_0");
        rule_art_label.depth = 13;
        rule_art_label.color = new Color(40f / 255f, 37f / 255f, 31f / 255f, 1f);
        rule_art_label.pivot = UIWidget.Pivot.TopLeft;
        rule_art_label.transform.localPosition = new Vector3(-566.3133f, -224.49744f, -3.0000002f);
        rule_label.font = AssetsData.GetFontObject("W9_0");
        rule_label.depth = 13;
        rule_label.color = new Color(42f / 255f, 40f / 255f, 28f / 255f, 1f);
        rule_label.pivot = UIWidget.Pivot.Left;
        rule_label.transform.localPosition = new Vector3(-567f, -193.6683f, -3.0000002f);
        Mor_title.spriteName = "ComposeTitle";
        Mor_title.atlas = AssetsData.GetAtlasObject("Atlas01");
        Mor_title.depth = 13;

        //Init 碎片合成component
        compose_frame_sprite.mainTexture = AssetsData.GetTexture("Compose_BackGroud1_02");
        // Uses the same top-left local offset as the two other panel backgrounds.
        compose_frame_sprite.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        compose_frame_sprite.pivot = UIWidget.Pivot.TopLeft;
        compose_frame_sprite.transform.localPosition = new Vector3(-590.5793f, 437.76648f, 2f);
        // No depth is set on this frame, so it stays at the default; the count label at depth 2
        // and icon at depth 5 draw above it.
        compose_item_item_box_box.spriteName = "RoleWeaponFrame";
        compose_item_item_box_box.atlas = AssetsData.GetAtlasObject("Atlas01");
        compose_item_item_box_btnclick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        compose_item_item_box_btnclick.duration = 0.2f;
        compose_item_item_num_num.font = AssetsData.GetFontObject("W9_0");
        compose_item_item_num_num.depth = 2;
        compose_item_item_num_num.pivot = UIWidget.Pivot.Right;
        compose_item_item_num_num.transform.localPosition = new Vector3(46f, -29f, -2f);
        compose_item_disable_sprite.spriteName = "prop401";
        compose_item_disable_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        compose_item_disable_sprite.depth = 5;
        // The sprite on child 2 becomes the handler's icon; the box is taken through the
        // listener's gameObject, which is the same frame object that carries the sprite and
        // ButtonClick.
        compose_item_item_Handler.icon = compose_item_disable_sprite;
        compose_item_item_Handler.isHideWhenNumIs1 = false;
        compose_item_item_Handler.num = compose_item_item_num_num;
        compose_item_item_Handler.box = compose_item_item_box_listener.gameObject;
        compose_item_item_Handler.hasClickEvent = true;

        // Result slot frame at depth 2; the shade animation below starts on WeaponCompose4 with
        // FirstName WeaponCompose and no isLoop, while the arrows animation loops like the clothes
        // one.
        compose_result_Item_box_sprite.spriteName = "ComposeWeaponFrame";
        compose_result_Item_box_sprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        compose_result_Item_box_sprite.depth = 2;
        compose_result_Item_box_btnclick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        compose_result_Item_box_btnclick.duration = 0.2f;
        compose_result_Item_Shade_sprite_effect.FirstName = "WeaponCompose";
        compose_result_Item_Shade_sprite_effect.isAutoPlay = true;
        compose_result_Item_Shade_sprite_effect.fps = 15;
        compose_result_Item_Shade_sprite.spriteName = "WeaponCompose4";
        compose_result_Item_Shade_sprite.atlas = AssetsData.GetAtlasObject("AtlasEF");
        compose_result_Item_Shade_sprite.depth = 9;
        compose_result_Arrows_Handler_sprite_effect.FirstName = "Confirm";
        compose_result_Arrows_Handler_sprite_effect.isAutoPlay = true;
        compose_result_Arrows_Handler_sprite_effect.fps = 15;
        compose_result_Arrows_Handler_sprite_effect.isLoop = true;
        compose_result_Arrows_Handler_sprite.spriteName = "Confirm7";
        compose_result_Arrows_Handler_sprite.atlas = AssetsData.GetAtlasObject("AtlasEF");
        compose_result_Arrows_Handler_sprite.depth = 9;
        compose_result_arrows_question_sprite.spriteName = "Question-mark";
        compose_result_arrows_question_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        compose_result_arrows_question_sprite.depth = 3;
        // The jumpHeight array is allocated with length 2 before writing, so indices 1 (20) and 0
        // (30) are both in range.
        compose_result_arrows_question_sprite_pinball.scaleRatio = new Vector3(0.9f, 1.1f, 1);
        compose_result_arrows_question_sprite_pinball.jumpHeight = new float[2];
        compose_result_arrows_question_sprite_pinball.jumpHeight[1] = 20f;
        compose_result_arrows_question_sprite_pinball.jumpHeight[0] = 30f;
        // The rise-and-return curve built earlier drives this LineAnimation, with a duration of
        // 0.5.
        compose_result_arrows_question_sprite_lineAnim.duration = 0.5f;
        compose_result_arrows_question_sprite_lineAnim.animationCurve = compose_result_arrows_question_sprite_lineAnim_Curve;
        // The handler shows the question-mark sprite as its icon and uses the frame object,
        // reached through the ButtonClick's gameObject, as box.
        compose_result_Item.icon = compose_result_arrows_question_sprite;
        compose_result_Item.box = compose_result_Item_box_btnclick.gameObject;
        compose_result_Item.hasClickEvent = true;

        // Second weapon slot: frame depth 2, icon depth 4, and the box is the frame object reached
        // via its listener.
        compose_use_item_box_sprite.spriteName = "ComposeWeaponFrame";
        compose_use_item_box_sprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        compose_use_item_box_sprite.depth = 2;
        compose_use_item_box_btnclick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        compose_use_item_box_btnclick.duration = 0.2f;
        compose_use_item_mask_sprite.spriteName = "prop601";
        compose_use_item_mask_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        compose_use_item_mask_sprite.depth = 4;
        compose_use_item.icon = compose_use_item_mask_sprite;
        compose_use_item.box = compose_use_item_box_listener.gameObject;
        compose_use_item.hasClickEvent = true;

        // Rows in the attribute list are laid out four per row with 17 horizontal and 20 vertical
        // padding.
        attribute_content_title2_grid_grid.columns = 4;
        attribute_content_title2_grid_grid.padding = new Vector2(17f, 20f);
        // SoftClip fades widgets near the clip edges. clipRange holds center x, center y, width
        // and height, so the visible window is 600 by 730 around the panel origin, x from -300 to
        // 300 and y from -365 to 365, softened over 20 and 10 units.
        attribute_content_title2_panel.clipping = UIDrawCall.Clipping.SoftClip;
        attribute_content_title2_panel.clipSoftness = new Vector2(20f, 10f);
        attribute_content_title2_panel.clipRange = new Vector4(0f, 0f, 600f, 730f);
        // A scale of (0, 1, 0) lets the draggable panel move only vertically; scroll-wheel input
        // is applied at factor 1, and momentumAmount is set to 30.
        attribute_content_title2_panel_draggablePanel.scale = new Vector3(0f, 1, 0);
        attribute_content_title2_panel_draggablePanel.scrollWheelFactor = 1f;
        attribute_content_title2_panel_draggablePanel.momentumAmount = 30f;
        // Keyframes (0, 0) with slope 2 and (1, 1) with slope 0 give a curve that starts steep and
        // flattens as it reaches 1; no duration is set here, so this LineAnimation keeps its
        // default.
        attribute_content_title2_panel_effect.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 2f, 2f)
        {
            tangentMode = 0,
        }, new Keyframe(1f, 1f, 0f, 0f)
        {
            tangentMode = 0,
        });

        //Init EquipComposeHandler
        handler.type = WindowType.compose;
        // The remaining lines hand objects to EquipComposeHandler. Some fields take GameObjects,
        // others Transforms (ClothesBtnsShade, ClothesBtnsPanel, EquipClothesBtnsPanel) and others
        // components (the UITable, two labels, four AtlasImageAnimation effects), so each value
        // must match its field's type.
        handler.level = UILevel.LEVEL2;
        handler.closeBtn = btnClose;
        handler.HammerComposePanel = compose;
        // The two weapon effects come from the hammer result slot (shade and arrows); the two
        // cloth effects come from the clothes result slot (frame and shade child).
        handler.weaponComposeEffect = compose_result_Item_Shade_sprite_effect;
        handler.ClothesBtnsShade = clothesBtnsShade.transform;
        handler.weaponComposeSuccessEffect = compose_result_Arrows_Handler_sprite_effect;
        handler.ClothesComposePanel = panel_compose;
        handler.ClothesBtnsPanel = panel_mount.transform;
        handler.MakeSureBtn = makesurebtn;
        handler.tablePanel = attribute_content_title2_grid_grid;
        handler.rule = rule_art_label;
        handler.clothComposeSuccessEffect = content_4_item_Shade_sprite_sprite_ef;
        // CHILD_ITEM is a prefab fetched by name from AssetsData rather than an object from this
        // hierarchy.
        handler.CHILD_ITEM = AssetsData.GetUIPrefab("ComposePropItem");
        handler.ClothesMountPanel = clothes_mount;
        handler.ruleTitle = rule_label;
        handler.ClothesPanel = content;
        handler.clothComposeEffect = content_4_item_box_sprite_effect;
        handler.EquipClothesBtnsPanel = equipClothesBtnsPanel_Panel.transform;
    }
}
