/*
 * Bottom-bar prop slot: shows its stock or, at zero, an add icon, and switches its PinBallEffect
 * on or off.
 */
using UnityEngine;

//主游戏界面底部的道具item
public class BottomItemHandler : PropItemHandler
{
	public PinBallEffect effect;
	public GameObject addIcon;

	public override void setNum(int count)
	{
		this.info.count = count;
		// Negative counts are treated as empty too.
		this.addIcon.SetActive(count <= 0);
		if (count > 0)
		{
			num.text = numPrefix + count;
		}
		else
		{
			num.text = string.Empty;	
		}
	}

	public void startEffect()
	{
		this.effect.setEnable(true);
	}

	public void stopEffect()
	{
		this.effect.setEnable(false);
	}
}
