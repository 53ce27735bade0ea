/*
 * Purchase confirmation window for a RechargeType plus an otherInfo int array. initData fills
 * title, description, price and icons from the type; buy opens the waiting panel and broadcasts a
 * "rechage" message. The waiting panel's reply comes back to rechargeOver, which on success shows
 * the success window and refreshes whichever open window the purchase affects, then closes this
 * window either way.
 */
using LitJson;
using UnityEngine;

public class TorvorixRechargeHandler : UIHandler
{
    public GameObject buyBtn;
    public UISprite rechargeIcon;
    public UISprite rechargeDescIcon;
    public UILabel contact1;
    public UILabel contact2;
    public UILabel rechargeDesc;
    public UILabel title;
    public UILabel price;
    public UILabel checkPoint;
	public UILabel rechargeValue;

    private RechargeType rechargeType;
    /// <summary>
    /// Layout depends on the type: index 1 is the checkpoint number for UNLOCK_CHECKPOINT, index 0
    /// the scene for UNLOCK_SCENE, and for other types except ENERGY_BOTTLE_1 index 0 is the key
    /// into ShopConstants.rechargeInfos.
    /// </summary>
    private int[] otherInfo;

    protected override void init()
    {
        contact1.text = LanguageResources.get("TORVORIX_RECHARGE_CONTACT1");
        contact2.text = LanguageResources.get("TORVORIX_RECHARGE_CONTACT2");
        UIEventListener.Get(buyBtn).onClick = buy;
    }

    public void initData(RechargeType rechargeType, int[] otherInfo)
    {
        this.rechargeType = rechargeType;
        this.otherInfo = otherInfo;
        initLable();
    }

    private void initLable()
    {
        string price = new RechargeRMBInfo((int)rechargeType, otherInfo).RMB; 
		string iconname = "RechargeIcon" + (int) rechargeType;

        if (rechargeType == RechargeType.ENERGY_BOTTLE_1)
		{
			this.rechargeDesc.text = LanguageResources.get("TORVORIX_RECHARGE_DESC_" + (int)rechargeType,price);
			this.title.text = LanguageResources.get("TORVORIX_RECHARGE_TITLE_" + (int)rechargeType,price);
		}
		else if(rechargeType == RechargeType.UNLOCK_CHECKPOINT)
		{
			// The language keys are a fixed prefix plus the type's int value; the argument order
			// differs, with the count first in descriptions and the price first in titles.
			this.rechargeDesc.text = LanguageResources.get("TORVORIX_RECHARGE_DESC_" + (int)rechargeType,otherInfo[1] + string.Empty,price);
			this.title.text = LanguageResources.get("TORVORIX_RECHARGE_TITLE_" + (int)rechargeType,price,otherInfo[1] + string.Empty);
			checkPoint.text = otherInfo[1] +string.Empty;
		}
		else if(rechargeType == RechargeType.UNLOCK_SCENE)
		{
			this.rechargeDesc.text = LanguageResources.get("TORVORIX_RECHARGE_DESC_" + (int)rechargeType,price);
			this.title.text = LanguageResources.get("TORVORIX_RECHARGE_TITLE_" + (int)rechargeType,price);
			// For example, a scene of 2 gives a sprite name of "RechargeIcon" plus the type value
			// plus "_2".
			iconname += "_" + otherInfo[0];
		}
		else
		{
			RechargeInfo info = ShopConstants.rechargeInfos[otherInfo[0]];
			
			// The amount shown is purchased plus bonus gems, e.g. 60 bought and 6 given displays
			// 66.
			int rechargeValue = (info.buyGemNum + info.giveGemNum);
			
			this.rechargeDesc.text = LanguageResources.get("TORVORIX_RECHARGE_DESC_" + (int)rechargeType,rechargeValue + string.Empty,price);
			this.title.text = LanguageResources.get("TORVORIX_RECHARGE_TITLE_" + (int)rechargeType, price,rechargeValue + string.Empty);
			// Entry 0 reuses the "_1" icon, so indices 0 and 1 both give a sprite name ending in
			// "_1".
			if(otherInfo[0] == 0)
			{
				iconname += "_" + 1;
			}
			else
			{
				iconname += "_" + otherInfo[0];
			}
			this.rechargeValue.text = rechargeValue + string.Empty;
		}

        this.price.text = price + LanguageResources.get("YUAN");
        this.rechargeIcon.spriteName = iconname;
		this.rechargeDescIcon.spriteName = "RechargeIconDesc" + (int)rechargeType;

		// MakePixelPerfect resizes each sprite to the native size of the sprite just assigned.
		this.rechargeIcon.MakePixelPerfect();
		this.rechargeDescIcon.MakePixelPerfect();
    }

    private void buy(GameObject o)
    {
        GameObject obj = WindowManager.instance.ShowWindow(WindowType.wattingPanel, 0.0f);
        // The same method handles success and failure, so the waiting panel's own error handling
        // is skipped and rechargeOver checks state itself.
        obj.GetComponent<WattingPanelHandler>().initData(1008, LanguageResources.get("WAIT_FOR_NETWORK"), rechargeOver, rechargeOver, true);
        JsonData jd = new JsonData();
        jd["type"] = (int) rechargeType;
        // otherInfo is sent as one string built by StringUtil.Array2String with a comma separator.
        jd["other_info"] = StringUtil.Array2String(this.otherInfo, ",");
		HMessage.BroadcastMessage("rechage", jd);
    }

    private void rechargeOver(JsonData jd)
    {
        int state = int.Parse(jd["state"].ToString());
        // Any non-zero state skips the refresh and only closes this window.
        if (state == 0)
        {
			TORVORIXTool.showRechargeOverPanel(this.rechargeType, this.otherInfo);
            if (this.rechargeType == RechargeType.UNLOCK_SCENE)
            {
                // This branch and the final else look up the sceneLevel window without checking
                // for it; only the shop branch tests ContainsKey first.
                SelectLevelHandler selectHandler = WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>();
                selectHandler.refreshScene(this.otherInfo[0]);
				UITool.refreshHandler(WindowType.checkPoint);
            }
            else if (this.rechargeType == RechargeType.UNLOCK_CHECKPOINT)
            {
                UITool.refreshHandler(WindowType.checkPoint);
            }
            else if (this.rechargeType == RechargeType.BUY_GOLD_COIN)
            {
                if (WindowManager.instance.currentWindows.ContainsKey(WindowType.shop))
                {
                    WindowManager.instance.currentWindows[WindowType.shop].GetComponent<ShopHandler>().refresh();
					WindowManager.instance.currentWindows[WindowType.shop].GetComponent<ShopHandler>().refreshFirstRechargeItem();
                }
            }
            else
            {
                SelectLevelHandler selectHandler = WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>();
                selectHandler.refreshEnergyBottleState();
            }
        }
        this.close();
    }
}
