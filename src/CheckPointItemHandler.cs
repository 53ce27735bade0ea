/*
 * Keeps one level button on the level-select screen in step with its LevelModel. initData must be
 * called first: it draws the icon and records whether the level was open. Each later refresh
 * compares that recorded state with the model. A level that has just unlocked plays a shrink,
 * redraw and grow animation, and if it is the scene's last level, the next scene is refreshed;
 * otherwise the icon is just redrawn.
 */
using UnityEngine;
using System.Collections;
using GameModel;

public class CheckPointItemHandler : MonoBehaviour
{
    public LevelModel levelModel;
    public int senceType;
    bool hasInit;
    /// <summary>
    /// Open state as last shown on screen, compared with the model to detect an unlock.
    /// </summary>
    bool isOpen = true;

    public void initData(LevelModel levelModel, int senceType)
    {
        this.levelModel = levelModel;
        this.senceType = senceType;
        // Runs while hasInit is still false, the only time firstRefresh does anything.
        firstRefresh();
        hasInit = true;
    }

    public void refresh()
    {
        if (!hasInit)
        {
            return;
        }
        bool dataOpen = levelModel.isOpen;
        if (!isOpen && dataOpen)
        {
            // The icon is redrawn inside the coroutine once the button has shrunk, so the lock
            // icon stays until then.
            WindowManager.instance.StartCoroutine(showUnLockEffect());
            isOpen = dataOpen;
            if (UITool.isLastLevelOfScene(levelModel.level, senceType))
            {
                SelectLevelHandler h = WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>();
                h.refreshScene(senceType + 1);
            }
        }
        else
        {
            refreshIcon();
        }
    }

    IEnumerator showUnLockEffect()
    {
        yield return new WaitForSeconds(1);
        yield return WindowManager.instance.StartCoroutine(TAnimationTool.YieldHideObjectWithScale(gameObject, 0.5f, 1, 0.01f));
        refreshIcon();
        TAnimationTool.ShowObjectWithScale(gameObject, 0.5f, 0.01f, 1);
    }

    public void firstRefresh()
    {
        if (!hasInit)
        {
            refreshIcon();
            isOpen = levelModel.isOpen;
        }
    }

    void refreshIcon()
    {
        // Levels are 1-based, so level 3 reads specialLevels[2]; a value of 1 adds the ENT prefix
        // to the sprite name.
        bool isSpecialLevel = (DataManager.sceneLevelData.sceneData[senceType].specialLevels[levelModel.level - 1]) == 1;
        string iconStr = isSpecialLevel ? "ENT" : string.Empty;
        if (!levelModel.isOpen)
        {
            iconStr += "MissionIcon_Lock";
            transform.FindChild("Value").gameObject.SetActive(false);
        }
        else
        {
            iconStr += "MissionIcon";
            transform.FindChild("Value").gameObject.SetActive(true);
            transform.FindChild("Value").GetComponent<UILabel>().text = levelModel.level + string.Empty;
        }
        transform.FindChild("Box").GetComponent<UISprite>().spriteName = iconStr;
        // With a startCount of 2, Star1 and Star2 show and Star3 is hidden.
        transform.FindChild("Star1").gameObject.SetActive(levelModel.startCount >= 1);
        transform.FindChild("Star2").gameObject.SetActive(levelModel.startCount >= 2);
        transform.FindChild("Star3").gameObject.SetActive(levelModel.startCount >= 3);
    }
}
