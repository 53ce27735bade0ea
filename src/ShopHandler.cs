/*
 * Runs the shop window, which has four tabs: packages, props, pets and recharge. The tab bar and
 * the selection shade come from TablePanelHandler. init records the shade's edge positions before
 * base.init, because base.init selects tab 0 through the override below, and that override reads
 * those positions. delayInit fills each tab's table with items built from ShopConstants and the
 * sorted recharge keys, then lays every table out. The coin labels animate from their current
 * value to the player's current counts whenever refresh runs.
 */
using UnityEngine;
using System.Collections.Generic;
using GameModel;

public class ShopHandler : TablePanelHandler {
	
	public const int PACKAGE_INDEX = 0;
	public const int PROP_INDEX = 1;
	public const int PET_INDEX = 2;
	public const int RECHARGE_INDEX = 3;
	public GameObject rechargeBtn;
	public GameObject SHOP_ITEM;
	public GameObject PACKAGE_ITEM;
	public GameObject RECHARGE_ITEM;
	public UILabel happyCoinNum;
	public UILabel sliverCoinNum;
	
	/// <summary>
	/// Starting local x of the shade's "left" and "right" children; setSelectIndex widens or
	/// restores the shade relative to these.
	/// </summary>
	private float leftBtnShadePositionX;
	private float rightBtnShadePositionX;
	
	protected override void init() {
		UIEventListener.Get(rechargeBtn).onClick = gotoRechargeSheet;
		// These must be read before base.init, since base.init calls setSelectIndex(0), which uses
		// both values.
		leftBtnShadePositionX = btnShade.FindChild("left").localPosition.x;
		rightBtnShadePositionX = btnShade.FindChild("right").localPosition.x;
		base.init ();
		// Sets the coin labels directly with no animation; later refreshes animate from this
		// value.
		happyCoinNum.GetComponent<CoinAnimation>().setValue(DataManager.playerData.goldCoinCount);
		sliverCoinNum.GetComponent<CoinAnimation>().setValue(DataManager.playerData.silverCoinCount);
	}
	
	public override void refresh(){
		refreshSliverCoin();
		refreshHappyCoin();
	}
	
	public override void customRefresh() {
		refresh();	
	}
	
	public void refreshSliverCoin() {
		CoinAnimation ca = sliverCoinNum.GetComponent<CoinAnimation>();
		// Starting from the shown value rather than the previous target makes a refresh during an
		// animation continue smoothly from where it is.
		ca.from = ca.value;
		ca.to = DataManager.playerData.silverCoinCount;
		ca.Play();
	}
	
	public void refreshHappyCoin(){
		CoinAnimation ca = happyCoinNum.GetComponent<CoinAnimation>();
		ca.from = ca.value;
		ca.to = DataManager.playerData.goldCoinCount;
		ca.Play();
	}
	
	/// <summary>
	/// Each item creator parents its item under the first child of its tab page, so each table is
	/// repositioned only after all items are added.
	/// </summary>
	protected override void delayInit() {
		int index = 0;
		foreach(ShopPackageInfo info in ShopConstants.packages){
			createPackageItem(index++, info);
		}
		
		foreach(ShopPropInfo info in ShopConstants.list1){
			createPropItem(info, PROP_INDEX);
		}
		
		foreach(ShopPropInfo info in ShopConstants.list2){
			// The second prop list goes to the pet tab, because 2 equals PET_INDEX.
			createPropItem(info, 2);
		}
		
		List<int> rechargeKeys = new List<int>();
		foreach(int key in Launcher.RECHARGE_KEYS){
			rechargeKeys.Add(key);
		}
		
		// Keys are sorted so a key of 0, if present, comes first. rechargeKeys[0] is read without
		// a check, so RECHARGE_KEYS must not be empty.
		rechargeKeys.Sort();
		int j = 0;
		// When the lowest key is 0, one special item is made from either recharge info 0 or the
		// info of the next key, depending on OtherInfo.GetValue(1). Setting j to 2 skips both
		// keys. For example, keys {0,1,3,5} give one item for 0 or 1, then items for 3 and 5.
		if(rechargeKeys[j] == 0){
			if(!OtherInfo.GetValue(1)){
				firstRechargeItem = createRechargeItem(ShopConstants.rechargeInfos[0]);
			}else{
				firstRechargeItem = createRechargeItem(ShopConstants.rechargeInfos[rechargeKeys[1]]);
			}
			j = 2;
		}

		for(; j < rechargeKeys.Count; j++){
			createRechargeItem(ShopConstants.rechargeInfos[rechargeKeys[j]]);
		}
		
		tablePanel.transform.GetChild(PACKAGE_INDEX).GetChild(0).GetComponent<UITable>().Reposition();
		tablePanel.transform.GetChild(PROP_INDEX).GetChild(0).GetComponent<UITable>().Reposition();
		tablePanel.transform.GetChild(PET_INDEX).GetChild(0).GetComponent<UITable>().Reposition();
		tablePanel.transform.GetChild(RECHARGE_INDEX).GetChild(0).GetComponent<UITable>().Reposition();
	}
	
	/// <summary>
	/// Builds the item from the prefab, fills in its data and attaches it to the package table. It
	/// resets scale to one and z to 0 so the table's local layout applies, and removes any UIPanel
	/// the prefab carries.
	/// </summary>
	private Transform createPackageItem(int index, ShopPackageInfo info){
		Transform item = (Instantiate(PACKAGE_ITEM) as GameObject).transform;
		item.GetComponent<ShopPackageItemHandler>().initData(index, info);
		item.parent = tablePanel.transform.GetChild(PACKAGE_INDEX).GetChild(0);
		item.FindChild("BackGroud").GetComponent<MultiDraggablePanel>().init(tablePanel);
		item.localScale = Vector3.one;
		item.localPosition = new Vector3(item.localPosition.x, item.localPosition.y, 0);
		if(item.GetComponent<UIPanel>() != null){
			Destroy(item.GetComponent<UIPanel>());
		}
		return item;
	}
	
	/// <summary>
	/// index picks the tab page to fill, which is PROP_INDEX or PET_INDEX in delayInit.
	/// </summary>
	private Transform createPropItem(ShopPropInfo info, int index){
		Transform item = (Instantiate(SHOP_ITEM) as GameObject).transform;
		item.GetComponent<ShopPropItemHandler>().initData(info);
		item.parent = tablePanel.transform.GetChild(index).GetChild(0);
		item.FindChild("BackGroud").GetComponent<MultiDraggablePanel>().init(tablePanel);
		item.localScale = Vector3.one;
		item.localPosition = new Vector3(item.localPosition.x, item.localPosition.y, 0);
		if(item.GetComponent<UIPanel>() != null){
			Destroy(item.GetComponent<UIPanel>());
		}
		return item;
	}
	
	private Transform createRechargeItem(RechargeInfo rechargeInfo){
		Transform item = (Instantiate(RECHARGE_ITEM) as GameObject).transform;
		item.GetComponent<ShopRechargeItemHandler>().initData(rechargeInfo);
		item.parent = tablePanel.transform.GetChild(RECHARGE_INDEX).GetChild(0);
		item.FindChild("BackGroud").GetComponent<MultiDraggablePanel>().init(tablePanel);
		item.localScale = Vector3.one;
		item.localPosition = new Vector3(item.localPosition.x, item.localPosition.y, 0);
		if(item.GetComponent<UIPanel>() != null){
			Destroy(item.GetComponent<UIPanel>());
		}
		return item;
	}

	/// <summary>
	/// Holds the item made for recharge key 0. It stays null when the lowest key is not 0, so
	/// refreshFirstRechargeItem does nothing in that case.
	/// </summary>
	private Transform firstRechargeItem;
	
	public void refreshFirstRechargeItem(){
		if(firstRechargeItem != null){
			firstRechargeItem.GetComponent<ShopRechargeItemHandler>().refresh();
		}
	}
	
	/// <summary>
	/// Switches to the recharge tab as if its button had been clicked. The optional GameObject lets
	/// this method serve as a UIEventListener click handler.
	/// </summary>
	public void gotoRechargeSheet(GameObject o = null){
		clickSelectBtn(btns[RECHARGE_INDEX].gameObject);
	}
	
	public void openBuyPanel(ShopPropInfo info){
		GameObject panel = WindowManager.instance.CreatWindow(WindowType.buyProp, 0.1f);
		// The 1 passed along with the prop info is a fixed argument of BuyPropHandler.initData.
		panel.GetComponent<BuyPropHandler>().initData(info, 1);
	}
	
	public void openBuyPanel(ShopPackageInfo info) {
		GameObject panel = WindowManager.instance.CreatWindow(WindowType.buyPackage, 0.1f);
		panel.GetComponent<BuyPackageHandler>().initData(info, this);
	}
	
	public void openBuyPanel(RechargeInfo info) {
		// Recharge items open the recharge panel for gold coins, passing the single recharge id.
		TORVORIXTool.showRechargePanel(RechargeType.BUY_GOLD_COIN, new int[]{ info.id});
	}
	
	private void clickSelectBtn(GameObject o){
		string name = o.name;
		// Button names are "btn" plus an index, so "btn3" gives Substring(3, 1) = "3", which
		// selects index 3.
		int index = int.Parse(name.Substring(BTN.Length, name.Length - BTN.Length));
		tablePanel.setSelectIndex(index);
	}
	
	public override void setSelectIndex (int index)
	{
		base.setSelectIndex (index);
		Vector3 left = btnShade.FindChild("left").localPosition;
		Vector3 right = btnShade.FindChild("left").localPosition;
		// On the pet tab, the shade's children move 20 units further apart; on any other tab they
		// return to the recorded positions.
		if(index == PET_INDEX) {
			btnShade.FindChild("left").localPosition = new Vector3(leftBtnShadePositionX - 20, left.y, left.z);
			btnShade.FindChild("right").localPosition = new Vector3(rightBtnShadePositionX + 20, right.y, right.z);
		} else {
			btnShade.FindChild("left").localPosition = new Vector3(leftBtnShadePositionX, left.y, left.z);
			btnShade.FindChild("right").localPosition = new Vector3(rightBtnShadePositionX, right.y, right.z);
		}
		
		// The recharge shortcut button is hidden while the recharge tab is open.
		rechargeBtn.transform.parent.gameObject.SetActive(index != RECHARGE_INDEX);
	}
}
