/*
 * Guide text popup: initData plays the popup sound, sets the message and moves the panel to a grid
 * position, e.g. xAlign -1 and yAlign 1 give (-550, 380).
 */
using UnityEngine;

public class GuideTipsHandler : UIHandler {

	public UILabel desc;

	public Transform panel;

	private const int X = 550;

	private const int Y = 380;

	public void initData(string msg, int xAlign, int yAlign){
		SoundManager.PlayOneShotSound(AudioType._提示窗口弹出音效 , 1);
		desc.text = msg;
		panel.localPosition = new Vector3 (xAlign * X, yAlign * Y, 0);
	}

	protected override void playSound ()
	{

	}

}
