/*
 * Update-progress window driven by "update_process" messages. Each percentage moves a snail marker
 * and the panel clip so the bar fills from the left; a negative value closes the window with an
 * error tip, and 100 or more closes it with a finish tip whose callback restarts the game.
 */
using UnityEngine;
using LitJson;

public class GameUpdateHandler : UIHandler {

	private float progressBarLength;

	public UILabel tips;
	public UILabel percentLabel;
	public UILabel packageLabel;

	public UIPanel progressPanel;
	public GameObject snail;

	protected override void init ()
	{
		// The package size text comes from getSizeStr, which reads the pending update size from
		// AssetsUpdate.
		packageLabel.text = LanguageResources.get ("GAME_UPDATE_PROGRESS_TIPS" ,getSizeStr ());
		tips.text = LanguageResources.get ("GAME_UPDATE_WATIING_TIPS");
		setProgressBarValue (0);
		HMessage.AddListenMessage ("update_process", setPercent);
		// The bar's full length is the x scale of the panel's first child.
		progressBarLength = progressPanel.transform.GetChild (0).localScale.x;
	}

	/// <summary>
	/// Below 1000 the size is shown as-is in KB; otherwise it is divided by 1024 with one decimal,
	/// e.g. 1536 gives "1.5MB" and 1000 gives "1.0MB".
	/// </summary>
	public static string getSizeStr(){
		int size = AssetsUpdate.instance.updateAssetsSize;
		if (size < 1000) {
			return size + "KB";
		} else {
			return ((float)size/1024).ToString ("#0.0") + "MB";
		}
	}

	private void setPercent(JsonData jd){
		int percent = (int)jd ["process"];
		setProgressBarValue (percent);
	}


	private void setProgressBarValue(int percent){
		if (percent < 0) {
			close();
			UITool.showTips (LanguageResources.get ("GAME_UPDATE_ERROR") , 2 , null , null , true );
		}else{
			// With a length of 400 and 25 percent, x is 100 and the clip x becomes -300, revealing
			// the left quarter.
			float x = ((float)percent/100) * progressBarLength;
			Vector4 clip = progressPanel.clipRange;
			snail.transform.localPosition = new Vector3(x, 0, 0 );
			progressPanel.clipRange = new Vector4 (x-progressBarLength, clip.y, clip.z, clip.w);
			percentLabel.text = percent + "%";
			if (percent >= 100) {
				close();
				UITool.showTips (LanguageResources.get ("GAME_UPDATE_FINISH") , 2 , MagicTool.ReStartGame , null , false );
			}
		}
	}

}
