/*
 * Fills the success window from the stored type and otherInfo: title, subtitle and icon sprite
 * names are built from the type's int value, and the description comes from a per-type language
 * key. MyCloseBtn closes it through UIHandler.close.
 */
using UnityEngine;

/// <summary>
/// Success window shown after a top-up; it reads otherInfo in the same way as
/// TorvorixRechargeHandler.
/// </summary>
public class TorvorixRechargeOverHandler : UIHandler
{
	public UISprite rechargeIcon;
	public UISprite title;
	public UISprite titleDesc;

    public UILabel checkPoint;
    public UILabel rechargeSuccessDesc;
	public GameObject MyCloseBtn;

    private RechargeType rechargeType;
    private int[] otherInfo;

    protected override void init()
    {
		UIEventListener.Get(this.MyCloseBtn).onClick = myClose;
    }

    public void initData(RechargeType rechargeType, int[] otherInfo)
    {
        this.rechargeType = rechargeType;
        this.otherInfo = otherInfo;
        initLable();
    }

    private void initLable()
	{
		// The icon gets the same suffixes as the purchase window: "_" plus the scene for
		// UNLOCK_SCENE, and for the remaining shop types the rechargeInfos index, with index 0
		// mapped to "_1".
		string iconname = "RechargeIcon" + (int) rechargeType;

		if (rechargeType == RechargeType.ENERGY_BOTTLE_1)
		{
			this.title.spriteName = "RechargeTitle" + (int)rechargeType;
			this.titleDesc.spriteName = "RechargeTitleDesc" + (int)rechargeType;
			this.rechargeSuccessDesc.text = LanguageResources.get("TORVORIX_RECHARGE_OVER_" + (int)rechargeType);

		}
		else if(rechargeType == RechargeType.UNLOCK_CHECKPOINT)
		{
			this.title.spriteName = "RechargeTitle" + (int)rechargeType;
			this.titleDesc.spriteName = "RechargeTitleDesc" + (int)rechargeType;
			checkPoint.text = otherInfo[1] +string.Empty;
			this.rechargeSuccessDesc.text = LanguageResources.get("TORVORIX_RECHARGE_OVER_" + (int)rechargeType);
		}
		else if(rechargeType == RechargeType.UNLOCK_SCENE)
		{
			// UNLOCK_SCENE uses the fixed title sprites "RechargeTitle2" and "RechargeTitleDesc2"
			// rather than its own type value.
			this.title.spriteName = "RechargeTitle" + 2;
			this.titleDesc.spriteName = "RechargeTitleDesc" + 2;
			this.rechargeSuccessDesc.text = LanguageResources.get("TORVORIX_RECHARGE_OVER_" + (int)rechargeType);
			iconname += "_" + otherInfo[0];
		}
		else
		{
			this.title.spriteName = "RechargeTitle" + (int)rechargeType;
			this.titleDesc.spriteName = "RechargeTitleDesc" + (int)rechargeType;
			RechargeInfo info = ShopConstants.rechargeInfos[otherInfo[0]];
			int rechargeValue = (info.buyGemNum + info.giveGemNum);
			// Only this branch passes an argument to the text: the purchased plus bonus gem total.
			this.rechargeSuccessDesc.text = LanguageResources.get("TORVORIX_RECHARGE_OVER_" + (int)rechargeType,rechargeValue + string.Empty);
			if(otherInfo[0] == 0)
			{
				iconname += "_" + 1;
			}
			else
			{
				iconname += "_" + otherInfo[0];
			}
		}
		
		this.rechargeIcon.spriteName = iconname;
		// All three sprites are resized to the native sizes of their new images.
		this.rechargeIcon.MakePixelPerfect();
		this.titleDesc.MakePixelPerfect();
		this.title.MakePixelPerfect();
    }

    private void myClose(GameObject o)
    {
		this.close();
    }
}
