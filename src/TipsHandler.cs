/*
 * Shared message dialog with three layouts chosen by initData's type: a button-less toast that
 * fades out by itself after two seconds, a single-yes prompt, or a yes/no prompt, plus a recharge
 * variant whose yes button shows a coin icon and price. All three yes-style buttons go to one
 * handler, so yesMethod is the confirm callback whichever layout is showing. The message label
 * sits higher whenever buttons are shown, and isCloseSelf decides whether a click also closes the
 * window before the callback runs.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class TipsHandler :UIHandler {

	public const int NORMAL = 0; //什么按键都没有
	public const int MAKE_SURE = 1; //有两个按键（好坏）
	public const int JUST_YES = 2; //有一个按键（好）
	public const int RECHARGE = 3; //充值
	
	private const float wait_second = 2;
	private const float alpha_duration = 0.5f;

	public UILabel desc;
	public GameObject yesBtn;
	public GameObject noBtn;
	public GameObject justYesBtn;
	public GameObject rechargeYesBtn;
	
	private UITool.VoidDelegate yesMethod;
	private UITool.VoidDelegate noMethod;
	private bool isClose = false;
	/// <summary>
	/// Label y with no buttons; HAS_BTN_POSITION_Y below is used whenever a button row is shown.
	/// </summary>
	private float POSITION_Y = 118;

	private float HAS_BTN_POSITION_Y = 160;
	private bool isCloseSelf = true;

	protected override void init()
	{
		base.init ();
		UIEventListener.Get(this.yesBtn.transform.FindChild("Btn").gameObject).onClick = clickYesBtn;
		UIEventListener.Get(this.noBtn.transform.FindChild("Btn").gameObject).onClick = clickNoBtn;
		UIEventListener.Get(this.justYesBtn.transform.FindChild("Btn").gameObject).onClick = clickYesBtn;
		UIEventListener.Get(this.rechargeYesBtn.transform.FindChild("Btn").gameObject).onClick = clickYesBtn;
		
		yesBtn.transform.FindChild("BtnName").GetComponent<UILabel>().text = LanguageResources.get("YES");
		justYesBtn.transform.FindChild("BtnName").GetComponent<UILabel>().text = LanguageResources.get("YES");
		noBtn.transform.FindChild("BtnName").GetComponent<UILabel>().text = LanguageResources.get("NO");
	}

	public void recharge(string msg, GoodsType resourceType, int price, UITool.VoidDelegate yesMethod, UITool.VoidDelegate noMethod= null)
	{
		this.rechargeYesBtn.transform.FindChild("CoinIcon").GetComponent<UISprite>().spriteName = PropTool.getCoinUrl((int) resourceType);
		this.rechargeYesBtn.transform.FindChild("Price").GetComponent<UILabel>().text = string.Empty + price;
		gameObject.SetActive (true);
		desc.text = msg;
		
		Vector3 pos = desc.transform.localPosition;
		desc.transform.localPosition = new Vector3(pos.x, HAS_BTN_POSITION_Y, pos.z);
		this.rechargeYesBtn.SetActive(true);
		this.noBtn.SetActive(true);
		this.yesMethod = yesMethod;
		this.noMethod = noMethod;
		// recharge leaves isCloseSelf unchanged, so it is true unless an earlier initData call on
		// this instance passed false.
		this.transform.collider.enabled = true;
	}

	public void initData(string msg, int type= NORMAL, UITool.VoidDelegate yesMethod = null, UITool.VoidDelegate noMethod = null, bool isCloseSelf = true)
	{
		this.isCloseSelf = isCloseSelf;
		gameObject.SetActive (true);
		desc.text = msg;

		Vector3 pos = desc.transform.localPosition;
		// MAKE_SURE, RECHARGE and any other value fall through to the yes/no branch; only NORMAL
		// and JUST_YES get their own layouts.
		if (type == NORMAL)
		{
			desc.transform.localPosition = new Vector3(pos.x, POSITION_Y, pos.z);
			// The timer runs on WindowManager, and disabling the collider keeps the toast from
			// catching clicks while it waits.
			WindowManager.instance.StartCoroutine(closeSelf());
			this.transform.collider.enabled = false;
		}
		else if (type == JUST_YES)
		{
			desc.transform.localPosition = new Vector3(pos.x, HAS_BTN_POSITION_Y, pos.z);
			this.justYesBtn.SetActive(true);
			this.yesMethod = yesMethod;
			this.transform.collider.enabled = true;
		}
		else
		{
			desc.transform.localPosition = new Vector3(pos.x, HAS_BTN_POSITION_Y, pos.z);
			this.yesBtn.SetActive(true);
			this.noBtn.SetActive(true);
			this.yesMethod = yesMethod;
			this.noMethod	= noMethod;
			this.transform.collider.enabled = true;
		}
	}

	public void StopAll()
	{
		isClose = true;
	}

	private IEnumerator closeSelf()
	{
		yield return new WaitForSeconds(wait_second);
		// this != null uses Unity's destroyed-object check, so a dialog already destroyed, or one
		// stopped by StopAll, is left alone.
		if (this != null && !isClose)
		{
			GameObjectTool.SetObjectPosition(gameObject, 0, 0, -100);
			StartCoroutine(TAnimationTool.YieldDestroyObjectWithAlpha(gameObject, alpha_duration));
			// The toast removes itself from currentWindows directly while its fade-and-destroy
			// runs, rather than going through close.
			WindowManager.instance.currentWindows.Remove(type);
		}
		
	}
	
	private void clickYesBtn(GameObject o)
	{
		if (isCloseSelf)
		{
			this.close();
		}

		if (yesMethod != null)
		{
			yesMethod();
		}
	}
	
	private void clickNoBtn(GameObject o)
	{
		if (isCloseSelf)
		{
			this.close();
		}
		if (noMethod != null)
		{
			noMethod();
		}
	}
}
