/*
 * A pet slot in the role window. Its icon and frame are lit when the player owns the pet. With
 * needBtn set, the prop box offers BUY for an unowned pet that has a shop entry, or EQUIP for an
 * owned pet other than the current one; every other case gets NULL. Selection goes to the role
 * window's PackageHandler instead of the local selection frame. action either switches the current
 * pet and refreshes the role window, or tries a purchase and plays a pay sound by role gender when
 * it fails.
 */
using UnityEngine;

public class PetItemHandler:PropItemHandler {
	/// <summary>
	/// 是否需要按钮 通过点击按钮来购买
	/// </summary>
	private bool needBtn;
	public override void initData (PropInfo pet)
	{
		info = pet;
		refreshIcon();
	}
	
	/// <summary>
	/// 刷新宠物头像与点亮状态
	/// </summary>
	public void refreshIcon(){
		UISprite icon = transform.FindChild("PetIcon").GetComponent<UISprite>();
		UISprite box = transform.FindChild("BackGroud").GetComponent<UISprite>();
		// Sprite names follow "pet"+type+"_on"/"_off", so type 3 uses "pet3_on" when owned.
		if(PropTool.hasPet(info.type)){
			icon.spriteName = "pet" + info.type + "_on";
			UITool.setSelectedPngName(box);
		}else{
			icon.spriteName = "pet" + info.type + "_off";
			UITool.setUnSelectedPngName(box);
		}
		icon.MakePixelPerfect();
	}
	
	public void setNeedBtn(bool needBtn){
		this.needBtn = needBtn;	
	}
	
	public override void showPropBox ()
	{
		if(needBtn){
			bool hasPet = PropTool.hasPet(info.type);
			if(!hasPet && ShopConstants.getShopInfo(info.type) != null){
				GameObject propBox = WindowManager.instance.ShowWindow(WindowType.petPropBox);
				propBox.GetComponent<PropBoxHandler>().initData(this,PropOperType.BUY);
				return;
			}else if(hasPet && PropTool.getCurrentPet() != info.type){
				GameObject propBox = WindowManager.instance.ShowWindow(WindowType.propBox);
				propBox.GetComponent<PropBoxHandler>().initData(this,PropOperType.EQUIP);
				return;
			}
		}
		GameObject box = WindowManager.instance.ShowWindow(WindowType.propBox);
		box.GetComponent<PropBoxHandler>().initData(this,PropOperType.NULL);
	}
	
	public override void setSelected ()
	{
		GameObject packageObj = WindowManager.instance.CreatWindow(WindowType.role);
		packageObj.GetComponent<PackageHandler>().selectPetItem(this);
	}
	public override void action (PropOperType type)
	{
		if(type == PropOperType.EQUIP){
			WindowManager.instance.HideWindow(WindowType.propBox,0.01f);
			PropTool.setCurrentPetId(info.type);
			PackageHandler p = WindowManager.instance.currentWindows[WindowType.role].GetComponent<PackageHandler>();
			p.refreshCurrentPetIcon();
			UITool.showPropBoxTips(p.petPanel,LanguageResources.get("EQUIP_PET_SUCCESS"));
		}else{
			//购买
			if(PropTool.buy(ShopConstants.getShopInfo(info.type),1)){
				// The role window is refreshed only if it is currently open, and the pet box is
				// hidden whether the purchase succeeds or fails.
				if(WindowManager.instance.currentWindows.ContainsKey(WindowType.role)){
					WindowManager.instance.currentWindows[WindowType.role].GetComponent<PackageHandler>().customRefresh();
				}
			}else{
				if(DataManager.playerData.mainRoleType == GoodsType.ROLE_BOY){
					SoundManager.PlayOneShotSound(AudioType._男付费,1f);
				}else{
					SoundManager.PlayOneShotSound(AudioType._女付费,1f);
				}
			}
			WindowManager.instance.HideWindow(WindowType.petPropBox,0.01f);
		}
	}
	
}
