/*
 * Handles a clothing or gem item shown outside the compose window. The prop box offers MOUNT for
 * clothing with at least one stone hole, NULL for clothing without holes, and COMPOSE for anything
 * else. Choosing an operation closes the role window and opens the compose window, on tab 3 with
 * the current cloth selected for MOUNT, or on tab 1 otherwise.
 */
using UnityEngine;
/// <summary>
/// 衣服宝石物品点击后的处理类
/// </summary>
public class EquipItemHandler:PropItemHandler {
	public override void showPropBox ()
	{
		GameObject propBox = WindowManager.instance.ShowWindow(WindowType.propBox);
		if(PropTool.getPropSameType(info.type) == 44){
			if(((ClothInfo)info).getStoneHoleSize() > 0){
				propBox.GetComponent<PropBoxHandler>().initData(this,PropOperType.MOUNT);
			}else{
				propBox.GetComponent<PropBoxHandler>().initData(this,PropOperType.NULL);
			}
		}else{
			propBox.GetComponent<PropBoxHandler>().initData(this,PropOperType.COMPOSE);
		}
	}
	
	public override void action (PropOperType type)
	{
		WindowManager.instance.HideWindow(WindowType.propBox,0.01f);
		WindowManager.instance.DestoryWindow(WindowType.role);
		GameObject composeObj = WindowManager.instance.ShowWindow(WindowType.compose);
		EquipComposeHandler e = composeObj.GetComponent<EquipComposeHandler>();
		if(type == PropOperType.MOUNT){
			e.setCurrentIndex(3);
			e.selectCurrentClothItem();
		}else{
			e.setCurrentIndex(1,false);
		}
	}
}
