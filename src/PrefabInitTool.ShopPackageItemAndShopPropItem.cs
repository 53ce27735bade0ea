/*
 * Turns two shop item prefabs into working UI by walking fixed child indices of a given
 * GameObject. Each method adds UISprite, UILabel and UITexture widgets plus handler components,
 * then styles them with atlases, fonts, shaders, colours, depths and positions looked up through
 * AssetsData. Each method works in three phases: it attaches every component, then sets the visual
 * properties, then hands widget references to the item's handler. Both methods depend on the child
 * order exactly: a missing child makes Transform.GetChild throw, and a reordered one gets the
 * wrong widget type and style.
 */
using UnityEngine;

public partial class PrefabInitTool
{
    /// <summary>
    /// Expects children in this order: 0 a price group (discount sprite, price label), 1 and 2 coin
    /// icons, 3 a label, 4 an icon, 5 a label, 6 a bar with three prop slots, 7 a bar with four
    /// prop slots, 8 the original price label, 9 a preview image, 10 a line sprite and 11 a red
    /// line sprite. Each prop slot must have box, icon and count children at indices 0, 1 and 2.
    /// </summary>
    private static void initShopPackageItem(GameObject shopPackageItem)
    {
        // The handler is added first, but only its discount field is set, as the last step, once
        // the PriceBack group exists.
        ShopPackageItemHandler subScriptHandler = shopPackageItem.AddComponent<ShopPackageItemHandler>();
        GameObject PriceBack = shopPackageItem.transform.GetChild(0).gameObject;
        GameObject discount = PriceBack.transform.GetChild(0).gameObject;
        UISprite discountPic = discount.AddComponent<UISprite>();
        GameObject price = PriceBack.transform.GetChild(1).gameObject;
        UILabel priceLabel = price.AddComponent<UILabel>();
        GameObject coinIcon0 = shopPackageItem.transform.GetChild(1).gameObject;
        UISprite coinIcon0Pic = coinIcon0.AddComponent<UISprite>();
        GameObject coinIcon1 = shopPackageItem.transform.GetChild(2).gameObject;
        UISprite coinIcon1Pic = coinIcon1.AddComponent<UISprite>();
        GameObject discountLabel0 = shopPackageItem.transform.GetChild(3).gameObject;
        UILabel discountLabel0Pic = discountLabel0.AddComponent<UILabel>();
        GameObject discountIcon = shopPackageItem.transform.GetChild(4).gameObject;
        UISprite discountIconPic = discountIcon.AddComponent<UISprite>();
        GameObject discountLabel = shopPackageItem.transform.GetChild(5).gameObject;
        UILabel discountLabelPic = discountLabel.AddComponent<UILabel>();
        // The three slots in this bar become props 0 to 2 and are styled exactly like the four
        // slots in largeBarBack.
        GameObject barBack = shopPackageItem.transform.GetChild(6).gameObject;
        GameObject prop0 = barBack.transform.GetChild(0).gameObject;
        PropItemHandler prop0Handler = prop0.AddComponent<PropItemHandler>();
        GameObject prop0Box = prop0.transform.GetChild(0).gameObject;
        UISprite prop0BoxPic = prop0Box.AddComponent<UISprite>();
        GameObject prop0Icon = prop0.transform.GetChild(1).gameObject;
        UISprite prop0IconPic = prop0Icon.AddComponent<UISprite>();
        GameObject prop0Num = prop0.transform.GetChild(2).gameObject;
        UILabel prop0NumLabel = prop0Num.AddComponent<UILabel>();
        GameObject prop1 = barBack.transform.GetChild(1).gameObject;
        PropItemHandler prop1Handler = prop1.AddComponent<PropItemHandler>();
        GameObject prop1Box = prop1.transform.GetChild(0).gameObject;
        UISprite prop1BoxPic = prop1Box.AddComponent<UISprite>();
        GameObject prop1Icon = prop1.transform.GetChild(1).gameObject;
        UISprite prop1IconPic = prop1Icon.AddComponent<UISprite>();
        GameObject prop1Num = prop1.transform.GetChild(2).gameObject;
        UILabel prop1NumLabel = prop1Num.AddComponent<UILabel>();
        GameObject prop2 = barBack.transform.GetChild(2).gameObject;
        PropItemHandler prop2Handler = prop2.AddComponent<PropItemHandler>();
        GameObject prop2Box = prop2.transform.GetChild(0).gameObject;
        UISprite prop2BoxPic = prop2Box.AddComponent<UISprite>();
        GameObject prop2Icon = prop2.transform.GetChild(1).gameObject;
        UISprite prop2IconPic = prop2Icon.AddComponent<UISprite>();
        GameObject prop2Num = prop2.transform.GetChild(2).gameObject;
        UILabel prop2NumLabel = prop2Num.AddComponent<UILabel>();
        // These four slots, at indices 0 to 3, are numbered prop3 to prop6, so the item has seven
        // prop slots in total.
        GameObject largeBarBack = shopPackageItem.transform.GetChild(7).gameObject;
        GameObject prop3 = largeBarBack.transform.GetChild(0).gameObject;
        PropItemHandler prop3Handler = prop3.AddComponent<PropItemHandler>();
        GameObject prop3Box = prop3.transform.GetChild(0).gameObject;
        UISprite prop3BoxPic = prop3Box.AddComponent<UISprite>();
        GameObject prop3Icon = prop3.transform.GetChild(1).gameObject;
        UISprite prop3IconPic = prop3Icon.AddComponent<UISprite>();
        GameObject prop3Num = prop3.transform.GetChild(2).gameObject;
        UILabel prop3NumLabel = prop3Num.AddComponent<UILabel>();
        GameObject prop4 = largeBarBack.transform.GetChild(1).gameObject;
        PropItemHandler prop4Handler = prop4.AddComponent<PropItemHandler>();
        GameObject prop4Box = prop4.transform.GetChild(0).gameObject;
        UISprite prop4BoxPic = prop4Box.AddComponent<UISprite>();
        GameObject prop4Icon = prop4.transform.GetChild(1).gameObject;
        UISprite prop4IconPic = prop4Icon.AddComponent<UISprite>();
        GameObject prop4Num = prop4.transform.GetChild(2).gameObject;
        UILabel prop4NumLabel = prop4Num.AddComponent<UILabel>();
        GameObject prop5 = largeBarBack.transform.GetChild(2).gameObject;
        PropItemHandler prop5Handler = prop5.AddComponent<PropItemHandler>();
        GameObject prop5Box = prop5.transform.GetChild(0).gameObject;
        UISprite prop5BoxPic = prop5Box.AddComponent<UISprite>();
        GameObject prop5Icon = prop5.transform.GetChild(1).gameObject;
        UISprite prop5IconPic = prop5Icon.AddComponent<UISprite>();
        GameObject prop5Num = prop5.transform.GetChild(2).gameObject;
        UILabel prop5NumLabel = prop5Num.AddComponent<UILabel>();
        GameObject prop6 = largeBarBack.transform.GetChild(3).gameObject;
        PropItemHandler prop6Handler = prop6.AddComponent<PropItemHandler>();
        GameObject prop6Box = prop6.transform.GetChild(0).gameObject;
        UISprite prop6BoxPic = prop6Box.AddComponent<UISprite>();
        GameObject prop6Icon = prop6.transform.GetChild(1).gameObject;
        UISprite prop6IconPic = prop6Icon.AddComponent<UISprite>();
        GameObject prop6Num = prop6.transform.GetChild(2).gameObject;
        UILabel prop6NumLabel = prop6Num.AddComponent<UILabel>();
        GameObject originalPrice = shopPackageItem.transform.GetChild(8).gameObject;
        UILabel originalPriceLabel = originalPrice.AddComponent<UILabel>();
        // The texture, drag and click components all sit on this one object, so dragging and
        // clicking both act on the preview area.
        GameObject previewImage = shopPackageItem.transform.GetChild(9).gameObject;
        UITexture previewImagePic = previewImage.AddComponent<UITexture>();
        MultiDraggablePanel draggablePanel = previewImage.AddComponent<MultiDraggablePanel>();
        ShopPackageItemClick clickCompnt = previewImage.AddComponent<ShopPackageItemClick>();
        GameObject line = shopPackageItem.transform.GetChild(10).gameObject;
        UISprite linePic = line.AddComponent<UISprite>();
        GameObject redLine = shopPackageItem.transform.GetChild(11).gameObject;
        UISprite redLinePic = redLine.AddComponent<UISprite>();
        // From here on, only properties are set. Every widget already exists, so the order of
        // these assignments does not matter. Within the price group, the discount sprite at depth
        // 1 draws under the price label at depth 2.
        discountPic.spriteName = "discount";
        discountPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        discountPic.depth = 1;
        priceLabel.text = "5.5";
        priceLabel.font = AssetsData.GetFontObject("AndroidDiscountNum");
        priceLabel.color = new Color(0.08823532f, 0.0f, 0.009127759f, 1.0f);
        priceLabel.depth = 2;
        // With a left pivot, x = -56 marks the left edge of the text, so longer prices grow to the
        // right from a fixed start.
        priceLabel.pivot = UIWidget.Pivot.Left;
        priceLabel.transform.localPosition = new Vector3(-56, -26, -2.0000005f);
        coinIcon0Pic.spriteName = "GoldCoin";
        coinIcon0Pic.atlas = AssetsData.GetAtlasObject("Atlas02");
        // Both coin icons use depth 8, which places them above the depth 1 and 2 widgets in the
        // price group.
        coinIcon0Pic.depth = 8;
        coinIcon1Pic.spriteName = "GoldCoin";
        coinIcon1Pic.atlas = AssetsData.GetAtlasObject("Atlas02");
        coinIcon1Pic.depth = 8;
        discountLabel0Pic.font = AssetsData.GetFontObject("W9_0");
        discountLabel0Pic.color = new Color(0.4f, 0.20392157f, 0.06666667f, 1.0f);
        discountLabel0Pic.depth = 13;
        discountLabel0Pic.pivot = UIWidget.Pivot.Left;
        // This label uses the same font and colour as the original price label. Its left pivot at
        // x = 177, against that label's right pivot at x = 141, leaves a 36-unit gap with text
        // growing away on each side, at almost the same height (y = -197 and -198).
        discountLabel0Pic.transform.localPosition = new Vector3(177, -197, -1.00008f);
        discountIconPic.spriteName = "PackingPriceWord";
        discountIconPic.atlas = AssetsData.GetAtlasObject("Atlas01");
        discountIconPic.depth = 8;
        discountLabelPic.font = AssetsData.GetFontObject("AndroidSingnInRandomDayFont");
        discountLabelPic.depth = 13;
        // Each of the seven slot blocks below is identical. The box sprite stays at the default
        // depth, the icon sits at depth 1 and the yellow count label (1, 1, 0) at depth 2. A
        // change to one slot should be copied to all seven, or the slots will stop matching.
        prop0BoxPic.spriteName = "PropFrame_l";
        prop0BoxPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        prop0IconPic.spriteName = "prop407";
        prop0IconPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        prop0IconPic.depth = 1;
        prop0NumLabel.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
        prop0NumLabel.color = new Color(1f, 1f, 0f , 1f);
        prop0NumLabel.depth = 2;
        // The handler receives the icon sprite and the count label, but the box as a GameObject
        // rather than its sprite.
        prop0Handler.icon = prop0IconPic;
        // isHideWhenNumIs1 is set to false for every slot in this method.
        prop0Handler.isHideWhenNumIs1 = false;
        prop0Handler.num = prop0NumLabel;
        prop0Handler.box = prop0Box;
        prop1BoxPic.spriteName = "PropFrame_l";
        prop1BoxPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        prop1IconPic.spriteName = "prop407";
        prop1IconPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        prop1IconPic.depth = 1;
        prop1NumLabel.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
        prop1NumLabel.color = new Color(1f, 1f, 0f , 1f);
        prop1NumLabel.depth = 2;
        prop1Handler.icon = prop1IconPic;
        prop1Handler.isHideWhenNumIs1 = false;
        prop1Handler.num = prop1NumLabel;
        prop1Handler.box = prop1Box;
        prop2BoxPic.spriteName = "PropFrame_l";
        prop2BoxPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        prop2IconPic.spriteName = "prop407";
        prop2IconPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        prop2IconPic.depth = 1;
        prop2NumLabel.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
        prop2NumLabel.color = new Color(1f, 1f, 0f , 1f);
        prop2NumLabel.depth = 2;
        prop2Handler.icon = prop2IconPic;
        prop2Handler.isHideWhenNumIs1 = false;
        prop2Handler.num = prop2NumLabel;
        prop2Handler.box = prop2Box;
        prop3BoxPic.spriteName = "PropFrame_l";
        prop3BoxPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        prop3IconPic.spriteName = "prop407";
        prop3IconPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        prop3IconPic.depth = 1;
        prop3NumLabel.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
        prop3NumLabel.color = new Color(1f, 1f, 0f , 1f);
        prop3NumLabel.depth = 2;
        prop3Handler.icon = prop3IconPic;
        prop3Handler.isHideWhenNumIs1 = false;
        prop3Handler.num = prop3NumLabel;
        prop3Handler.box = prop3Box;
        prop4BoxPic.spriteName = "PropFrame_l";
        prop4BoxPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        prop4IconPic.spriteName = "prop407";
        prop4IconPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        prop4IconPic.depth = 1;
        prop4NumLabel.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
        prop4NumLabel.color = new Color(1f, 1f, 0f , 1f);
        prop4NumLabel.depth = 2;
        prop4Handler.icon = prop4IconPic;
        prop4Handler.isHideWhenNumIs1 = false;
        prop4Handler.num = prop4NumLabel;
        prop4Handler.box = prop4Box;
        prop5BoxPic.spriteName = "PropFrame_l";
        prop5BoxPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        prop5IconPic.spriteName = "prop407";
        prop5IconPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        prop5IconPic.depth = 1;
        prop5NumLabel.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
        prop5NumLabel.color = new Color(1f, 1f, 0f , 1f);
        prop5NumLabel.depth = 2;
        prop5Handler.icon = prop5IconPic;
        prop5Handler.isHideWhenNumIs1 = false;
        prop5Handler.num = prop5NumLabel;
        prop5Handler.box = prop5Box;
        prop6BoxPic.spriteName = "PropFrame_l";
        prop6BoxPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        prop6IconPic.spriteName = "prop407";
        prop6IconPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        prop6IconPic.depth = 1;
        prop6NumLabel.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
        prop6NumLabel.color = new Color(1f, 1f, 0f , 1f);
        prop6NumLabel.depth = 2;
        prop6Handler.icon = prop6IconPic;
        prop6Handler.isHideWhenNumIs1 = false;
        prop6Handler.num = prop6NumLabel;
        prop6Handler.box = prop6Box;
        originalPriceLabel.font = AssetsData.GetFontObject("W9_0");
        originalPriceLabel.color = new Color(0.4f, 0.20392157f, 0.06666667f, 1.0f);
        originalPriceLabel.depth = 13;
        originalPriceLabel.pivot = UIWidget.Pivot.Right;
        originalPriceLabel.transform.localPosition = new Vector3(141, -198f, -1);
        // The preview texture gets only a shader here. No mainTexture is assigned, unlike the prop
        // item's icon texture.
        previewImagePic.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        // These hover colour and duration values are the same ones initShopPropItem gives its
        // click component.
        clickCompnt.hover = new Color(0.6f, 1f, 0.2f, 1f);
        clickCompnt.duration = 0.2f;
        linePic.spriteName = "Group01";
        linePic.atlas = AssetsData.GetAtlasObject("Atlas01");
        redLinePic.spriteName = "RedLine";
        redLinePic.atlas = AssetsData.GetAtlasObject("AtlasEF");
        // The green and blue components of 0.0148 make the tint close to pure red, with full
        // alpha.
        redLinePic.color = new Color(1f, 0.0148140285f, 0.0148140285f, 1.0f);
        redLinePic.depth = 8;
        // This is the handler's only link to the hierarchy: it gets the whole PriceBack group,
        // which holds the discount sprite and price label, not the individual widgets.
        subScriptHandler.discount = PriceBack;
    }

    /// <summary>
    /// Expects children in this order: 0 a no-discount group (coin, label, background), 1 a
    /// discount group with four children, 2 a sprite, 3 the icon texture, 4 a frame sprite, 5 a
    /// price label and 6 a count label. The handler gets both price groups along with their labels
    /// and coin icons.
    /// </summary>
    private static void initShopPropItem(GameObject shopPropItem)
    {
        ShopPropItemHandler subScriptHandler = shopPropItem.AddComponent<ShopPropItemHandler>();
        GameObject noDiscount = shopPropItem.transform.GetChild(0).gameObject;
        GameObject noDiscountCoinIcon = noDiscount.transform.GetChild(0).gameObject;
        UISprite noDiscountCoinIconPic = noDiscountCoinIcon.AddComponent<UISprite>();
        GameObject noDiscountLabel = noDiscount.transform.GetChild(1).gameObject;
        UILabel noDiscountLabelPic = noDiscountLabel.AddComponent<UILabel>();
        GameObject noDiscountBack = noDiscount.transform.GetChild(2).gameObject;
        UISprite noDiscountBackPic = noDiscountBack.AddComponent<UISprite>();
        // The discount group nests two subgroups. Child 2 holds a sprite and a label, and child 3
        // holds a label, a sprite and a label, reached through discountInfoIcon1.
        GameObject discount = shopPropItem.transform.GetChild(1).gameObject;
        GameObject discountIcon = discount.transform.GetChild(0).gameObject;
        UISprite discountIconPic = discountIcon.AddComponent<UISprite>();
        GameObject discountBack = discount.transform.GetChild(1).gameObject;
        UISprite discountBackPic = discountBack.AddComponent<UISprite>();
        GameObject discountInfo = discount.transform.GetChild(2).gameObject;
        GameObject discountInfoIcon0 = discountInfo.transform.GetChild(0).gameObject;
        UISprite discountInfoIcon0Pic = discountInfoIcon0.AddComponent<UISprite>();
        GameObject discountInfoLabel = discountInfo.transform.GetChild(1).gameObject;
        UILabel discountInfoLabelPic = discountInfoLabel.AddComponent<UILabel>();
        GameObject discountInfoIcon1 = discount.transform.GetChild(3).gameObject;
        GameObject discountInfoDiscount = discountInfoIcon1.transform.GetChild(0).gameObject;
        UILabel discountInfoDiscountPic = discountInfoDiscount.AddComponent<UILabel>();
        GameObject discountNum = discountInfoIcon1.transform.GetChild(1).gameObject;
        UISprite discountNumPic = discountNum.AddComponent<UISprite>();
        GameObject discountSellPriceLabel = discountInfoIcon1.transform.GetChild(2).gameObject;
        UILabel discountSellPriceLabelPic = discountSellPriceLabel.AddComponent<UILabel>();
        GameObject redLine = shopPropItem.transform.GetChild(2).gameObject;
        UISprite redLinePic = redLine.AddComponent<UISprite>();
        GameObject propIcon = shopPropItem.transform.GetChild(3).gameObject;
        UITexture propIconPic = propIcon.AddComponent<UITexture>();
        MultiDraggablePanel draggablePanel = propIcon.AddComponent<MultiDraggablePanel>();
        ShopPropItemClick clickCompnt = propIcon.AddComponent<ShopPropItemClick>();
        GameObject icon = shopPropItem.transform.GetChild(4).gameObject;
        UISprite iconPic = icon.AddComponent<UISprite>();
        GameObject priceLabel = shopPropItem.transform.GetChild(5).gameObject;
        UILabel priceLabelPic = priceLabel.AddComponent<UILabel>();
        GameObject numlabel = shopPropItem.transform.GetChild(6).gameObject;
        UILabel numlabelPic = numlabel.AddComponent<UILabel>();

        // In the no-discount group, the coin and background both sit at depth 1 and the label at
        // depth 13, so the digits draw over the background.
        noDiscountCoinIconPic.spriteName = "GoldCoin";
        noDiscountCoinIconPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        noDiscountCoinIconPic.depth = 1;
        noDiscountLabelPic.font = AssetsData.GetFontObject("AndroidSceneKnockedFont");
        noDiscountLabelPic.depth = 13;
        noDiscountBackPic.spriteName = "NumberBackground";
        noDiscountBackPic.atlas = AssetsData.GetAtlasObject("Atlas01");
        noDiscountBackPic.depth = 1;
        // The discount group reuses the same coin sprite and background sprite, atlas and depths,
        // so both price groups look alike.
        discountIconPic.spriteName = "GoldCoin";
        discountIconPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        discountIconPic.depth = 1;
        discountBackPic.spriteName = "NumberBackground";
        discountBackPic.atlas = AssetsData.GetAtlasObject("Atlas01");
        discountBackPic.depth = 1;
        discountInfoIcon0Pic.spriteName = "discount";
        discountInfoIcon0Pic.atlas = AssetsData.GetAtlasObject("Atlas02");
        discountInfoIcon0Pic.depth = 1;
        discountInfoLabelPic.font = AssetsData.GetFontObject("AndroidDiscountNum");
        discountInfoLabelPic.color = new Color(0.08823532f, 0.0f, 0.009127759f, 1.0f);
        discountInfoLabelPic.depth = 2;
        discountInfoLabelPic.pivot = UIWidget.Pivot.Left;
        // The font, colour and left pivot match the price label in initShopPackageItem, but the
        // position is (-60, -20) instead of (-56, -26).
        discountInfoLabelPic.transform.localPosition = new Vector3(-60, -20, -2.0000005f);
        discountInfoDiscountPic.font = AssetsData.GetFontObject("AndroidSceneKnockedFont");
        // The colour (0.996, 0, 0.047) gives a strong red tint for the label the handler receives
        // as oldPrice.
        discountInfoDiscountPic.color = new Color(0.99607843f, 0.0f, 0.047058824f, 1.0f);
        // discountNum gets the RedLine sprite from AtlasEF at depth 2.
        discountNumPic.spriteName = "RedLine";
        discountNumPic.atlas = AssetsData.GetAtlasObject("AtlasEF");
        discountNumPic.depth = 2;
        discountSellPriceLabelPic.font = AssetsData.GetFontObject("AndroidSceneKnockedFont");
        discountSellPriceLabelPic.depth = 13;
        // Child 2 gets the prop407 sprite at depth 6, and this sprite is handed to the handler as
        // its icon.
        redLinePic.spriteName = "prop407";
        redLinePic.atlas = AssetsData.GetAtlasObject("Atlas02");
        redLinePic.depth = 6;
        // This texture and shader go on the same object that carries the drag and click
        // components, so the clickable area is the textured area.
        propIconPic.mainTexture = AssetsData.GetTexture("ShopPropbottom");
        propIconPic.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        clickCompnt.hover = new Color(0.6f, 1f, 0.2f, 1f);
        clickCompnt.duration = 0.2f;
        iconPic.spriteName = "PropFrame_l";
        iconPic.atlas = AssetsData.GetAtlasObject("Atlas02");
        iconPic.depth = 1;
        priceLabelPic.font = AssetsData.GetFontObject("W7_0");
        priceLabelPic.color = new Color(0.98039216f, 0.972549f, 0.5921569f, 1.0f);
        priceLabelPic.depth = 3;
        numlabelPic.font = AssetsData.GetFontObject("W9_0");
        numlabelPic.depth = 3;
        // With a right pivot, x = 13 is where the text ends, so counts of any length stay
        // right-aligned at the same point.
        numlabelPic.pivot = UIWidget.Pivot.Right;
        numlabelPic.transform.localPosition = new Vector3(13, -119, -3);

        // The handler's price field takes the last label of the child 3 subgroup, and oldPrice
        // takes its first label. Shown next to each other, these are the discounted and
        // pre-discount prices.
        subScriptHandler.price = discountSellPriceLabelPic;
        subScriptHandler.oldPrice = discountInfoDiscountPic;
        // noDiscountPrice and discountValue come from the two separate groups. With both panels
        // also assigned, the handler can fill and switch between the discounted and plain layouts.
        subScriptHandler.noDiscountPrice = noDiscountLabelPic;
        subScriptHandler.discountValue = discountInfoLabelPic;
        subScriptHandler.discountPanel = discount;
        subScriptHandler.noDiscountPanel = noDiscount;
        // coinIcon1 is the coin in the discount group and coinIcon2 is the coin in the no-discount
        // group, so the numbering runs opposite to the child order.
        subScriptHandler.coinIcon1 = discountIconPic;
        subScriptHandler.coinIcon2 = noDiscountCoinIconPic;
        subScriptHandler.icon = redLinePic;
        subScriptHandler.num = numlabelPic;
        // As in the package item's slots, box is given the frame's GameObject rather than its
        // UISprite.
        subScriptHandler.box = icon;
        // hasClickEvent is set to true for every prop item this method builds.
        subScriptHandler.hasClickEvent = true;
    }
}
