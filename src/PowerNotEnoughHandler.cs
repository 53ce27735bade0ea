/*
 * Offers three energy props (4600, 4601, 4602), purchase of the last two, and a full energy
 * refill. initData records the level and scene it was opened for, with -1 meaning none, and wires
 * the buttons and title. It then calls customRefresh to fill the prop counts and the energy timer.
 * Using a prop sends an oper_prop message. After the fly animation, refreshTime redraws the energy
 * count and decides whether Continue or Buy is shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// 能量不足提示对话框.
/// </summary>
public class PowerNotEnoughHandler : UIHandler {
	
	public UILabel fillPowerPrice;
	public UILabel currentPower;
	public UILabel powerTime;
	
	public GameObject UsePowerBtn1;//使用按钮
	public GameObject UsePowerBtn2;
	public GameObject UsePowerBtn3;
	public GameObject BuyPowerBtn2;//购买按钮
	public GameObject BuyPowerBtn3;
	public GameObject FillPowerBtn;//直接购买能量到最大值按钮

	public GameObject ContinueBtn;
	
	public Transform item1;
	public Transform item2;
	public Transform item3;
	
	/// <summary>
	/// Stays -1 until initData; a senceLevel of -1 puts the dialog in the mode without a Continue
	/// button.
	/// </summary>
	private int senceLevel = -1;
	private int senceType = -1;
	
	protected override void onStart(){

	}
	
	public override void customRefresh(){
		refreshItems();
		refreshTime();
	}
	
	public void initData(int senceLevel, int senceType)
	{
		this.senceLevel = senceLevel;
		this.senceType = senceType;
		
		UIEventListener.Get(UsePowerBtn1).onClick = UsePower1;
		UIEventListener.Get(UsePowerBtn2).onClick = UsePower2;
		UIEventListener.Get(UsePowerBtn3).onClick = UsePower3;
		UIEventListener.Get(BuyPowerBtn2).onClick = BuyPower2;
		UIEventListener.Get(BuyPowerBtn3).onClick = BuyPower3;
		
		// Continue is only wired when a level was given; FillPowerBtn gets the same handler either
		// way.
		if(senceLevel != -1)
		{
			UIEventListener.Get(ContinueBtn).onClick = ContinueGame;
			UIEventListener.Get(FillPowerBtn).onClick = BuyFullPower;
			transform.FindChild("Title").GetComponent<UILabel>().text = LanguageResources.get("REVOVER_POWER_TITLE1");
		}
		else
		{
			UIEventListener.Get(FillPowerBtn).onClick = BuyFullPower;
			transform.FindChild("Title").GetComponent<UILabel>().text = LanguageResources.get("REVOVER_POWER_TITLE2");
		}
		transform.FindChild("Desc").GetComponent<UILabel>().text = LanguageResources.get("REVOVER_POWER_DESC");
		customRefresh();
	}
	
	
	private void refreshItems()
	{
		int num1 = PropTool.getPropNum(4600);
		int num2 = PropTool.getPropNum(4601);
		int num3 = PropTool.getPropNum(4602);
		
		item1.FindChild("Prop").FindChild("Num").GetComponent<UILabel>().text = "" + num1;
		item2.FindChild("Prop").FindChild("Num").GetComponent<UILabel>().text = "" + num2;
		item3.FindChild("Prop").FindChild("Num").GetComponent<UILabel>().text = "" + num3;

		// Items 2 and 3 swap their power display for a buy button when none are owned, while item
		// 1 has no buy button. Counts and frames are hidden at zero, and an icon rocks only while
		// its prop is owned.
		item2.FindChild("BuyBtn").gameObject.SetActive (num2 <= 0);
		item3.FindChild("BuyBtn").gameObject.SetActive (num3 <= 0);

		item2.FindChild("Power").gameObject.SetActive (num2 > 0);
		item3.FindChild("Power").gameObject.SetActive (num3 > 0);
		
		
		item1.FindChild("Prop").FindChild("Num").gameObject.SetActive(num1 > 0);
		item2.FindChild("Prop").FindChild("Num").gameObject.SetActive(num2 > 0);
		item3.FindChild("Prop").FindChild("Num").gameObject.SetActive(num3 > 0);
		
		item1.FindChild("Prop").FindChild("NumFrame").gameObject.SetActive(num1 > 0);
		item2.FindChild("Prop").FindChild("NumFrame").gameObject.SetActive(num2 > 0);
		item3.FindChild("Prop").FindChild("NumFrame").gameObject.SetActive(num3 > 0);
		
		if (num1 > 0) {
			item1.FindChild("Prop").FindChild ("ItemIcon").GetComponent<RockWaveAnimation>().startRock();
		}else{
			item1.FindChild("Prop").FindChild ("ItemIcon").GetComponent<RockWaveAnimation>().stopRock();
		}
		
		if (num2 > 0) {
			item2.FindChild("Prop").FindChild ("ItemIcon").GetComponent<RockWaveAnimation>().startRock();
		}else{
			item2.FindChild("Prop").FindChild ("ItemIcon").GetComponent<RockWaveAnimation>().stopRock();
		}
		
		if (num3 > 0) {
			item3.FindChild("Prop").FindChild ("ItemIcon").GetComponent<RockWaveAnimation>().startRock();

		}else{
			item3.FindChild("Prop").FindChild ("ItemIcon").GetComponent<RockWaveAnimation>().stopRock();
		}
	}
	
	private void ContinueGame(GameObject o)
	{
		// Starts the game through the rule window only if one is open; the dialog closes either
		// way.
		if(senceType != -1 && WindowManager.instance.currentWindows.ContainsKey(WindowType.rule))
		{
			WindowManager.instance.currentWindows[WindowType.rule].GetComponent<RulePanelHandler>().startGame(null);
		}
		base.close();
	}
	
	private void BuyFullPower(GameObject o)
	{
		HMessage.BroadcastMessage("recoverAllPower", null);
		refreshTime();
	}
	
	private void UsePower1(GameObject o)
	{
		UsePower (o, 4600);
	}
	
	private void UsePower2(GameObject o)
	{
		// Falls back to buying when none are owned; UsePower1 has no such fallback.
		if (PropTool.getPropNum (4601) > 0) {
			UsePower(o, 4601);
		}
		else{
			BuyPower(4601);
		}
	}
	
	private void UsePower3(GameObject o)
	{
		if (PropTool.getPropNum(4602) > 0) {
			UsePower(o, 4602);
		}
		else{
			BuyPower(4602);
		}
	}
	
	
	private void UsePower(GameObject o,int propId)
	{
		// Nothing happens when no prop is owned. At or above MAX_POWER_VALUE a tip is shown
		// instead, so no prop is spent.
		if (PropTool.getPropNum(propId) <= 0) {
			return;
		}
		if(EnergySystem.getEnergy() >= EnergySystem.MAX_POWER_VALUE)
		{
			UITool.showTips(LanguageResources.get("YOUR_POWER_IS_FULL"));
			return;
		}
		
		
		JsonData harm = new JsonData ();
		harm["propOperType"] = 1;
		PropInfo[] props = new PropInfo[]{new PropInfo(propId,1)};
		// props is sent as a JSON string of a one-element PropInfo array, not as a nested JSON
		// object.
		harm["props"] = LitJson.JsonMapper.ToJson(props);
		HMessage.BroadcastMessage("oper_prop", harm);
		refreshItems ();
		// Prop counts refresh at once, but the energy text waits until the fly effect from the
		// clicked button reaches PowerIcon.
		WindowManager.instance.StartCoroutine(showPowerEffect(o.transform));
	}

	private IEnumerator showPowerEffect(Transform item){
		
		yield return WindowManager.instance.StartCoroutine(UITool.flyEffect(UITool.getPosition(item), transform.FindChild("PowerIcon"),false,120));
		refreshTime ();
	}
	
	
	
	private void BuyPower2(GameObject o)
	{
		BuyPower (4601);
	}
	
	private void BuyPower3(GameObject o)
	{
		BuyPower (4602);
	}
	
	private void BuyPower(int propId)
	{
		UITool.buyProp (propId, 1);
	}
	
	public void refreshTime()
	{
		// Unity's overloaded == is true for a destroyed component, so a late call, such as from
		// showPowerEffect finishing after close, returns here.
		if(this == null || transform == null)
		{
			return;
		}
		
		long energy = EnergySystem.getEnergy();
		
		// 除以用于恢复一颗能量的时间
		int num = (int)(energy / 360000L);
		
		// num truncates, so energy 900000 shows 2 out of MAX_POWER_NUM.
		currentPower.text = num + "/" + EnergySystem.MAX_POWER_NUM;
		
		// Without a level, Buy is always shown and Continue hidden.
		if(senceLevel == -1)
		{
			transform.FindChild("ContinueBtn").gameObject.SetActive(false);
			transform.FindChild("BuyBtn").gameObject.SetActive(true);
			
			fillPowerPrice.text = EnergySystem.getPriceRecoverEnergy() + "";
			// Below 5, the timer counts up to 1800000, which is 5 × 360000, the value where num
			// reaches 5. For example, energy 900000 leaves 900000, divided by 1000 to 900 before
			// ConvertTime. From 5 up to MAX_POWER_NUM it counts to the full amount instead.
			if (num < 5) {
				powerTime.text = UITool.ConvertTime((int)((1800000L - energy) / 1000),false) + LanguageResources.get("RECOVER_POWER",5 + "");
			}
			else if (num < EnergySystem.MAX_POWER_NUM){
				long ss = EnergySystem.MAX_POWER_NUM * 360000L - energy;
				powerTime.text = UITool.ConvertTime((int)(ss / 1000),true) + LanguageResources.get("RECOVER_POWER",EnergySystem.MAX_POWER_NUM+"");
			}else{
				powerTime.text = LanguageResources.get("RECOVER_POWER_FULLPOWER");
			}
		}
		else
		{
			// With a level, Continue appears once num reaches 5. Below that, Buy is shown and its
			// price is updated.
			if (num < 5) {
				powerTime.text = UITool.ConvertTime((int)((1800000L - energy) / 1000),false) + LanguageResources.get("RECOVER_POWER",5 + "");
				
				transform.FindChild("ContinueBtn").gameObject.SetActive(false);
				transform.FindChild("BuyBtn").gameObject.SetActive(true);
				
				fillPowerPrice.text = EnergySystem.getPriceRecoverEnergy() + "";
			}
			else if (num < EnergySystem.MAX_POWER_NUM){
				long ss = EnergySystem.MAX_POWER_NUM * 360000L - energy;
				
				powerTime.text = UITool.ConvertTime((int)(ss / 1000),true) + LanguageResources.get("RECOVER_POWER",EnergySystem.MAX_POWER_NUM+"");
				transform.FindChild("ContinueBtn").gameObject.SetActive(true);
				transform.FindChild("BuyBtn").gameObject.SetActive(false);
			}else{
				powerTime.text = LanguageResources.get("RECOVER_POWER_FULLPOWER");
				transform.FindChild("ContinueBtn").gameObject.SetActive(true);
				transform.FindChild("BuyBtn").gameObject.SetActive(false);
			}
		}
	}
}
