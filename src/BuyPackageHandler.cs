/*
 * Purchase dialog for a shop package. initData caches the package and its owning shop, fills in
 * the price and coin icon, and binds one prop slot per package item. The buy button then charges
 * through PropTool. On success it refreshes the shop, plays fly-in animations for the items and
 * closes. initData must run before the button is clicked, because buy and the effect read the
 * cached fields.
 */
using UnityEngine;
using System.Collections;

public class BuyPackageHandler : UIHandler
{
    public GameObject buyBtn;
    private ShopPackageInfo info;
    private ShopHandler shopHandler;
    private PropItemHandler[] propItems;

    #region mono implement
    protected override void init()
    {

        UIEventListener.Get(buyBtn).onClick = buy;
    }

    #endregion



    //正常初始化函数
    public void initData(ShopPackageInfo info,ShopHandler handler)
    {
        this.shopHandler = handler;
        this.info = info;

        transform.FindChild("Btn").FindChild("CoinIcon").GetComponent<UISprite>().spriteName = PropTool.getCoinUrl((int)info.resourceType);
        transform.FindChild("Btn").FindChild("Price").GetComponent<UILabel>().text = info.price+"";

        int num = info.props.Length;

        Transform propsTransform;
        // Exactly three props use the Props3 layout and any other count uses Props4. The chosen
        // container must have at least num children for the GetChild calls below.
        if (num == 3)
        {
            propsTransform = transform.FindChild("Props3");

            transform.FindChild("Props3").gameObject.SetActive(true);

            transform.FindChild("Props4").gameObject.SetActive(false);

        }
        else
        {
            propsTransform = transform.FindChild("Props4");

            transform.FindChild("Props3").gameObject.SetActive(false);

            transform.FindChild("Props4").gameObject.SetActive(true);
        }

        propItems = new PropItemHandler[num];

        for (int i = 0; i < num; i++)
        {
            PropInfo propInfo = info.props[i];
            PropItemHandler props = propsTransform.GetChild(i).GetComponent<PropItemHandler>();
            props.initData(PropTool.changeMaterail(propInfo));

            propItems[i] = props;
            
        }


    }

    private void buy(GameObject o)
    {
        if (PropTool.buy(info))
        {
            // The button is disabled so a second purchase can't start while the effect runs. The
            // coroutine is hosted on WindowManager's behaviour rather than on this panel.
            buyBtn.GetComponent<ButtonClick>().setEnabled(false);
            WindowManager.instance.StartCoroutine(showBuyEffect());
        }
        else
        {
            // A failed purchase only plays a sound, chosen by the player's main role type.
            if (DataManager.playerData.mainRoleType == GoodsType.ROLE_BOY)
            {
                SoundManager.PlayOneShotSound(AudioType._男付费, 1);
            }
            else
            {
                SoundManager.PlayOneShotSound(AudioType._女付费, 1);
            }
        }

    }

    IEnumerator showBuyEffect()
    {
        shopHandler.customRefresh();
        for (int i = 1; i < propItems.Length; i++)
        {
            WindowManager.instance.StartCoroutine(UITool.AddProp(propItems[i].icon.transform, propItems[i].info.type, 1, 1, 30));
        }

        // Items from index 1 onward start their animations without being waited on. Only item 0 is
        // awaited, so close runs once that one finishes.
        yield return WindowManager.instance.StartCoroutine(UITool.AddProp(propItems[0].icon.transform, propItems[0].info.type, 1, 1, 30));
        close();
    }
}
