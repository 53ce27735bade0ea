/*
 * Shows the result of a finished level: a success or fail view, up to three lit stars, earned
 * energy and silver coins, and two material rewards. It then hands those rewards out with
 * fly-to-icon animations. init destroys other in-game windows, wires the retry and next buttons
 * and fills the labels from gameOverManager.taskData. Leaving goes through close or the next
 * button into closeSelf, which may open the next scene. closeSelf also starts coroutines on
 * WindowManager that add the rewards, and the coin coroutine ends by calling hideAndDelayClose.
 */
using LitJson;
using UnityEngine;
using System.Collections;

/// <summary>
/// 结算画面处理类.
/// </summary>
public class PassPanelHandler : UIHandler {

	public GameObject success;					// 成功画面
	public GameObject fail;						// 失败画面
	public Transform HideItem;					// 隐藏坐标
	public Transform powerIcon;					// 力量条图标
	public Transform coinIcon;					// 银币图标
	public UILabel sliverCoinValue;				// 银币数量
	public UILabel powerValue;					// 力量数量
	public UILabel sliverCoinAddValue;			// 银币添加数量
	public GameObject	tryAgainBtn;			// 重玩按钮
	public GameObject	nextLevelBtn;			// 下一关按钮
	public PropItemHandler	clothMaterial;		// 衣服材料
	public PropItemHandler	weaponMaterial;		// 武器材料
	private int clothMaterialNum = 0;			// 衣服材料
	private int weaponMaterialNum = 0;			// 武器材料
	private float numWidth;						// 中间数字的长度
	
	public override void close()
	{
		int starNum = DataManager.uiModel.gameOverModel.starCount;
		// Both buttons are disabled first so neither fires again while the panel closes.
		UITool.setEnable(tryAgainBtn.transform,false);
		UITool.setEnable(nextLevelBtn.transform,false);

		// With no stars only the UI is closed. With stars, closeSelf(false) still grants the
		// rewards but stays on the current scene.
		if(starNum<=0)
		{
			SceneForUiHandler.closeUI();
			base.close();
		}
		else
		{
			closeSelf(false);
		}
	}
	
	// 初始化.
	protected override void init()
	{
		WindowManager.instance.DestoryWindow(WindowType.backGame);
		WindowManager.instance.DestoryWindow(WindowType.deadPanel);
		WindowManager.instance.DestoryWindow(WindowType.help);
		WindowManager.instance.DestoryWindow(WindowType.firstGetProp);
		WindowManager.instance.DestoryWindow(WindowType.buyProp);
	
		UIEventListener.Get(tryAgainBtn).onClick = ClickTryAgainBack;
		UIEventListener.Get(nextLevelBtn).onClick = ChoiceNextLevel;
		
		// Per-character width of the coin number, taken from its label scale. The "(+extra)" label
		// moves right by that width per digit: a scale x of 28 gives 20, and a value of 150 (3
		// characters) moves it 60 units.
		numWidth = sliverCoinValue.transform.localScale.x / 1.4f;
		
		powerValue.text = "" + GameLogic.instance.gameOverManager.taskData.energy;
		sliverCoinValue.text = "" + GameLogic.instance.gameOverManager.taskData.silverCoin;
		sliverCoinAddValue.text = "(+" + GameLogic.instance.gameOverManager.taskData.silverCoinExtra + ")";
		sliverCoinAddValue.transform.localPosition = sliverCoinAddValue.transform.localPosition + new Vector3(numWidth  * sliverCoinValue.text.Length, 0, 0);
		
		initMaterial ();
		
		int starNum = DataManager.uiModel.gameOverModel.starCount;
		
		// Expects a sceneLevel entry in currentWindows, since it is indexed directly to refresh
		// that scene's level display.
		if (starNum > 0) {
			int type = (int)(DataManager.playerData.sceneType);
			WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().refreshScene(type);
		}
		
		setStarState (1, starNum >= 1);
		setStarState (2, starNum >= 2);
		setStarState (3, starNum >= 3);
		
		// A negative starCount shows neither view.
		success.SetActive(starNum > 0);
		fail.SetActive (starNum == 0);
	}
	
	/// <summary>
	/// 初始化材料信息.
	/// </summary>
	private void initMaterial()
	{
		// Reward counts stay 0 when tempReward has no entry. The cloth slot always uses type 4400,
		// and the weapon slot uses the current material id.
		if (GameLogic.instance.gameOverManager.taskData.tempReward.ContainsKey (GoodsType.PROP_CLOTH)) {
			clothMaterialNum = GameLogic.instance.gameOverManager.taskData.tempReward [GoodsType.PROP_CLOTH];
		}
		clothMaterial.initData (new PropInfo(4400,clothMaterialNum));
		
		int materialType = PropTool.getCurrentMaterialId();
		if (GameLogic.instance.gameOverManager.taskData.tempReward.ContainsKey ((GoodsType)materialType)) {
			weaponMaterialNum = GameLogic.instance.gameOverManager.taskData.tempReward [(GoodsType)materialType];
		}
		weaponMaterial.initData (new PropInfo(materialType,weaponMaterialNum));
	}
	
	/// <summary>
	/// 设置星星的状态（点亮或是不点亮）.
	/// </summary>
	/// <param name="star">需要点亮的星星序号.</param>
	/// <param name="show">是否需要点亮.</param>
	private void setStarState(int star, bool show){
		// When show is false nothing changes, so the star keeps the state it already has.
		if (show) {
			transform.FindChild("Star_on"+star).gameObject.SetActive(true);
			transform.FindChild("Star_off"+star).gameObject.SetActive(false);
		}
	}
	
	// 点击按钮
	private void ClickTryAgainBack(GameObject go) {
		// close runs first, and with stars it also grants the rewards through closeSelf(false).
		// The current level's check point is then reopened.
		close ();
		int checkPointId = DataManager.playerData.level;
		int senceType = (int)(DataManager.playerData.sceneType);
		SceneForUiHandler.closeUI();
		
		WindowManager.instance.CreatWindow(WindowType.checkPoint).GetComponent<CheckPointHandler>().openCheckPoint(checkPointId, senceType);
	}
	
	private void ChoiceNextLevel(GameObject go){
		// The close and next buttons are disabled before closeSelf so they are not pressed again
		// during the transition.
		if (nextLevelBtn.GetComponent<ButtonClick>().isEnabled) {
			UITool.setEnable(closeBtn.transform, false);
			UITool.setEnable(nextLevelBtn.transform, false);
			closeSelf ();
		}
	}
	
	private void closeSelf(bool showNextPoint = true)
	{
		SceneForUiHandler.closeUI();
		
		int checkPointId = DataManager.playerData.level;
		int senceType = (int)(DataManager.playerData.sceneType);
		
		// Only when leaving the last level of a scene does this advance to the next scene type. If
		// sceneData has an entry for that scene and it is open, its check points are shown;
		// otherwise scene selection opens on it. With 3 scenes, leaving scene 1 tries scene 2.
		// Leaving scene 2 gives 3, which is past the array, so scene selection is shown.
		if(showNextPoint && UITool.isLastLevelOfScene(checkPointId, senceType))
		{
			checkPointId = 1;
			senceType++;
			WindowManager.instance.DestoryWindow(WindowType.checkPoint);
			if(DataManager.sceneLevelData.sceneData.Length > senceType && DataManager.sceneLevelData.sceneData[senceType].isOpen)
			{
				CheckPointHandler checkPointHandle = WindowManager.instance.ShowWindow(WindowType.checkPoint).GetComponent<CheckPointHandler>();
				checkPointHandle.initData(senceType);
			}
			else
			{		
				SelectLevelHandler checkHandle = WindowManager.instance.ShowWindow(WindowType.sceneLevel).GetComponent<SelectLevelHandler>();
				checkHandle.openSence(senceType);
			}
		}
		
		// The reward animations below run in both the retry and next paths, whichever branch was
		// taken above.
		if (clothMaterialNum > 0) {
			WindowManager.instance.StartCoroutine (UITool.AddProp (clothMaterial.icon.transform, 4400, 1, 1, 30));
		}
		
		if (weaponMaterialNum > 0) {
			WindowManager.instance.StartCoroutine (UITool.AddProp (weaponMaterial.icon.transform, 4700, 1, 1, 30));
		}
		
		WindowManager.instance.StartCoroutine(showPowerEffect());
		WindowManager.instance.StartCoroutine(showCoinEffect());
		
		PropInfo[] rewards = GameLogic.instance.gameOverManager.taskData.rewardProps;
		if (rewards != null && rewards.Length > 0) {
			WindowManager.instance.StartCoroutine(showRewardEffect(rewards));
		}
	}
	
	private IEnumerator showPowerEffect()
	{
		int energy = GameLogic.instance.gameOverManager.taskData.energy;
		if (energy > 0) {
			Transform item1 = WindowManager.instance.CreatWindow(WindowType.sceneLevel).GetComponent<SelectLevelHandler>().powerIcon;
			// Energy is added only after the icon has finished flying to the scene window's power
			// icon.
			yield return WindowManager.instance.StartCoroutine(UITool.flyEffect(powerIcon, item1,false,false,180));
			
			PropTool.AddProp(new PropInfo(9003, energy), PropGetChannel.CHECKPOINT_REWARD);
			WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().refreshPower();
		}
	}
	
	private IEnumerator showCoinEffect()
	{
		int sliverCoin = GameLogic.instance.gameOverManager.taskData.silverCoin;
		if (sliverCoin > 0) 
		{
			// Coins are added at once. The four fly effects that follow, 0.1 seconds apart, only
			// animate the gain.
			PropTool.AddProp(new PropInfo(9002, sliverCoin), PropGetChannel.CHECKPOINT_REWARD);
			WindowManager.instance.currentWindows [WindowType.sceneLevel].GetComponent<SelectLevelHandler> ().refreshSliverCoin ();
			
			Transform item1 = WindowManager.instance.CreatWindow(WindowType.sceneLevel).GetComponent<SelectLevelHandler>().sliverIcon;
			WindowManager.instance.StartCoroutine(UITool.flyEffect(coinIcon, item1,false,false,180));
			
			yield return new WaitForSeconds(0.1f);
			WindowManager.instance.StartCoroutine(UITool.flyEffect(coinIcon, item1,false,false,180));
			yield return new WaitForSeconds(0.1f);
			WindowManager.instance.StartCoroutine(UITool.flyEffect(coinIcon, item1,false,false,180));
			yield return new WaitForSeconds(0.1f);
			WindowManager.instance.StartCoroutine(UITool.flyEffect(coinIcon, item1,false,false,180));
		}
		
		// Reached even when no coins were earned, so this coroutine is what triggers
		// hideAndDelayClose.
		yield return new WaitForSeconds(0.3f);
		WindowManager.instance.StartCoroutine (hideAndDelayClose(3));
	}
	
	private IEnumerator showRewardEffect(PropInfo[] props)
	{	
		for (int i=0; i<props.Length; i++)
		{
			PropInfo prop = props[i];
			// Plays one animation per unit of each reward, 0.1 seconds apart: rewards with counts
			// 2 and 3 give five animations over about half a second.
			for( int j=0; j<prop.count; j++ )
			{
				WindowManager.instance.StartCoroutine(UITool.AddProp(UITool.getPosition(HideItem),prop.type,0.1f,0.5f,30));
				yield return new WaitForSeconds(0.1f);
			}
		}	
	}
}
