/*
 * Pet slot for the ranking window. It starts unlit, and setState switches the icon and frame
 * between lit and unlit. The prop box offers no operation, and selection goes to the rank window's
 * handler instead of the role window.
 */
using UnityEngine;

/// <summary>
/// 排行版宠物专用
/// </summary>
public class RankPetItemHandler:PetItemHandler {
	public override void initData (PropInfo pet)
	{
		info = pet;
		setState(false);
		icon.MakePixelPerfect();
	}
	
	public void setState(bool show){
		int type = info.type;
		if(show){
			icon.spriteName = "pet" + type + "_on";
			UITool.setSelectedPngName(box.GetComponent<UISprite>());
		}else{
			icon.spriteName = "pet" + type + "_off";
			UITool.setUnSelectedPngName(box.GetComponent<UISprite>());
		}
	}
	
	public override void showPropBox ()
	{
		GameObject box = WindowManager.instance.ShowWindow(WindowType.propBox);
		box.GetComponent<PropBoxHandler>().initData(this,PropOperType.NULL);
	}
	
	public override void setSelected ()
	{
		GameObject rankObj = WindowManager.instance.CreatWindow(WindowType.rank);
		rankObj.GetComponent<RankHandler>().selectPetItem(this);
	}
}
