/*
 * Buy-prop dialog for the pet screen: it shows the shop price where an action name would go, and
 * hiding it closes it.
 */
using UnityEngine;

/// <summary>
/// 宠物界面的购买道具对话框
/// </summary>
public class PetPropBoxHandler : PropBoxHandler {
	public UILabel price;

	protected override void setActionName (string name){
		price.text = ShopConstants.getShopInfo (src.info.type).price + "";
	}

	protected override bool needCalPropertiesHight(){
		return true;
	}

	public override void hide(){
		close ();
	}
}
