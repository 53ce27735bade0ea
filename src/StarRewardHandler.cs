/*
 * Shows the next star reward, chosen by how many star rewards the player has already taken. It
 * compares the player's stars with the tier's requirement. For example, 25 stars against 30 needed
 * shows "(25/30)" and the unselected button look. On receive, it gives the tier's props when
 * enough stars are held, refreshes the level scene's star count, animates the rewards and closes.
 * Otherwise it shows an error tip and enables the button again. getStarRewardTimes must be a valid
 * index into StarRewardsConstants.REWARDS.
 */
using UnityEngine;
using System.Collections;
using GameModel;

public class StarRewardHandler : UIHandler {
	
	public GameObject receiveBtn;
	public GameObject GetBtn;
	public UILabel StarNumTitle;
	public UILabel StarNum;
	public UILabel desc;
	public UILabel descTitle;
	
	protected override void init() {
		
		UIEventListener.Get(receiveBtn).onClick = receive;
		int starNum = DataManager.playerData.starCount;
		int getStarRewardTimes = DataManager.playerData.getStarRewardTimes;
		StarRewardInfo info = StarRewardsConstants.REWARDS[getStarRewardTimes];
		int needStarNum = info.needStarNum;
		StarNum.text = "(" + starNum + "/" + needStarNum + ")";
		StarNumTitle.text = LanguageResources.get ("STAR_REWARD_TITLE") + starNum;
		desc.text = LanguageResources.get("STAR_GET_METHOD");
		descTitle.text = LanguageResources.get ("STAR_GET_TITLE");
		if (starNum >= needStarNum) {
			UITool.setSelectedPngName (GetBtn.transform.FindChild ("Btn"));
			UITool.setSelectedPngName (GetBtn.transform.FindChild ("BtnName"));
		} else {
			UITool.setUnSelectedPngName (GetBtn.transform.FindChild ("Btn"));
			UITool.setUnSelectedPngName (GetBtn.transform.FindChild ("BtnName"));
		}
		
		// The reward slots show the list after PropTool.changeMaterail, while receive grants the
		// unconverted info.rewards.
		PropTool.initPropInfo (PropTool.changeMaterail(info.rewards), transform.FindChild("Rewards"));
		
		
		base.init ();
	}
	
	private void receive(GameObject o) {
		// The button stays disabled after a successful claim because the window closes once the
		// effect ends.
		receiveBtn.GetComponent<ButtonClick>().setEnabled(false);
		int starNum = DataManager.playerData.starCount;
		int getStarRewardTimes = DataManager.playerData.getStarRewardTimes;
		StarRewardInfo info = StarRewardsConstants.REWARDS[getStarRewardTimes];
		int needStarNum = info.needStarNum;
		if (starNum >= needStarNum) {
			PropTool.AddProps(info.rewards, PropGetChannel.STAR_REWARD);
			
			WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().refreshStarNum();
			WindowManager.instance.StartCoroutine(showRewardEffect());
		} else {
			UITool.showPropBoxTips(StarNum.transform, LanguageResources.getErrorMsg(1071));
			receiveBtn.GetComponent<ButtonClick>().setEnabled(true);
		}
	}
	
	private IEnumerator showRewardEffect() {
		// Walks three fixed reward slots, animating only active ones, with 0.5 s between slots,
		// and closes the window at the end.
		for(int i = 0; i < 3; i++){
			Transform item = transform.FindChild("Rewards").GetChild(i);
			if(item.active){
				WindowManager.instance.StartCoroutine(UITool.AddProp(item.FindChild("Prop"), item.GetComponent<PropItemHandler>().info.type, 1f, 1f, 30));
			}
			yield return new WaitForSeconds(0.5f);
		}
		close();
	}
}
