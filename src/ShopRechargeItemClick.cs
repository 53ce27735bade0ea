/*
 * A click takes the grandparent item's recharge info and opens a buy panel on the currently open
 * shop window, found through WindowManager.
 */
using UnityEngine;

public class ShopRechargeItemClick : ButtonClick
{

    public override void onClick()
    {
        RechargeInfo info = transform.parent.parent.GetComponent<ShopRechargeItemHandler>().rechargeInfo;

        WindowManager.instance.currentWindows[WindowType.shop].GetComponent<ShopHandler>().openBuyPanel(info);
    }
}
