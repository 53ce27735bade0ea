/*
 * Shows the grid of level items for one scene, scrolls the list so the furthest open level is in
 * view, and offers a paid unlock for the scene. init starts the opening wave effect. Init-finish
 * work is held back until that effect has finished. initData builds one item per level and then
 * calls refresh and reposition. The unlock panel is visible only while the second-to-last level of
 * the scene is closed. refresh hides it again once that level opens. Closing the window tells the
 * level-select window to update.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameModel;

public class CheckPointHandler : UIHandler
{
    /// <summary>
    /// Layout values used by reposition: the pixel height of one row, the items per row, and how
    /// many rows fit on one screen.
    /// </summary>
    private const int ROW_HEIGHT = 206;
    private const int ROW_COUNT = 7;
    private const float ROW_COUNT_ONE_SCREEN = 3.5f;
    public GameObject CheckPointItem;
    public GameObject checkPoints;
    public GameObject UnlockBtn;
    public GameObject hideBtn;
    public UILabel unlockPrice;
    public UILabel unlockDesc;
    public GameObject UnlockPanel;
    private bool hasShowEffect;
    private int sceneType;


    protected override void init()
    {
        WindowManager.instance.StartCoroutine(showOpenEffect());
        UIEventListener.Get(UnlockBtn).onClick = unlockScene;
        UIEventListener.Get(hideBtn).onClick = hideUnlockPanel;
    }

    IEnumerator showOpenEffect()
    {
        // hasShowEffect must be set before excuteInitFinishMethod runs, because
        // canExcuteInitMethod checks it.
        yield return WindowManager.instance.StartCoroutine(showMyWaveEffect());
        hasShowEffect = true;
        excuteInitFinishMethod();
    }

    /// <summary>
    /// Uses the object's WaveEffect if it has one, otherwise the one from CheckComponent, and waits
    /// for it to play before effectOver.
    /// </summary>
    protected IEnumerator showMyWaveEffect()
    {
        WaveEffect effect = gameObject.GetComponent<WaveEffect>();
        if (effect == null)
        {
            effect = TAnimationTool.CheckComponent<UIHandlerWaveEffect>(gameObject) as WaveEffect;
        }
        yield return WindowManager.instance.StartCoroutine(effect.yiledPlay());
        effectOver();
    }

    /// <summary>
    /// The base wave effect is replaced here because this handler plays its own through
    /// showMyWaveEffect from init.
    /// </summary>
    protected override IEnumerator showWaveEffect()
    {
        return null;
    }

    override public bool needWaveEffect()
    {
        return true;
    }

    override protected bool canExcuteInitMethod()
    {
        return base.canExcuteInitMethod() && hasShowEffect;
    }
    public void initData(int senceType)
    {
        this.sceneType = senceType;
        for (int i = 1; i <= 5; i++)
        {
            // Loads the five background pieces for the scene, for example scene 0 gets "Map1_1" to
            // "Map1_5".
            transform.FindChild("BackGroud").FindChild(i + "").GetComponent<UITexture>().mainTexture = AssetsData.GetTexture("Map" + (senceType + 1) + "_" + i);
        }
        // Starts at 10 and only grows when an open level has a higher index, so the list scrolls
        // no higher than row 2.
        int maxLevel = 10;
        List<LevelModel> levelList = DataManager.uiModel.sceneLevelModel[(SceneType)senceType];
        for (int i = 0; i < levelList.Count; i++)
        {
            createItem(senceType, levelList[i]);
            if (levelList[i].isOpen)
            {
                if (i > maxLevel)
                {
                    maxLevel = i;
                }
            }
        }
        refresh();
        reposition(maxLevel);
        // Needs at least two levels in the list.
        if (!levelList[levelList.Count - 2].isOpen)
        {
            unlockPrice.text = new RechargeRMBInfo((int)RechargeType.UNLOCK_SCENE, new int[] { (int)senceType }).RMB + LanguageResources.get("YUAN");
            unlockDesc.text = LanguageResources.get("UNLOCK_SCENE_DESC");
            showUnlockPanel();
        }
    }
    private void reposition(int maxLevel)
    {
        // Trace: maxLevel 30 gives row 5 and offset (5 - 3.5) * 206 = 309. maxLevel 10 gives row
        // 2, a negative offset, clamped to 0.
        int rowIndex = maxLevel / ROW_COUNT + 1;
        UIPanel panel = checkPoints.transform.GetChild(0).GetComponent<UIPanel>();
        Vector4 v = panel.clipRange;
        float offset = (rowIndex - ROW_COUNT_ONE_SCREEN) * ROW_HEIGHT;
        if (offset < 0)
        {
            offset = 0;
        }
        // The clip window moves down by the offset and the panel moves up by the same amount, so
        // the view stays in place on screen while the content scrolls.
        panel.clipRange = new Vector4(v.x, v.y - offset, v.z, v.w);
        panel.transform.localPosition = panel.transform.localPosition + new Vector3(0, offset, 0);
    }
    private void showUnlockPanel()
    {
        UnlockPanel.SetActive(true);
    }
    private void hideUnlockPanel(GameObject o)
    {
        // Disables the button so it can't be clicked again while the panel fades out over 0.5
        // seconds.
        o.GetComponent<ButtonClick>().setEnabled(false);
        TAnimationTool.HideObjectWithAlpha(UnlockPanel, 0.5f);
    }
    private void unlockScene(GameObject o)
    {
        o.GetComponent<ButtonClick>().setEnabled(false);
        TORVORIXTool.showRechargePanel(RechargeType.UNLOCK_SCENE, new int[] { sceneType });
    }
    private Transform createItem(int senceType, LevelModel levelModel)
    {
        Transform itemTransform = (Instantiate(CheckPointItem) as GameObject).transform;
        itemTransform.GetComponent<CheckPointItemHandler>().initData(levelModel, senceType);
        itemTransform.parent = checkPoints.transform.FindChild("Panel").GetChild(0);
        // Links the item's box to the list's draggable panel so dragging an item scrolls the whole
        // list.
        itemTransform.FindChild("Box").GetComponent<UIDragPanelContents>().draggablePanel = checkPoints.GetComponent<UIDraggablePanel>();
        itemTransform.localScale = Vector3.one;
        itemTransform.localPosition = new Vector3(itemTransform.localPosition.x, itemTransform.localPosition.y, 0);
        // Removes any UIPanel on the clone so the list's own panel draws it.
        if (itemTransform.GetComponent<UIPanel>() != null)
        {
            Destroy(itemTransform.GetComponent<UIPanel>());
        }
        return itemTransform;
    }

    public override void refresh()
    {
        Transform cells = checkPoints.transform.FindChild("Panel").GetChild(0);
        for (int i = 0, length = cells.childCount; i < length; i++)
        {
            Transform chapter = cells.GetChild(i);
            chapter.GetComponent<CheckPointItemHandler>().refresh();
        }
        List<LevelModel> levelList = DataManager.uiModel.sceneLevelModel[(SceneType)sceneType];
        // Hides the unlock panel once the second-to-last level is open, for example after the
        // scene has been bought.
        if (levelList[levelList.Count - 2].isOpen)
        {
            UnlockPanel.SetActive(false);
        }
    }



    public void openCheckPoint(int level, int senceType)
    {
        RulePanelHandler handler = WindowManager.instance.CreatWindow(WindowType.rule,0).GetComponent<RulePanelHandler>();
        handler.initData(level, senceType);
    }
    protected  virtual void playSound()
    {
        SoundManager.PlayOneShotSound(AudioType._提示窗口弹出音效, 1);
    }

    public override void close()
    {
        base.close();
        // Expects the sceneLevel window to still be in currentWindows.
        WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().refreshWhenOpenOrCloseCheckPointPanel();
    }
}
