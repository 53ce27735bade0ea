/*
 * A click casts the parent item's info to ShopPropInfo and hands it to the ShopHandler five levels
 * up.
 */
using UnityEngine;

public class ShopPropItemClick : ButtonClick
{

    public override void onClick()
    {
        ShopPropInfo info = (ShopPropInfo)transform.parent.GetComponent<ShopPropItemHandler>().info;

        transform.parent.parent.parent.parent.parent.GetComponent<ShopHandler>().openBuyPanel(info);
    }
}
