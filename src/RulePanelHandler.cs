/*
 * Sets up the pre-level panel: the rule icons and texts for the level's task conditions, and three
 * temporary props that can be bought or cancelled through broadcast messages. initData fills the
 * panel and starts the open effect, which sets hasShowEffect so the base class may run its
 * init-finish step. startGame checks power, then showPowerEffect spends it, hides both level
 * windows, broadcasts open_check_point and leaves only the bought prop icons visible.
 * showBuyPropEffect later plays those icons into the scene UI and closes the panel, and close
 * broadcasts a cancel of temporary purchases.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class RulePanelHandler : UIHandler
{
	public GameObject StartGameBtn;
	public Transform RulePanel;
	public Transform Items;
	public Transform powerIcon;
	private int senceLevel;
	private int senceType;
	public UILabel title;
	/// <summary>
	/// Prop id for each of the three item slots, by slot index; set in initData.
	/// </summary>
	private int[] propIds;
	/// <summary>
	/// Bought flag for each slot, indexed like propIds and rebuilt from DataManager.BuyTempProp by
	/// refreshTempProps.
	/// </summary>
	private bool[] buyStates;
	/// <summary>
	/// Stays false until showOpenEffect finishes, which holds back canExcuteInitMethod until then.
	/// </summary>
	private bool hasShowEffect;
	/// <summary>
	/// Factor applied to condition icons after MakePixelPerfect, e.g. a 100-pixel sprite ends up 75
	/// pixels at the default 0.75.
	/// </summary>
	public float iconRatio = 0.75f;
	protected override void init()
	{
		UIEventListener.Get(this.StartGameBtn).onClick = new UIEventListener.VoidDelegate(this.startGame);
	}
	protected override IEnumerator showWaveEffect()
	{
		return null;
	}
	protected override bool canExcuteInitMethod()
	{
		return base.canExcuteInitMethod() && this.hasShowEffect;
	}
	public void initData(int senceLevel, int senceType)
	{
		this.senceLevel = senceLevel;
		this.senceType = senceType;
		// Starts with no slot bought; only refreshTempProps sets entries to true.
		this.buyStates = new bool[3];
		// senceLevel is 1-based, so level 1 reads specialLevels[0]; a value of 1 marks a level
		// whose slots show ForbidIcon and get no click handler.
		bool flag = DataManager.sceneLevelData.sceneData[senceType].specialLevels[senceLevel - 1] == 1;
		for (int i = 0; i < 3; i++)
		{
			Transform child = this.Items.GetChild(i);
			GameObject gameObject = child.FindChild("Item").FindChild("Box").gameObject;
			if (flag)
			{
				child.FindChild("ForbidIcon").gameObject.SetActive(true);
				child.FindChild("Coin").gameObject.SetActive(false);
			}
			else
			{
				UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(this.buyItem);
			}
		}
		// flag2 records any condition of type 5 and flag3 any of type 6.
		TaskCondition[] taskCondition = MagicTool.GetTaskCondition(this.senceType, this.senceLevel);
		int num = taskCondition.Length;
		bool flag2 = false;
		bool flag3 = false;
		for (int j = 0; j < num; j++)
		{
			if (taskCondition[j].conditionType == 5)
			{
				flag2 = true;
			}
			if (taskCondition[j].conditionType == 6)
			{
				flag3 = true;
			}
		}
		this.propIds = new int[]
		{
			4000,
			4006,
			4007
		};
		if (flag3)
		{
			// A type-6 condition swaps the third slot's prop for 4004, the same id whose picture
			// marks type-6 rule icons below.
			this.propIds[2] = 4004;
		}
		for (int k = 0; k < 3; k++)
		{
			Transform transform = this.Items.GetChild(k).FindChild("Item");
			transform.GetComponent<PropItemHandler>().initData(new PropInfo(this.propIds[k], 1));
			this.Items.GetChild(k).FindChild("Coin").FindChild("Price").GetComponent<UILabel>().text = string.Empty + TempPropConstants.getPrice(this.propIds[k]);
		}
		// Picks the panel variant by condition count, plus an "s" suffix when there are two or
		// more conditions and one is type 5, e.g. three conditions with a type 5 give "Rule3s".
		string text = "Rule" + num;
		if (num >= 2)
		{
			text += ((!flag2) ? string.Empty : "s");
		}
		Transform transform2 = this.RulePanel.FindChild(text);
		transform2.gameObject.SetActive(true);
		// With a type-5 condition the loop starts at 1, so icon slot Item0 keeps its prefab
		// sprite.
		for (int l = (!flag2) ? 0 : 1; l < num; l++)
		{
			UISprite component = transform2.FindChild("Item" + l).FindChild("Item").GetComponent<UISprite>();
			if (taskCondition[l].conditionType == 4 || taskCondition[l].conditionType == 3)
			{
				// For types 3 and 4 the sprite also carries the goods type, e.g. type 3 with
				// goodsType 12 gives "condition3_12_on".
				component.spriteName = string.Concat(new object[]
				{
					"condition",
					taskCondition[l].conditionType,
					"_",
					taskCondition[l].goodsType,
					"_on"
				});
				component.MakePixelPerfect();
				Vector3 localScale = component.transform.localScale;
				component.transform.localScale = localScale * this.iconRatio;
			}
			else if (taskCondition[l].conditionType == 6)
			{
				component.spriteName = PropTool.getPngUrl(4004);
				component.transform.localScale = new Vector3(70f, 70f, 1f);
			}
			else
			{
				component.spriteName = "condition" + taskCondition[l].conditionType + "_on";
				component.MakePixelPerfect();
				Vector3 localScale2 = component.transform.localScale;
				component.transform.localScale = localScale2 * this.iconRatio;
			}
		}
		for (int m = 0; m < num; m++)
		{
			// Descriptions get a "1.", "2." prefix only when there is more than one condition.
			transform2.FindChild("Desc" + m).GetComponent<UILabel>().text = ((num <= 1) ? string.Empty : (m + 1 + ".")) + LanguageResources.getEnumLanguage((ConditionType)((byte)taskCondition[m].conditionType), new string[]
			{
				PropConstants.getPropName(taskCondition[m].goodsType)
			});
		}
		// Shows the stage as "(senceType + 1)-level", e.g. senceType 0 and level 5 give "1-5",
		// followed by the scene name.
		this.title.text = LanguageResources.get("CHECK_POINT_NUM", new string[]
		{
			string.Concat(new object[]
			{
				this.senceType + 1,
				"-",
				this.senceLevel
			})
		}) + ":" + LanguageResources.getSenceName(this.senceType, this.senceLevel);
		WindowManager.instance.StartCoroutine(this.showOpenEffect());
	}
	public void startGame(GameObject go)
	{
		if (this.StartGameBtn.GetComponent<ButtonClick>().isEnabled)
		{
			// 5 matches the amount of prop 9003 that showPowerEffect deducts.
			if (EnergySystem.getPowerNum() < 5)
			{
				GameObject gameObject = WindowManager.instance.ShowWindow(WindowType.powerNotEnough, 0f);
				gameObject.GetComponent<PowerNotEnoughHandler>().initData(this.senceLevel, this.senceType);
				return;
			}
			// Disables the escape key and both buttons so the panel cannot be closed or started
			// twice while the power animation runs.
			WindowManager.instance.setEscBtnState(-1);
			UITool.setEnable(this.StartGameBtn.transform, false);
			UITool.setEnable(this.closeBtn.transform, false);
			WindowManager.instance.StartCoroutine(this.showPowerEffect());
		}
	}
	protected IEnumerator showOpenEffect()
	{
		WaveEffect effect = base.gameObject.GetComponent<WaveEffect>();
		if (effect == null)
		{
			// Adds a UIHandlerWaveEffect when the window has no WaveEffect of its own.
			effect = (TAnimationTool.CheckComponent<UIHandlerWaveEffect>(base.gameObject) as WaveEffect);
		}
		yield return WindowManager.instance.StartCoroutine(effect.yiledPlay());
		if (DataManager.sceneLevelData.sceneData[this.senceType].specialLevels[this.senceLevel - 1] != 1)
		{
			// Slots 0 and 1 start 0.1 seconds apart without waiting; only slot 2's effect is
			// awaited, so the flag below is set once all three have played.
			for (int i = 0; i < 2; i++)
			{
				WaveEffect childEffect = this.Items.GetChild(i).FindChild("Item").FindChild("Icon").GetComponent<WaveEffect>();
				childEffect.play();
				yield return new WaitForSeconds(0.1f);
			}
			WaveEffect childEffect2 = this.Items.GetChild(2).FindChild("Item").FindChild("Icon").GetComponent<WaveEffect>();
			yield return WindowManager.instance.StartCoroutine(childEffect2.yiledPlay());
		}

		this.hasShowEffect = true;
		excuteInitFinishMethod();
	}
	private IEnumerator showPowerEffect()
	{
		Transform item1 = WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().powerIcon;
		// The deduction is made before the fly animation starts.
		PropTool.AddProp(new PropInfo(9003, -5), PropGetChannel.CONSUME);
		yield return WindowManager.instance.StartCoroutine(UITool.flyEffect(item1, this.powerIcon, false, true, 180));
		WindowManager.instance.HideWindow(WindowType.checkPoint, 0.01f);
		WindowManager.instance.HideWindow(WindowType.sceneLevel, 0.01f);
		SoundManager.StopLoopSound(AudioType._开心锤子主界面, 0f, true);
		JsonData jsonData = new JsonData();
		jsonData["senceType"] = this.senceType;
		jsonData["level"] = this.senceLevel;
		HMessage.BroadcastMessage("open_check_point", jsonData);
		// Hides every top-level child except Items, and inside Items keeps only bought slots with
		// just their Icon showing, ready for showBuyPropEffect.
		for (int i = 0; i < base.transform.childCount; i++)
		{
			Transform child = base.transform.GetChild(i);
			if (!child.name.Equals("Items"))
			{
				child.gameObject.SetActive(false);
			}
			else
			{
				for (int j = 0; j < this.propIds.Length; j++)
				{
					if (this.buyStates[j])
					{
						child.GetChild(j).FindChild("BuyedFrame").gameObject.SetActive(false);
						child.GetChild(j).FindChild("Coin").gameObject.SetActive(false);
						child.GetChild(j).FindChild("Item").FindChild("Box").gameObject.SetActive(false);
						child.GetChild(j).FindChild("Item").FindChild("Icon").gameObject.SetActive(true);
					}
					else
					{
						child.GetChild(j).gameObject.SetActive(false);
					}
				}
			}
		}

		WindowManager.instance.hidePublicShade(this.type);
	}
	private void refreshTempProps()
	{
		List<int> buyTempProp = DataManager.BuyTempProp;
		for (int i = 0; i < 3; i++)
		{
			// Reads DataManager.BuyTempProp after buyItem's broadcast, so Coin and BuyedFrame
			// follow whatever that list holds at this point.
			this.buyStates[i] = buyTempProp.Contains(this.propIds[i]);
			this.Items.GetChild(i).FindChild("Coin").gameObject.SetActive(!this.buyStates[i]);
			this.Items.GetChild(i).FindChild("BuyedFrame").gameObject.SetActive(this.buyStates[i]);
		}
	}
	public IEnumerator showBuyPropEffect(SceneForUiHandler handler)
	{
		int lastBuyItem = -1;
		// Finds the highest bought slot; stays -1 when nothing was bought, in which case the panel
		// closes at once.
		for (int i = this.propIds.Length - 1; i >= 0; i--)
		{
			if (this.buyStates[i] && lastBuyItem == -1)
			{
				lastBuyItem = i;
				break;
			}
		}
		// Earlier bought slots start 0.5 seconds apart without being awaited; the last one is
		// awaited before closing, e.g. states {true, false, true} start slot 0, wait 0.5 seconds,
		// then await slot 2.
		for (int i = 0; i < lastBuyItem; i++)
		{
			if (this.buyStates[i])
			{
				Transform icon = this.Items.GetChild(i).FindChild("Item").FindChild("Icon");
				WindowManager.instance.StartCoroutine(this.showBuyPropItemEffect(icon, handler, (GoodsType)this.propIds[i]));
				yield return new WaitForSeconds(0.5f);
			}
		}
		if (lastBuyItem != -1)
		{
			Transform icon2 = Items.GetChild(lastBuyItem).FindChild("Item").FindChild("Icon");
			yield return WindowManager.instance.StartCoroutine(this.showBuyPropItemEffect(icon2, handler, (GoodsType)this.propIds[lastBuyItem]));
		}
		base.close();
		yield break;
	}
	private IEnumerator showBuyPropItemEffect(Transform icon, SceneForUiHandler handler, GoodsType goodsType)
	{
		yield return WindowManager.instance.StartCoroutine(UITool.showScaleEffect(icon, 1.2f, 0.3f));
		// Started without waiting, so the caller resumes right after the 1.2 scale effect.
		WindowManager.instance.StartCoroutine(handler.AddProp(icon, goodsType, true));
		yield break;
	}
	private void buyItem(GameObject o)
	{
		// The clicked Box sits under Item under the slot, so the slot name's fifth character gives
		// the index, e.g. "Item2" gives 2; only single-digit slots parse.
		string name = o.transform.parent.parent.name;
		int index = int.Parse(name.Substring("Item".Length, 1));
		if (this.buyStates[index])
		{
			JsonData jsonData = new JsonData();
			jsonData["goodsType"] = this.propIds[index];
			// A second click on a bought slot broadcasts a cancel for that prop id.
			HMessage.BroadcastMessage("canccel_buy_temp_prop", jsonData);
		}
		else
		{
			PropInfo[] array = new PropInfo[2];
			int num = this.propIds[index];
			// The purchase is sent as a pair: minus the prop's price in prop 9002 and plus one of
			// the chosen prop.
			array[0] = new PropInfo(9002, -TempPropConstants.getPrice(num));
			array[1] = new PropInfo(num, 1);
			JsonData jsonData2 = new JsonData();
			jsonData2["props"] = JsonMapper.ToJson(array);
			HMessage.BroadcastMessage("buy_temp_prop", jsonData2);
		}
		this.refreshTempProps();
	}
	public override void close()
	{
		WindowManager.instance.StartCoroutine(this.hideAndDelayClose(1f));
		// The null payload carries no goodsType, unlike the single-prop cancel in buyItem.
		HMessage.BroadcastMessage("canccel_buy_temp_prop", null);
	}
}
