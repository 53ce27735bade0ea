/*
 * Drives the level-select screen, a horizontally sliding strip of scene cards, plus the top bars
 * for power, stars and coins and the bottom menu buttons. `init` builds one card per scene between
 * two empty placeholder cards, then selects the last open scene and starts `firstShiftX` to slide
 * there. `Press`, `Update`, `setSelectIndex` and `shiftX` share `lastSenceItemIndex` and
 * `autoShift`. While dragging, `Update` derives the selection from the strip position; after
 * release or a tap, `shiftX` animates the strip to the selected card. Broadcast messages and
 * button clicks feed the refresh methods, which redraw the bars through panel clip ranges and
 * toggle highlight effects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GameModel;
using LitJson;
using UnityEngine;

public class SelectLevelHandler : UIHandler
{

    /// <summary>
    /// Scale of the leading empty card, so it takes less room than a full card.
    /// </summary>
    private const float firstNullItemWidthRatio = 0.55f;

    public GameObject composeBtn;

    public GameObject signBtn;

    public GameObject roleBtn;

    public GameObject shopBtn;

    public GameObject rankBtn;

    public GameObject settingBtn;

    public GameObject starRewardBtn;

    public GameObject helpBtn;

    public GameObject retractBtn;

    public GameObject rechargeBtn;

    public GameObject sliverCoinBtn;

    public GameObject powerBtn;

    public GameObject energyBottleBtn;

    public GameObject updateBtn;

    public UIPanel PowerProgressPanel;

    public UIPanel StarRewardProgressPanel;

    public UILabel powerLabel;

    public UILabel remainTimeLable;

    public UILabel starLabel;

	public GameObject sence;

	public GameObject btnsPanel;

	public int ShiftDistance;

	public Transform powerIcon;

	public Transform StarIcon;

	public Transform sliverIcon;

	public Transform gemIcon;

	public UILabel coinValue;

	public UILabel sliverValue;

    private bool isRetract;

	public GameObject SenceItem;

	/// <summary>
	/// Static, so the static `canOpen` and `getLastOpenScene` can read it; holds one entry per
	/// scene.
	/// </summary>
	private static SenceInfo[] senceInfos;

	private Transform[] senceTransforms;

	/// <summary>
	/// True while the strip is moved by animation, false while the player drags it. `Update`
	/// switches between its two modes on this flag.
	/// </summary>
	private bool autoShift = true;

	/// <summary>
	/// Selected card index, from 0 to `senceInfos.Length`; the top value is the trailing empty
	/// card. It is -1 until the first selection, which keeps that first selection silent.
	/// </summary>
	private int lastSenceItemIndex = -1;

	private static Vector3 miniSize = new Vector3 (0.7f, 0.7f, 1f);

	private static Vector3 maxSize = new Vector3 (0.88f, 0.88f, 1f);

	public int senceItemDistance;

	public int senceInitGap;

	/// <summary>
	/// Fraction of `senceItemDistance` a release must travel before `Press` changes the selection.
	/// </summary>
	private float changeIndexRatio = 0.1f;

	/// <summary>
	/// Full bar lengths and the starting clip x, cached in `init`. The refresh methods widen a clip
	/// range from these values to show fill.
	/// </summary>
	private float powerProgressBarLength;

	private float starProgressBarLength;

	private float powerBarSrcPositionX;

	private float starRewardBarSrcPositionX;

	private Vector3 btnsPanelPosition;

	private Vector2 mLastPos;

	/// <summary>
	/// Set once the opening slide ends; `canExcuteInitMethod` waits on it.
	/// </summary>
	private bool hasShiftOver;

	/// <summary>
	/// Sub-page passed to the compose window; `noticeMaterialNumChanged` sets it to 1 or 2.
	/// </summary>
	private int composeIndex = 1;

    protected override void init()
    {
        // 初始化体力值相关属性
        EnergySystem.refreshMaxEnerty();
		UIEventListener.Get (composeBtn).onClick = ClickbottomComposeBack;
		UIEventListener.Get (signBtn).onClick = ClickbottomSignInBack;
        UIEventListener.Get (roleBtn).onClick = ClickbottomRoleBack;
		UIEventListener.Get (shopBtn).onClick = ClickbottomShopBack;
		UIEventListener.Get (rankBtn).onClick = ClickbottomRankBack;
		UIEventListener.Get (settingBtn).onClick = ClickbottomSettingBack;
		UIEventListener.Get (starRewardBtn).onClick = ClickStarRewardBack;
		UIEventListener.Get (helpBtn).onClick = ClickHelpBack;
		UIEventListener.Get (retractBtn).onClick = retractBtnsPanel;
        UIEventListener.Get(sliverCoinBtn).onClick = sliverCoinBtnClick;
        UIEventListener.Get(rechargeBtn).onClick = rechargeBtnClick;
        UIEventListener.Get(powerBtn).onClick = powerBtnClick;
        UIEventListener.Get(energyBottleBtn).onClick = energyBottleClick;
        UIEventListener.Get(updateBtn).onClick = clickUpdateBtn;
        HMessage.AddListenMessage("update_UI_data", refreshCoinOrPower);
        HMessage.AddListenMessage("update_every_second", UITool.eventOnSecond);
        HMessage.AddListenMessage("material_num_changed", materialNumChanged);
        HMessage.AddListenMessage("sign_change", refreshSignBtnState);

        // The bar lengths come from the x scale of each panel's first child. The original clip x
        // positions are saved so fill can be measured from them.
        updateBtn.SetActive(AssetsUpdate.instance.isAssetsUpdate);
        powerProgressBarLength = (PowerProgressPanel.transform.GetChild(0).localScale.x);
        starProgressBarLength = (StarRewardProgressPanel.transform.GetChild(0).localScale.x);
        powerBarSrcPositionX = PowerProgressPanel.clipRange.x;
        starRewardBarSrcPositionX = StarRewardProgressPanel.clipRange.x;
        // Saved home position of the button panel; `retractBtnsPanel` toggles between this and a
        // shifted copy.
        btnsPanelPosition = btnsPanel.transform.localPosition;
        senceInfos = new SenceInfo[DataManager.sceneLevelData.sceneCount];
        senceTransforms = new Transform[senceInfos.Length];

        for (var i = 0; i < senceInfos.Length; i++) {
            senceInfos[i] = new SenceInfo(i);
		}

        // The card container holds, in order: this empty placeholder, one card per scene, and one
        // trailing empty card. Scene i is therefore child i + 1, which every `GetChild(index + 1)`
        // lookup depends on.
        var startFlag = createItem(null);
        startFlag.localScale = new Vector3(firstNullItemWidthRatio, firstNullItemWidthRatio, 1f);
        TAnimationTool.SetObjectAlpha(startFlag.gameObject, 0f);
        for (var i = 0; i < senceInfos.Length; i++)
        {
            senceTransforms[i] = createItem(senceInfos[i]);
        }

        energyBottleBtn.SetActive(Launcher.containsEneryBottle1Recharge);
        createItem(null);
        // The first selection happens before the slide, because `firstShiftX` computes its target
        // from `lastSenceItemIndex`.
        setSelectIndex(getLastOpenScene());
        WindowManager.instance.StartCoroutine(firstShiftX());
        noticeMaterialNumChanged();
        refreshSignBtnState();
        base.init();
    }

    /// <summary>
    /// Scans from the last scene backwards and returns the highest open scene. Returns 0 when none
    /// is open.
    /// </summary>
    private static int getLastOpenScene()
    {
        for (var i = senceInfos.Length - 1; i >= 0; i--)
        {
            if (senceInfos[i].isOpen())
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// Builds one card from the prefab and parents it under the container. `senceInfo` is null for
    /// the two placeholders. Its background drag component gets this handler, and every card starts
    /// at the small scale with z reset to 0.
    /// </summary>
    private Transform createItem(SenceInfo senceInfo)
    {
        var item = (GameObject.Instantiate(SenceItem) as GameObject).transform;
        item.GetComponent<SenceItemHandler>().initData(senceInfo);
        item.parent = sence.transform.GetChild(0);
        item.FindChild("BackGroud").GetComponent<SenceDraggablePanel>().init(this);
        item.localScale = miniSize;
        item.localPosition = new Vector3(item.localPosition.x, item.localPosition.y, 0);
        return item;
    }

    /// <summary>
    /// Restarts the highlight effects that `hide` stops, then redraws all bars, coins and badges.
    /// </summary>
    public override void refresh()
    {
        composeBtn.GetComponent<PinBallEffect>().start();
		StarIcon.GetComponent<PinBallEffect>().start();
        signBtn.GetComponent<PinBallEffect>().start();
        energyBottleBtn.GetComponent<PinBallEffect>().start();
        refreshPower();
        refreshStarNum();
        refreshSliverCoin();
        refreshHappyCoin();
        refreshSignBtnState();
        refreshEnergyBottleState();
    }

    /// <summary>
    /// Adds a second condition to the base check: the init-finish step is held back until
    /// `firstShiftX` has set `hasShiftOver`.
    /// </summary>
    protected override bool canExcuteInitMethod()
    {
        return base.canExcuteInitMethod() && hasShiftOver;
    }

    public void refreshSliverCoin()
    {
        // Animates from the value currently on screen to the new count, so a change mid-animation
        // continues from where it is.
        var animatior = sliverValue.GetComponent<CoinAnimation>();
        animatior.from = animatior.value;
        animatior.to = DataManager.playerData.silverCoinCount;
        animatior.Play();
    }

    public void refreshHappyCoin()
    {
        var animatior = coinValue.GetComponent<CoinAnimation>();
        animatior.from = animatior.value;
        animatior.to = DataManager.playerData.goldCoinCount;
        animatior.Play();
    }


	private void ClickbottomComposeBack (GameObject bo)
	{
        var window = WindowManager.instance.ShowWindow(WindowType.compose, UITool.getPosition(bo.transform));
        var handler = window.GetComponent<EquipComposeHandler>();
        // `composeIndex` opens the compose window on the sub-page chosen by
        // `noticeMaterialNumChanged`.
        handler.setCurrentIndex(composeIndex);
	}

    private void ClickbottomSignInBack(GameObject bo)
    {
        // Shows a waiting panel tied to the same cmd code that is broadcast below. The panel calls
        // `showSignPanel` with the reply.
        var window = WindowManager.instance.ShowWindow(WindowType.wattingPanel);
        window.GetComponent<WattingPanelHandler>().initData(1001, LanguageResources.get("WAIT_FOR_NETWORK"), showSignPanel);
        var message = new JsonData();
        message["cmd"] = 1001.ToString();
        HMessage.BroadcastMessage("get_ui_data", message);
    }

	private void ClickbottomRoleBack (GameObject bo)
	{
        WindowManager.instance.ShowWindow(WindowType.role, UITool.getPosition(bo.transform));
	}
	
	private void ClickbottomShopBack (GameObject bo)
	{
        WindowManager.instance.ShowWindow(WindowType.shop, UITool.getPosition(bo.transform));
	}

    private void ClickbottomRankBack(GameObject bo)
    {
        // Same request pattern as sign-in, with its own cmd code and `showRankPanel` as the
        // callback.
        var window = WindowManager.instance.ShowWindow(WindowType.wattingPanel);
        window.GetComponent<WattingPanelHandler>().initData(1000, LanguageResources.get("WAIT_FOR_NETWORK"), showRankPanel);
        var message = new JsonData();
        message["cmd"] = 1000.ToString();
        HMessage.BroadcastMessage("get_ui_data", message);
    }

    private void showRankPanel(JsonData jd)
    {
        // A null ranking model after the reply means no data arrived, so an error code is shown
        // instead of the window.
        if (DataManager.uiModel.rankingModel != null)
        {
            WindowManager.instance.ShowWindow(WindowType.rank, UITool.getPosition(rankBtn.transform));
        }
        else
        {
            UITool.handlerError(111);
        }
    }

    private void showSignPanel(JsonData jd)
    {
        if (DataManager.uiModel.signInModel != null)
        {
            WindowManager.instance.ShowWindow(WindowType.signDaily, UITool.getPosition(signBtn.transform));
        }
        else
        {
            UITool.showTips(LanguageResources.get("SIGN_NO_NETWORK_TIPS"));
        }
    }

	private void ClickStarRewardBack (GameObject bo)
	{
        WindowManager.instance.ShowWindow(WindowType.starReward, UITool.getPosition(bo.transform));
	}

	private void ClickHelpBack (GameObject bo)
	{
        WindowManager.instance.ShowWindow(WindowType.help, UITool.getPosition(bo.transform));
	}

	private void ClickbottomSettingBack (GameObject bo)
	{
        WindowManager.instance.ShowWindow(WindowType.setting, UITool.getPosition(bo.transform));
	}

	/// <summary>
	/// Toggles the bottom button panel between its saved position and a copy moved by
	/// `ShiftDistance` on x. The animation starts from the current position, so a toggle during a
	/// running animation continues smoothly.
	/// </summary>
	private void retractBtnsPanel (GameObject bo)
	{
		var lineAnimation = btnsPanel.GetComponent<LineAnimation> ();
		lineAnimation.from = btnsPanel.transform.localPosition;
        if (isRetract)
        {
            lineAnimation.to = btnsPanelPosition;
        }
		else
        {
			lineAnimation.to = new Vector3 (btnsPanelPosition.x + ShiftDistance, btnsPanelPosition.y, btnsPanelPosition.z);
		}
		isRetract = !isRetract;
		// Negating x scale mirrors the sibling Icon each time the panel toggles.
		var o = bo.transform.parent.FindChild ("Icon").localScale;
		bo.transform.parent.FindChild ("Icon").localScale = new Vector3 (-o.x, o.y, o.z);
		lineAnimation.Play ();
	}

	/// <summary>
	/// Handles a tap on a card. A tap on the card that is already selected acts on its scene; a tap
	/// on any other card only selects it and slides to it. -1 becomes `Length + 1`, which
	/// `setSelectIndex` clamps to the trailing empty card.
	/// </summary>
	public void openSence (int senceType)
	{
		if (senceType == -1)
        {
			senceType = senceInfos.Length + 1;
		}
        // The range check keeps the trailing empty card, whose index equals `Length`, out of this
        // branch. A tap on it while it is selected matches neither branch and does nothing.
        if (lastSenceItemIndex == senceType && senceType >= 0 && senceType < senceInfos.Length)
        {
            if (DataManager.sceneLevelData.sceneData[senceType].isOpen)
            {
                var obj = WindowManager.instance.CreatWindow(WindowType.checkPoint);
                obj.GetComponent<CheckPointHandler>().initData(senceType);
                refreshWhenOpenOrCloseCheckPointPanel();
            }
            else
            {
                // Unlocking needs both: the previous scene is finished (`canOpen`) and the player
                // has enough stars. If either fails, the flow falls through to the recharge panel.
                if (canOpen(senceType))
                {
                    var starNum = senceInfos[senceType].openNeedStar;
                    if (DataManager.playerData.starCount >= starNum)
                    {
                        var message = new JsonData();
                        message["type"] = 0;
                        message["scene"] = senceType;
                        HMessage.BroadcastMessage("unlock_scene", message);
                        // Scene `senceType` is container child `senceType + 1` because of the
                        // leading placeholder.
                        var item = sence.transform.GetChild(0).GetChild(senceType + 1);
                        item.GetComponent<SenceItemHandler>().refresh();
                        return;
                    }
                }
                TORVORIXTool.showRechargePanel(RechargeType.UNLOCK_SCENE, new int[] { senceType });
            }
		}
        else if (lastSenceItemIndex != senceType)
        {
			setSelectIndex(senceType);
			shiftX ();
		}
	}

	/// <summary>
	/// Scene 0, and any index at or below 0, can always open. Any other scene needs the last level
	/// of the previous scene to be open. For example, scene 3 checks the entry at `levelCount - 1`
	/// of scene 2.
	/// </summary>
	public static bool canOpen (int sceneType)
	{
		if (sceneType <= 0) {
			return true;
		}
		var lastSceneMaxLevelCount = DataManager.sceneLevelData.sceneData [sceneType - 1].levelCount;
		LevelModel levelModel = DataManager.uiModel.sceneLevelModel [(SceneType)(sceneType - 1)] [lastSceneMaxLevelCount - 1];
		return levelModel.isOpen;
	}

	private IEnumerator firstShiftX ()
    {
		// Card i sits at x = `senceInitGap` - i * `senceItemDistance`. For example, with a gap of
		// 100, a distance of 300 and index 2, the target is -500.
		var targetPositionX = senceInitGap - lastSenceItemIndex * senceItemDistance;
		var currentPosition = sence.transform.localPosition;
		var lineAnimation = sence.GetComponent<LineAnimation> ();
        lineAnimation.from = new Vector3(currentPosition.x, currentPosition.y, currentPosition.z);
		lineAnimation.to = new Vector3 (targetPositionX, currentPosition.y, currentPosition.z);
		autoShift = true;
		// The coroutine waits for the slide to finish before it marks the shift over.
		yield return WindowManager.instance.StartCoroutine (lineAnimation.YieldPlay ());
		hasShiftOver = true;
        // Runs the scale pass once, so the cards have their final sizes before the init-finish
        // step.
        Update();
        excuteInitFinishMethod();
	}

	/// <summary>
	/// Same target as `firstShiftX`, but without waiting or signalling.
	/// </summary>
	private void shiftX ()
    {
		var targetPositionX = senceInitGap - lastSenceItemIndex * senceItemDistance;
		var currentPosition = sence.transform.localPosition;
		var lineAnimation = sence.GetComponent<LineAnimation> ();
        lineAnimation.from = new Vector3(currentPosition.x, currentPosition.y, currentPosition.z);
        lineAnimation.to = new Vector3(targetPositionX, currentPosition.y, currentPosition.z);
		// Turns drag-driven selection off again, so `Update` only keeps the clip range in step
		// with the animation.
		autoShift = true;
		lineAnimation.Play ();
	}

	/// <summary>
	/// On press: stops any slide, records the start position, and hands selection to `Update`. On
	/// release: the selection moves by one only when two conditions both exceed 10% of
	/// `senceItemDistance`. The drag since press must exceed it, and the strip must sit that far
	/// past the selected card's target. With a distance of 300, both must exceed 30. The strip then
	/// always snaps with `shiftX`.
	/// </summary>
	public void Press (bool pressed)
    {
		if (pressed)
        {
			sence.GetComponent<LineAnimation>().Stop();
			mLastPos = sence.transform.localPosition;
			autoShift = false;
		}
        else
        {
			var dragDistance = sence.transform.localPosition.x - mLastPos.x;
			var overDistance = sence.transform.localPosition.x - (senceInitGap - lastSenceItemIndex * senceItemDistance);
			var changeIndexDistance = senceItemDistance * changeIndexRatio;
			if (dragDistance > changeIndexDistance && overDistance > changeIndexDistance && lastSenceItemIndex > 0)
            {
				setSelectIndex(lastSenceItemIndex - 1);
			}
            else if (dragDistance < -changeIndexDistance && overDistance < -changeIndexDistance && lastSenceItemIndex < senceInfos.Length)
            {
				setSelectIndex(lastSenceItemIndex + 1);
			}
			shiftX ();
		}
	}

	/// <summary>
	/// In drag mode, the selection follows the card nearest the strip position. In animation mode,
	/// the clip x is set to -position so the clip range moves opposite to the strip. Both modes
	/// then rescale the cards.
	/// </summary>
	private void Update () {
		if (!autoShift) {
            if (senceInfos == null)
            {
                return;
            }
			// The half-distance offset makes truncation pick the nearest card. With a gap of 100
			// and a distance of 300, x = -400 gives o = -650 and index 2, whose centre is at -500.
			// The switch from 1 to 2 happens at x = -350.
			var o = sence.transform.localPosition.x - senceInitGap - senceItemDistance / 2;
			var index = (int)(-o / senceItemDistance);
			if (index < 0) {
				index = 0;
			}
			if (index > senceInfos.Length) {
				index = senceInfos.Length;
			}
			if (lastSenceItemIndex != index) {
				setSelectIndex (index);
			}
		} else {
			var p = sence.transform.localPosition;
			var clipRange = sence.GetComponent<UIPanel> ().clipRange;
			sence.GetComponent<UIPanel> ().clipRange = new Vector4 (-p.x, clipRange.y, clipRange.z, clipRange.w);
		}

        if (senceInfos == null)
        {
            return;
        }

		// Covers scene cards and the trailing empty card (child `Length + 1`), but not the leading
		// placeholder.
		for (var i = 0; i <= senceInfos.Length; i++) {
			var senceTransform = sence.transform.GetChild (0).GetChild (i + 1);
			// t is the distance of card i from the centre, capped at one card distance. The scale
			// goes from 0.88 at the centre down to 0.7 at one distance or more. Halfway gives
			// 0.79.
			var t = Math.Abs (senceInitGap - i * senceItemDistance - sence.transform.localPosition.x);
			t = t > senceItemDistance ? senceItemDistance : t;
			var scale = miniSize.x + (maxSize.x - miniSize.x) * ((senceItemDistance - t) / senceItemDistance);
			senceTransform.localScale = new Vector3 (scale, scale, 1);
		}
	}

	/// <summary>
	/// Clamps to the range 0 to `senceInfos.Length`, and ignores repeats. The page sound and the
	/// hiding of the old card happen only after the first selection.
	/// </summary>
	private void setSelectIndex (int index)
    {
		if (index < 0 ) {
			index = 0;
		}
		if (index > senceInfos.Length) {
			index = senceInfos.Length;
		}
        if (lastSenceItemIndex == index)
        {
            return;
        }
		if (lastSenceItemIndex != -1)
        {
            SoundManager.PlayOneShotSound(AudioType._主题翻页);
            // This must run before `lastSenceItemIndex` changes, because `hideLastSenceItem` reads
            // it.
            hideLastSenceItem ();
		}
		showItem (index);
		lastSenceItemIndex = index;
	}

	private void hideLastSenceItem ()
	{
		// Hides the detail labels on the previously selected card and stops its lock shake.
		var transform = sence.transform.GetChild (0).GetChild (lastSenceItemIndex + 1);
		transform.FindChild ("Value").gameObject.SetActive (false);
		transform.FindChild ("Title").gameObject.SetActive (false);
		transform.FindChild ("StarIcon").gameObject.SetActive (false);
		transform.FindChild ("NeedStar").gameObject.SetActive (false);
        transform.FindChild("Lock").GetComponent<RockWaveAnimation>().stopRock();
	}

	private void showItem (int index)
	{
		var transform = sence.transform.GetChild (0).GetChild (index + 1);
		// The trailing empty card, index `Length`, gets no details.
		if (index < senceInfos.Length) {
			var isOpen = senceInfos [index].isOpen ();
			if (isOpen) {
				transform.FindChild ("Value").gameObject.SetActive (true);
				transform.FindChild ("Title").gameObject.SetActive (true);
				transform.FindChild ("StarIcon").gameObject.SetActive (true);
				transform.FindChild ("NeedStar").gameObject.SetActive (false);
			} else {
				transform.FindChild ("Title").gameObject.SetActive (true);
				transform.FindChild ("NeedStar").gameObject.SetActive (true);
                // A locked card shakes its lock only when it can be unlocked now, meaning the
                // previous scene is finished.
                if (canOpen(index))
                {
                    transform.FindChild("Lock").GetComponent<RockWaveAnimation>().startRock();
                }
			}
		}
	}

	public void refreshPower ()
    {
        var powerValue = EnergySystem.getEnergy();
        // Fill is proportional to power and clamped at the full length.
        float newProgrossBarLength = powerValue * 1f / EnergySystem.MAX_POWER_VALUE * powerProgressBarLength;
		if (newProgrossBarLength > powerProgressBarLength)
        {
			newProgrossBarLength = powerProgressBarLength;
		}
		var z = PowerProgressPanel.clipRange;
		PowerProgressPanel.clipRange = new Vector4 (powerBarSrcPositionX + newProgrossBarLength, z.y, z.z, z.w);
        if (powerValue >= EnergySystem.MAX_POWER_VALUE)
        {
            remainTimeLable.text = string.Empty;
            // Both numbers are divided by 360000 (1000 × 6 × 60), so the label counts whole units
            // of that size. For example, a power of 720000 shows as 2.
            powerLabel.text = (int)(powerValue / 1000L / 6L / 60L) + "/" + (EnergySystem.MAX_POWER_VALUE / 360000L);
        }
        else if (powerValue > 0)
        {
            // The value passed is what remains of the current 360 step after dividing by 1000. For
            // example, a power of 400000 gives 400 % 360 = 40, so 320 is passed.
            remainTimeLable.text = UITool.ConvertTime((360 - (int)(powerValue / 1000L) % 360), false) +
                LanguageResources.get("POWER_ADD_REMAIN_TIME");
            powerLabel.text = (int)(powerValue / 1000L / 6L / 60L) + "/" + (EnergySystem.MAX_POWER_VALUE / 360000L);
        }
        else
        {
            // Negative power adds its magnitude to a full step. For example, -50000 gives 360 + 50
            // = 410.
            remainTimeLable.text = UITool.ConvertTime((360 + (int)(-powerValue / 1000L)), false) +
                LanguageResources.get("POWER_ADD_REMAIN_TIME");
            powerLabel.text = 0 + "/" + (EnergySystem.MAX_POWER_VALUE / 360000L);
        }
	}

	/// <summary>
	/// The number of rewards already claimed is the key into the reward table. When a reward exists
	/// for that key, the bar shows stars against its cost, for example 12 of 20 gives 0.6 of the
	/// length, and the icon pulses once the cost is reached. With no entry, the button is disabled
	/// and the ancestor three levels up is hidden.
	/// </summary>
	public void refreshStarNum ()
    {
        var nowStarValue = DataManager.playerData.starCount;
        var starNums = DataManager.playerData.getStarRewardTimes;
        if (StarRewardsConstants.REWARDS.ContainsKey(starNums))
        {
            var needstar = StarRewardsConstants.REWARDS[starNums];
            var needStarValue = needstar.needStarNum;
            starLabel.text = nowStarValue + "/" + needStarValue;
            float newProgrossBarLength = (float)nowStarValue / needStarValue * starProgressBarLength;
            if (newProgrossBarLength > starProgressBarLength)
            {
                newProgrossBarLength = starProgressBarLength;
            }
            var z = StarRewardProgressPanel.clipRange;
            StarRewardProgressPanel.clipRange = new Vector4(starRewardBarSrcPositionX + newProgrossBarLength, z.y, z.z, z.w);
            StarIcon.GetComponent<PinBallEffect>().setEnable(nowStarValue >= needStarValue);
        }
        else
        {
            starRewardBtn.GetComponent<ButtonClick>().setEnabled(false);
            starRewardBtn.transform.parent.parent.parent.gameObject.SetActive(false);
        }
	}

    /// <summary>
    /// The optional parameter lets this method also serve as the "sign_change" listener. The button
    /// pulses only when sign-in data exists and today's entry, a 1-based day, is unsigned.
    /// </summary>
    public void refreshSignBtnState(JsonData jd = null)
    {
        if (DataManager.uiModel.signInModel != null && (!DataManager.uiModel.signInModel.signedDays[DataManager.uiModel.signInModel.day - 1])) {
            signBtn.GetComponent<PinBallEffect>().setEnable(true);
        }
        else {
            signBtn.GetComponent<PinBallEffect>().setEnable(false);
        }
    }

    private void rechargeBtnClick(GameObject o)
    {
        var window = WindowManager.instance.ShowWindow(WindowType.shop, UITool.getPosition(shopBtn.transform));
        window.GetComponent<ShopHandler>().gotoRechargeSheet();
    }

    private void sliverCoinBtnClick(GameObject o)
    {
        UITool.showPropBoxTips(o.transform, LanguageResources.get("SLIVER_COIN_GET_METHOD"));
    }

    private void powerBtnClick(GameObject o)
    {
        // Below the maximum count, the power-shortage window opens with -1 for both arguments; at
        // the maximum, a tip is shown instead.
        if (EnergySystem.getPowerNum() < EnergySystem.MAX_POWER_NUM)
        {
            var handler = WindowManager.instance.ShowWindow(WindowType.powerNotEnough).GetComponent<PowerNotEnoughHandler>();
            handler.initData(-1, -1);
        }
        else
        {
            UITool.showTips(LanguageResources.get("YOUR_POWER_IS_FULL"));
        }
    }

    private void energyBottleClick(GameObject o)
    {
        TORVORIXTool.showRechargePanel(RechargeType.ENERGY_BOTTLE_1);
    }

    private void refreshCoinOrPower(JsonData jd)
    {
        // The goods type code picks which single display to refresh; any other code is ignored.
        var typeCode = int.Parse(jd["goodsType"].ToString());
        if (typeCode == 9001) {
            refreshHappyCoin();
        }
        else if (typeCode == 9002)
        {
            refreshSliverCoin();
        }
        else if (typeCode == 9003)
        {
            refreshPower();
        }
    }

    public void refreshScene(int scene)
    {
        // Only the upper bound is checked; `scene` is assumed to be non-negative.
        if (senceTransforms.Length > scene)
        {
            senceTransforms[scene].GetComponent<SenceItemHandler>().refresh();
        }
    }

    private void materialNumChanged(JsonData jd)
    {
        noticeMaterialNumChanged();
    }

    public void noticeMaterialNumChanged()
    {
        // While this flag is unset, recipe 4401 is checked first. Enough of item 4400 and of its
        // price resource selects sub-page 2 and pulses the button, skipping the weapon check.
        if (!OtherInfo.GetValue(OtherInfo.CLOTHC_COMPOSE))
        {
            var info = ComposeConstants.MAP[4401];
            if (PropTool.getPropNum(4400) >= info.needNum && PropTool.getPropNum((int)info.resourceType) >= info.price)
            {
                composeIndex = 2;
                composeBtn.GetComponent<PinBallEffect>().setEnable(true);
                return;
            }
        }

        // Otherwise the sub-page is 1, and the pulse follows whether any weapon can be composed.
        if (PropTool.canComposeWeapon())
        {
            composeIndex = 1;
            composeBtn.GetComponent<PinBallEffect>().setEnable(true);
        }
        else
        {
            composeBtn.GetComponent<PinBallEffect>().setEnable(false);
            composeIndex = 1;
        }
    }

    public Transform[] getSenceTransforms()
    {
        return senceTransforms;
    }

    public override void hide()
    {
        composeBtn.GetComponent<PinBallEffect>().stop();
        StarIcon.GetComponent<PinBallEffect>().stop();
        signBtn.GetComponent<PinBallEffect>().stop();
        energyBottleBtn.GetComponent<PinBallEffect>().stop();
        base.hide();
    }

    public void refreshWhenOpenOrCloseCheckPointPanel()
    {
        // Indexes `senceTransforms` directly with the selection. `openSence` calls this only when
        // the selection is a real scene.
        senceTransforms[lastSenceItemIndex].GetComponent<SenceItemHandler>().refreshWhenOpenOrCloseCheckPointPanel();
    }

    public void refreshEnergyBottleState()
    {
        // Does nothing when this recharge option is absent. Otherwise the button stays visible
        // while today's purchases of goods 4600 are under 5.
        if (Launcher.containsEneryBottle1Recharge)
        {
            if (5 > DataManagerTool.GetCurrentDayGoodsBuyTimes(4600))
            {
                energyBottleBtn.SetActive(true);
                energyBottleBtn.GetComponent<PinBallEffect>().setEnable(true);
            }
            else
            {
                energyBottleBtn.GetComponent<PinBallEffect>().setEnable(false);
                energyBottleBtn.SetActive(false);
            }
        }
    }
    private void clickUpdateBtn(GameObject o)
    {
        var text = LanguageResources.get("GAME_UPDATE_TIPS", new string[] { GameUpdateHandler.getSizeStr() });
        // Confirming the tip runs `UpdateVersion`, which opens the update window and broadcasts
        // "start_update".
        UITool.showTips(text, 1, UpdateVersion);
    }

    public void UpdateVersion()
    {
        var hander = WindowManager.instance.ShowWindow(WindowType.GameUpdate);
        HMessage.BroadcastMessage("start_update", null);
    }
}
