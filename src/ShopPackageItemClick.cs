/*
 * A click sends the parent item's package info to the ShopHandler five levels up, which opens a
 * buy panel.
 */
using UnityEngine;

public class ShopPackageItemClick : ButtonClick
{

    public override void onClick()
    {
        ShopPackageInfo info = transform.parent.GetComponent<ShopPackageItemHandler>().info;

        transform.parent.parent.parent.parent.parent.GetComponent<ShopHandler>().openBuyPanel(info);
    }
}
