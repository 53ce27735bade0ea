/*
 * Turns three bare prefab hierarchies into working NGUI windows at runtime: a prop tooltip, a bag
 * prop cell and the ranking window. Each init method walks the prefab's children strictly by
 * index, adds NGUI widgets and the game's handler components to them, then fills sprites, atlases,
 * fonts, textures and shaders through AssetsData. Only after every widget is configured does it
 * copy references into the handler's fields, so the handler never holds a half-built child. The
 * methods share no state; each reads and writes only the object passed in. They are private
 * static, so only other code of this partial class can call them.
 */
using UnityEngine;

public partial class PrefabInitTool {

    /// <summary>
    /// Builds the prop tooltip: a three-part frame (top sprite, stretchable middle texture, bottom
    /// sprite), a pointer arrow, a gap sprite and a text label, then gives the PropBoxTipsHandler
    /// the arrow, the three frame parts and the label. The root must have at least three children
    /// (arrow, box group, description), and the box group at least four, in exactly that order;
    /// Transform.GetChild throws if an index is out of range.
    /// </summary>
    private static void initPropBoxTips(GameObject propBoxTips) 
    {
        // The handler is added before any child is touched, but its fields are only filled at the
        // end of the method, after all widgets exist.
        PropBoxTipsHandler window = propBoxTips.AddComponent<PropBoxTipsHandler>();
        UIPanel panel = propBoxTips.AddComponent<UIPanel>();
            // Children are picked by position, not name, so reordering the prefab's children
            // silently binds components to the wrong objects.
            GameObject Arrow = propBoxTips.transform.GetChild(0).gameObject;
            UISprite Arrow_Sprite = Arrow.AddComponent<UISprite>();
            // The box group's children are expected in the order top piece, middle piece, bottom
            // piece, gap.
            GameObject Boxs = propBoxTips.transform.GetChild(1).gameObject;
                GameObject box1 = Boxs.transform.GetChild(0).gameObject;
                UISprite box1_Sprite = box1.AddComponent<UISprite>();
                GameObject box2 = Boxs.transform.GetChild(1).gameObject;
                UITexture box2_Texture = box2.AddComponent<UITexture>();
                GameObject box3 = Boxs.transform.GetChild(2).gameObject;
                UISprite box3_Sprite = box3.AddComponent<UISprite>();
                GameObject gap = Boxs.transform.GetChild(3).gameObject;
                UISprite gap_Sprite = gap.AddComponent<UISprite>();
            GameObject desc = propBoxTips.transform.GetChild(2).gameObject;
            UILabel desc_label = desc.AddComponent<UILabel>();
        
        // Depth 1 puts the arrow above the frame pieces, which keep the default depth; the label
        // at depth 2 sits above both.
        Arrow_Sprite.spriteName = "PropBox_arrow";
        Arrow_Sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        Arrow_Sprite.depth = 1;
        // With a Bottom pivot the arrow's bottom edge sits on its local position, so the sprite
        // extends upward from about y 101.
        Arrow_Sprite.pivot = UIWidget.Pivot.Bottom;
        Arrow.transform.localPosition = new Vector3(95.00008f,101.00004f,-1.00008f);
        
        // The top piece is anchored by its bottom edge at y 50 and grows upward; the bottom piece
        // below is anchored by its top edge at y -50 and grows downward. That leaves a 100-unit
        // band between them for the middle texture.
        box1_Sprite.spriteName = "PropBoxUp";
        box1_Sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        box1_Sprite.pivot = UIWidget.Pivot.Bottom;
        box1.transform.localPosition = new Vector3(0,50,0);
        
        // The middle piece is a UITexture rather than an atlas sprite, so it gets its own texture
        // and shader; no pivot or position is set, so it keeps whatever the prefab stores.
        box2_Texture.mainTexture = (Texture)AssetsData.GetTexture("PropBoxMid");
        box2_Texture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        
        box3_Sprite.spriteName = "PropBoxDown";
        box3_Sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        box3_Sprite.pivot = UIWidget.Pivot.Top;
        box3.transform.localPosition = new Vector3(0,-50,0);
        
        // The gap sprite gets depth 1 to draw over the frame, but its position comes from the
        // prefab and it is not passed to the handler.
        gap_Sprite.spriteName = "PropBoxGap";
        gap_Sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        gap_Sprite.depth = 1;
        
        // The label wraps at 520 units; with its TopLeft pivot placed at x -261 the text spans
        // from -261 to 259, roughly centred on the tooltip, starting at y 57 just above the top
        // piece's 50.
        desc_label.lineWidth = 520;
        desc_label.font = (UIFont)AssetsData.GetFontObject("W9_0");
        // RGBA in the 0..1 range; alpha 1 makes the text fully opaque.
        desc_label.color = new Color(0.42647058f,0.32612455f,0.32612455f,1);
        desc_label.depth = 2;
        desc_label.pivot = UIWidget.Pivot.TopLeft;
        desc.transform.localPosition = new Vector3(-261,57,-3.0000002f);

        // Type and level tell the window system which window this is and which UI layer it belongs
        // to; TIPS is used here, LEVEL1 for the ranking window below.
        window.type = WindowType.propBoxTips;
        window.level = UILevel.TIPS;

        // Only transforms of the frame pieces are handed over, letting the handler move or resize
        // them; the gap sprite and root UIPanel are not referenced by the handler.
        window.Box1 = box1.transform;
        window.Box2 = box2.transform;
        window.desc = desc_label;
        window.Arrow = Arrow.transform;
        window.Box3 = box3.transform;
    }

    /// <summary>
    /// Builds one bag prop cell: a frame, a selection overlay, three gem sockets, an item icon and
    /// a count label, then wires them into a PropItemHandler. The root needs five children in order
    /// (frame, selection frame, gem socket group, icon, count), and each of the three sockets needs
    /// two children (hole, line).
    /// </summary>
    private static void initPropItem(GameObject propItem)
    {
        PropItemHandler window = propItem.AddComponent<PropItemHandler>();
            GameObject Box = propItem.transform.GetChild(0).gameObject;
            UISprite Box_Sprite = Box.AddComponent<UISprite>();
            // The frame gets a MultiDraggablePanel but no tablePanel is assigned here, unlike the
            // one in initRank, and an event listener so the handler can react to clicks on it.
            MultiDraggablePanel Box_MDPS = Box.AddComponent<MultiDraggablePanel>();
            UIEventListener Box_btnListener = Box.AddComponent<UIEventListener>();
            GameObject SelectBox = propItem.transform.GetChild(1).gameObject;
            UISprite SelectBox_Sprite = SelectBox.AddComponent<UISprite>();
            // The socket group is handed to the handler as a single transform, so the handler
            // reaches the individual sockets through it.
            GameObject GemHoles = propItem.transform.GetChild(2).gameObject;
                GameObject box1Holes = GemHoles.transform.GetChild(0).gameObject;
                UISprite box1Holes_Hole = box1Holes.transform.GetChild(0).gameObject.AddComponent<UISprite>();
                UISprite box1Holes_Line = box1Holes.transform.GetChild(1).gameObject.AddComponent<UISprite>();
                GameObject box2Holes = GemHoles.transform.GetChild(1).gameObject;
                UISprite box2Holes_Hole = box2Holes.transform.GetChild(0).gameObject.AddComponent<UISprite>();
                UISprite box2Holes_Line = box2Holes.transform.GetChild(1).gameObject.AddComponent<UISprite>();
                GameObject box3Holes = GemHoles.transform.GetChild(2).gameObject;
                UISprite box3Holes_Hole = box3Holes.transform.GetChild(0).gameObject.AddComponent<UISprite>();
                UISprite box3Holes_Line = box3Holes.transform.GetChild(1).gameObject.AddComponent<UISprite>();
            GameObject icon = propItem.transform.GetChild(3).gameObject;
            UISprite icon_Sprite = icon.AddComponent<UISprite>();
            GameObject num = propItem.transform.GetChild(4).gameObject;
            UILabel num_label = num.AddComponent<UILabel>();

        Box_Sprite.spriteName = "BagPropFrame";
        Box_Sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        SelectBox_Sprite.spriteName = "PropFrameSelected";
        SelectBox_Sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        SelectBox_Sprite.depth = 1;
        
        // In every socket the hole draws at depth 1 and the line sprite at depth 2, so the line
        // always covers the hole.
        box1Holes_Hole.spriteName = "ClothGemBG";
        box1Holes_Hole.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        box1Holes_Hole.depth = 1;
        box1Holes_Line.spriteName = "prop4504";
        box1Holes_Line.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        box1Holes_Line.depth = 2;
        
        box2Holes_Hole.spriteName = "ClothGemBG";
        box2Holes_Hole.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        box2Holes_Hole.depth = 1;
        box2Holes_Line.spriteName = "prop4504";
        box2Holes_Line.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        box2Holes_Line.depth = 2;
        
        box3Holes_Hole.spriteName = "ClothGemBG";
        box3Holes_Hole.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        box3Holes_Hole.depth = 1;
        box3Holes_Line.spriteName = "prop4504";
        box3Holes_Line.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        box3Holes_Line.depth = 2;
        
        // The icon starts with a fixed sprite name; the handler receives the UISprite itself, so
        // it can swap the name per item.
        icon_Sprite.spriteName = "prop407";
        icon_Sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        icon_Sprite.depth = 1;
        
        num_label.font = (UIFont)AssetsData.GetFontObject("W9_0");
        num_label.depth = 2;
        // A Right pivot at x 52 makes the count grow leftward from that point, so longer numbers
        // stay flush against the cell's right side.
        num_label.pivot = UIWidget.Pivot.Right;
        num.transform.localPosition = new Vector3(52,-43,-2);

        // The selection frame and the frame are passed as GameObjects, not sprites, so the handler
        // works with the objects themselves.
        window.icon = icon_Sprite;
        window.num = num_label;
        window.gemHoles = GemHoles.transform;
        window.boxSelected = SelectBox;
        window.box = Box;
        // Turns on click handling for the cell, which the frame's event listener added above is
        // there to serve.
        window.hasClickEvent = true;
    }

    /// <summary>
    /// Builds the ranking window: a close button, two tab-like buttons with their label views,
    /// column headings, a detail area showing a player's cloth, weapon and up to four pets, two
    /// vertically scrolling tables and three frame textures. The root needs nine children in order;
    /// the detail area needs seven; the pet strip needs four pet slots, each with a frame and an
    /// icon child.
    /// </summary>
    private static void initRank(GameObject rank)
    {
        RankHandler window = rank.AddComponent<RankHandler>();
        UIPanel panel = rank.AddComponent<UIPanel>();
            GameObject closeBtn = rank.transform.GetChild(0).gameObject;
            UISprite closeBtn_Sprite = closeBtn.AddComponent<UISprite>();
            UIEventListener closeBtn_BtnListener = closeBtn.AddComponent<UIEventListener>();
            // ButtonClick supplies the hover tint and timing set further down; the event listener
            // beside it receives the click.
            ButtonClick closeBtn_btn = closeBtn.AddComponent<ButtonClick>();
            GameObject tableSlider = rank.transform.GetChild(1).gameObject;
            // The drag area is tied to the TablePanel built on child 7 further down, and
            // horizontal dragging is switched off there, leaving vertical scrolling of the tables.
            MultiDraggablePanel tableSlider_SMDP = tableSlider.AddComponent<MultiDraggablePanel>();
            GameObject btnsPanel = rank.transform.GetChild(2).gameObject;
                // Each of the two button panels has a words sprite on child 0 and an icon on child
                // 1; the event listener goes on the icon, so clicks register on the icon, not on
                // the words.
                GameObject myRankPanel = btnsPanel.transform.GetChild(0).gameObject;
                GameObject myRank_btn = myRankPanel.transform.GetChild(0).gameObject;
                UISprite myRank_btn_Words = myRank_btn.AddComponent<UISprite>();
                GameObject myRank_btn_Icon = myRankPanel.transform.GetChild(1).gameObject;
                UISprite myRank_btn_Icon_words = myRank_btn_Icon.AddComponent<UISprite>();
                UIEventListener myRank_btn_BtnListener = myRank_btn_Icon.AddComponent<UIEventListener>();
                GameObject warningRankPanel = btnsPanel.transform.GetChild(1).gameObject;
                GameObject warningRank_btn = warningRankPanel.transform.GetChild(0).gameObject;
                UISprite warningRank_btn_Words = warningRank_btn.AddComponent<UISprite>();
                GameObject warningRank_btn_Icon = warningRankPanel.transform.GetChild(1).gameObject;
                UISprite warningRank_btn_Icon_words = warningRank_btn_Icon.AddComponent<UISprite>();
                UIEventListener warningRank_btn_BtnListener = warningRank_btn_Icon.AddComponent<UIEventListener>();
            // Both views on child 3 are UILabels, not pictures; they are handed to the handler as
            // MyRank and RankWarning.
            GameObject picturePanels = rank.transform.GetChild(3).gameObject;
            UILabel myRankView = picturePanels.transform.GetChild(0).gameObject.AddComponent<UILabel>();
            UILabel warningRankView = picturePanels.transform.GetChild(1).gameObject.AddComponent<UILabel>();
            GameObject rankName = rank.transform.GetChild(4).gameObject;
            GameObject rankName_RankWord = rankName.transform.GetChild(0).gameObject;
            UISprite rankName_RankWord_sprite = rankName_RankWord.AddComponent<UISprite>();
            GameObject rankName_RankWord_1 = rankName.transform.GetChild(1).gameObject;
            UISprite rankName_RankWord_1_sprite = rankName_RankWord_1.AddComponent<UISprite>();
            GameObject rankName_RankWord_2 = rankName.transform.GetChild(2).gameObject;
            UISprite rankName_RankWord_2_sprite = rankName_RankWord_2.AddComponent<UISprite>();
            // The detail area's children are, in order: cloth box, pet effect sprite, a plain
            // object passed on as petPanel, the scrolling pet panel, a label, the role object and
            // the weapon box.
            GameObject detail = rank.transform.GetChild(5).gameObject;
                GameObject clothBox = detail.transform.GetChild(0).gameObject;
                // The cloth box uses NoOperPropItemHandler and mirrors the bag cell layout: a
                // button frame on child 0, three gem sockets on child 1 and an icon on child 2.
                NoOperPropItemHandler cloth = clothBox.AddComponent<NoOperPropItemHandler>();
                GameObject clothBtn = clothBox.transform.GetChild(0).gameObject;
                UISprite clothBtn_btn = clothBtn.AddComponent<UISprite>();
                UIEventListener clothBtn_btnListener = clothBtn.AddComponent<UIEventListener>();
                ButtonClick clothBtn_BtnClick = clothBtn.AddComponent<ButtonClick>();
                GameObject holes = clothBox.transform.GetChild(1).gameObject;
                    GameObject box1Holes = holes.transform.GetChild(0).gameObject;
                    UISprite box1Holes_Hole = box1Holes.transform.GetChild(0).gameObject.AddComponent<UISprite>();
                    UISprite box1Holes_Line = box1Holes.transform.GetChild(1).gameObject.AddComponent<UISprite>();
                    GameObject box2Holes = holes.transform.GetChild(1).gameObject;
                    UISprite box2Holes_Hole = box2Holes.transform.GetChild(0).gameObject.AddComponent<UISprite>();
                    UISprite box2Holes_Line = box2Holes.transform.GetChild(1).gameObject.AddComponent<UISprite>();
                    GameObject box3Holes = holes.transform.GetChild(2).gameObject;
                    UISprite box3Holes_Hole = box3Holes.transform.GetChild(0).gameObject.AddComponent<UISprite>();
                    UISprite box3Holes_Line = box3Holes.transform.GetChild(1).gameObject.AddComponent<UISprite>();
                GameObject icon = clothBox.transform.GetChild(2).gameObject;
                UISprite icon_Sprite = icon.AddComponent<UISprite>();
                GameObject petPanel = detail.transform.GetChild(1).gameObject;
                UISprite petPanel_sprite = petPanel.AddComponent<UISprite>();
                GameObject petPanel_backBox = detail.transform.GetChild(2).gameObject;
                GameObject petPanel_backBoxBox = detail.transform.GetChild(3).gameObject;
                // The pet strip gets its own UIPanel so it can clip its content independently of
                // the root panel, plus a UIDraggablePanel to scroll it.
                UIPanel petPanel_backBoxBox_panel = petPanel_backBoxBox.AddComponent<UIPanel>();
                UIDraggablePanel petPanel_backBoxBox_dpanel = petPanel_backBoxBox.AddComponent<UIDraggablePanel>();
                GameObject petPanel_backBoxBox_Background = petPanel_backBoxBox.transform.GetChild(0).gameObject;
                UISprite petPanel_backBoxBox_Background_Sprite = petPanel_backBoxBox_Background.AddComponent<UISprite>();
                GameObject petPanel_backBoxBox_pets = petPanel_backBoxBox.transform.GetChild(1).gameObject;
                // The four pet slots below are built identically; changing one slot's setup means
                // changing all four to keep them consistent.
                UITable petPanel_backBoxBox_pets_grid = petPanel_backBoxBox_pets.AddComponent<UITable>();
                GameObject petPanel_backBoxBox_pets_pet1 = petPanel_backBoxBox_pets.transform.GetChild(0).gameObject;
                ScaleAnimation petPanel_backBoxBox_pets_pet1_sa = petPanel_backBoxBox_pets_pet1.AddComponent<ScaleAnimation>();
                RankPetItemHandler petPanel_backBoxBox_pets_pet1_box = petPanel_backBoxBox_pets_pet1.AddComponent<RankPetItemHandler>();
                GameObject petPanel_backBoxBox_pets_pet1_box_box = petPanel_backBoxBox_pets_pet1.transform.GetChild(0).gameObject;
                UISprite petPanel_backBoxBox_pets_pet1_box_sp = petPanel_backBoxBox_pets_pet1_box_box.AddComponent<UISprite>();
                // UIDragPanelContents on a slot's frame forwards drags to the pet strip's
                // draggable panel, so dragging on any pet icon scrolls the strip.
                UIDragPanelContents petPanel_backBoxBox_pets_pet1_btnListener = petPanel_backBoxBox_pets_pet1_box_box.AddComponent<UIDragPanelContents>();
                UIEventListener petPanel_backBoxBox_pets_pet1_listener = petPanel_backBoxBox_pets_pet1_box_box.AddComponent<UIEventListener>();
                GameObject petPanel_backBoxBox_pets_pet1_box_icon = petPanel_backBoxBox_pets_pet1.transform.GetChild(1).gameObject;
                UISprite petPanel_backBoxBox_pets_pet1_box_sprite = petPanel_backBoxBox_pets_pet1_box_icon.AddComponent<UISprite>();
                GameObject petPanel_backBoxBox_pets_pet2 = petPanel_backBoxBox_pets.transform.GetChild(1).gameObject;
                ScaleAnimation petPanel_backBoxBox_pets_pet2_sa = petPanel_backBoxBox_pets_pet2.AddComponent<ScaleAnimation>();
                RankPetItemHandler petPanel_backBoxBox_pets_pet2_box = petPanel_backBoxBox_pets_pet2.AddComponent<RankPetItemHandler>();
                GameObject petPanel_backBoxBox_pets_pet2_box_box = petPanel_backBoxBox_pets_pet2.transform.GetChild(0).gameObject;
                UISprite petPanel_backBoxBox_pets_pet2_box_sp = petPanel_backBoxBox_pets_pet2_box_box.AddComponent<UISprite>();
                UIDragPanelContents petPanel_backBoxBox_pets_pet2_btnListener = petPanel_backBoxBox_pets_pet2_box_box.AddComponent<UIDragPanelContents>();
                UIEventListener petPanel_backBoxBox_pets_pet2_listener = petPanel_backBoxBox_pets_pet2_box_box.AddComponent<UIEventListener>();
                GameObject petPanel_backBoxBox_pets_pet2_box_icon = petPanel_backBoxBox_pets_pet2.transform.GetChild(1).gameObject;
                UISprite petPanel_backBoxBox_pets_pet2_box_sprite = petPanel_backBoxBox_pets_pet2_box_icon.AddComponent<UISprite>();
                GameObject petPanel_backBoxBox_pets_pet3 = petPanel_backBoxBox_pets.transform.GetChild(2).gameObject;
                ScaleAnimation petPanel_backBoxBox_pets_pet3_sa = petPanel_backBoxBox_pets_pet3.AddComponent<ScaleAnimation>();
                RankPetItemHandler petPanel_backBoxBox_pets_pet3_box = petPanel_backBoxBox_pets_pet3.AddComponent<RankPetItemHandler>();
                GameObject petPanel_backBoxBox_pets_pet3_box_box = petPanel_backBoxBox_pets_pet3.transform.GetChild(0).gameObject;
                UISprite petPanel_backBoxBox_pets_pet3_box_sp = petPanel_backBoxBox_pets_pet3_box_box.AddComponent<UISprite>();
                UIDragPanelContents petPanel_backBoxBox_pets_pet3_btnListener = petPanel_backBoxBox_pets_pet3_box_box.AddComponent<UIDragPanelContents>();
                UIEventListener petPanel_backBoxBox_pets_pet3_listener = petPanel_backBoxBox_pets_pet3_box_box.AddComponent<UIEventListener>();
                GameObject petPanel_backBoxBox_pets_pet3_box_icon = petPanel_backBoxBox_pets_pet3.transform.GetChild(1).gameObject;
                UISprite petPanel_backBoxBox_pets_pet3_box_sprite = petPanel_backBoxBox_pets_pet3_box_icon.AddComponent<UISprite>();
                GameObject petPanel_backBoxBox_pets_pet4 = petPanel_backBoxBox_pets.transform.GetChild(3).gameObject;
                ScaleAnimation petPanel_backBoxBox_pets_pet4_sa = petPanel_backBoxBox_pets_pet4.AddComponent<ScaleAnimation>();
                RankPetItemHandler petPanel_backBoxBox_pets_pet4_box = petPanel_backBoxBox_pets_pet4.AddComponent<RankPetItemHandler>();
                GameObject petPanel_backBoxBox_pets_pet4_box_box = petPanel_backBoxBox_pets_pet4.transform.GetChild(0).gameObject;
                UISprite petPanel_backBoxBox_pets_pet4_box_sp = petPanel_backBoxBox_pets_pet4_box_box.AddComponent<UISprite>();
                UIDragPanelContents petPanel_backBoxBox_pets_pet4_btnListener = petPanel_backBoxBox_pets_pet4_box_box.AddComponent<UIDragPanelContents>();
                UIEventListener petPanel_backBoxBox_pets_pet4_listener = petPanel_backBoxBox_pets_pet4_box_box.AddComponent<UIEventListener>();
                GameObject petPanel_backBoxBox_pets_pet4_box_icon = petPanel_backBoxBox_pets_pet4.transform.GetChild(1).gameObject;
                UISprite petPanel_backBoxBox_pets_pet4_box_sprite = petPanel_backBoxBox_pets_pet4_box_icon.AddComponent<UISprite>();
                GameObject petPanel_backBoxBox_starNumWord = detail.transform.GetChild(4).gameObject;
                UILabel petPanel_backBoxBox_starNumWord_label = petPanel_backBoxBox_starNumWord.AddComponent<UILabel>();
                GameObject rolePanel = detail.transform.GetChild(5).gameObject;
                GameObject weaponBox = detail.transform.GetChild(6).gameObject;
                NoOperPropItemHandler weapon = weaponBox.AddComponent<NoOperPropItemHandler>();
                // weapon is the component just added to weaponBox, so weapon.transform is
                // weaponBox's transform and child 0 is the weapon's button frame.
                GameObject weaponBtn = weapon.transform.GetChild(0).gameObject;
                UISprite weaponBtn_btn = weaponBtn.AddComponent<UISprite>();
                UIEventListener weaponBtn_btnListener = weaponBtn.AddComponent<UIEventListener>();
                ButtonClick weaponBtn_BtnClick = weaponBtn.AddComponent<ButtonClick>();
                GameObject weaponIcon = weaponBox.transform.GetChild(1).gameObject;
                UISprite weaponIcon_Sprite = weaponIcon.AddComponent<UISprite>();
            GameObject Title = rank.transform.GetChild(6).gameObject;
            UISprite Title_sprite = Title.AddComponent<UISprite>();
            // Child 7 holds two scrolling tables, a button table on child 0 and a level table on
            // child 1, each with its own clipping panel, draggable panel and UITable one level
            // deeper.
            GameObject btnTablePanel = rank.transform.GetChild(7).gameObject;
            TablePanel btnTablePanel_panelTable = btnTablePanel.AddComponent<TablePanel>();
            GameObject btnTable = btnTablePanel.transform.GetChild(0).gameObject;
            UIPanel btnTable_panel = btnTable.AddComponent<UIPanel>();
            UIDraggablePanel btnTable_dpanel = btnTable.AddComponent<UIDraggablePanel>();
            GameObject btnTable_table = btnTable.transform.GetChild(0).gameObject;
            UITable btnTable_itemTable = btnTable_table.AddComponent<UITable>();
            GameObject levelTable = btnTablePanel.transform.GetChild(1).gameObject;
            UIPanel levelTable_panel = levelTable.AddComponent<UIPanel>();
            UIDraggablePanel levelTable_dpanel = levelTable.AddComponent<UIDraggablePanel>();
            GameObject levelTable_table = levelTable.transform.GetChild(0).gameObject;
            UITable levelTable_itemTable = levelTable_table.AddComponent<UITable>();
            // Three frame textures, each a separate UITexture on a child of child 8.
            GameObject hair = rank.transform.GetChild(8).gameObject;
                GameObject hair1 = hair.transform.GetChild(0).gameObject;
                UITexture hair1_Texture = hair1.AddComponent<UITexture>();
                GameObject hair2 = hair.transform.GetChild(1).gameObject;
                UITexture hair2_Texture = hair2.AddComponent<UITexture>();
                GameObject hair3 = hair.transform.GetChild(2).gameObject;
                UITexture hair3_Texture = hair3.AddComponent<UITexture>();

        closeBtn_Sprite.spriteName = "ClosePush-button";
        closeBtn_Sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        closeBtn_Sprite.depth = 1;
        // Hover tint of 0.6, 1, 0.2 in RGBA, about 153, 255, 51 on a 0..255 scale, with a 0.2
        // second transition; the cloth and weapon buttons use the same values.
        closeBtn_btn.hover = new Color(0.6f,1f,0.2f,1f);
        closeBtn_btn.duration = 0.2f;
        // isBtnPanel is set to false only for the close button; the cloth and weapon buttons keep
        // their default.
        closeBtn_btn.isBtnPanel = false;

        tableSlider_SMDP.tablePanel = btnTablePanel_panelTable;
        tableSlider_SMDP.allowHorizontalDrag = false;
        
        // The two buttons differ only in their words sprite; both icons start with the same "off"
        // sprite, so the handler has to switch them to show which one is active.
        myRank_btn_Words.spriteName = "RankingWordStar_on";
        myRank_btn_Words.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        myRank_btn_Words.depth = 2;
        myRank_btn_Icon_words.spriteName = "Star(Achievement)push-botton_off";
        myRank_btn_Icon_words.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        myRank_btn_Icon_words.depth = 1;
        
        warningRank_btn_Words.spriteName = "RankingWordAchievement_on";
        warningRank_btn_Words.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        warningRank_btn_Words.depth = 2;
        warningRank_btn_Icon_words.spriteName = "Star(Achievement)push-botton_off";
        warningRank_btn_Icon_words.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        warningRank_btn_Icon_words.depth = 1;

        myRankView.font = (UIFont)AssetsData.GetFontObject("AndroidRankingTop3Font");
        // This colour is about 244, 253, 57 on a 0..255 scale; the second view's colour below is
        // about 136, 254, 136.
        myRankView.color = new Color(0.95686275f, 0.99215686f, 0.22352941f, 1f);
        // Depths 11 and 12 are the highest set in this method, placing both views above every
        // other widget configured here within the root panel.
        myRankView.depth = 11;

        warningRankView.font = (UIFont)AssetsData.GetFontObject("W7_0");
        warningRankView.color = new Color(0.53333336f, 0.99607843f, 0.53333336f, 1f);
        warningRankView.depth = 12;

        rankName_RankWord_sprite.spriteName = "NameWord";
        rankName_RankWord_sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        rankName_RankWord_sprite.depth = 1;
        rankName_RankWord_1_sprite.spriteName = "RankingWord";
        rankName_RankWord_1_sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        rankName_RankWord_1_sprite.depth = 1;
        rankName_RankWord_2_sprite.spriteName = "StarNumberWord";
        rankName_RankWord_2_sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        rankName_RankWord_2_sprite.depth = 1;

        clothBtn_btn.spriteName = "ClothBackGroud";
        clothBtn_btn.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        clothBtn_btn.depth = 1;
        clothBtn_BtnClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        clothBtn_BtnClick.duration = 0.2f;

        // Same socket setup as in initPropItem: hole at depth 1, line at depth 2.
        box1Holes_Hole.spriteName = "ClothGemBG";
        box1Holes_Hole.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        box1Holes_Hole.depth = 1;
        box1Holes_Line.spriteName = "prop4504";
        box1Holes_Line.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        box1Holes_Line.depth = 2;

        box2Holes_Hole.spriteName = "ClothGemBG";
        box2Holes_Hole.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        box2Holes_Hole.depth = 1;
        box2Holes_Line.spriteName = "prop4504";
        box2Holes_Line.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        box2Holes_Line.depth = 2;

        box3Holes_Hole.spriteName = "ClothGemBG";
        box3Holes_Hole.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        box3Holes_Hole.depth = 1;
        box3Holes_Line.spriteName = "prop4504";
        box3Holes_Line.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        box3Holes_Line.depth = 2;

        // The cloth icon uses depth 2, one above its button frame at depth 1, so the icon covers
        // the frame.
        icon_Sprite.spriteName = "prop402_b";
        icon_Sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        icon_Sprite.depth = 2;

        cloth.icon = icon_Sprite;
        // This is the same transform as holes, fetched again from the cloth box.
        cloth.gemHoles = clothBox.transform.GetChild(1).transform;
        cloth.box = clothBtn;
        cloth.hasClickEvent = true;



        // The effect sprite on detail child 1 is configured but not handed to the handler; the
        // handler's petPanel is the plain object on child 2.
        petPanel_sprite.spriteName = "Effect";
        petPanel_sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        petPanel_sprite.depth = 2;


        // The pet strip background draws at depth 3, the same as the slot frames, with pet icons
        // at depth 4 on top; these depths count within the strip's own panel.
        petPanel_backBoxBox_Background_Sprite.spriteName = "PetSelectIcon";
        petPanel_backBoxBox_Background_Sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        petPanel_backBoxBox_Background_Sprite.depth = 3;

        petPanel_backBoxBox_pets_pet1_box_sp.spriteName = "PetIconBackground_off";
        petPanel_backBoxBox_pets_pet1_box_sp.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        petPanel_backBoxBox_pets_pet1_box_sp.depth = 3;
        // All four slots point at the one draggable panel on the strip, so they scroll together.
        petPanel_backBoxBox_pets_pet1_btnListener.draggablePanel = petPanel_backBoxBox_dpanel;
        petPanel_backBoxBox_pets_pet1_box_sprite.spriteName = "pet703";
        petPanel_backBoxBox_pets_pet1_box_sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        petPanel_backBoxBox_pets_pet1_box_sprite.depth = 4;

        // Keyframes (0,0) and (1,1) with tangent 1 leaving the first and entering the second form
        // a straight line, so the curve returns 0.5 at 0.5; the ScaleAnimation runs it over 0.2
        // seconds.
        petPanel_backBoxBox_pets_pet1_sa.duration = 0.2f;
        petPanel_backBoxBox_pets_pet1_sa.animationCurve = new AnimationCurve(new Keyframe(0,0,0,1.0f)
            {tangentMode = 0},new Keyframe(1,1,1.0f,0){tangentMode = 0});

        // Each RankPetItemHandler gets its own icon sprite and frame object and has click handling
        // turned on.
        petPanel_backBoxBox_pets_pet1_box.icon = petPanel_backBoxBox_pets_pet1_box_sprite;
        petPanel_backBoxBox_pets_pet1_box.box = petPanel_backBoxBox_pets_pet1_box_box;
        petPanel_backBoxBox_pets_pet1_box.hasClickEvent = true;

        petPanel_backBoxBox_pets_pet2_box_sp.spriteName = "PetIconBackground_off";
        petPanel_backBoxBox_pets_pet2_box_sp.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        petPanel_backBoxBox_pets_pet2_box_sp.depth = 3;
        petPanel_backBoxBox_pets_pet2_btnListener.draggablePanel = petPanel_backBoxBox_dpanel;
        petPanel_backBoxBox_pets_pet2_box_sprite.spriteName = "pet703";
        petPanel_backBoxBox_pets_pet2_box_sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        petPanel_backBoxBox_pets_pet2_box_sprite.depth = 4;

        petPanel_backBoxBox_pets_pet2_sa.duration = 0.2f;
        petPanel_backBoxBox_pets_pet2_sa.animationCurve = new AnimationCurve(new Keyframe(0, 0, 0, 1.0f)
            { tangentMode = 0 }, new Keyframe(1, 1, 1.0f, 0) { tangentMode = 0 });

        petPanel_backBoxBox_pets_pet2_box.icon = petPanel_backBoxBox_pets_pet2_box_sprite;
        petPanel_backBoxBox_pets_pet2_box.box = petPanel_backBoxBox_pets_pet2_box_box;
        petPanel_backBoxBox_pets_pet2_box.hasClickEvent = true;

        petPanel_backBoxBox_pets_pet3_box_sp.spriteName = "PetIconBackground_off";
        petPanel_backBoxBox_pets_pet3_box_sp.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        petPanel_backBoxBox_pets_pet3_box_sp.depth = 3;
        petPanel_backBoxBox_pets_pet3_btnListener.draggablePanel = petPanel_backBoxBox_dpanel;
        petPanel_backBoxBox_pets_pet3_box_sprite.spriteName = "pet703";
        petPanel_backBoxBox_pets_pet3_box_sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        petPanel_backBoxBox_pets_pet3_box_sprite.depth = 4;

        petPanel_backBoxBox_pets_pet3_sa.duration = 0.2f;
        petPanel_backBoxBox_pets_pet3_sa.animationCurve = new AnimationCurve(new Keyframe(0, 0, 0, 1.0f)
            { tangentMode = 0 }, new Keyframe(1, 1, 1.0f, 0) { tangentMode = 0 });

        petPanel_backBoxBox_pets_pet3_box.icon = petPanel_backBoxBox_pets_pet3_box_sprite;
        petPanel_backBoxBox_pets_pet3_box.box = petPanel_backBoxBox_pets_pet3_box_box;
        petPanel_backBoxBox_pets_pet3_box.hasClickEvent = true;

        petPanel_backBoxBox_pets_pet4_box_sp.spriteName = "PetIconBackground_off";
        petPanel_backBoxBox_pets_pet4_box_sp.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        petPanel_backBoxBox_pets_pet4_box_sp.depth = 3;
        petPanel_backBoxBox_pets_pet4_btnListener.draggablePanel = petPanel_backBoxBox_dpanel;
        petPanel_backBoxBox_pets_pet4_box_sprite.spriteName = "pet703";
        petPanel_backBoxBox_pets_pet4_box_sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        petPanel_backBoxBox_pets_pet4_box_sprite.depth = 4;

        petPanel_backBoxBox_pets_pet4_sa.duration = 0.2f;
        petPanel_backBoxBox_pets_pet4_sa.animationCurve = new AnimationCurve(new Keyframe(0, 0, 0, 1.0f)
            { tangentMode = 0 }, new Keyframe(1, 1, 1.0f, 0) { tangentMode = 0 });

        petPanel_backBoxBox_pets_pet4_box.icon = petPanel_backBoxBox_pets_pet4_box_sprite;
        petPanel_backBoxBox_pets_pet4_box.box = petPanel_backBoxBox_pets_pet4_box_box;
        petPanel_backBoxBox_pets_pet4_box.hasClickEvent = true;

        // Three units of horizontal and ten of vertical padding separate the pet slots when the
        // table lays them out.
        petPanel_backBoxBox_pets_grid.padding = new Vector2(3, 10);

        // The table is disabled, so it does not lay out the slots by itself; its GameObject is
        // passed to the handler as PetTable.
        petPanel_backBoxBox_pets_grid.enabled = false;

        // In NGUI the clip range is centre x, centre y, width, height, so the strip shows a 550 by
        // 160 area centred on its panel. Content fades out over 10 units at the left and right
        // edges and 5 at the top and bottom.
        petPanel_backBoxBox_panel.clipping = UIDrawCall.Clipping.SoftClip;
        petPanel_backBoxBox_panel.clipSoftness = new Vector2(10,5);
        petPanel_backBoxBox_panel.clipRange = new Vector4(0,0,550,160);

        // A drag scale of (1,0,0) lets the pet strip move only horizontally; the two tables below
        // use (0,1,0) and move only vertically.
        petPanel_backBoxBox_dpanel.scale = new Vector3(1,0,0);
        petPanel_backBoxBox_dpanel.scrollWheelFactor = 1;
        petPanel_backBoxBox_dpanel.momentumAmount = 30;

        // This label on detail child 4 is given to the handler as playerName.
        petPanel_backBoxBox_starNumWord_label.font = (UIFont)AssetsData.GetFontObject("W9_0");
        petPanel_backBoxBox_starNumWord_label.depth = 2;



        // The weapon button mirrors the cloth button's frame and hover settings.
        weaponBtn_btn.spriteName = "ClothBackGroud";
        weaponBtn_btn.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        weaponBtn_btn.depth = 1;
        weaponBtn_BtnClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
        weaponBtn_BtnClick.duration = 0.2f;

        weaponIcon_Sprite.spriteName = "prop603";
        weaponIcon_Sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas02");
        weaponIcon_Sprite.depth = 2;

        // The weapon handler gets an icon and a button frame but, unlike cloth, no gem sockets.
        weapon.icon = weaponIcon_Sprite;
        weapon.box = weaponBtn;
        weapon.hasClickEvent = true;

        Title_sprite.spriteName = "RankingTitle";
        Title_sprite.atlas = (UIAtlas)AssetsData.GetAtlasObject("Atlas01");
        Title_sprite.depth = 1;
        

        // One column stacks the button table's items vertically; its negative vertical padding of
        // -16 draws rows closer together than their bounds, while the level table below uses 20 to
        // space them apart.
        btnTable_itemTable.columns = 1;
        btnTable_itemTable.padding = new Vector2(17,-16);
        // Both tables clip to a 620 by 650 area centred on their panels, with soft edges 40 units
        // wide horizontally and 20 vertically.
        btnTable_panel.clipping = UIDrawCall.Clipping.SoftClip;
        btnTable_panel.clipSoftness = new Vector2(40,20);
        btnTable_panel.clipRange = new Vector4(0,0,620,650);
        btnTable_dpanel.scale = new Vector3(0,1,0);
        btnTable_dpanel.scrollWheelFactor = 1;
        btnTable_dpanel.momentumAmount = 30;

        levelTable_itemTable.columns = 1;
        levelTable_itemTable.padding = new Vector2(17,20);
        levelTable_panel.clipping = UIDrawCall.Clipping.SoftClip;
        levelTable_panel.clipSoftness = new Vector2(40,20);
        levelTable_panel.clipRange = new Vector4(0,0,620,650);
        levelTable_dpanel.scale = new Vector3(0,1,0);
        levelTable_dpanel.scrollWheelFactor = 1;
        levelTable_dpanel.momentumAmount = 30;

        // Table width is set to 1000 on the TablePanel that the drag area above controls.
        btnTablePanel_panelTable.tableWidth = 1000;

        // All three frame textures use a TopLeft pivot, so each local position places its top-left
        // corner: x 0, 42 and 1229 on a shared top line at y 0.
        hair1_Texture.mainTexture = (Texture)AssetsData.GetTexture("Rank_Frame_01");
        hair1_Texture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        hair1_Texture.pivot = UIWidget.Pivot.TopLeft;
        hair1.transform.localPosition = new Vector3(0,0,0);
        hair2_Texture.mainTexture = (Texture)AssetsData.GetTexture("Rank_Frame_02");
        hair2_Texture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        hair2_Texture.pivot = UIWidget.Pivot.TopLeft;
        hair2.transform.localPosition = new Vector3(42,0,0);
        hair3_Texture.mainTexture = (Texture)AssetsData.GetTexture("Rank_Frame_03");
        hair3_Texture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        hair3_Texture.pivot = UIWidget.Pivot.TopLeft;
        hair3.transform.localPosition = new Vector3(1229,0,0);

        // Unlike the tooltip's TIPS level, the ranking window is registered on LEVEL1.
        window.type = WindowType.rank;
        window.level = UILevel.LEVEL1;

        // From here on the handler receives the parts it works with; the objects passed are taken
        // from the children fetched above, not looked up again.
        window.closeBtn = closeBtn;
        window.petIconRatio = 0.6f;
        window.MyRank = myRankView;
        window.RankWarning = warningRankView;
        // petPanel receives the plain child 2 of the detail area, not the effect sprite on child
        // 1.
        window.petPanel = petPanel_backBox.transform;
        window.cloth = cloth;
        window.tablePanel = btnTablePanel_panelTable;
        window.PetTable = petPanel_backBoxBox_pets;
        // btnShade is explicitly cleared.
        window.btnShade = null;
        window.DetailPanel = detail.transform;
        window.rolePanel = rolePanel.transform;
        // PetSelectIcon is the pet strip's background object, which draws at the same depth as the
        // slot frames.
        window.PetSelectIcon = petPanel_backBoxBox_Background;

        // The row prefab is loaded through AssetsData and stored in CHILD_ITEM; it is not
        // instantiated here.
        window.CHILD_ITEM = (GameObject)AssetsData.GetUIPrefab("RankItem");
        window.playerName = petPanel_backBoxBox_starNumWord_label;
        // The button group transform is passed whole, so the handler reaches both button panels
        // through its children.
        window.btnsPanel = btnsPanel.transform;
        window.weapon = weapon;
    }

}
