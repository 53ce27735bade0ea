/*
 * A gem slot in the mount view. Clicking a filled slot offers TAKE_OUT and clicking an empty one
 * shows a tip. Confirming broadcasts an "oper_prop" TAKE_OUT request that pairs this gem with the
 * window's mount item.
 */
using UnityEngine;
using LitJson;

public class GemMaterialItemHandler:MaterialItemHandler {
	public override void BackGroudOnClick (GameObject btn)
	{
		if(hasClickEvent){
			setSelected();
			if(null != info){
				showPropBox();
			}else{
				//镶嵌的时候没有选择宝石
				UITool.showPropBoxTips(transform,LanguageResources.get("PLEASE_TAKEIN_STONE"));
			}
		}
	}
	public override void showPropBox ()
	{
		GameObject propBox = WindowManager.instance.ShowWindow(WindowType.propBox);
		propBox.GetComponent<PropBoxHandler>().initData(this,PropOperType.TAKE_OUT);
	}
	
	public override void action (PropOperType type)
	{
		WindowManager.instance.HideWindow(WindowType.propBox,0.01f);
		takeOutStone();
	}
	
	private void takeOutStone(){
		JsonData data = new JsonData();
		data["propOperType"] = (int)PropOperType.TAKE_OUT;
		PropInfo[] infos = new PropInfo[2];
		infos[0] = info;
		// The EquipComposeHandler is expected exactly five parents up, so the slot must stay at
		// that depth in the hierarchy.
		infos[1] = transform.parent.parent.parent.parent.parent.GetComponent<EquipComposeHandler>().getMountItem().toPropInfo();
		data["props"] = JsonMapper.ToJson(infos);
		HMessage.BroadcastMessage("oper_prop",data);
	}
}
