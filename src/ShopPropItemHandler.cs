/*
 * Fills a shop prop card. It converts the PropInfo through PropTool.changeMaterail, passes it to
 * the base, and then reads this.info back as a ShopPropInfo. That means the stored info must be a
 * ShopPropInfo, or the cast fails. Both coin icons show the currency sprite for the prop's
 * resourceType. When oldPrice is above 0, the discount panel shows the old price, the new price
 * and the ratio price/oldPrice. Otherwise only the plain price panel is shown.
 */
using UnityEngine;

public class ShopPropItemHandler : PropItemHandler
{

    public UILabel price;
    public UILabel oldPrice;
    public UILabel noDiscountPrice;
    public UILabel discountValue;

    public GameObject discountPanel;
    public GameObject noDiscountPanel;

    public UISprite coinIcon1;
    public UISprite coinIcon2;

    /// <summary>
    /// The x scale of the oldPrice label, captured at the start of initData and used by getWidht.
    /// </summary>
    private float oldPriceSize;

    public override void initData(PropInfo info)
    {
        oldPriceSize = oldPrice.transform.localScale.x;

        base.initData(PropTool.changeMaterail(info));
        transform.FindChild("name").GetComponent<UILabel>().text = PropTool.getGoodName(info.type);

        string resEff = PropTool.getCoinUrl((int)((ShopPropInfo)this.info).resourceType);

        //货币图标
        coinIcon1.spriteName = resEff;
        coinIcon2.spriteName = resEff;

        ShopPropInfo shopInfo = (ShopPropInfo)this.info;

        if (shopInfo.oldPrice > 0)
        {
            //打折了
            discountPanel.SetActive(true);
            noDiscountPanel.SetActive(false);

            oldPrice.text = string.Empty + shopInfo.oldPrice;
            price.GetComponent<UILabel>().text = string.Empty + shopInfo.price;

            // For example, price 45 and oldPrice 60 give a ratio of 0.75.
            UITool.setDiscountValue(discountValue, shopInfo.price * 1f / shopInfo.oldPrice);
        }
        else
        {

            discountPanel.SetActive(false);
            noDiscountPanel.SetActive(true);

            noDiscountPrice.text = string.Empty + shopInfo.price;
        }
    }

    private float getWidht(int length)
    {
        // Width grows in steps of 10/14 of the scale for each character. With a scale of 14 and
        // length 3, this gives 14 * 3 * 10 / 14 = 30.
        return oldPriceSize * length * 10f / 14f;
    }

}
