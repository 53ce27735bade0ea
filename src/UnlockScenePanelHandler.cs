/*
 * Scene unlock panel that shows how many stars are missing and the unlock price; its button
 * broadcasts an "unlock_scene" message with type 0.
 */
using LitJson;
using UnityEngine;

public class UnlockScenePanelHandler : UIHandler
{
	public UILabel price;
	public UILabel needStarLabel;
	public GameObject unlockBtn;

	public void initData(int sceneType)
	{
		int needStar = DataManager.sceneLevelData.sceneData[sceneType].openNeedStar;
		// For example, 30 needed and 22 owned shows 8; owning enough gives zero or a negative
		// number.
		int missingStar = needStar - DataManager.playerData.starCount;
		needStarLabel.text = LanguageResources.get("UNLOCK_NEED_STAR", missingStar + string.Empty);
		this.price.text = DataManager.sceneLevelData.sceneData[sceneType].unlockPrice + string.Empty;
		UIEventListener.Get(this.unlockBtn).onClick = unlock;
	}

	private void unlock(GameObject o)
	{

		JsonData jd = new JsonData();
		jd["type"] = 0;
		HMessage.BroadcastMessage("unlock_scene", jd);
	}
}
