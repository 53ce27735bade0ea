/*
 * Turns bare GameObject hierarchies into working NGUI widgets by adding sprite, label, texture,
 * panel and handler components, then setting their atlases, fonts, depths, pivots and positions in
 * code. Each method finds its parts by child index, so the prefab's child order is part of the
 * contract: moving or inserting a child makes a method attach components to the wrong object, and
 * GetChild throws when a child is missing. Every sprite and texture is looked up by name through
 * AssetsData. Each method ends by storing the created objects and components in the root's handler
 * component, which then drives them.
 */
using UnityEngine;

public partial class PrefabInitTool
{
	#region Help Methods

	/// <summary>
	/// Expects seven children in this order: box, highlight, check mark, equipped mark, a gem-hole
	/// group, icon and count label. The gem-hole group must itself hold three holes, each with a
	/// background at child 0 and a gem at child 1.
	/// </summary>
	private static void initComposePropItem(GameObject composePropItem)
	{
		// Created first so the later steps can hand it references to the child objects.
		ComposeItemHandler composePropItemComp = composePropItem.AddComponent<ComposeItemHandler>();


		// The box is the item's clickable surface: it gets the sprite, the event listener, the
		// drag-panel hookup and the ButtonClick effect.
		GameObject box = composePropItem.transform.GetChild(0).gameObject;
		UISprite boxSprite = box.AddComponent<UISprite>();
		UIEventListener boxBtnPanel = box.AddComponent<UIEventListener>();
		UIDragPanelContents boxDrag = box.AddComponent<UIDragPanelContents>();
		ButtonClick boxBtn = box.AddComponent<ButtonClick>();

		GameObject highLightBox = composePropItem.transform.GetChild(1).gameObject;
		UISprite highLightSprite = highLightBox.AddComponent<UISprite>();

		GameObject checkedBox = composePropItem.transform.GetChild(2).gameObject;
		UISprite checkSprite = checkedBox.AddComponent<UISprite>();

		GameObject EquipedBox = composePropItem.transform.GetChild(3).gameObject;
		UISprite EquipedSprite = EquipedBox.AddComponent<UISprite>();

		// The three holes are set up the same way; the handler receives only this parent transform
		// and reaches each hole through it.
		GameObject middle = composePropItem.transform.GetChild(4).gameObject;
		GameObject hole1 = middle.transform.GetChild(0).gameObject;
		GameObject hole1_box = hole1.transform.GetChild(0).gameObject;
		UISprite hole1_box_sprite = hole1_box.AddComponent<UISprite>();
		GameObject hole1_gem = hole1.transform.GetChild(1).gameObject;
		UISprite hole1_gem_sprite = hole1_gem.AddComponent<UISprite>();

		GameObject hole2 = middle.transform.GetChild(1).gameObject;
		GameObject hole2_box = hole2.transform.GetChild(0).gameObject;
		UISprite hole2_box_sprite = hole2_box.AddComponent<UISprite>();
		GameObject hole2_gem = hole2.transform.GetChild(1).gameObject;
		UISprite hole2_gem_sprite = hole2_gem.AddComponent<UISprite>();

		GameObject hole3 = middle.transform.GetChild(2).gameObject;
		GameObject hole3_box = hole3.transform.GetChild(0).gameObject;
		UISprite hole3_box_sprite = hole3_box.AddComponent<UISprite>();
		GameObject hole3_gem = hole3.transform.GetChild(1).gameObject;
		UISprite hole3_gem_sprite = hole3_gem.AddComponent<UISprite>();

		GameObject icon = composePropItem.transform.GetChild(5).gameObject;
		UISprite icon_sprite = icon.AddComponent<UISprite>();

		GameObject num = composePropItem.transform.GetChild(6).gameObject;
		UILabel num_label = num.AddComponent<UILabel>();


		boxSprite.spriteName = "BagPropFrame";
		boxSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		// Buttons in this file all use this same hover colour and 0.2 duration, but each sets its
		// own copy, so changing one button does not change the others.
		boxBtn.hover = new Color(0.6f, 1, 0.2f, 1);
		boxBtn.duration = 0.2f;

		highLightSprite.spriteName = "HighLightFrame";
		highLightSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		highLightSprite.depth = 1;

		checkSprite.spriteName = "SignIn_OK";
		checkSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		// At depth 20 the check mark draws above every other widget of the item, whose depths here
		// go no higher than 2.
		checkSprite.depth = 20;

		EquipedSprite.spriteName = "Equiping";
		EquipedSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		EquipedSprite.depth = 1;

		hole1_box_sprite.spriteName = "ClothGemBG";
		hole1_box_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		// The gems at depth 1 draw over their hole backgrounds, which keep the default depth of 0.
		// The gem sprite name is only a starting value for all three holes.
		hole1_gem_sprite.spriteName = "prop4504";
		hole1_gem_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		hole1_gem_sprite.depth = 1;

		hole2_box_sprite.spriteName = "ClothGemBG";
		hole2_box_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		hole2_gem_sprite.spriteName = "prop4504";
		hole2_gem_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		hole2_gem_sprite.depth = 1;

		hole3_box_sprite.spriteName = "ClothGemBG";
		hole3_box_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		hole3_gem_sprite.spriteName = "prop4504";
		hole3_gem_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		hole3_gem_sprite.depth = 1;
		
		icon_sprite.spriteName = "prop407";
		icon_sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		icon_sprite.depth = 1;

		num_label.font = AssetsData.GetFontObject("W9_0");
		num_label.depth = 2;
		// With a Right pivot, x = 52 marks where the text ends, so a longer count grows to the
		// left and keeps its right edge in place.
		num_label.pivot = UIWidget.Pivot.Right;
		num.transform.localPosition = new Vector3(52, -40.298866f, -5);


		composePropItemComp.highLightBox = highLightBox;
		composePropItemComp.checkedBox = checkedBox;
		composePropItemComp.icon = icon_sprite;
		composePropItemComp.EquipedIcon = EquipedBox;
		// These two flags are fixed here for every item built from this hierarchy rather than set
		// per item.
		composePropItemComp.isHideWhenNumIs1 = false;
		composePropItemComp.num = num_label;
		// The handler gets the group transform instead of the individual gem sprites, so the hole
		// layout is read through child order when the item is used.
		composePropItemComp.gemHoles = middle.transform;
		composePropItemComp.box = box;
		composePropItemComp.hasClickEvent = true;
	}

	/// <summary>
	/// Expects arrow, background group (top, middle, bottom) and three labels as children. The
	/// root's own UIPanel draws these widgets separately from any panel above it.
	/// </summary>
	private static void initConditionBox(GameObject conditionBox)
	{
		UIPanel conditionBoxPanel = conditionBox.AddComponent<UIPanel>();

		GameObject arrowSprite = conditionBox.transform.GetChild(0).gameObject;
		UISprite arrowSpriteSprite = arrowSprite.AddComponent<UISprite>();

		GameObject midBg = conditionBox.transform.GetChild(1).gameObject;
		GameObject midBgUp = midBg.transform.GetChild(0).gameObject;
		UISprite midBgUpSprite = midBgUp.AddComponent<UISprite>();

		GameObject midBgMid = midBg.transform.GetChild(1).gameObject;
		UITexture midBgMidTexture = midBgMid.AddComponent<UITexture>();

		GameObject midDown = midBg.transform.GetChild(2).gameObject;
		UISprite midDownSprite = midDown.AddComponent<UISprite>();

		GameObject pays = conditionBox.transform.GetChild(2).gameObject;
		UILabel paysLabel = pays.AddComponent<UILabel>();

		GameObject rests = conditionBox.transform.GetChild(3).gameObject;
		UILabel restLabel = rests.AddComponent<UILabel>();

		GameObject needs = conditionBox.transform.GetChild(4).gameObject;
		UILabel needLabel = needs.AddComponent<UILabel>();



		arrowSpriteSprite.spriteName = "PropBox_arrow";
		arrowSpriteSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		arrowSpriteSprite.depth = 12;
		// With a Bottom pivot, y = 127 places the arrow's bottom edge, so the arrow sticks up from
		// that point whatever its height.
		arrowSpriteSprite.pivot = UIWidget.Pivot.Bottom;
		arrowSprite.transform.localPosition = new Vector3(95, 127, -1);

		midBgUpSprite.spriteName = "PropBoxUp_b";
		midBgUpSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		// The top piece is anchored by its bottom edge at y = 79 and the bottom piece by its top
		// edge at y = -79, which keeps a 158-unit band between them for the stretched middle
		// texture.
		midBgUpSprite.pivot = UIWidget.Pivot.Bottom;
		midBgUp.transform.localPosition = new Vector3(0.5f, 79f, 0);

		// The middle is a UITexture with an explicit shader rather than an atlas sprite, so it
		// needs both a texture and a shader set.
		midBgMidTexture.mainTexture = AssetsData.GetTexture("PropBoxMid_b");
		midBgMidTexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");

		midDownSprite.spriteName = "PropBoxDown_b";
		midDownSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		midDownSprite.pivot = UIWidget.Pivot.Top;
		midDown.transform.localPosition = new Vector3(0.5f, -79, 0);

		paysLabel.font = AssetsData.GetFontObject("W9_0");
		// All three labels share one font, colour, depth and TopLeft pivot, so they line up as one
		// left-aligned column.
		paysLabel.color = new Color(0.49264705f, 0.38759732f, 0.38759732f, 1);
		paysLabel.depth = 5;
		paysLabel.pivot = UIWidget.Pivot.TopLeft;
		// The labels sit at x = -331 and y = 80, 30 and -20, 50 units apart, so each one's top
		// edge starts where the one above it is placed.
		paysLabel.transform.localPosition = new Vector3(-331, 80, -10.000061f);

		restLabel.font = AssetsData.GetFontObject("W9_0");
		restLabel.color = new Color(0.49264705f, 0.38759732f, 0.38759732f, 1);
		restLabel.depth = 5;
		restLabel.pivot = UIWidget.Pivot.TopLeft;
		restLabel.transform.localPosition = new Vector3(-331.00018f, 30, -10.00008f);


		needLabel.font = AssetsData.GetFontObject("W9_0");
		needLabel.color = new Color(0.49264705f, 0.38759732f, 0.38759732f, 1);
		needLabel.depth = 5;
		needLabel.pivot = UIWidget.Pivot.TopLeft;
		needLabel.transform.localPosition = new Vector3(-331.00018f, -20, -10.00008f);			
	}

	/// <summary>
	/// Expects button box, day-number label, day sprite, check mark and gift as children. Only the
	/// box gets a ButtonClick.
	/// </summary>
	private static void initDayItem(GameObject dayItem)
	{
		SignDayItemHandler dayItemComp = dayItem.AddComponent<SignDayItemHandler>();


		GameObject box = dayItem.transform.GetChild(0).gameObject;
		ButtonClick boxBtn = box.AddComponent<ButtonClick>();

		GameObject dayNumber = dayItem.transform.GetChild(1).gameObject;
		UILabel dayNumberLabel = dayNumber.AddComponent<UILabel>();

		GameObject day = dayItem.transform.GetChild(2).gameObject;
		UISprite daySprite = day.AddComponent<UISprite>();


		GameObject check = dayItem.transform.GetChild(3).gameObject;
		UISprite checkSprite = check.AddComponent<UISprite>();

		GameObject gift = dayItem.transform.GetChild(4).gameObject;
		UISprite giftSprite = gift.AddComponent<UISprite>();


		boxBtn.hover = new Color(0.6f, 1, 0.2f, 1);
		boxBtn.duration = 0.2f;

		dayNumberLabel.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		// Each channel is written as a byte value divided by 255, giving a near-white yellow with
		// full alpha.
		dayNumberLabel.color = new Color(252f / 255, 249f / 255, 7f / 255, 1f);
		dayNumberLabel.depth = 1;

		daySprite.spriteName = "SignInDaySign";
		daySprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		daySprite.depth = 2;

		checkSprite.spriteName = "SignIn_OK";
		checkSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		// Depth 5 puts the check mark above the day sprite (2), the day number (1) and the gift
		// (1).
		checkSprite.depth = 5;

		giftSprite.spriteName = "BonusPackage";
		giftSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		giftSprite.depth = 1;
		// Every day item starts with day 0; the real day is meant to be assigned after this setup.
		dayItemComp.day = 0;
	}
	/// <summary>
	/// Builds a dialog from ten children: a three-piece frame, close button, two labels, an item
	/// slot, a description label, a title, a word sprite, a buy-button group and a use-button
	/// group. Its handler is registered as the deadPanel window at dialog level.
	/// </summary>
	private static void initDeadPanel(GameObject deadPanel)
	{
	
				UIPanel prethis = deadPanel.AddComponent<UIPanel>();

				DeadPanelHandler compthis = deadPanel.AddComponent<DeadPanelHandler>();


				// The frame has no component of its own; its three children each get a texture.
				GameObject prop_frame = deadPanel.transform.GetChild(0).gameObject;

				GameObject leftframe = prop_frame.transform.GetChild(0).gameObject;
				UITexture leftframetexture = leftframe.AddComponent<UITexture>();

				GameObject midframe = prop_frame.transform.GetChild(1).gameObject;
				UITexture midframetexture = midframe.AddComponent<UITexture>();

				GameObject rightframe = prop_frame.transform.GetChild(2).gameObject;
				UITexture rightframetexture = rightframe.AddComponent<UITexture>();


				// The close, buy and use buttons each get a sprite, a UIEventListener and a
				// ButtonClick, so all three react to clicks the same way.
				GameObject closeBtn = deadPanel.transform.GetChild(1).gameObject;
				UISprite closeBtnSprite = closeBtn.AddComponent<UISprite>();
				UIEventListener closeBtnPanel = closeBtn.AddComponent<UIEventListener>();
				ButtonClick closeBtnBtn = closeBtn.AddComponent<ButtonClick>();

				GameObject prop_Lable = deadPanel.transform.GetChild(2).gameObject;
				UILabel prop_LableLabel = prop_Lable.AddComponent<UILabel>();

				GameObject prop_Name = deadPanel.transform.GetChild(3).gameObject;
				UILabel prop_NameLabel = prop_Name.AddComponent<UILabel>();

				GameObject prop_prop = deadPanel.transform.GetChild(4).gameObject;
				// The item slot uses a separate PropItemHandler with its icon at child 0 and its
				// frame at child 1. It is wired up further down.
				PropItemHandler prop_propPropItem = prop_prop.AddComponent<PropItemHandler>();

				GameObject prop = prop_prop.transform.GetChild(0).gameObject;
				UISprite propSprite = prop.AddComponent<UISprite>();

				GameObject t_prop = prop_prop.transform.GetChild(1).gameObject;
				UISprite t_propSprite = t_prop.AddComponent<UISprite>();

				GameObject prop_Desc = deadPanel.transform.GetChild(5).gameObject;
				UILabel prop_DescLabel = prop_Desc.AddComponent<UILabel>();

				GameObject prop_title = deadPanel.transform.GetChild(6).gameObject;
				UISprite prop_titleSprite = prop_title.AddComponent<UISprite>();

				GameObject WordSprite_01 = deadPanel.transform.GetChild(7).gameObject;
				UISprite WordSprite_01Sprite = WordSprite_01.AddComponent<UISprite>();

				GameObject BuyBtnPanel = deadPanel.transform.GetChild(8).gameObject;
				// The buy group gets its own UIPanel, so the depths of its widgets are compared
				// only with each other. The use group gets no panel and its widgets share the root
				// panel.
				UIPanel BuyBtnPanelPanel = BuyBtnPanel.AddComponent<UIPanel>();

				GameObject BuyBtn = BuyBtnPanel.transform.GetChild(0).gameObject;
				UISprite buyBtnSprite = BuyBtn.AddComponent<UISprite>();
				UIEventListener BuyBtnPanel_01 = BuyBtn.AddComponent<UIEventListener>();
				ButtonClick BuyBtnBtn = BuyBtn.AddComponent<ButtonClick>();

				GameObject WordSprite_02 = BuyBtnPanel.transform.GetChild(1).gameObject;
				UISprite WordSprite_02Sprite = WordSprite_02.AddComponent<UISprite>();

				GameObject coinSprite = BuyBtnPanel.transform.GetChild(2).gameObject;
				UISprite coinSpriteSprite = coinSprite.AddComponent<UISprite>();

				GameObject Label = BuyBtnPanel.transform.GetChild(3).gameObject;
				UILabel LabelLabel = Label.AddComponent<UILabel>();

				GameObject UseBtnPanel = deadPanel.transform.GetChild(9).gameObject;

				GameObject useBtn = UseBtnPanel.transform.GetChild(0).gameObject;
				UISprite useBtnSprite = useBtn.AddComponent<UISprite>();
				UIEventListener useBtnPanel = useBtn.AddComponent<UIEventListener>();
				ButtonClick useBtnBtn = useBtn.AddComponent<ButtonClick>();

				GameObject WordSprite = UseBtnPanel.transform.GetChild(1).gameObject;
				UISprite WordSpriteSprite = WordSprite.AddComponent<UISprite>();


				leftframetexture.mainTexture = AssetsData.GetTexture("CheckPoint_PropForDeadFrame_01");
				leftframetexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
				// All three pieces use a TopLeft pivot, so each x offset places a left edge. The
				// middle piece starts at 44, and the right piece at 536, which leaves 492 units
				// between their left edges.
				leftframetexture.pivot = UIWidget.Pivot.TopLeft;
				leftframe.transform.localPosition = new Vector3(0, 0, 0);

				midframetexture.mainTexture = AssetsData.GetTexture("CheckPoint_PropForDeadFrame_02");
				midframetexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
				midframetexture.pivot = UIWidget.Pivot.TopLeft;
				midframe.transform.localPosition = new Vector3(44, 0, 0);

				rightframetexture.mainTexture = AssetsData.GetTexture("CheckPoint_PropForDeadFrame_03");
				rightframetexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
				rightframetexture.pivot = UIWidget.Pivot.TopLeft;
				rightframe.transform.localPosition = new Vector3(536, 0, 0);

				// These assignments run before the widget styling below, but they only store
				// references, so the order does not matter as long as the components already
				// exist.
				compthis.type = WindowType.deadPanel;
				compthis.level = UILevel.UI_DIALOG;
				compthis.closeBtn = closeBtn;
				compthis.propertyName = prop_DescLabel;
				compthis.desc = prop_LableLabel;
				compthis.useBtn = useBtn;
				compthis.buyBtn = BuyBtn;
				compthis.propItem = prop_propPropItem;
				compthis.coinIcon = coinSpriteSprite;
				compthis.title = prop_titleSprite;
				compthis.price = LabelLabel;
				compthis.UseBtnPanel = UseBtnPanel;
				compthis.BuyBtnPanel = BuyBtnPanel;
				compthis.name = prop_NameLabel;

				closeBtnSprite.spriteName = "ClosePush-button";
				closeBtnSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
				closeBtnSprite.depth = 1;
				closeBtnBtn.hover = new Color(0.6f ,1 ,0.2f ,1);
				closeBtnBtn.duration = 0.2f;
				// The close button is the only one here that sets isBtnPanel, and it sets it to
				// false; the buy and use buttons keep whatever ButtonClick defaults to.
				closeBtnBtn.isBtnPanel = false;

				// With lineWidth 500 and a TopLeft pivot, this text wraps at 500 units and flows
				// down and right from the given position.
				prop_LableLabel.lineWidth = 500;
				prop_LableLabel.font = AssetsData.GetFontObject("W7_0");
				prop_LableLabel.color = new Color(0 ,0 ,0 ,1);
				prop_LableLabel.depth = 8;
				prop_LableLabel.pivot = UIWidget.Pivot.TopLeft;
				prop_Lable.transform.localPosition = new Vector3(-233.33751f, -10.388544f, -1);

				prop_NameLabel.font = AssetsData.GetFontObject("W9_0");
				prop_NameLabel.color = new Color(0 ,0 ,0 ,1);
				prop_NameLabel.depth = 6;

				propSprite.spriteName = "prop4003";
				propSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
				// The item icon at depth 8 draws above its frame at depth 4 inside the same slot.
				propSprite.depth = 8;

				t_propSprite.spriteName = "PropFrame_d";
				t_propSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
				t_propSprite.depth = 4;

				// The slot's handler gets the icon sprite but the frame as a GameObject, matching
				// how the box is passed to the compose item handler above.
				prop_propPropItem.icon = propSprite;
				prop_propPropItem.box = t_prop;

				prop_DescLabel.font = AssetsData.GetFontObject("W9_0");
				prop_DescLabel.color = new Color(0 ,0 ,0 ,1);
				prop_DescLabel.depth = 7;

				prop_titleSprite.spriteName = "RelifeWord_temp";
				prop_titleSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
				prop_titleSprite.depth = 3;

				WordSprite_01Sprite.spriteName = "GetOnePropWordBackground";
				WordSprite_01Sprite.atlas = AssetsData.GetAtlasObject("Atlas01");
				WordSprite_01Sprite.color = new Color(0 ,0 ,0 ,1);


				buyBtnSprite.spriteName = "SendPushButton_on";
				buyBtnSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
				BuyBtnBtn.hover = new Color(0.6f ,1 ,0.2f ,1);
				BuyBtnBtn.duration = 0.2f;

				WordSprite_02Sprite.spriteName = "BuyWord_on";
				WordSprite_02Sprite.atlas = AssetsData.GetAtlasObject("Atlas02");
				WordSprite_02Sprite.depth = 1;

				coinSpriteSprite.spriteName = "GoldCoin";
				coinSpriteSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
				coinSpriteSprite.depth = 2;

				// "30" is only the initial price text and is shown until the handler sets the
				// price label.
				LabelLabel.text = "30";
				LabelLabel.font = AssetsData.GetFontObject("AndroidSceneKnockedFont");
				LabelLabel.depth = 8;
				// With a Left pivot at x = 41, the price starts just right of the coin icon and
				// grows to the right as it gets longer.
				LabelLabel.pivot = UIWidget.Pivot.Left;
				Label.transform.localPosition = new Vector3(41, 2, -1);

				useBtnSprite.spriteName = "SendPushButton_on";
				useBtnSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
				// The use button at depth 9 is drawn under its word sprite at depth 10, so the
				// caption shows on top of the button.
				useBtnSprite.depth = 9;
				useBtnBtn.hover = new Color(0.6f ,1 ,0.2f ,1);
				useBtnBtn.duration = 0.2f;

				WordSpriteSprite.spriteName = "SendWord_on";
				WordSpriteSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
				WordSpriteSprite.depth = 10;
	}
	#endregion
}
