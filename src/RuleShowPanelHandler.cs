/*
 * Shows the current map's task conditions as icons in the panel child "Rule{count}", then after
 * one second flies each icon to its matching condition icon in the scene's bottom UI. init sets
 * the sprites and starts showEffect; when the flights end, the bottom UI refreshes its conditions
 * and the panel closes, broadcasting start_game.
 */
using System.Runtime.InteropServices;
using System.Collections;
using UnityEngine;

public class RuleShowPanelHandler : UIHandler
{
	public Transform RulePanel;
	/// <summary>
	/// Left empty so this panel plays no sound from this hook.
	/// </summary>
	protected override void playSound()
	{
	}
	public override void close()
	{
		base.close();
		HMessage.BroadcastMessage("start_game", null);
	}
	private IEnumerator showEffect()
	{
		yield return new WaitForSeconds(1f);
		TaskCondition[] taskConditions = DataManager.mapData.taskConditions;
		int conditionNum = taskConditions.Length;
		string name = "Rule" + conditionNum;
		Transform ruleItem = RulePanel.FindChild(name);
		SceneForUiHandler sceneUi = WindowManager.instance.currentWindows[WindowType.senceBottom].GetComponent<SceneForUiHandler>();
		// All icons but the last fly at the same time; only the last flight is awaited before the
		// refresh and close.
		for (int i = 0; i < conditionNum - 1; i++)
		{
			Transform item = ruleItem.FindChild("Item" + i);
			WindowManager.instance.StartCoroutine(UITool.flyEffect(item, sceneUi.getConditionItemIcon(taskConditions[i]), true, true, 180));
		}
		yield return WindowManager.instance.StartCoroutine(UITool.flyEffect(ruleItem.FindChild("Item" + (conditionNum - 1)), sceneUi.getConditionItemIcon(taskConditions[conditionNum - 1]), true, true, 180));
		sceneUi.firstRefreshConditions();
		close();
		yield break;
	}
	protected override void init()
	{
		TaskCondition[] taskConditions = DataManager.mapData.taskConditions;
		int num = taskConditions.Length;
		string name = "Rule" + num;
		Transform transform = this.RulePanel.FindChild(name);
		transform.gameObject.SetActive(true);
		this.RulePanel.FindChild("Desc").GetComponent<UILabel>().text = LanguageResources.get("CHECKPOINT_CONDITION_DESC", null);
		for (int i = 0; i < num; i++)
		{
			UISprite component = transform.FindChild("Item" + i).GetComponent<UISprite>();
			// Same sprite naming as the pre-level panel, but icons are kept at pixel-perfect size
			// without a scaling ratio.
			if (taskConditions[i].conditionType == 4 || taskConditions[i].conditionType == 3)
			{
				component.spriteName = string.Concat(new object[]
				{
					"condition",
					taskConditions[i].conditionType,
					"_",
					taskConditions[i].goodsType,
					"_on"
				});
				component.MakePixelPerfect();
			}
			else if (taskConditions[i].conditionType == 6)
			{
				component.spriteName = PropTool.getPngUrl(4004);
				component.transform.localScale = new Vector3(70f, 70f, 1f);
			}
			else
			{
				component.spriteName = "condition" + taskConditions[i].conditionType + "_on";
				component.MakePixelPerfect();
			}
		}
		WindowManager.instance.StartCoroutine(this.showEffect());
	}
}
