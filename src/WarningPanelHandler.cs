/*
 * Error panel: initData picks the button caption and action from the error code, and a
 * "get_data_finish" message, subscribed in onStart, closes the panel and may offer a restart.
 */
using UnityEngine;
using LitJson;

//错误提示面板
public class WarningPanelHandler : UIHandler
{
	public UILabel desc;
	public UILabel btnName;
	public GameObject btn;
	private int errorCode = -1;

    protected override void onStart()
    {
		HMessage.AddListenMessage("get_data_finish", showRestartGamePanel);
    }

	private void showRestartGamePanel(JsonData jd)
	{
		// isRestart must parse as an int; 1 shows a single-yes tip whose button restarts the game.
		bool isNeedRestartGame = int.Parse(jd["isRestart"].ToString()) == 1;
		if (isNeedRestartGame)
		{
			UITool.showTips(LanguageResources.get("RESTART_GAME"),TipsHandler.JUST_YES,restartGame);
		}
		this.close();
	}

	private void restartGame()
	{
		MagicTool.ReStartGame();
	}
	
	public void initData(int errorCode)
	{
		this.errorCode = errorCode;
		desc.text = "     " + LanguageResources.getErrorMsg(errorCode);
		if (errorCode == 1048 || errorCode == 1049)
		{
			btnName.text = LanguageResources.get("RECOVER_DATA");	
		}
		else
		{
			btnName.text = LanguageResources.get("MAKE_SURE");	
		}
		UIEventListener.Get(this.btn).onClick = clickBtn;
	}
	
	private void clickBtn(GameObject o)
	{
		// 1048 and 1049 start a data sync through a waiting panel with no close button and no
		// callbacks, so failures fall to its default error handling; 212 exits the game.
		if (errorCode == 1048 || errorCode == 1049)
		{
			GameObject obj = WindowManager.instance.ShowWindow(WindowType.wattingPanel);
			obj.GetComponent<WattingPanelHandler>().initData(1005, LanguageResources.get("SYNCING_DATA"), null, null, false);
			JsonData jd = new JsonData();
			jd["cmd"] = 1005;
			HMessage.BroadcastMessage("get_ui_data", jd);
		}
		else if (errorCode == 212)
		{
			MagicTool.ExistGame();
		}
		else
		{
			this.close();
		}
	}
}
