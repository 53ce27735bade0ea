/*
 * Turns two prefab hierarchies into NGUI dialog windows at runtime by attaching components to
 * child objects found by position and then configuring them. Each method works in three passes: it
 * walks the hierarchy with Transform.GetChild and adds every component first, then sets sprites,
 * atlases, fonts, colours, depths and positions, and finally sets the window handler's type and
 * level and hands it references to the interactive objects. initShopBuy builds a single-item
 * dialog with plus and minus buttons and registers it as WindowType.buyProp. initShopPackageBuy
 * builds a dialog whose items sit in two UITable rows of three and four slots and registers it as
 * WindowType.buyPackage. Both dialogs share the same three-piece background and the same button
 * hover settings.
 */
using UnityEngine;

//动态创建部分窗口
public partial class PrefabInitTool {

    /// <summary>
    /// Relies entirely on child order: the root needs at least 13 children (indices 0 to 12), child
    /// 0 and child 4 need three children each, and child 1 needs four. Transform.GetChild throws
    /// when an index is out of range, and reordering the prefab would attach components to the
    /// wrong objects, so the prefab and these indices must change together.
    /// </summary>
    private static void initShopBuy(GameObject shopBuy)
    {
        // The panel is added before any widget below, so the widgets created on the children have
        // a UIPanel on this root to draw through.
        UIPanel panel = shopBuy.AddComponent<UIPanel>();
		// The handler is added as its concrete type and held as UIHandler, so the BuyPropHandler
		// casts at the end always succeed.
		UIHandler window = shopBuy.AddComponent<BuyPropHandler>();

        //窗口背景
		GameObject background = shopBuy.transform.GetChild(0).gameObject;
		// The background is built from three textures on child 0's children; their textures and
		// positions are set further down, at the start of the configuration pass.
		GameObject bg_left = background.transform.GetChild(0).gameObject;
		UITexture tex_left = bg_left.AddComponent<UITexture>();
		GameObject bg_middle = background.transform.GetChild(1).gameObject;
		UITexture tex_middle = bg_middle.AddComponent<UITexture>();
		GameObject bg_right = background.transform.GetChild(2).gameObject;
		UITexture tex_right = bg_right.AddComponent<UITexture>();

        //购买按钮
        GameObject closeBtn = shopBuy.transform.GetChild(1).gameObject;
		// Child 1 is the buy button group. Its first child carries the sprite, click listener and
		// ButtonClick and is later handed to the handler as buyBtn. Its children 1 to 3 are the
		// button's word sprite, coin icon and price label.
		GameObject btnBg = closeBtn.transform.GetChild(0).gameObject;
		UISprite closeBtnBg = btnBg.AddComponent<UISprite>();
		UIEventListener btnBg_event = btnBg.AddComponent<UIEventListener>();
		ButtonClick btnBg_script = btnBg.AddComponent<ButtonClick>();

		// This word sprite's GameObject becomes the handler's buyBtnLabel, and the price label
		// under child 3 becomes totalPrice.
		GameObject btnCloseWord = closeBtn.transform.GetChild(1).gameObject;
		UISprite btnCloseWordSprite = btnCloseWord.AddComponent<UISprite>();
		
		GameObject btnCloseIcon = closeBtn.transform.GetChild(2).gameObject;
		UISprite btnCloseIconSprite = btnCloseIcon.AddComponent<UISprite>();

		GameObject price = closeBtn.transform.GetChild(3).gameObject;
		// No text is set on this label here, unlike the package dialog's price label, which starts
		// at "0".
		UILabel priceSprite = price.AddComponent<UILabel>();

        //关闭按钮
		GameObject closeFrame = shopBuy.transform.GetChild(2).gameObject;
		// Child 2 is the object handed to the handler as closeBtn. Its sprite, listener and
		// ButtonClick all sit on that object itself rather than on a child.
		UISprite closeFrameBg = closeFrame.AddComponent<UISprite>();
		UIEventListener closeFrame_event = closeFrame.AddComponent<UIEventListener>();
		ButtonClick closeFrame_script = closeFrame.AddComponent<ButtonClick>();

        //说明
		GameObject propertyLabel = shopBuy.transform.GetChild(3).gameObject;
		// This description label becomes the handler's properties field.
		UILabel propertyLabelSprite = propertyLabel.AddComponent<UILabel>();
		
		//道具条项
		GameObject propertyBox = shopBuy.transform.GetChild(4).gameObject;
		// The item slot keeps its PropItemHandler on child 4. Its three children supply the
		// handler's icon, num and box, which are wired together after their visuals are set.
		PropItemHandler propHandler = propertyBox.AddComponent<PropItemHandler>();
		GameObject propIcon = propertyBox.transform.GetChild(0).gameObject;
		UISprite propIconSprite = propIcon.AddComponent<UISprite>();
		GameObject propLabel = propertyBox.transform.GetChild(1).gameObject;
		UILabel propLabelSprite = propLabel.AddComponent<UILabel>();
		GameObject propBox = propertyBox.transform.GetChild(2).gameObject;
		UISprite propBoxSprite = propBox.AddComponent<UISprite>();


        //添加道具
		GameObject addProp = shopBuy.transform.GetChild(5).gameObject;
		// Child 5 becomes the handler's addBtn, and child 9 becomes its reduceBtn. Both are built
		// the same way as the close button.
		UISprite addPropSprite = addProp.AddComponent<UISprite>();
		UIEventListener addProp_event = addProp.AddComponent<UIEventListener>();
		ButtonClick addProp_Script = addProp.AddComponent<ButtonClick>();


		GameObject buyPropNum = shopBuy.transform.GetChild(6).gameObject;
		// Of the three labels on children 6 to 8, only child 7's label reaches the handler, as
		// buyNum. The labels on children 6 and 8 are styled here and are not referenced again.
		UILabel buyPropNumSprite = buyPropNum.AddComponent<UILabel>();//道具个数
		GameObject backgroupImg = shopBuy.transform.GetChild(7).gameObject;
		UILabel backgroupImgSprite = backgroupImg.AddComponent<UILabel>();//描述文字
		GameObject payNum = shopBuy.transform.GetChild(8).gameObject;
		UILabel payNumSprite = payNum.AddComponent<UILabel>();//描述文字


            
		GameObject btnRemove = shopBuy.transform.GetChild(9).gameObject;
		UISprite btnRemoveSprite = btnRemove.AddComponent<UISprite>();//除
		UIEventListener btnRemove_event = btnRemove.AddComponent<UIEventListener>();
		ButtonClick btnRemove_Script = btnRemove.AddComponent<ButtonClick>();


		GameObject numberBg = shopBuy.transform.GetChild(10).gameObject;
		// The number bar and the two price labels on children 10 to 12 are configured below but
		// are not handed to the handler.
		UISprite numberBgSprite = numberBg.AddComponent<UISprite>();//数量条

		GameObject price1 = shopBuy.transform.GetChild(11).gameObject;
		UILabel price1Sprite = price1.AddComponent<UILabel>();//价格文字

		GameObject priceNumImg = shopBuy.transform.GetChild(12).gameObject;
		UILabel priceNumLabel = priceNumImg.AddComponent<UILabel>();//价格


        //背景
		tex_left.mainTexture = AssetsData.GetTexture("Shop_BuyBackFrame_01");
		// Every background piece uses a TopLeft pivot, so its localPosition is where its top-left
		// corner sits. The three pieces start at x = 0, 37 and 968 on the same row.
		tex_left.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		tex_left.pivot = UIWidget.Pivot.TopLeft;
		tex_left.transform.localPosition = new Vector3(0f, 0f, 0f);
		
		tex_middle.mainTexture = AssetsData.GetTexture("Shop_BuyBackFrame_02");
		tex_middle.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		tex_middle.pivot = UIWidget.Pivot.TopLeft;
		tex_middle.transform.localPosition = new Vector3(37f, 0f, 0f);
		
		tex_right.mainTexture = AssetsData.GetTexture("Shop_BuyBackFrame_03");
		tex_right.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		tex_right.pivot = UIWidget.Pivot.TopLeft;
		tex_right.transform.localPosition = new Vector3(968f, 0f, 0f);

        //购买按钮背景
		closeBtnBg.spriteName = "BuyPush-button_on";
		closeBtnBg.atlas = AssetsData.GetAtlasObject("Atlas01");
		// Within the buy button the background has depth 6, the coin 7, the word 9 and the price
		// label 32. Higher NGUI depth draws on top, so the price always renders above the coin and
		// the word.
		closeBtnBg.depth = 6;

        // The hover colour is (153/255, 255/255, 51/255) = (0.6, 1.0, 0.2) at full alpha. That
        // colour and the 0.2 duration are repeated on every ButtonClick in this file.
        btnBg_script.hover = new Color(153.0f / 255.0f, 255.0f / 255.0f, 51.0f / 255.0f, 1.0f);
		btnBg_script.duration = 0.2f;

		btnCloseWordSprite.spriteName = "BuyWord_on";
		btnCloseWordSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		btnCloseWordSprite.depth = 9;

		btnCloseIconSprite.spriteName = "GoldCoin";
		btnCloseIconSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		btnCloseIconSprite.depth = 7;


		priceSprite.font = AssetsData.GetFontObject("AndroidSceneKnockedFont");
		priceSprite.depth = 32;

        //关闭按钮

		closeFrameBg.spriteName = "ClosePush-button";
		closeFrameBg.atlas = AssetsData.GetAtlasObject("Atlas01");
		closeFrameBg.depth = 1;

		closeFrame_script.hover = new Color(153.0f / 255.0f, 255.0f / 255.0f, 51.0f / 255.0f, 1.0f);
		closeFrame_script.duration = 0.2f;
		// isBtnPanel is set to false on the close, add and remove buttons. The buy button's
		// ButtonClick leaves it at its default.
		closeFrame_script.isBtnPanel = false;


        //内容同购买道具

		propertyLabelSprite.lineWidth = 580;
		propertyLabelSprite.font = AssetsData.GetFontObject("W7_0");
		propertyLabelSprite.color = new Color(0.0f, 0.6061865f, 0.63235295f, 1.0f);
		propertyLabelSprite.depth = 3;
		propertyLabelSprite.pivot = UIWidget.Pivot.TopLeft;
		propertyLabelSprite.transform.localPosition = new Vector3(-112f, -9.7332115f, -2f);

		// This is only the initial icon sprite for the slot. The icon's depth 4 and the label's
		// depth 5 put both above the frame's depth 2.
		propIconSprite.spriteName = "prop4003";
		propIconSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		propIconSprite.depth = 4;
		
		propLabelSprite.depth = 5;
		propLabelSprite.font = AssetsData.GetFontObject("W7_0");
		// The Right pivot anchors the number's right edge at x = 122. For example, "9" and "99"
		// both end at 122, and the longer text extends further left.
		propLabelSprite.pivot = UIWidget.Pivot.Right;
		propLabelSprite.transform.localPosition = new Vector3(122f, -101f, -2f);
		
		propBoxSprite.spriteName = "BuyPropFrame";
		propBoxSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		propBoxSprite.depth = 2;

		// The box reference is the frame GameObject itself, not its UISprite, while icon and num
		// are the widget components.
		propHandler.icon = propIconSprite;
		propHandler.num = propLabelSprite;
		propHandler.box = propBox;

		addPropSprite.spriteName = "AddPush-button";
		addPropSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		addPropSprite.depth = 12;
		
		
		addProp_Script.hover = new Color(153.0f / 255.0f, 255.0f / 255.0f, 51.0f / 255.0f, 1.0f);
		addProp_Script.duration = 0.2f;
		addProp_Script.isBtnPanel = false;

		// The count label (depth 14) draws above the number bar (depth 10) and the minus button
		// (depth 13).
		buyPropNumSprite.font = AssetsData.GetFontObject("W9_0");
		buyPropNumSprite.color = new Color(0.65966195f, 215.0f / 255.0f, 0.011764722f, 1.0f);
		buyPropNumSprite.depth = 14;
		
		backgroupImgSprite.font = AssetsData.GetFontObject("AndroidSceneKnockedFont");
		backgroupImgSprite.color = new Color(254.0f / 255.0f, 254.0f / 255.0f, 254.0f / 255.0f, 1.0f);
		backgroupImgSprite.depth = 13;
		
		payNumSprite.font = AssetsData.GetFontObject("W9_0");
		payNumSprite.color = new Color(254.0f / 255.0f, 245.0f / 255.0f, 142.0f / 255.0f, 1.0f);
		payNumSprite.depth = 5;
		// The Left pivot fixes the text's left edge at x = -107, so longer values extend to the
		// right.
		payNumSprite.pivot = UIWidget.Pivot.Left;
		payNumSprite.transform.localPosition = new Vector3(-107f, 218f, -2f);

		btnRemoveSprite.spriteName = "SubtractPush-button";
		btnRemoveSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		btnRemoveSprite.depth = 13;
		

		btnRemove_Script.hover = new Color(153.0f / 255.0f, 255.0f / 255.0f, 51.0f / 255.0f, 1.0f);
		btnRemove_Script.duration = 0.2f;
		btnRemove_Script.isBtnPanel = false;

		numberBgSprite.spriteName = "NumberBackground";
		numberBgSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		numberBgSprite.depth = 10;
		
		// This uses the same 580 line width, TopLeft pivot and font as the description label. At x
		// = -112 its left edge lines up with the description, and it sits higher at y = 158.89
		// against -9.73.
		price1Sprite.lineWidth = 580;
		price1Sprite.font = AssetsData.GetFontObject("W7_0");
		price1Sprite.color = new Color(252.0f / 255.0f, 253.0f / 255.0f, 249.0f / 255.0f, 1.0f);
		price1Sprite.depth = 5;
		price1Sprite.pivot = UIWidget.Pivot.TopLeft;
		price1Sprite.transform.localPosition = new Vector3(-112f, 158.88692f, -2f);
		
		priceNumLabel.font = AssetsData.GetFontObject("W9_0");
		priceNumLabel.color = new Color(215.0f / 255.0f, 6.0f / 255.0f, 3.0f / 255.0f, 1.0f);
		priceNumLabel.depth = 14;


        // The type and level are set on the UIHandler reference before the ten BuyPropHandler
        // fields are filled.
        window.type = WindowType.buyProp;
        window.level = UILevel.DIALOG;
        ((BuyPropHandler)window).closeBtn = closeFrame;
        ((BuyPropHandler)window).buyNum = backgroupImgSprite;
        ((BuyPropHandler)window).buyBtn = btnBg;
        ((BuyPropHandler)window).reduceBtn = btnRemove;
        ((BuyPropHandler)window).properties = propertyLabelSprite;
        ((BuyPropHandler)window).propItem = propHandler; ;
        ((BuyPropHandler)window).box = propBox;
        ((BuyPropHandler)window).addBtn = addProp;
        ((BuyPropHandler)window).buyBtnLabel = btnCloseWord;
        ((BuyPropHandler)window).totalPrice = priceSprite;
    }

	/// <summary>
	/// Needs at least six root children. Child 3 needs four children, child 4 needs three item
	/// slots and child 5 needs four, and each slot needs three children: frame, icon and label. An
	/// index out of range makes GetChild throw.
	/// </summary>
	private static void initShopPackageBuy(GameObject shopPackageBuy)
	{
		// The handler is added as its concrete type, so its fields are set without a cast. Unlike
		// initShopBuy, this method adds no UIPanel to the root.
		BuyPackageHandler window = shopPackageBuy.AddComponent<BuyPackageHandler>();

        //背景
		GameObject background = shopPackageBuy.transform.GetChild(0).gameObject;
		GameObject bg_left = background.transform.GetChild(0).gameObject;
		UITexture tex_left = bg_left.AddComponent<UITexture>();
		GameObject bg_middle = background.transform.GetChild(1).gameObject;
		UITexture tex_middle = bg_middle.AddComponent<UITexture>();
		GameObject bg_right = background.transform.GetChild(2).gameObject;
		UITexture tex_right = bg_right.AddComponent<UITexture>();

        //关闭按钮
		GameObject closeBtn = shopPackageBuy.transform.GetChild(1).gameObject;
		// As in the other dialog, the close button's sprite, listener and ButtonClick go on child
		// 1 itself. That object is later handed to the handler as closeBtn.
		UISprite closeBtnSprite = closeBtn.AddComponent<UISprite>();
		UIEventListener closeBtn_UIEventListener = closeBtn.AddComponent<UIEventListener>();
		ButtonClick closeBtn_ButtonClick = closeBtn.AddComponent<ButtonClick>();

        //文字
		GameObject words = shopPackageBuy.transform.GetChild(2).gameObject;
		// This header sprite gets a sprite name and atlas but no depth, so it keeps the default.
		UISprite wordsSprite = words.AddComponent<UISprite>();

        //购买按钮
		GameObject btnBuy = shopPackageBuy.transform.GetChild(3).gameObject;
		GameObject btnBuyBg = btnBuy.transform.GetChild(0).gameObject;
		// The buy button mirrors initShopBuy's layout: background, word sprite, coin icon and
		// price label as children 0 to 3. Only the background is handed to the handler, as buyBtn.
		UISprite btnBuyBgSprite = btnBuyBg.AddComponent<UISprite>();
		UIEventListener btnBuyBg_UIEventListener = btnBuyBg.AddComponent<UIEventListener>();
		ButtonClick btnBuyBg_ButtonClick = btnBuyBg.AddComponent<ButtonClick>();

		GameObject btnLabelBg = btnBuy.transform.GetChild(1).gameObject;
		UISprite btnLabelBgSprite = btnLabelBg.AddComponent<UISprite>();

		GameObject icon = btnBuy.transform.GetChild(2).gameObject;
		UISprite iconSprite = icon.AddComponent<UISprite>();

		GameObject BuyPrice = btnBuy.transform.GetChild(3).gameObject;
		UILabel BuyPriceLabel = BuyPrice.AddComponent<UILabel>();


        //card
		GameObject propertyBox = shopPackageBuy.transform.GetChild(4).gameObject;
		// The UITable on child 4 lays out its three item slots. Its padding is set at the end of
		// the method.
		UITable propertyBox_table = propertyBox.AddComponent<UITable>();

		GameObject noOperProp_1 = propertyBox.transform.GetChild(0).gameObject;
		// Every slot follows one pattern. The NoOperPropItemHandler sits on the slot root, and
		// child 0 is the frame, which gets a sprite, a ButtonClick and a click listener and
		// becomes the handler's box. Child 1 is the icon and child 2 is the count label.
		NoOperPropItemHandler noOperProp_1_ItemHandler = noOperProp_1.AddComponent<NoOperPropItemHandler>();
		GameObject noOperProp_1_Bg = noOperProp_1.transform.GetChild(0).gameObject;
		UISprite noOperProp_1BgSprite = noOperProp_1_Bg.AddComponent<UISprite>();
		ButtonClick noOperProp_1_ButtonClick = noOperProp_1_Bg.AddComponent<ButtonClick>();
		UIEventListener noOperProp_1_UIEvtLsr = noOperProp_1_Bg.AddComponent<UIEventListener>();
		GameObject noOperProp_1_Icon = noOperProp_1.transform.GetChild(1).gameObject;
		UISprite noOperProp_1_IconSprite = noOperProp_1_Icon.AddComponent<UISprite>();
		GameObject noOperProp_1_Label = noOperProp_1.transform.GetChild(2).gameObject;
		UILabel noOperProp_1_LabelLabel = noOperProp_1_Label.AddComponent<UILabel>();

		GameObject noOperProp1_2 = propertyBox.transform.GetChild(1).gameObject;
		NoOperPropItemHandler noOperProp_2_ItemHandler = noOperProp1_2.AddComponent<NoOperPropItemHandler>();
		GameObject noOperProp_2_Bg = noOperProp1_2.transform.GetChild(0).gameObject;
		UISprite noOperProp_2BgSprite = noOperProp_2_Bg.AddComponent<UISprite>();
		UIEventListener noOperProp_2_UIEvtLsr = noOperProp_2_Bg.AddComponent<UIEventListener>();
		ButtonClick noOperProp_2_ButtonClick = noOperProp_2_Bg.AddComponent<ButtonClick>();
		GameObject noOperProp_2_Icon = noOperProp1_2.transform.GetChild(1).gameObject;
		UISprite noOperProp_2_IconSprite = noOperProp_2_Icon.AddComponent<UISprite>();
		GameObject noOperProp_2_Label = noOperProp1_2.transform.GetChild(2).gameObject;
		UILabel noOperProp_2_LabelLabel = noOperProp_2_Label.AddComponent<UILabel>();

		GameObject noOperProp_3 = propertyBox.transform.GetChild(2).gameObject;
		NoOperPropItemHandler noOperProp_3_ItemHandler = noOperProp_3.AddComponent<NoOperPropItemHandler>();
		GameObject noOperProp_3_Bg = noOperProp_3.transform.GetChild(0).gameObject;
		UISprite noOperProp_3BgSprite = noOperProp_3_Bg.AddComponent<UISprite>();
		UIEventListener noOperProp_3_UIEvtLsr = noOperProp_3_Bg.AddComponent<UIEventListener>();
		ButtonClick noOperProp_3_ButtonClick = noOperProp_3_Bg.AddComponent<ButtonClick>();
		GameObject noOperProp_3_Icon = noOperProp_3.transform.GetChild(1).gameObject;
		UISprite noOperProp_3_IconSprite = noOperProp_3_Icon.AddComponent<UISprite>();
		GameObject noOperProp_3_Label = noOperProp_3.transform.GetChild(2).gameObject;
		UILabel noOperProp_3_LabelLabel = noOperProp_3_Label.AddComponent<UILabel>();

		GameObject Card = shopPackageBuy.transform.GetChild(5).gameObject;
		// A second UITable on child 5 arranges the remaining four slots, which are built exactly
		// like the first three.
		UITable Card_table = Card.AddComponent<UITable>();


		GameObject noOperProp_4 = Card.transform.GetChild(0).gameObject;
		NoOperPropItemHandler noOperProp_4_ItemHandler = noOperProp_4.AddComponent<NoOperPropItemHandler>();
		GameObject noOperProp_4_Bg = noOperProp_4.transform.GetChild(0).gameObject;
		UISprite noOperProp_4BgSprite = noOperProp_4_Bg.AddComponent<UISprite>();
		UIEventListener noOperProp_4_UIEvtLsr = noOperProp_4_Bg.AddComponent<UIEventListener>();
		ButtonClick noOperProp_4_ButtonClick = noOperProp_4_Bg.AddComponent<ButtonClick>();
		GameObject noOperProp_4_Icon = noOperProp_4.transform.GetChild(1).gameObject;
		UISprite noOperProp_4_IconSprite = noOperProp_4_Icon.AddComponent<UISprite>();
		GameObject noOperProp_4_Label = noOperProp_4.transform.GetChild(2).gameObject;
		UILabel noOperProp_4_LabelLabel = noOperProp_4_Label.AddComponent<UILabel>();

		GameObject noOperProp_5 = Card.transform.GetChild(1).gameObject;
		NoOperPropItemHandler noOperProp_5_ItemHandler = noOperProp_5.AddComponent<NoOperPropItemHandler>();
		GameObject noOperProp_5_Bg = noOperProp_5.transform.GetChild(0).gameObject;
		UISprite noOperProp_5BgSprite = noOperProp_5_Bg.AddComponent<UISprite>();
		UIEventListener noOperProp_5_UIEvtLsr = noOperProp_5_Bg.AddComponent<UIEventListener>();
		ButtonClick noOperProp_5_ButtonClick = noOperProp_5_Bg.AddComponent<ButtonClick>();
		GameObject noOperProp_5_Icon = noOperProp_5.transform.GetChild(1).gameObject;
		UISprite noOperProp_5_IconSprite = noOperProp_5_Icon.AddComponent<UISprite>();
		GameObject noOperProp_5_Label = noOperProp_5.transform.GetChild(2).gameObject;
		UILabel noOperProp_5_LabelLabel = noOperProp_5_Label.AddComponent<UILabel>();

		GameObject noOperProp_6 = Card.transform.GetChild(2).gameObject;
		NoOperPropItemHandler noOperProp_6_ItemHandler = noOperProp_6.AddComponent<NoOperPropItemHandler>();
		GameObject noOperProp_6_Bg = noOperProp_6.transform.GetChild(0).gameObject;
		UISprite noOperProp_6BgSprite = noOperProp_6_Bg.AddComponent<UISprite>();
		UIEventListener noOperProp_6_UIEvtLsr = noOperProp_6_Bg.AddComponent<UIEventListener>();
		ButtonClick noOperProp_6_ButtonClick = noOperProp_6_Bg.AddComponent<ButtonClick>();
		GameObject noOperProp_6_Icon = noOperProp_6.transform.GetChild(1).gameObject;
		UISprite noOperProp_6_IconSprite = noOperProp_6_Icon.AddComponent<UISprite>();
		GameObject noOperProp_6_Label = noOperProp_6.transform.GetChild(2).gameObject;
		UILabel noOperProp_6_LabelLabel = noOperProp_6_Label.AddComponent<UILabel>();

		GameObject noOperProp_7 = Card.transform.GetChild(3).gameObject;
		NoOperPropItemHandler noOperProp_7_ItemHandler = noOperProp_7.AddComponent<NoOperPropItemHandler>();
		GameObject noOperProp_7_Bg = noOperProp_7.transform.GetChild(0).gameObject;
		UISprite noOperProp_7BgSprite = noOperProp_7_Bg.AddComponent<UISprite>();
		UIEventListener noOperProp_7_UIEvtLsr = noOperProp_7_Bg.AddComponent<UIEventListener>();
		ButtonClick noOperProp_7_ButtonClick = noOperProp_7_Bg.AddComponent<ButtonClick>();
		GameObject noOperProp_7_Icon = noOperProp_7.transform.GetChild(1).gameObject;
		UISprite noOperProp_7_IconSprite = noOperProp_7_Icon.AddComponent<UISprite>();
		GameObject noOperProp_7_Label = noOperProp_7.transform.GetChild(2).gameObject;
		UILabel noOperProp_7_LabelLabel = noOperProp_7_Label.AddComponent<UILabel>();


        //背景
		tex_left.mainTexture = AssetsData.GetTexture("Shop_BuyBackFrame_01");
		// These background settings are the same textures, shader, pivot and x offsets (0, 37,
		// 968) as in initShopBuy.
		tex_left.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		tex_left.pivot = UIWidget.Pivot.TopLeft;
		tex_left.transform.localPosition = new Vector3(0f, 0f, 0f);
		
		tex_middle.mainTexture = AssetsData.GetTexture("Shop_BuyBackFrame_02");
		tex_middle.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		tex_middle.pivot = UIWidget.Pivot.TopLeft;
		tex_middle.transform.localPosition = new Vector3(37f, 0f, 0f);
		
		tex_right.mainTexture = AssetsData.GetTexture("Shop_BuyBackFrame_03");
		tex_right.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		tex_right.pivot = UIWidget.Pivot.TopLeft;
		tex_right.transform.localPosition = new Vector3(968f, 0f, 0f);

        //关闭按钮
		closeBtnSprite.spriteName = "ClosePush-button";
		closeBtnSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		closeBtnSprite.depth = 1;
		
		closeBtn_ButtonClick.hover = new Color(153.0f / 255.0f, 255.0f / 255.0f, 51.0f / 255.0f, 1.0f);
		closeBtn_ButtonClick.duration = 0.2f;
		// As in the other dialog, the close button turns off isBtnPanel and the buy button does
		// not.
		closeBtn_ButtonClick.isBtnPanel = false;

        //单个文字
		wordsSprite.spriteName = "CheapGroupWord";
		wordsSprite.atlas = AssetsData.GetAtlasObject("Atlas01");

        //购买按钮
		btnBuyBgSprite.spriteName = "BuyPush-button_on";
		btnBuyBgSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		btnBuyBgSprite.depth = 6;

		btnBuyBg_ButtonClick.hover = new Color(153.0f / 255.0f, 255.0f / 255.0f, 51.0f / 255.0f, 1.0f);
		btnBuyBg_ButtonClick.duration = 0.2f;

		btnLabelBgSprite.spriteName = "BuyWord_on";
		btnLabelBgSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		btnLabelBgSprite.depth = 9;

		iconSprite.spriteName = "GoldCoin";
		iconSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		iconSprite.depth = 7;

		// The price label starts with the text "0" rather than empty.
		BuyPriceLabel.text = "0";
		BuyPriceLabel.font = AssetsData.GetFontObject("AndroidSceneKnockedFont");
		BuyPriceLabel.depth = 32;

        //道具
		noOperProp_1_ItemHandler.icon = noOperProp_1_IconSprite;
		// All seven slots get the same settings: isHideWhenNumIs1 false, hasClickEvent true, the
		// frame GameObject as box, and the icon and count widgets as icon and num.
		noOperProp_1_ItemHandler.isHideWhenNumIs1 = false;
		noOperProp_1_ItemHandler.num = noOperProp_1_LabelLabel;
		noOperProp_1_ItemHandler.box = noOperProp_1_Bg;
		noOperProp_1_ItemHandler.hasClickEvent = true;

		// The frame sets no depth, so it keeps the default. The icon at depth 1 and the count
		// label at depth 2 stack above it in that order.
		noOperProp_1BgSprite.spriteName = "PropFrame_l";
		noOperProp_1BgSprite.atlas = AssetsData.GetAtlasObject("Atlas02");

		noOperProp_1_ButtonClick.hover = new Color(153.0f / 255.0f, 255.0f / 255.0f, 51.0f / 255.0f, 1.0f);
		noOperProp_1_ButtonClick.duration = 0.2f;

		// All seven slots start with the same icon sprite name, the same yellow count font colour
		// (1, 1, 0) and the same depths.
		noOperProp_1_IconSprite.spriteName = "prop407";
		noOperProp_1_IconSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		noOperProp_1_IconSprite.depth = 1;

		noOperProp_1_LabelLabel.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
		noOperProp_1_LabelLabel.color = new Color(1f, 1f, 0f, 1f);
		noOperProp_1_LabelLabel.depth = 2;

		noOperProp_2_ItemHandler.icon = noOperProp_2_IconSprite;
		noOperProp_2_ItemHandler.isHideWhenNumIs1 = false;
		noOperProp_2_ItemHandler.num = noOperProp_2_LabelLabel;
		noOperProp_2_ItemHandler.box = noOperProp_2_Bg;
		noOperProp_2_ItemHandler.hasClickEvent = true;

		noOperProp_2BgSprite.spriteName = "PropFrame_l";
		noOperProp_2BgSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		
		noOperProp_2_ButtonClick.hover = new Color(153.0f / 255.0f, 255.0f / 255.0f, 51.0f / 255.0f, 1.0f);
		noOperProp_2_ButtonClick.duration = 0.2f;
		
		noOperProp_2_IconSprite.spriteName = "prop407";
		noOperProp_2_IconSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		noOperProp_2_IconSprite.depth = 1;
		
		noOperProp_2_LabelLabel.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
		noOperProp_2_LabelLabel.color = new Color(1f, 1f, 0f, 1f);
		noOperProp_2_LabelLabel.depth = 2;

        noOperProp_3_ItemHandler.icon = noOperProp_3_IconSprite;
        noOperProp_3_ItemHandler.isHideWhenNumIs1 = false;
        noOperProp_3_ItemHandler.num = noOperProp_3_LabelLabel;
        noOperProp_3_ItemHandler.box = noOperProp_3_Bg;
        noOperProp_3_ItemHandler.hasClickEvent = true;


		noOperProp_3BgSprite.spriteName = "PropFrame_l";
		noOperProp_3BgSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		
		noOperProp_3_ButtonClick.hover = new Color(153.0f / 255.0f, 255.0f / 255.0f, 51.0f / 255.0f, 1.0f);
		noOperProp_3_ButtonClick.duration = 0.2f;
		
		noOperProp_3_IconSprite.spriteName = "prop407";
		noOperProp_3_IconSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		noOperProp_3_IconSprite.depth = 1;
		
		noOperProp_3_LabelLabel.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
		noOperProp_3_LabelLabel.color = new Color(1f, 1f, 0f, 1f);
		noOperProp_3_LabelLabel.depth = 2;

        noOperProp_4_ItemHandler.icon = noOperProp_4_IconSprite;
        noOperProp_4_ItemHandler.isHideWhenNumIs1 = false;
        noOperProp_4_ItemHandler.num = noOperProp_4_LabelLabel;
        noOperProp_4_ItemHandler.box = noOperProp_4_Bg;
        noOperProp_4_ItemHandler.hasClickEvent = true;


		noOperProp_4BgSprite.spriteName = "PropFrame_l";
		noOperProp_4BgSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		
		noOperProp_4_ButtonClick.hover = new Color(153.0f / 255.0f, 255.0f / 255.0f, 51.0f / 255.0f, 1.0f);
		noOperProp_4_ButtonClick.duration = 0.2f;
		
		noOperProp_4_IconSprite.spriteName = "prop407";
		noOperProp_4_IconSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		noOperProp_4_IconSprite.depth = 1;
		
		noOperProp_4_LabelLabel.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
		noOperProp_4_LabelLabel.color = new Color(1f, 1f, 0f, 1f);
		noOperProp_4_LabelLabel.depth = 2;

        noOperProp_5_ItemHandler.icon = noOperProp_5_IconSprite;
        noOperProp_5_ItemHandler.isHideWhenNumIs1 = false;
        noOperProp_5_ItemHandler.num = noOperProp_5_LabelLabel;
        noOperProp_5_ItemHandler.box = noOperProp_5_Bg;
        noOperProp_5_ItemHandler.hasClickEvent = true;


		noOperProp_5BgSprite.spriteName = "PropFrame_l";
		noOperProp_5BgSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		
		noOperProp_5_ButtonClick.hover = new Color(153.0f / 255.0f, 255.0f / 255.0f, 51.0f / 255.0f, 1.0f);
		noOperProp_5_ButtonClick.duration = 0.2f;
		
		noOperProp_5_IconSprite.spriteName = "prop407";
		noOperProp_5_IconSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		noOperProp_5_IconSprite.depth = 1;
		
		noOperProp_5_LabelLabel.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
		noOperProp_5_LabelLabel.color = new Color(1f, 1f, 0f, 1f);
		noOperProp_5_LabelLabel.depth = 2;

        noOperProp_6_ItemHandler.icon = noOperProp_6_IconSprite;
        noOperProp_6_ItemHandler.isHideWhenNumIs1 = false;
        noOperProp_6_ItemHandler.num = noOperProp_6_LabelLabel;
        noOperProp_6_ItemHandler.box = noOperProp_6_Bg;
        noOperProp_6_ItemHandler.hasClickEvent = true;


		noOperProp_6BgSprite.spriteName = "PropFrame_l";
		noOperProp_6BgSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		
		noOperProp_6_ButtonClick.hover = new Color(153.0f / 255.0f, 255.0f / 255.0f, 51.0f / 255.0f, 1.0f);
		noOperProp_6_ButtonClick.duration = 0.2f;
		
		noOperProp_6_IconSprite.spriteName = "prop407";
		noOperProp_6_IconSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		noOperProp_6_IconSprite.depth = 1;
		
		noOperProp_6_LabelLabel.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
		noOperProp_6_LabelLabel.color = new Color(1f, 1f, 0f, 1f);
		noOperProp_6_LabelLabel.depth = 2;

        noOperProp_7_ItemHandler.icon = noOperProp_7_IconSprite;
        noOperProp_7_ItemHandler.isHideWhenNumIs1 = false;
        noOperProp_7_ItemHandler.num = noOperProp_7_LabelLabel;
        noOperProp_7_ItemHandler.box = noOperProp_7_Bg;
        noOperProp_7_ItemHandler.hasClickEvent = true;


		noOperProp_7BgSprite.spriteName = "PropFrame_l";
		noOperProp_7BgSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		
		noOperProp_7_ButtonClick.hover = new Color(153.0f / 255.0f, 255.0f / 255.0f, 51.0f / 255.0f, 1.0f);
		noOperProp_7_ButtonClick.duration = 0.2f;
		
		noOperProp_7_IconSprite.spriteName = "prop407";
		noOperProp_7_IconSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		noOperProp_7_IconSprite.depth = 1;
		
		noOperProp_7_LabelLabel.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
		noOperProp_7_LabelLabel.color = new Color(1f, 1f, 0f, 1f);
		noOperProp_7_LabelLabel.depth = 2;

		// The three-slot row gets 40 units of horizontal padding per cell and the four-slot row
		// gets 20, with no vertical padding on either.
		propertyBox_table.padding = new Vector2(40f, 0);
		Card_table.padding = new Vector2(20f, 0);

        // Only closeBtn and buyBtn are handed to the package handler here. The seven item handlers
        // and the price label are not passed to it in this method.
        window.type = WindowType.buyPackage;
        window.level = UILevel.DIALOG;
        window.closeBtn = closeBtn;
        window.buyBtn = btnBuyBg;
	}
}
