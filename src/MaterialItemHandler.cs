/*
 * A material slot in the compose window. A filled slot offers UNLOAD, while an empty one shows a
 * tip that depends on the window's tab and on which material the window reports as missing.
 */
using UnityEngine;
/// <summary>
/// 镶嵌材料物品处理类
/// </summary>
public class MaterialItemHandler:PropItemHandler {
	public override void BackGroudOnClick (GameObject btn)
	{
		if(hasClickEvent){
			setSelected();
			if(null != info){
				showPropBox();
			}else{
				EquipComposeHandler e = WindowManager.instance.currentWindows[WindowType.compose].GetComponent<EquipComposeHandler>();
				int needMaterialId = e.getHasPutInPropId();
				// A result of -1 falls through to the generic tip. Any other id except 4400 is
				// named in the tip together with the id one below it, e.g. 4403 and 4402.
				if(e.getCurrentIndex() == 2 && needMaterialId != -1){ 
					//合成界面
					if(needMaterialId == 4400){//衣服不足
						UITool.showPropBoxTips(transform,LanguageResources.get("CLOTH_LACK"));
					}else{
						UITool.showPropBoxTips(transform,LanguageResources.get("MATERIAL_LACK",new string[]{PropTool.getGoodName(needMaterialId),PropTool.getGoodName(needMaterialId-1)}));
					}
				}else if(e.getCurrentIndex() == 2){
					UITool.showPropBoxTips(transform,LanguageResources.get("PLEASE_TAKEIN_MATERIAL"));
				}else if(e.getCurrentIndex() == 3){
					UITool.showPropBoxTips(transform,LanguageResources.get("PLEASE_TAKEIN_MOUNT_CLOTH"));
				}
			}
		}
	}
	public override void showPropBox ()
	{
		GameObject propBox = WindowManager.instance.ShowWindow(WindowType.propBox);
		propBox.GetComponent<PropBoxHandler>().initData(this,PropOperType.UNLOAD);
	}
	
	public override void action (PropOperType type)
	{
		WindowManager.instance.HideWindow(WindowType.propBox,0.01f);
		if(type == PropOperType.UNLOAD){
			transform.parent.parent.parent.parent.GetComponent<EquipComposeHandler>().removeProp(this);
		}else if(type == PropOperType.BUY){
			// BUY purchases enough of prop 4400 to reach the needNum of compose entry 4401, e.g.
			// needNum 5 with 2 owned buys 3.
			ComposeInfo c = ComposeConstants.MAP[4401];
			int needNum = c.needNum;
			UITool.buyProp(4400, needNum - PropTool.getPropNum(4400));
		}
	}
}
