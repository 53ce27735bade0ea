/*
 * Fills a shop package card from a ShopPackageInfo. index is zero-based and picks assets by index
 * + 1, so index 0 gives "Shop_GroupBackground1" and "Group01". The card shows the price and old
 * price. A discount badge is activated only when oldPrice is above 0, with the ratio
 * price/oldPrice, for example 80/100 = 0.8. Otherwise the badge keeps whatever active state it
 * had. Package props go into the "Props3" container when there are exactly three and into "Props4"
 * for any other count. Each prop is passed through PropTool.changeMaterail into the matching
 * child's PropItemHandler.
 */
using UnityEngine;

public class ShopPackageItemHandler : MonoBehaviour {

    public ShopPackageInfo info;

    public GameObject discount;

    public void initData(int index, ShopPackageInfo info)
    {

        this.info = info;

        //背景图
        transform.FindChild("BackGroud").GetComponent<UITexture>().mainTexture = AssetsData.GetTexture("Shop_GroupBackground" + (index + 1));

        transform.FindChild("name").GetComponent<UISprite>().spriteName = "Group0" + (index + 1);
        transform.FindChild("Price").GetComponent<UILabel>().text = string.Empty + info.price;
        transform.FindChild("OldPriceLabel").GetComponent<UILabel>().text = LanguageResources.get("OLD_PRICE_LABEL"); 
        transform.FindChild("OldPrice").GetComponent<UILabel>().text = string.Empty + info.oldPrice;

        if (info.oldPrice > 0)
        {
            //设置折扣
            discount.SetActive(true);
            UILabel lable = discount.transform.FindChild("DiscountValue").GetComponent<UILabel>();
            UITool.setDiscountValue(lable, info.price * 1f / info.oldPrice);
        }


        //设置道具
        int length = info.props.Length;
        Transform tra;

        // Only a count of exactly 3 uses Props3; every other count, including 0 or 5, falls to
        // Props4.
        if (length == 3)
        {
            tra = transform.FindChild("Props3");
            transform.FindChild("Props3").gameObject.SetActive(true);
            transform.FindChild("Props4").gameObject.SetActive(false);
        }
        else
        {
            tra = transform.FindChild("Props4");
            transform.FindChild("Props3").gameObject.SetActive(false);
            transform.FindChild("Props4").gameObject.SetActive(true);
        }

        // Child i of the chosen container shows prop i, so the container needs at least length
        // children, each with a PropItemHandler.
        for (int i = 0; i < length; i++)
        {
            PropInfo propInfo = info.props[i];
            PropItemHandler item = tra.GetChild(i).GetComponent<PropItemHandler>();

            item.initData(PropTool.changeMaterail(propInfo));
        }

    }


}
