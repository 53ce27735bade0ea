/*
 * Drives the monthly sign-in calendar from DataManager.uiModel.signInModel. init lays the month
 * out on a fixed 42-cell grid (six rows of seven), shifted by the weekday of the 1st, and marks
 * signed and special days. Selecting a day shows its rewards and turns the sign and retroactive
 * buttons on or off. Signing, retroactive signing and claiming a cumulative reward each broadcast
 * a message. Each then checks signInModel again right after the broadcast to decide whether the
 * action succeeded before playing effects and refreshing the view. Cumulative rewards come in four
 * tiers that unlock at every seven total sign-ins.
 */
using System;
using UnityEngine;
using System.Collections;
using GameModel;
using LitJson;

public class SignDailyHandler : UIHandler {

	private const int ITEM_NUMS = 42;
	private const int TOTALSIGN_REWARD_NUM = 4;
	private const string TODAY_LABEL = "SignInWord_TodaySignInSprice";
	private const string TOMORROW_LABEL = "SignInWord_TomorrowSignInSprice";
	private const string RECEIVED_SPRITE_NAME = "ReceiveedWord";
	
	public Transform DayItems;
	public GameObject DayItemPrefab;
	/// <summary>
	/// Holds two reward slot layouts: a two-slot row (Reward2_*) and a three-slot row (Reward3_*).
	/// </summary>
	public Transform CurrentDayRewards;
	public Transform TotalSignRewards;
	public UISprite DayLabel;
	public UISprite TodayLabel;
	public UILabel Day;
	public UILabel Month;
	public UILabel RetroactivePriceLabel;
	public UILabel TotalSignDays;
	public UISprite RetroactiveBtn;
	public UISprite RetroactiveBtnLabel;
	public Transform SignBtn;
	
	private SignInModel signInModel;
	/// <summary>
	/// Weekday of the month's first day, with Sunday as 0. It is the offset between a zero-based
	/// day index and its grid cell.
	/// </summary>
	private int firstDayOfWeek;
	/// <summary>
	/// The grid cell that currently shows the selection mark; Retroactive reads the chosen day from
	/// it.
	/// </summary>
	private Transform lastSelectDayItem;
	
	private void createDayItem(){
		Transform item = (Instantiate(DayItemPrefab) as GameObject).transform;
		item.parent = DayItems;
		item.localScale = Vector3.one;
		item.localPosition = new Vector3(item.localPosition.x, item.localPosition.y, 0);
		if(item.GetComponent<UIPanel>() != null){
			Destroy(item.GetComponent<UIPanel>());
		}
	}
	
	protected override void init() {
		UIEventListener.Get(SignBtn.FindChild("Btn").gameObject).onClick = Sign;
		UIEventListener.Get(RetroactiveBtn.gameObject).onClick = Retroactive;
		for(int i = 0; i < TOTALSIGN_REWARD_NUM; i++){
			UIEventListener.Get(TotalSignRewards.GetChild(i).FindChild("GetButton").FindChild("Btn").gameObject).onClick = Receive;
		}
		for(int i = 0; i < ITEM_NUMS; i++){
			// Click handlers sit on each cell's "BoxClider" child; SelectDayItem reads the day
			// from that child's parent.
			UIEventListener.Get(DayItems.GetChild(i).FindChild("BoxClider").gameObject).onClick = SelectDayItem;
		}
		
		signInModel = DataManager.uiModel.signInModel;
		bool[] signedDays = signInModel.signedDays;
		int days =  signedDays.Length;
		refreshSignDays();
		Month.text = getMonthStr(signInModel.month);
		RetroactivePriceLabel.text = 20+"";
		DateTime temp = new DateTime(signInModel.year, signInModel.month,1);
		firstDayOfWeek = (int)temp.DayOfWeek;
		// Cell i shows day i - firstDayOfWeek + 1. For a 31-day month starting on Wednesday (3),
		// cells 0–2 and 34–41 are hidden and day 1 is cell 3.
		for(int i = 0; i<ITEM_NUMS; i++){
			int day = i-firstDayOfWeek;
			if(day < 0 || day >= days){
				DayItems.GetChild(i).gameObject.SetActive(false);	
			}else{
				DayItems.GetChild(i).FindChild("Day").GetComponent<UILabel>().text = (day+1)+"";
				if(SignConstants.getSpecialDayIndex(day+1) != -1) {
					DayItems.GetChild(i).FindChild("Day").gameObject.SetActive(false);
					DayItems.GetChild(i).FindChild("SpeicalDayIcon").gameObject.SetActive(true);
				}else{
					DayItems.GetChild(i).FindChild("Day").gameObject.SetActive(true);
					DayItems.GetChild(i).FindChild("SpeicalDayIcon").gameObject.SetActive(false);
				}
				if(signedDays[day]){
					DayItems.GetChild(i).FindChild("SignMark").gameObject.SetActive(true);
				}else{
					DayItems.GetChild(i).FindChild("SignMark").gameObject.SetActive(false);
				}
				// Stores the one-based day on the cell; selection and retroactive signing read it
				// back from here.
				DayItems.GetChild(i).GetComponent<SignDayItemHandler>().day = day+1;
			}
		}
		
		initLastDayRewards();
		// signInModel.day is today's one-based day, so the view opens with today selected.
		selectDayItem(signInModel.day);
	}
	
	private static string getMonthStr(int month) {
		if(month > 10) {
			return "0"+month % 10 + "月";
		} else if(month == 10) {
			return "0月";
		}
		return month % 10 + "月";
	}
	
	/// <summary>
	/// With one reward, only the middle slot of the three-slot row is used. Two rewards use the
	/// two-slot row. Any other count fills all three slots from props[0..2].
	/// </summary>
	private void refreshRewards(int day){
		PropInfo[] props = getRewards(day);
		int num = props.Length;
		if(num == 1){
			CurrentDayRewards.FindChild("Reward2_0").gameObject.SetActive(false);
			CurrentDayRewards.FindChild("Reward2_1").gameObject.SetActive(false);
			CurrentDayRewards.FindChild("Reward3_0").gameObject.SetActive(false);
			CurrentDayRewards.FindChild("Reward3_1").gameObject.SetActive(true);
			CurrentDayRewards.FindChild("Reward3_2").gameObject.SetActive(false);
			PropTool.initPropInfo(props[0], CurrentDayRewards.FindChild("Reward3_1"));
		}else if(num == 2){
			CurrentDayRewards.FindChild("Reward2_0").gameObject.SetActive(true);
			CurrentDayRewards.FindChild("Reward2_1").gameObject.SetActive(true);
			CurrentDayRewards.FindChild("Reward3_0").gameObject.SetActive(false);
			CurrentDayRewards.FindChild("Reward3_1").gameObject.SetActive(false);
			CurrentDayRewards.FindChild("Reward3_2").gameObject.SetActive(false);
			PropTool.initPropInfo(props[0], CurrentDayRewards.FindChild("Reward2_0"));
			PropTool.initPropInfo(props[1], CurrentDayRewards.FindChild("Reward2_1"));
		} else {
			CurrentDayRewards.FindChild("Reward2_0").gameObject.SetActive(false);
			CurrentDayRewards.FindChild("Reward2_1").gameObject.SetActive(false);
			CurrentDayRewards.FindChild("Reward3_0").gameObject.SetActive(true);
			CurrentDayRewards.FindChild("Reward3_1").gameObject.SetActive(true);
			CurrentDayRewards.FindChild("Reward3_2").gameObject.SetActive(true);
			PropTool.initPropInfo(props[0], CurrentDayRewards.FindChild("Reward3_0"));
			PropTool.initPropInfo(props[1], CurrentDayRewards.FindChild("Reward3_1"));
			PropTool.initPropInfo(props[2], CurrentDayRewards.FindChild("Reward3_2"));
		}
	}
	
	private PropInfo[] getRewards(int day){
		return SignConstants.getReward(signInModel.year, signInModel.month, day);
	}
	
	private void initLastDayRewards(){
		for(int i = 0; i < TOTALSIGN_REWARD_NUM; i++){
			// For each of the four tiers, the claimed flag and total sign count decide the button.
			// Tier i opens at (i+1)*7 total sign-ins. For example, 15 total enables tiers 0 and 1
			// if unclaimed. Claimed tiers show the received sprite.
			bool received = signInModel.continueSignReward[i];
			
			PropTool.initPropInfo(SignConstants.getContinueSignRewards(i), TotalSignRewards.GetChild(i).FindChild("Rewards"));
			// This looks up the button by the name "SignRewardItem"+i, while other lines use
			// GetChild(i). Tier children must therefore be named in child order;
			// receiveLastSignReward also depends on that naming.
			UITool.setBtnEnable(TotalSignRewards.FindChild("SignRewardItem" + i).FindChild("GetButton"), signInModel.totleSignNum >= (i + 1) * 7 && !received);
			
			if(received){
				TotalSignRewards.GetChild(i).FindChild("GetButton").FindChild("BtnName").GetComponent<UISprite>().spriteName = RECEIVED_SPRITE_NAME;
			}
		}
	}
	
	/// <summary>
	/// index is zero-based, unlike selectDayItem's one-based day.
	/// </summary>
	private void refreshDayItem(int index){
		int realIndex = index + firstDayOfWeek;
		if(signInModel.signedDays[index]){
			DayItems.GetChild(realIndex).FindChild("SignMark").gameObject.SetActive(true);
		}else{
			DayItems.GetChild(realIndex).FindChild("SignMark").gameObject.SetActive(false);
		}
	}
	
	private void refreshSignDays(){
		TotalSignDays.text = signInModel.totleSignNum+"";
		initLastDayRewards();
	}
	
	/// <summary>
	/// day is one-based. Today shows the today label, and the sign button is enabled only if today
	/// is unsigned. Other days show their number with signing disabled. Retroactive signing is
	/// offered only for unsigned days before today.
	/// </summary>
	private void selectDayItem(int day){
		DayLabel.gameObject.SetActive(day != signInModel.day);
		Day.gameObject.SetActive(day != signInModel.day);
		TodayLabel.gameObject.SetActive(day == signInModel.day);
		if(day == signInModel.day && !signInModel.signedDays[signInModel.day - 1]){
			UITool.setBtnEnable(SignBtn, true);
		} else {
			UITool.setBtnEnable(SignBtn, false);
			Day.text = string.Empty + day;
		}
		if(day < signInModel.day && !signInModel.signedDays[day - 1]){
			RetroactiveBtn.transform.parent.gameObject.SetActive(true);
		}else{
			RetroactiveBtn.transform.parent.gameObject.SetActive(false);
		}
		refreshRewards(day);
		if(lastSelectDayItem != null){
			lastSelectDayItem.FindChild("SelectMark").gameObject.SetActive(false);
		}
		// Day 1 with firstDayOfWeek 3 maps to cell 3, matching the layout built in init.
		lastSelectDayItem = DayItems.GetChild(day - 1+firstDayOfWeek);
		lastSelectDayItem.FindChild("SelectMark").gameObject.SetActive(true);
	}
	
	private void Sign(GameObject o) {
		// Runs on WindowManager's instance so the coroutine is not tied to this handler's object.
		WindowManager.instance.StartCoroutine(Sign());
	}
	
	private IEnumerator Sign() {
		if(SignBtn.FindChild("Btn").GetComponent<ButtonClick>().isEnabled){
			// Disabling the button first keeps repeated clicks from broadcasting twice while the
			// reward effect plays.
			SignBtn.FindChild("Btn").GetComponent<ButtonClick>().setEnabled(false);
			if(!signInModel.signedDays[signInModel.day - 1]){
				JsonData jd = new JsonData();
				jd["day"] = signInModel.day;
				HMessage.BroadcastMessage("sign_day", jd);
				// Success is judged by whether the broadcast marked today as signed; if it did
				// not, the button is enabled again.
				if(signInModel.signedDays[signInModel.day - 1]){
					yield return WindowManager.instance.StartCoroutine(showRewardEffect(signInModel.day));
					refreshSignDays();
					// Moves the selection to tomorrow unless today is the last day of the month.
					if(signInModel.day < signInModel.signedDays.Length) {
						selectDayItem(signInModel.day + 1);
					}
					refreshDayItem(signInModel.day - 1);
					WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().refreshSignBtnState(null);
				} else {
					SignBtn.FindChild("Btn").GetComponent<ButtonClick>().setEnabled(true);
				}
			}
		}
	}
	
	/// <summary>
	/// Uses the same slot layout as refreshRewards. Flights for earlier slots start without
	/// waiting, and only the last one is awaited, so the caller resumes when that one ends.
	/// </summary>
	private IEnumerator showRewardEffect(int day) {
		PropInfo[] props = getRewards(day);
		int propNum = props.Length;
		if(propNum == 1){
			PropItemHandler propItem = CurrentDayRewards.FindChild("Reward3_1").GetComponent<PropItemHandler>();
			yield return WindowManager.instance.StartCoroutine(UITool.AddProp(propItem.icon.transform, propItem.info.type, 1f, 1, 30));
		}else if(propNum == 2){
			PropItemHandler propItem1 = CurrentDayRewards.FindChild("Reward2_0").GetComponent<PropItemHandler>();
			WindowManager.instance.StartCoroutine(UITool.AddProp(propItem1.icon.transform, propItem1.info.type, 1f, 1, 30));
			PropItemHandler propItem2 = CurrentDayRewards.FindChild("Reward2_1").GetComponent<PropItemHandler>();
			yield return WindowManager.instance.StartCoroutine(UITool.AddProp(propItem2.icon.transform, propItem2.info.type, 1f, 1, 30));
		} else {
			PropItemHandler propItem1 = CurrentDayRewards.FindChild("Reward3_0").GetComponent<PropItemHandler>();
			WindowManager.instance.StartCoroutine(UITool.AddProp(propItem1.icon.transform, propItem1.info.type, 1f, 1, 30));
			PropItemHandler propItem2 = CurrentDayRewards.FindChild("Reward3_1").GetComponent<PropItemHandler>();
			WindowManager.instance.StartCoroutine(UITool.AddProp(propItem2.icon.transform, propItem2.info.type, 1f, 1, 30));
			PropItemHandler propItem3 = CurrentDayRewards.FindChild("Reward3_2").GetComponent<PropItemHandler>();
			yield return WindowManager.instance.StartCoroutine(UITool.AddProp(propItem3.icon.transform, propItem3.info.type, 1f, 1, 30));
		}
	}
	
	private void Retroactive(GameObject o) {
		WindowManager.instance.StartCoroutine(Retroactive());
	}
	
	private IEnumerator Retroactive() {
		// The day to sign is whichever cell was last selected, not necessarily today.
		int day = lastSelectDayItem.GetComponent<SignDayItemHandler>().day;

		if(!signInModel.signedDays[day - 1]){
			JsonData jd = new JsonData();
			jd["day"] = day;
			HMessage.BroadcastMessage("sign_day", jd);
			if(signInModel.signedDays[day - 1]){
				yield return WindowManager.instance.StartCoroutine(showRewardEffect(day));
				refreshSignDays();
				refreshDayItem(day - 1);
				// i begins at day, which is the zero-based index of the following day, so the
				// selection moves to the next unsigned day after the one just signed. If no later
				// day is unsigned, the selection stays put.
				for(int i = day; i < signInModel.signedDays.Length; i++){
					if(!signInModel.signedDays[i]) {
						selectDayItem(i + 1);
						break;
					}
				}
			}
		}
	}	
	
	private void SelectDayItem(GameObject o) {
		selectDayItem(o.transform.parent.GetComponent<SignDayItemHandler>().day);
	}
	
	private void Receive(GameObject o) {
		WindowManager.instance.StartCoroutine(receiveLastSignReward(o));
	}
	
	private IEnumerator receiveLastSignReward(GameObject o){
		string parentName = o.transform.parent.parent.name;
		// The tier index is the last character of the button's grandparent name. For example,
		// "SignRewardItem2" gives 2, so this supports at most ten tiers.
		int index = int.Parse(parentName.Substring(parentName.Length - 1, 1));
		JsonData jd = new JsonData();
		jd["index"] = index;
		HMessage.BroadcastMessage("receive_last_sign_reward", jd);
		// The reward is treated as claimed only if the broadcast set its flag. Each active reward
		// item then animates, 0.5 s apart.
		if(signInModel.continueSignReward[index]){
			initLastDayRewards();
			PropInfo[] propInfos = SignConstants.getContinueSignRewards(index);
			for(int i = 0; i < propInfos.Length; i++){
				Transform item = TotalSignRewards.GetChild(index).FindChild("Rewards").GetChild(i);
				if(item.active){
					WindowManager.instance.StartCoroutine(UITool.AddProp(item.GetComponent<PropItemHandler>().icon.transform, item.GetComponent<PropItemHandler>().info.type, 1f, 1f, 30));
				}
				yield return new WaitForSeconds(0.5f);
			}
		}
	}
}
