/*
 * Two PropItemHandler subclasses that show a weapon icon for a PropInfo. Each initData stores the
 * info, hides the icon when it is null, and otherwise sets the sprite from the prop type and sizes
 * it through setItemIcon. The two differ only in scale: 0.38 for compose results and 0.4 for plain
 * weapon items. The compose-result item also keeps a one-shot flag. While it is set, the next
 * background click refreshes the compose window's weapon panel instead of running the base click,
 * and then the flag is cleared.
 */
using UnityEngine;


public class WeaponComposeResultItemHandler : PropItemHandler
{

    public override void initData(PropInfo info)
    {
        this.info = info;

        //设置该道具的图标，道具数量之类
        if (this.info == null)
        {
            icon.gameObject.SetActive(false);
        }
        else
        {
            icon.spriteName = PropTool.getPngUrl(info.type);
            // The factor 0.38 is slightly smaller than the 0.4 that WeaponItemHandler uses.
            setItemIcon(icon, info.type, 0.38f);
        }
    }
    /// <summary>
    /// Set through setComposeFinish, and reset after the first click that uses it.
    /// </summary>
    private bool isComposeFinish = false;

    public override void BackGroudOnClick(GameObject btn)
    {
        if (isComposeFinish) {
            //如果是合成动画完成后的按钮，那么久刷新面板
            WindowManager.instance.currentWindows[WindowType.compose].GetComponent<EquipComposeHandler>().refreshWeaponPanel();
            isComposeFinish = false;
        }
        else
        {
            base.BackGroudOnClick(btn);
        }
    }

    public void setComposeFinish(bool value)
    {
        this.isComposeFinish = value;
    }
}

public class WeaponItemHandler : PropItemHandler {

    public override void initData(PropInfo info)
    {
        this.info = info;

        //设置该道具的图标，道具数量之类

        if (this.info == null) {
            icon.gameObject.SetActive(false);
        }
        else
        {
            icon.spriteName = PropTool.getPngUrl(info.type);
            setItemIcon(icon, info.type, 0.4f);
        }

    }

}
