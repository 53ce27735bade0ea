/*
 * Drives one slot in the compose window. A click on a selected slot only deselects it. Otherwise
 * the shared prop box opens with an operation chosen from the window's current tab and this slot's
 * flags. The box later calls action back. That call either hands the item to EquipComposeHandler
 * to select or unselect it, or broadcasts an "oper_prop" message to mount a gem into the window's
 * mount item. The checked box and the check flag change together only through setChecked.
 */
using UnityEngine;
using LitJson;

/// <summary>
///合成界面的物品处理类，处理套装，衣服上的物品
/// </summary>
public class ComposeItemHandler:PropItemHandler {
	/// <summary>
	/// 高亮框(依据玩家正在做的操作来高亮)
	/// </summary>
	public GameObject highLightBox;
	/// <summary>
	/// 选择框(表示已被选择)
	/// </summary>
	public GameObject checkedBox;
	/// <summary>
	/// Gates showPropBox: while this is false, the box always opens with PropOperType.NULL,
	/// whatever the tab or checked state.
	/// </summary>
	private bool canOper;
	private bool check;
	/// <summary>
	/// 设置是否需要高亮
	/// </summary>
	/// <param name="isHighLight">If set to <c>true</c> is high light.</param>
	public void setHighLight(bool isHighLight){
		highLightBox.SetActive(isHighLight);	
	}
	
	/// <summary>
	/// 设置高亮与是否可操作
	/// </summary>
	/// <param name="value">If set to <c>true</c> value.</param>
	public void setHighLightAndCanOper(bool value){
		highLightBox.SetActive(value);
		canOper = value;
	}
	
	/// <summary>
	/// 设置是否可操作
	/// </summary>
	/// <param name="canOper">If set to <c>true</c> can oper.</param>
	public void setCanOper(bool canOper){
		this.canOper = canOper;	
	}
	
	/// <summary>
	/// On tab 2, the window is also told to show this item, in addition to the prop box opening.
	/// </summary>
	public override void BackGroudOnClick (GameObject btn)
	{
		if(isSelected){
			setUnSelected();
		}else if(null != info){
			showPropBox();
			EquipComposeHandler e = WindowManager.instance.currentWindows[WindowType.compose].GetComponent<EquipComposeHandler>();
			int index = e.getCurrentIndex();
			if(index == 2){//合成界面
				e.showItem(this);
			}
		}
	}
	
	public void setChecked(bool check){
		checkedBox.SetActive(check);
		this.check = check;
	}
	
	public bool isChecked(){
		return check;	
	}
	
	public override void showPropBox ()
	{
		int index = WindowManager.instance.currentWindows[WindowType.compose].GetComponent<EquipComposeHandler>().getCurrentIndex();
		PropOperType type = PropOperType.NULL;
		if(canOper){
			if(!check){
				if(index == 2){//合成界面
					type = PropOperType.COMPOSE;
				}else if(index == 3){//镶嵌界面
					if(PropTool.getPropSameType(info.type) == 44){//衣服
						type = PropOperType.MOUNT;
					}else if(PropTool.getPropSameType(info.type) == 45){//宝石
						type = PropOperType.MOUNT_IN;
					}
				}
			}else{
				// A checked item offers UNLOAD on every tab except 1, where it gets NULL.
				if(index != 1){
					type = PropOperType.UNLOAD;
				}
			}
		}
		GameObject propBox = WindowManager.instance.ShowWindow(WindowType.propBox);
		propBox.GetComponent<PropBoxHandler>().initData(this,type, AudioType._合成界面衣服放置音效);
		
		
	}
	public override void action (PropOperType type)
	{
		WindowManager.instance.HideWindow(WindowType.propBox,0.01f);
		if(type == PropOperType.UNLOAD){
			WindowManager.instance.currentWindows[WindowType.compose].GetComponent<EquipComposeHandler>().unSelectItem(this);
		}else if(type == PropOperType.MOUNT_IN && PropTool.getPropSameType(info.type) == 45){//镶嵌时才进行镶嵌操作
			makeSureMount();
		}else{
			WindowManager.instance.currentWindows[WindowType.compose].GetComponent<EquipComposeHandler>().selectItem(this);
		}
	}
	
	private void makeSureMount(){
		JsonData data = new JsonData();
		data["propOperType"] = (int)PropOperType.MOUNT;
		PropInfo[] infos = new PropInfo[2];
		infos[0] = new PropInfo(info.type,1,info.property);
		// The request pairs a one-unit copy of this gem, with the same property, with the window's
		// current mount item. It is sent as MOUNT even though the box offered MOUNT_IN.
		infos[1] = WindowManager.instance.currentWindows[WindowType.compose].GetComponent<EquipComposeHandler>().getMountItem().toPropInfo();		data["props"] = JsonMapper.ToJson(infos);
		HMessage.BroadcastMessage("oper_prop",data);
	}
	
}
