/*
 * Yes/no dialog: initData shows it with a message and optional callbacks, and either button closes
 * the window before running its callback, if any.
 */
using UnityEngine;

public class TipsForSyncDataHandler : UIHandler
{
	public UILabel desc;
	public GameObject yesBtn;
	public GameObject noBtn;

	private UITool.VoidDelegate yesMethod;
	private UITool.VoidDelegate noMethod;

	protected override void init()
	{
		base.init();
		// The click targets are the "Btn" children, while the "BtnName" children below only carry
		// the localized captions.
		UIEventListener.Get(this.yesBtn.transform.FindChild("Btn").gameObject).onClick = clickYesBtn;
		UIEventListener.Get(this.noBtn.transform.FindChild("Btn").gameObject).onClick = clickNoBtn;
		
		yesBtn.transform.FindChild("BtnName").GetComponent<UILabel>().text = LanguageResources.get("YES");
		noBtn.transform.FindChild("BtnName").GetComponent<UILabel>().text = LanguageResources.get("NO");
	}

	public void initData(string msg, UITool.VoidDelegate yesMethod = null, UITool.VoidDelegate noMethod = null)
	{
		gameObject.SetActive (true);
		desc.text = msg;
		// Passing null for either callback makes that button just close the dialog.
		this.yesMethod = yesMethod;
		this.noMethod = noMethod;
	}

	private void clickYesBtn(GameObject o)
	{
		close ();
		if (yesMethod != null)
		{
			yesMethod();
		}
	}
	
	private void clickNoBtn(GameObject o)
	{
		close ();
		if (noMethod != null)
		{
			noMethod();
		}
	}
}
