/*
 * Modal waiting panel: initData stores a command id and success and fail callbacks, then starts a
 * three-cloud animation driven by Update. When a "data_is_ready" message arrives the panel closes
 * and dispatches on its state, where 0 means success; closing it by hand instead broadcasts a
 * cancel message.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class WattingPanelHandler : UIHandler
{
	public delegate void ExecuteMode(JsonData jd);
	private const int POINT_NUM = 3;

	public UILabel desc;
	public Transform[] items;

	private ExecuteMode successMethod;
	private ExecuteMode failMethod;
	private int dataCmd = -1;

	private int currentPointNum;
	/// <summary>
	/// Starting at 0.9 against a 1 s gap lets the first step fire after only about 0.1 s.
	/// </summary>
	private float timeDelay = 0.9f;
	public float TIME_GAP = 1f;
	private Vector3 oldPosition;
	private bool isStop = true;

	protected override void init()
	{
		HMessage.AddListenMessage("data_is_ready", onDataReady);
		oldPosition = items[0].FindChild("Cloud").localPosition;
	}

	public void initData(int dataCmd, string text, ExecuteMode successMethod, ExecuteMode failMethod = null, bool needCloseBtn = true)
	{
		this.dataCmd = dataCmd;
		this.successMethod = successMethod;
		this.failMethod = failMethod;
		this.desc.text = text;
		isStop = false;
		ButtonClick button = closeBtn.GetComponent<ButtonClick>();
		// UIHandler.close(GameObject) disables this button when clicked, so it is re-enabled for
		// each new wait.
		button.setEnabled(true);
		closeBtn.gameObject.SetActive(needCloseBtn);
	}

	void Update()
	{
		timeDelay += Time.deltaTime;
		if (timeDelay >= TIME_GAP && !isStop)
		{
			// The counter cycles 1, 2, 3, 0: each step shows one more cloud and the 0 step hides
			// all three again.
			if (currentPointNum >= POINT_NUM)
			{
				currentPointNum = 0;
			}
			else
			{
				++currentPointNum;
			}
			WindowManager.instance.StartCoroutine(showItemEffect());
			// Subtracting instead of zeroing keeps the leftover time, so steps stay on the
			// TIME_GAP rhythm.
			timeDelay -= TIME_GAP;
		}
	}

	private void reset()
	{
		items[0].gameObject.SetActive(false);
		items[1].gameObject.SetActive(false);
		items[2].gameObject.SetActive(false);
		items[0].FindChild("Cloud").localPosition = oldPosition;
		items[1].FindChild("Cloud").localPosition = oldPosition;
		items[2].FindChild("Cloud").localPosition = oldPosition;
		items[0].FindChild("Cloud").localScale = Vector3.one;
		items[1].FindChild("Cloud").localScale = Vector3.one;
		items[2].FindChild("Cloud").localScale = Vector3.one;
	}

	private IEnumerator showItemEffect()
	{
		if (currentPointNum == 0)
		{
			reset();
		}
		else
		{
			Transform item = items[currentPointNum - 1];
			Transform cloud = item.FindChild("Cloud");
			if (item != null)
			{
				item.gameObject.SetActive(true);
				StartCoroutine(item.FindChild("CloudSlauncher").GetComponent<AtlasImageAnimation>().YieldPlay());
				yield return new WaitForSeconds(0.25f);
				if (cloud != null)
				{
					StartCoroutine(UITool.ShowLineAniamtion(cloud, cloud.localPosition + new Vector3(0f, 50f, 0f), new Vector3(50f,50f,50f), 50));
				}
			}
		}
	}

	private void onDataReady(JsonData jd)
	{
		// base.close skips this class's close override, so no cancel message is sent for a
		// finished request.
		base.close();
		this.isStop = true;
		int state = int.Parse(jd["state"].ToString());
		if (state == 0)
		{
			if (successMethod != null)
			{
				successMethod(jd);
			}
		}
		else
		{
			if (failMethod != null)
			{
				failMethod(jd);
			}
			else
			{
				// Without a fail callback, a sign-in request that failed for lack of network gets
				// an auto-closing tip, and any other error goes to UITool.handlerError.
				if (dataCmd == Command.GET_SIGN_INFO && state == ErrorCode.network_connect_faile)	//签到没网提示
				{
					UITool.showTips(LanguageResources.get("SIGN_NO_NETWORK_TIPS"), TipsHandler.NORMAL);
				}
				else
				{
					UITool.handlerError(state);
				}
			}
		}
		successMethod = null;
		failMethod = null;
	}

	public override void close()
	{
		HMessage.BroadcastMessage("canceel_get_ui_data");
		base.close();
		this.isStop = true;
	}

	protected override void playSound()
	{
	}
}
