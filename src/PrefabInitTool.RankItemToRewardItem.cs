/*
 * Builds three kinds of NGUI list-item prefabs at runtime: ranking rows, shop recharge entries and
 * reward props. Each method takes an existing GameObject hierarchy and picks its children by fixed
 * index. It adds sprite, label, texture and input components to those children and loads their
 * atlases, fonts, textures and shaders by name through AssetsData. It then sets depths, pivots and
 * positions. Last, it hands the references a runtime script will need to the item's handler
 * component. Each method relies only on the child order of the hierarchy passed in; no state is
 * shared between them.
 */
using UnityEngine;


public partial class PrefabInitTool 
{
	/// <summary>
	/// The row must have at least ten direct children in exactly this order, because each one is
	/// read by position; a missing or reordered child makes GetChild fail or puts the wrong widget
	/// on the wrong object.
	/// </summary>
	private static void initRankItem(GameObject rankItem) {
		RankItemHandler handler = rankItem.AddComponent<RankItemHandler>();

		GameObject space_icon = rankItem.transform.GetChild(0).gameObject;
		UISprite space_iconSprite = space_icon.AddComponent<UISprite>();

		GameObject space_bg = rankItem.transform.GetChild(1).gameObject;
		UIEventListener space_bgUIEventListener = space_bg.AddComponent<UIEventListener>();
		// The background is the row's touch target: it gets the event listener and is later given
		// to the handler as showBtn. Horizontal drag is turned off below, so the drag panel only
		// scrolls the list vertically.
		MultiDraggablePanel space_bgMultiDraggablePanel = space_bg.AddComponent<MultiDraggablePanel>();

		GameObject space_playerName = rankItem.transform.GetChild(2).gameObject;
		UILabel space_playerNameUILabel = space_playerName.AddComponent<UILabel>();

		GameObject space_rankIcon = rankItem.transform.GetChild(3).gameObject;
		UISprite space_rankIconUISprite = space_rankIcon.AddComponent<UISprite>();

		GameObject space_rankLabel = rankItem.transform.GetChild(4).gameObject;
		UILabel space_rankLabelUILabel = space_rankLabel.AddComponent<UILabel>();

		GameObject space_upperLine = rankItem.transform.GetChild(5).gameObject;
		UISprite space_upperLineUISprite = space_upperLine.AddComponent<UISprite>();

		GameObject space_underLine = rankItem.transform.GetChild(6).gameObject;
		UISprite space_underLineUISprite = space_underLine.AddComponent<UISprite>();

		GameObject space_valueIcon = rankItem.transform.GetChild(7).gameObject;
		UISprite space_valueIconUISprite = space_valueIcon.AddComponent<UISprite>();

		GameObject space_value = rankItem.transform.GetChild(8).gameObject;
		UILabel space_valueUILabel = space_value.AddComponent<UILabel>();

		GameObject space_valueTop3 = rankItem.transform.GetChild(9).gameObject;
		UILabel space_valueTop3UILabel = space_valueTop3.AddComponent<UILabel>();

		// Depths set the draw order inside the row. The divider lines are at 20, the name, value
		// icon and value texts at 21, the rank number at 22, the rank badge at 23 and the star
		// icon at 25, so each later element draws over the earlier ones.
		space_iconSprite.spriteName = "Star_on";
		space_iconSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		space_iconSprite.depth = 25;
		space_bgMultiDraggablePanel.allowHorizontalDrag = false;
		space_playerNameUILabel.font = AssetsData.GetFontObject("W9_0");
		space_playerNameUILabel.color = new Color(0.803921580f,0.400000006f,0.184313729f ,1f);
		space_playerNameUILabel.depth = 21;
		space_rankIconUISprite.spriteName = "Number01Icon";
		space_rankIconUISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		space_rankIconUISprite.depth = 23;
		// The rank number starts with the text "4", shown until something else overwrites it.
		space_rankLabelUILabel.text = "4";
		space_rankLabelUILabel.font = AssetsData.GetFontObject("AndroidRankNuberFont");
		space_rankLabelUILabel.color = new Color(0.992156863f,0.996078432f,0.988235295f ,1f);
		space_rankLabelUILabel.depth = 22;
		space_upperLineUISprite.spriteName = "Public_RowLine_off";
		space_upperLineUISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		space_upperLineUISprite.depth = 20;
		space_underLineUISprite.spriteName = "Public_RowLine_off";
		space_underLineUISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		space_underLineUISprite.depth = 20;
		space_valueIconUISprite.spriteName = "Star_on";
		space_valueIconUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		space_valueIconUISprite.depth = 21;
		space_valueUILabel.font = AssetsData.GetFontObject("AndroidRankingUnderFont");
		space_valueUILabel.depth = 21;
		// Both value labels are left-pivoted at the same x of 316.756866, so whichever one is
		// shown starts at the same left edge. Their y values differ only slightly: 65.04 against
		// 64.26.
		space_valueUILabel.pivot = UIWidget.Pivot.Left;
		space_valueUILabel.transform.localPosition = new Vector3(316.756866f,65.0357132f,-1f);
		space_valueTop3UILabel.font = AssetsData.GetFontObject("AndroidRankingTop3Font");
		space_valueTop3UILabel.depth = 21;
		space_valueTop3UILabel.pivot = UIWidget.Pivot.Left;
		space_valueTop3UILabel.transform.localPosition = new Vector3(316.756866f,64.25805f,-1f);

		// The handler receives labels and sprites for the parts it edits directly. The two value
		// rows and the button are passed as GameObjects instead.
		handler.rankIcon = space_rankIconUISprite;
		handler.valueTop3 = space_valueTop3;
		handler.playerName = space_playerNameUILabel;
		handler.showBtn = space_bg;
		handler.value = space_value;
		handler.rankLabel = space_rankLabelUILabel;
	}

	/// <summary>
	/// The recharge entry nests two groups. The buy button's four children are read from child 2,
	/// and the discount badge's two children from child 3. Their order matters just as it does at
	/// the top level.
	/// </summary>
	private static void initRechargeItem(GameObject rechargeItem) {
		ShopRechargeItemHandler handler = rechargeItem.AddComponent<ShopRechargeItemHandler>();

		GameObject space_bg = rechargeItem.transform.GetChild(0).gameObject;
		UITexture space_bgUITexture = space_bg.AddComponent<UITexture>();
		MultiDraggablePanel space_bgMultiDraggablePanel = space_bg.AddComponent<MultiDraggablePanel>();

		GameObject space_frame = rechargeItem.transform.GetChild(1).gameObject;
		UISprite space_frameUISprite = space_frame.AddComponent<UISprite>();

		GameObject space_buyBtn = rechargeItem.transform.GetChild(2).gameObject;

		GameObject space_btnBg = space_buyBtn.transform.GetChild(0).gameObject;
		UISprite space_btnBgUISprite = space_btnBg.AddComponent<UISprite>();
		UIEventListener space_btnBgUIEventListener = space_btnBg.AddComponent<UIEventListener>();
		// The click script on the button background gets a hover tint and a 0.2 second duration,
		// set below.
		ShopRechargeItemClick space_btnBgShopRechargeItemClick = space_btnBg.AddComponent<ShopRechargeItemClick>();

		GameObject space_buyFont = space_buyBtn.transform.GetChild(1).gameObject;
		UISprite space_buyFontUISprite = space_buyFont.AddComponent<UISprite>();

		GameObject space_coinNum = space_buyBtn.transform.GetChild(2).gameObject;
		UILabel space_coinNumUILabel = space_coinNum.AddComponent<UILabel>();

		GameObject space_coinUnit = space_buyBtn.transform.GetChild(3).gameObject;
		UILabel space_coinUnitUILabel = space_coinUnit.AddComponent<UILabel>();

		GameObject space_discount = rechargeItem.transform.GetChild(3).gameObject;

		GameObject space_discountSlogan = space_discount.transform.GetChild(0).gameObject;
		UISprite space_discountSloganUISprite = space_discountSlogan.AddComponent<UISprite>();

		GameObject space_discountNum = space_discount.transform.GetChild(1).gameObject;
		UILabel space_discountNumUILabel = space_discountNum.AddComponent<UILabel>();

		GameObject space_gemIcon = rechargeItem.transform.GetChild(4).gameObject;
		UITexture space_gemIconUITexture = space_gemIcon.AddComponent<UITexture>();

		// The background is a standalone texture, not an atlas sprite, so it also needs an
		// explicit shader to render.
		space_bgUITexture.mainTexture = AssetsData.GetTexture("ShopRechargeFrame");
		space_bgUITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		space_frameUISprite.spriteName = "recharge2";
		space_frameUISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		space_frameUISprite.depth = 1;
		space_btnBgUISprite.spriteName = "BuyPush-button_on";
		space_btnBgUISprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		space_btnBgUISprite.depth = 6;
		space_btnBgShopRechargeItemClick.hover = new Color(0.600000024f,1f,0.200000003f ,1f);
		space_btnBgShopRechargeItemClick.duration = 0.2f;
		space_buyFontUISprite.spriteName = "BuyWord_on";
		space_buyFontUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		// Draw order on the button rises from the background at 6, to the buy word at 9, to both
		// coin labels at 32, so the price text always stays on top.
		space_buyFontUISprite.depth = 9;
		space_coinNumUILabel.font = AssetsData.GetFontObject("AndroidMissionSelectFont");
		space_coinNumUILabel.depth = 32;
		// The number is top-pivoted at x -40 and the unit is top-left pivoted at x -101, with both
		// at y 14. The unit's text therefore begins 61 units left of the number's centre.
		space_coinNumUILabel.pivot = UIWidget.Pivot.Top;
		space_coinNumUILabel.transform.localPosition = new Vector3(-40,14f,-1.00000012f);
		space_coinUnitUILabel.text = "钱";
		space_coinUnitUILabel.font = AssetsData.GetFontObject("AndroidMissionSelectFont");
		space_coinUnitUILabel.depth = 32;
		space_coinUnitUILabel.pivot = UIWidget.Pivot.TopLeft;
		space_coinUnitUILabel.transform.localPosition = new Vector3(-101f,14f,-1f);
		space_discountSloganUISprite.spriteName = "discount";
		space_discountSloganUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		space_discountSloganUISprite.depth = 1;
		space_discountNumUILabel.font = AssetsData.GetFontObject("AndroidDiscountNum");
		space_discountNumUILabel.color = new Color(0.0882353186f,0f,0.00912775938f ,1f);
		space_discountNumUILabel.depth = 4;
		space_discountNumUILabel.pivot = UIWidget.Pivot.Left;
		// The discount number sits at depth 4, above the slogan sprite at depth 1, and is
		// left-pivoted so longer values grow to the right from x -59.
		space_discountNumUILabel.transform.localPosition = new Vector3(-59f,-21f,-3.00000024f);
		// The gem texture gets only a shader here, with no texture assigned. It is handed to the
		// handler as gemIcon.
		space_gemIconUITexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		space_gemIconUITexture.depth = 1;

		// The frame sprite is handed over as coinIcon.
		handler.coinIcon = space_frameUISprite;
		handler.gemIcon = space_gemIconUITexture;
	}

	/// <summary>
	/// The reward item needs three children in order: icon, frame and count.
	/// </summary>
	private static void initRewardItem(GameObject rewardItem) {
		PropItemHandler handler = rewardItem.AddComponent<PropItemHandler>();
		
		GameObject space_icon = rewardItem.transform.GetChild(0).gameObject;
		UISprite space_iconUISprite = space_icon.AddComponent<UISprite>();

		GameObject space_box = rewardItem.transform.GetChild(1).gameObject;
		UISprite space_boxUISprite = space_box.AddComponent<UISprite>();

		GameObject space_num = rewardItem.transform.GetChild(2).gameObject;
		UILabel space_numUILabel = space_num.AddComponent<UILabel>();

		space_iconUISprite.spriteName = "prop403";
		space_iconUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		space_iconUISprite.depth = 21;
		space_boxUISprite.spriteName = "PropFrame_l";
		space_boxUISprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		space_boxUISprite.depth = 20;
		space_numUILabel.font = AssetsData.GetFontObject("W9_0");
		space_numUILabel.depth = 25;
		// The count is right-pivoted at (50, -36), so its digits grow leftward from that point. At
		// depth 25 it draws over the icon at 21 and the frame at 20.
		space_numUILabel.pivot = UIWidget.Pivot.Right;
		space_numUILabel.transform.localPosition = new Vector3(50f,-36f,-5.01011038f);
		
		handler.icon = space_iconUISprite;
		handler.num = space_numUILabel;
		// The frame is passed as its GameObject, not its sprite, and hasClickEvent is switched on
		// for this item type.
		handler.box = space_box;
		handler.hasClickEvent = true;
	}
}
