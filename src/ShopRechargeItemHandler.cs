/*
 * Fills a recharge offer card from a RechargeInfo. id 0 is the first-recharge entry, which borrows
 * the "recharge1" coin sprite. The gem texture always uses "rechargeCoin" + id, so id 0 loads
 * "rechargeCoin0". The discount badge is hidden when getDiscountValue() is 1 or more. Otherwise
 * its label shows the ratio of bought gems to total gems. refresh swaps the first-recharge card
 * over to ShopConstants.rechargeInfos[1] once OtherInfo.GetValue(1) is true.
 */
using UnityEngine;

public class ShopRechargeItemHandler : MonoBehaviour
{

    public RechargeInfo rechargeInfo;

    public UISprite coinIcon;
    public UITexture gemIcon;

    public void initData(RechargeInfo rechargeInfo)
    {

        this.rechargeInfo = rechargeInfo;

        if (rechargeInfo.id == 0)
        {
            //如果是首充
            coinIcon.spriteName = "recharge" + 1;//1代表字段名称ID为1的那条数据;
        }
        else
        {
            coinIcon.spriteName = "recharge" + rechargeInfo.id;
        }

        gemIcon.mainTexture = AssetsData.GetTexture("rechargeCoin" + rechargeInfo.id);

        coinIcon.MakePixelPerfect();
        gemIcon.MakePixelPerfect();

        if (rechargeInfo.getDiscountValue() >= 1)
        {
            //如果没有折扣

            transform.FindChild("Discount").gameObject.SetActive(false);
        }
        else
        {

            transform.FindChild("Discount").gameObject.SetActive(true);

            //设置折扣
            UILabel lable = transform.FindChild("Discount").FindChild("DiscountValue").GetComponent<UILabel>();
            // Ratio of paid gems to the total received; for example, 60 bought plus 15 given gives
            // 60/75 = 0.8.
            UITool.setDiscountValue(lable, rechargeInfo.buyGemNum * 1f / (rechargeInfo.buyGemNum + rechargeInfo.giveGemNum));
        }

        UILabel label = transform.FindChild("BuyBtn").FindChild("Price").GetComponent<UILabel>();
        label.text = rechargeInfo.price + string.Empty;
    }

    public void refresh()
    {
        // Acts only while the card still holds the first-recharge entry and OtherInfo.GetValue(1)
        // is true.
        if (rechargeInfo.id == 0 && OtherInfo.GetValue(1))
        {
            //由首价的界面,刷新为非首充的界面
            rechargeInfo = ShopConstants.rechargeInfos[1];

            if (rechargeInfo.getDiscountValue() >= 1)
            {
                //如果没有折扣

                transform.FindChild("Discount").gameObject.SetActive(false);
            }
            else
            {

                transform.FindChild("Discount").gameObject.SetActive(true);

                //设置折扣
                transform.FindChild("Discount").FindChild("DiscountValue").GetComponent<UILabel>().text = rechargeInfo.getDiscountStr();
            }

            // coinIcon is not reassigned here; only the gem texture, discount and price change.
            gemIcon.mainTexture = AssetsData.GetTexture("rechargeCoin" + rechargeInfo.id);

            gemIcon.MakePixelPerfect();


            transform.FindChild("BuyBtn").FindChild("Price").GetComponent<UILabel>().text = rechargeInfo.price + string.Empty;

        }
    }

}
