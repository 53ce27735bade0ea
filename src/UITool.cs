/*
 * Static helpers for a window layer run by WindowManager.instance. They open and close tip, guide,
 * finger and purchase windows, send server error codes to the right dialog, check player names,
 * format times and discounts, and switch sprite names between _on and _off. The animation helpers
 * convert an item's position and scale into the space of the WindowManager root with getPosition
 * and getScale. They then place a copy there at z -750 and move it with ShowLineAniamtion, which
 * pairs a LineAnimation with a ScaleAnimation of the same length. Every coroutine this class
 * starts runs on WindowManager.instance. AddProp and eventOnSecond expect the sceneLevel window to
 * be open.
 */
using UnityEngine;
using LitJson;
using System.Collections;
using System.Collections.Generic;


public class UITool
{
    /// <summary>
    /// Callback with no arguments, used for dialog yes/no actions, guide clicks and the redirect to
    /// recharge.
    /// </summary>
    public delegate void VoidDelegate();

    /// <summary>
    /// Fade length in seconds used when flyEffect has no target and only fades item1 out before
    /// destroying it.
    /// </summary>
    public const float PANEL_WAITTING_CLOSE_TIME = 0.3f;
    /// <summary>
    /// Flying copies sit at z = -MAX_ZDEEP inside the window root, and ShowLineAniamtion forces
    /// every target to that depth.
    /// </summary>
    public const float MAX_ZDEEP = 750f;
    /// <summary>
    /// Speed unit for ShowLineAniamtion is distance covered per 0.1 s, so a speed of 180 crosses
    /// 360 units in 0.2 s.
    /// </summary>
    public const int DEFAULT_SPEED = 180;
    /// <summary>
    /// AddProp first lifts the icon this far straight up before it flies to its counter.
    /// </summary>
    public const int GET_PROP_FLY_HEIGHT = 120;
    /// <summary>
    /// Speed of that lift: 120 units at 30 gives 0.1*120/30 = 0.4 s.
    /// </summary>
    public const int GET_PROP_FLY_HEIGHT_SPEED = 30;
    /// <summary>
    /// Speed of the second leg of AddProp, toward the target icon.
    /// </summary>
    public const int GET_PROP_FLY_SPEED = 180;
    /// <summary>
    /// ConvertTime pads any field below this value with a leading zero, so 7 becomes "07".
    /// </summary>
    public const int W9GAP = 10;

    /// <summary>
    /// Scale multipliers for waveEffect, with one more entry than the duration array because step i
    /// tweens from range[i] to range[i+1]; here the scale goes from 0.7 to 1.05, then settles at
    /// 1.0. These arrays are shared, so changing an element changes the default for every call that
    /// passes null.
    /// </summary>
    public static float[] DEFAULT_WAVE_EFFECT_RANGE = { 0.7f, 1.05f, 1.0f };
    /// <summary>
    /// Step lengths paired with the range above, giving a wave of 0.4 s in total.
    /// </summary>
    public static float[] DEFAULT_WAVE_EFFECT_DURATION = { 0.15f, 0.25f };

    /// <summary>
    /// Windows closed by goToRecharge before the shop opens on its recharge sheet.
    /// </summary>
    private static WindowType[] RECHARGE_NEED_CLOSE_WINDOW = {
        WindowType.buyPackage, WindowType.buyProp
    };

    /// <summary>
    /// Replaces every "_off" in the sprite name with "_on", so "tab_off" becomes "tab_on"; a name
    /// without "_off" stays as it is.
    /// </summary>
    public static void setSelectedPngName(UISprite item)
    {
        item.spriteName = item.spriteName.Replace("_off", "_on");
    }

    public static void setUnSelectedPngName(UISprite item)
    {
        item.spriteName = item.spriteName.Replace("_on", "_off");
    }

    /// <summary>
    /// The Transform overloads need a UISprite on the same GameObject.
    /// </summary>
    public static void setSelectedPngName(Transform item)
    {
        setSelectedPngName(item.GetComponent<UISprite>());
    }

    public static void setUnSelectedPngName(Transform item)
    {
        setUnSelectedPngName(item.GetComponent<UISprite>());
    }

    public static void setEnable(Transform item, bool isEnable)
    {
        item.GetComponent<ButtonClick>().setEnabled(isEnable);
    }

    public static string getAchievePng(int achieveId)
    {
        return "AchievementIcon01";
    }

    /// <summary>
    /// Expects child objects named "Btn" and "BtnName", both with a UISprite, and a ButtonClick on
    /// "Btn". The sprites switch to their _on or _off variants and the click is enabled or disabled
    /// to match.
    /// </summary>
    public static void setBtnEnable(Transform transform, bool isEnable)
    {
        if (isEnable)
        {
            setSelectedPngName(transform.FindChild("Btn"));
            setSelectedPngName(transform.FindChild("BtnName"));
        }
        else
        {
            setUnSelectedPngName(transform.FindChild("Btn"));
            setUnSelectedPngName(transform.FindChild("BtnName"));
        }
        transform.FindChild("Btn").GetComponent<ButtonClick>().setEnabled(isEnable);
    }

    public static void clearTable(UITable table)
    {
        int tableCount = table.transform.childCount;
        // Walking backwards keeps the indices of the remaining children valid while each one is
        // detached.
        for (int i = tableCount - 1; i >= 0; i--)
        {
            Transform item = (Transform)table.transform.GetChild(i);
            // Destroy only takes effect at the end of the frame, so detaching first makes
            // childCount and any repositioning in the same frame already leave the row out.
            item.parent = null;
            GameObject.Destroy(item.gameObject);
        }
    }

    /// <summary>
    /// Opens a new tips window on each call; type, the callbacks and isCloseSelf go straight to
    /// TipsHandler.initData.
    /// </summary>
    public static void showTips(string desc, int type = 0, VoidDelegate yesMethod = null, VoidDelegate noMethod = null, bool isCloseSelf = true)
    {
        TipsHandler th = WindowManager.instance.CreatWindow(WindowType.tips).GetComponent<TipsHandler>();
        th.initData(desc, type, yesMethod, noMethod, isCloseSelf);
    }

    /// <summary>
    /// Same tips window, but set up through TipsHandler.recharge with the resource type and the
    /// price.
    /// </summary>
    public static void showRechargeTips(string desc, GoodsType resourceType, int price, VoidDelegate yesMethod, VoidDelegate noMethod = null)
    {
        TipsHandler th = WindowManager.instance.CreatWindow(WindowType.tips).GetComponent<TipsHandler>();
        th.recharge(desc, resourceType, price, yesMethod, noMethod);
    }

    public static void showPropBoxTips(Transform src, string desc)
    {
        PropBoxTipsHandler pbth = WindowManager.instance.CreatWindow(WindowType.propBoxTips).GetComponent<PropBoxTipsHandler>();
        pbth.initData(src, desc);
    }

    public static void handlerError(BussinessException e)
    {
        handlerError(e.errorCode, e.args);
    }

    public static void handlerError(int errorCode, string[] args = null)
    {
        // This code shows the localized not-enough-gold text with type 1, and goToRecharge as the
        // yes action.
        if (errorCode == 1057)
        {
            showTips(LanguageResources.get("GOLD_COIN_NOT_ENOUGH_TIPS"), 1, goToRecharge);
        }
        else if (errorCode == 1048
            || errorCode == 1049
            || errorCode == 1050
            || errorCode == 212)
        {
            // These four codes go to the separate warning window, which receives the raw code.
            GameObject window = WindowManager.instance.CreatWindow(WindowType.warning);
            WarningPanelHandler wph = window.GetComponent<WarningPanelHandler>();
            wph.initData(errorCode);
        }
        else if (errorCode > 100)
        {
            // Any other code above 100 shows the localized message built from the code and args;
            // codes of 100 or less fall through and nothing is shown.
            showTips(LanguageResources.getErrorMsg(errorCode, args), 0);
        }
    }

    private static void goToRecharge()
    {
        // Closes each window in RECHARGE_NEED_CLOSE_WINDOW before the shop is shown and switched
        // to its recharge sheet.
        for (int i = 0; i < RECHARGE_NEED_CLOSE_WINDOW.Length; i++)
        {
            WindowManager.instance.DestoryWindow(RECHARGE_NEED_CLOSE_WINDOW[i]);
        }
        GameObject shopWindow = WindowManager.instance.ShowWindow(WindowType.shop);
        shopWindow.GetComponent<ShopHandler>().gotoRechargeSheet();
    }

    /// <summary>
    /// Formats a count of seconds as mm:ss, or as hh:mm:ss when withHour is set. For 3725 with
    /// hours, minute is 62 and hour is 1, then minute becomes 2 and second is 5, giving "01:02:05".
    /// Without hours the result is "62:05", since minutes are not capped at 60.
    /// </summary>
    public static string ConvertTime(int timeCount, bool withHour = false)
    {
        string result = string.Empty;
        int minute = timeCount / 60;

        if (withHour)
        {
            // Hours above 99 print with all their digits.
            int hour = minute / 60;
            if (hour < W9GAP)
            {
                result += "0" + hour.ToString() + ":";
            }
            else
            {
                result += hour.ToString() + ":";
            }
            minute = minute % 60;
        }

        int second = timeCount % 60;

        if (minute < W9GAP)
        {
            result += "0" + minute.ToString() + ":";
        }
        else
        {
            result += minute.ToString() + ":";
        }

        if (second < W9GAP)
        {
            result += "0" + second.ToString();
        }
        else
        {
            result += second.ToString();
        }


        // Checked last, so zero or negative input replaces the built string with "--:--".
        if (timeCount <= 0)
        {
            result = "--:--";
        }
        return result;
    }

    /// <summary>
    ///  播放飞行效果
    ///  effect：缩小的icon1飞到大的icon2里
    /// 飞行过程的item1，相对于fromParent位置不变，相对于targetParent会变
    /// </summary>
    public static IEnumerator flyEffect(Transform item1, Transform item2, bool isHideItem1 = true, bool isHideItem2 = true, int speed = DEFAULT_SPEED)
    {
        // With no target, item1 fades over PANEL_WAITTING_CLOSE_TIME and is destroyed instead of
        // flying.
        if (item2 == null)
        {
            return TAnimationTool.YieldDestroyObjectWithAlpha(item1.gameObject, PANEL_WAITTING_CLOSE_TIME);
        }

        // This overload is not an iterator, so the hiding below runs as soon as it is called,
        // before the returned coroutine is started.
        if (isHideItem1)
        {
            item1.gameObject.SetActive(false);
        }
        if (isHideItem2)
        {
            item2.gameObject.SetActive(false);
        }

        // item2 is passed on only when it was hidden, so the final step shows it again, while a
        // hidden item1 is not shown again. The flying copy takes the atlas and sprite of item1, so
        // item1 needs a UISprite.
        return flyEffect(getPosition(item1), getScale(item1),
                               getPosition(item2), getScale(item2),
                               item1.GetComponent<UISprite>().atlas, item1.GetComponent<UISprite>().spriteName
                               , isHideItem2 ? item2 : null, speed);
    }

    /// <summary>
    ///  播放飞行效果（从指定位置飞到item2）
    /// </summary>
    public static IEnumerator flyEffect(Vector3 position, Transform item2, bool isHideItem2 = true, int speed = DEFAULT_SPEED)
    {
        // Hidden at call time. The flight uses the sprite of item2 and the same scale at both
        // ends, so only the position changes.
        if (isHideItem2)
        {
            item2.gameObject.SetActive(false);
        }

        Vector3 scale = getScale(item2);
        return flyEffect(position, scale,
                               getPosition(item2), scale,
                               item2.GetComponent<UISprite>().atlas, item2.GetComponent<UISprite>().spriteName
                               , isHideItem2 ? item2 : null, speed);
    }

    /// <summary>
    ///  播放飞行效果（从item1飞到指定位置）
    /// </summary>
    public static IEnumerator flyEffect(Transform item1, Vector3 position, bool isHideItem1 = true, int speed = DEFAULT_SPEED)
    {
        // The same pattern in reverse: the sprite of item1 flies from item1 to the given position
        // at unchanged scale, and item1 is shown again at the end only if it was hidden here.
        if (isHideItem1)
        {
            item1.gameObject.SetActive(false);
        }

        Vector3 scale = getScale(item1);
        return flyEffect(getPosition(item1), scale,
                               position, scale,
                               item1.GetComponent<UISprite>().atlas, item1.GetComponent<UISprite>().spriteName
                               , isHideItem1 ? item1 : null, speed);
    }

    //以windows为原点的item位置
    public static Vector3 getPosition(Transform item)
    {
        // Walks up the hierarchy and applies each parent's scale, but not its rotation, to the
        // offset gathered so far. For example, localPosition (10,0) under a parent with scale 2 at
        // (5,5) under the root gives (20,0) + (5,5) = (25,5).
        Vector3 position = Vector3.zero;
        while (true)
        {
            // The loop only ends when the root is reached, so item must be a descendant of
            // WindowManager.instance.transform.
            if (item.parent == WindowManager.instance.transform)
            {
                // 注意！此时 item的父亲是window，位移最后需要加上
                position += item.localPosition;
                break;
            }
            else
            {
                // 此时父亲仍然不是window，位置需要乘上父亲的scale
                position = multiply(position + item.localPosition, item.parent.localScale);
                item = item.parent;
            }
        }
        return position;
    }

    public static Vector3 multiply(Vector3 v1,Vector3 v2)
    {
        return new Vector3(v1.x * v2.x, v1.y * v2.y, v1.z * v2.z);
    }

    //以windows为原点的item的scale
    public static Vector3 getScale(Transform item)
    {
        // Product of the local scales of item and each ancestor below the root; the root's own
        // scale is left out, and passing the root itself returns Vector3.one.
        Vector3 scale = Vector3.one;
        while (true && item != WindowManager.instance.transform)
        {
            scale = multiply(scale, item.localScale);
            item = item.parent;
        }
        return scale;
    }

    /// <summary>
    /// An iterator, so nothing runs until it is started as a coroutine. It creates a copy of
    /// WindowManager.instance.activeItem under the root, gives its "Icon" child the sprite,
    /// position and scale, flies it, plays a wave, then destroys the copy.
    /// </summary>
    public static IEnumerator flyEffect(Vector3 position1, Vector3 scale1, Vector3 position2, Vector3 scale2, UIAtlas atlas, string spriteName, Transform item2 = null, int speed = DEFAULT_SPEED)
    {
        Transform item = (GameObject.Instantiate(WindowManager.instance.activeItem) as GameObject).transform;
        item.parent = WindowManager.instance.transform;

        // Identity scale and zero position make the root's space match the space of the Icon's
        // parent, so values from getPosition and getScale apply directly.
        item.localScale = Vector3.one;
        item.localPosition = Vector3.zero;

        Transform itemIcon = item.FindChild("Icon");

        itemIcon.localPosition = new Vector3(position1.x, position1.y, -MAX_ZDEEP);
        itemIcon.localScale = scale1;
        itemIcon.GetComponent<UISprite>().atlas = atlas;
        itemIcon.GetComponent<UISprite>().spriteName = spriteName;
        
        yield return WindowManager.instance.StartCoroutine(
            ShowLineAniamtion(itemIcon, position2, scale2, speed));

        yield return new WaitForSeconds(0.1f);
        ScaleAnimation ani = itemIcon.GetComponent<ScaleAnimation>();

        // The wave is relative to scale2, so the icon ends at its target size before it is
        // destroyed.
        yield return WindowManager.instance.StartCoroutine(waveEffect(ani, scale2));
        
        GameObject.Destroy(item.gameObject);
        // item2 is shown again only after the copy is destroyed, so the two are not visible
        // together.
        if (item2 != null)
        {
            item2.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Plays a prop-collect flight. The prop's icon rises GET_PROP_FLY_HEIGHT above position while
    /// growing from srcScaleRatio to targetScaleRatio of its native size, then flies to the
    /// matching counter on the sceneLevel window.
    /// </summary>
    public static IEnumerator AddProp(Vector3 position, int propId, float srcScaleRatio = 0.1f, float targetScaleRatio = 0.5f, int speed = GET_PROP_FLY_HEIGHT_SPEED)
    {
        Transform activeItem = (GameObject.Instantiate(WindowManager.instance.activeItem) as GameObject).transform;
        Transform itemIcon = activeItem.FindChild("Icon");
        
        activeItem.parent = WindowManager.instance.transform;
        activeItem.localScale = Vector3.one;
        activeItem.localPosition = Vector3.zero;
        //和item的父亲同一级
        itemIcon.localPosition = new Vector3(position.x, position.y, -MAX_ZDEEP);
        // MakePixelPerfect sets the sprite to its native size, which the two ratios below then
        // scale; with the defaults the icon starts at 0.1 and rises to 0.5 of that size.
        itemIcon.GetComponent<UISprite>().spriteName = PropTool.getPngUrl(propId);
        itemIcon.GetComponent<UISprite>().MakePixelPerfect();

        Vector3 targetScale = itemIcon.localScale * targetScaleRatio;
        itemIcon.localScale = itemIcon.localScale * srcScaleRatio;

        Vector3 targetPosition;
        // The target depends on the id: 9002, 9001 and 9003 each have their own icon, and every
        // other id flies to roleBtn. The target position is read once, before the flight starts.
        if (propId == 9002)
        {
            targetPosition = getPosition(WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().sliverIcon);
        }
        else if (propId == 9001)
        {
            targetPosition = getPosition(WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().gemIcon);
        }
        else if (propId == 9003)
        {
            targetPosition = getPosition(WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().powerIcon);
        }
        else
        {
            targetPosition = getPosition(WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().roleBtn.transform);
        }

        // First leg: 120 units straight up at speed 30 takes 0.4 s, while the scale tweens to
        // targetScale.
        yield return WindowManager.instance.StartCoroutine(
            ShowLineAniamtion(itemIcon, itemIcon.localPosition + new Vector3(0, GET_PROP_FLY_HEIGHT, 0),
                targetScale, speed));

        // The second leg keeps the current scale, so only the position changes.
        yield return WindowManager.instance.StartCoroutine(
            ShowLineAniamtion(itemIcon, targetPosition,
                itemIcon.localScale, GET_PROP_FLY_SPEED));

        GameObject.Destroy(activeItem.gameObject);
    }


    /// <summary>
    /// The same two-leg flight, using a clone of item instead of activeItem; scale ratios of 1 keep
    /// its on-screen size.
    /// </summary>
    public static IEnumerator AddProp(Transform item, int propId, float srcScaleRatio = 1, float targetScaleRatio = 1, int speed = GET_PROP_FLY_HEIGHT_SPEED)
    {
        Transform activeItem = GameObject.Instantiate(item) as Transform;

        // Position and scale are read from the original item, not from the clone.
        Vector3 position = getPosition(item);
        TAnimationTool.CheckComponent<LineAnimation>(activeItem.gameObject);
        TAnimationTool.CheckComponent<ScaleAnimation>(activeItem.gameObject);
                
        //和item的父亲同一级
        activeItem.parent = WindowManager.instance.transform;
        // Once parented to the root, the root-space position and the scale product place the clone
        // exactly over the original.
        activeItem.localPosition = new Vector3(position.x, position.y, -MAX_ZDEEP);
        Vector3 localScale = getScale(item);
        Vector3 targetScale = localScale * targetScaleRatio;
        activeItem.localScale = localScale * srcScaleRatio;

        Vector3 targetPosition;
        if (propId == 9002)
        {
            targetPosition = getPosition(WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().sliverIcon);
        }
        else if (propId == 9001)
        {
            targetPosition = getPosition(WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().gemIcon);
        }
        else if (propId == 9003)
        {
            targetPosition = getPosition(WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().powerIcon);
        }
        else
        {
            targetPosition = getPosition(WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().roleBtn.transform);
        }

        yield return WindowManager.instance.StartCoroutine(
            ShowLineAniamtion(activeItem, activeItem.localPosition + new Vector3(0, GET_PROP_FLY_HEIGHT, 0),
                targetScale, speed));

        yield return WindowManager.instance.StartCoroutine(
            ShowLineAniamtion(activeItem, targetPosition,
            activeItem.localScale, GET_PROP_FLY_SPEED));

        GameObject.Destroy(activeItem.gameObject);
    }

    /// <summary>
    /// 播放位置移动动画
    /// </summary>
    /// <returns>The animation.</returns>
    public static IEnumerator ShowLineAniamtion(Transform item, Vector3 targetPosition, Vector3 targetScale, int speed = DEFAULT_SPEED)
    {
        // Moves item to targetPosition at the fixed depth while its scale tweens to targetScale
        // over the same time.
        LineAnimation ani = TAnimationTool.CheckComponent<LineAnimation>(item.gameObject) as LineAnimation;
        ani.from = item.localPosition;
        targetPosition.z = -MAX_ZDEEP;
        ani.to = targetPosition;
        // Only x and y are compared, since z is forced anyway; with no movement the scale still
        // changes over 0.15 s.
        if (ani.to.x == ani.from.x && ani.to.y == ani.from.y) 
        {   //位置不变，直接显示scale动画
            yield return WindowManager.instance.StartCoroutine(ShowScaleAniamtion(item, targetScale, 0.15f));
        }
        else 
        {   //假设执行时间0.1秒的时候，速度为speed，来计算执行时间
            // speed is distance per 0.1 s, so a 300-unit move at 180 takes 0.1*300/180 ≈ 0.167 s.
            // speed must be above zero.
            ani.duration = 0.1f * Mathf.Sqrt((ani.to.x - ani.from.x) * (ani.to.x - ani.from.x) + (ani.to.y - ani.from.y) * (ani.to.y - ani.from.y)) / speed;
            // The line animation starts without being waited on; the coroutine waits on the scale
            // tween of equal length, so both finish together.
            WindowManager.instance.StartCoroutine(ani.YieldPlay());
            yield return WindowManager.instance.StartCoroutine(ShowScaleAniamtion(item,targetScale,ani.duration));
        }
    }


    /// <summary>
    /// Not an iterator: from, to and duration are set when this is called, not when the returned
    /// enumerator is started.
    /// </summary>
    private static IEnumerator ShowScaleAniamtion(Transform item, Vector3 targetScale, float duration)
    {
        ScaleAnimation ani = TAnimationTool.CheckComponent<ScaleAnimation>(item.gameObject) as ScaleAnimation;
        ani.from = item.localScale;
        ani.to = targetScale;
        ani.duration = duration;
        return ani.YieldPlay();
    }

    /// <summary>
    /// Scales item by ratio relative to its current scale, so 1.2 turns scale 1 into 1.2 over
    /// duration seconds; setup also happens at call time.
    /// </summary>
    public static IEnumerator showScaleEffect(Transform item, float ratio, float duration = 0.5f)
    {
        ScaleAnimation ani = TAnimationTool.CheckComponent<ScaleAnimation>(item.gameObject) as ScaleAnimation;
        ani.from = item.localScale;
        ani.to = ani.from * ratio;
        ani.duration = duration;
        return ani.YieldPlay();
    } 

    /// <summary>
    /// Starts the wave without waiting for it; yieldShowWaveEffect returns the coroutine so the
    /// caller can wait.
    /// </summary>
    public static void showWaveEffect(Transform item, Vector3 scale, float[] range = null, float[] duration = null)
    {
        ScaleAnimation ani = TAnimationTool.CheckComponent<ScaleAnimation>(item.gameObject) as ScaleAnimation;
        WindowManager.instance.StartCoroutine(waveEffect(ani, scale, range, duration));
    }

    public static IEnumerator yieldShowWaveEffect(Transform item, Vector3 scale, float[] range = null, float[] duration = null)
    {
        ScaleAnimation ani = TAnimationTool.CheckComponent<ScaleAnimation>(item.gameObject) as ScaleAnimation;
        return waveEffect(ani, scale, range, duration);
    }

    /// <summary>
    /// Runs one tween per duration entry, each from scale*range[i] to scale*range[i+1], so range
    /// must hold at least duration.Length + 1 values. With the defaults the scale goes from 0.7x to
    /// 1.05x in 0.15 s, then from 1.05x to 1x in 0.25 s.
    /// </summary>
    private static IEnumerator waveEffect(ScaleAnimation ani, Vector3 scale, float[] range = null, float[] duration = null)
    {
        if (range == null)
        {
            range = DEFAULT_WAVE_EFFECT_RANGE;
        }

        if (duration == null)
        {
            duration = DEFAULT_WAVE_EFFECT_DURATION;
        }
        
        for (int i = 0; i < duration.Length; i++)
        {
            ani.from = scale * range[i];
            ani.to = scale * range[i + 1];
            ani.duration = duration[i];
            yield return WindowManager.instance.StartCoroutine(ani.YieldPlay());
        }
    }

    public static void forbidEveryBtn()
    {
        justClickGuiedItem(null);
    }

    /// <summary>
    /// Opens a new guideForbidPanel window on each call and passes it the item, the callback and
    /// the layout options.
    /// </summary>
    public static void justClickGuiedItem(Transform item, VoidDelegate method = null, bool needBackGroud = false, bool autoClose = true, int alignX = 0, int alignY = 0)
    {
        GameObject window = WindowManager.instance.CreatWindow(WindowType.guideForbidPanel);
        GuideForbidPanelHandler gph = window.GetComponent<GuideForbidPanelHandler>();
        gph.initData(item, method, needBackGroud, autoClose, alignX, alignY);
    }

    /// <summary>
    /// Closes the panel only if it is open, so calling this without a panel does nothing.
    /// </summary>
    public static void releaseForbidedBtn()
    {
        if (WindowManager.instance.currentWindows.ContainsKey(WindowType.guideForbidPanel))
        {
            WindowManager.instance.currentWindows[WindowType.guideForbidPanel].GetComponent<UIHandler>().close();
        }
    }

    public static void showFinger(int type, float x, float y, bool isLongPress = false)
    {
        
        GameObject window = WindowManager.instance.CreatWindow(WindowType.finger);
        // The finger keeps the window's own z, so the caller supplies only x and y.
        float zDeep = window.transform.localPosition.z;
        window.GetComponent<FingerHandler>().initData(type, new Vector3(x, y, zDeep), isLongPress);
        
    }

    public static void hideFinger()
    {
        WindowManager.instance.DestoryWindow(WindowType.finger);
    }

    public static void showExtendFinger()
    {
        WindowManager.instance.CreatWindow(WindowType.extendFinger);
    }

    public static void hideExtendFinger()
    {
        WindowManager.instance.DestoryWindow(WindowType.extendFinger); 
    }

    public static void showGuideTips(string msg, int xAlign, int yAlign)
    {
        GameObject window = WindowManager.instance.CreatWindow(WindowType.guideTips);
        window.GetComponent<GuideTipsHandler>().initData(msg, xAlign, yAlign);
    }

    public static void hideGuideTips()
    {
        WindowManager.instance.DestoryWindow(WindowType.guideTips);
    }


    public static void eventOnSecond(JsonData jd)
    {
        // Expects the sceneLevel window to be open; the powerNotEnough window is refreshed only
        // when it is open.
        WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().refreshPower();
        if (WindowManager.instance.currentWindows.ContainsKey(WindowType.powerNotEnough))
        {
            WindowManager.instance.currentWindows[WindowType.powerNotEnough].GetComponent<PowerNotEnoughHandler>().refreshTime();
        }
        
    }

    public static void DestroyObjectAfterTime(GameObject o, float duration)
    {
        // The coroutine runs on WindowManager.instance, so the delay stops if that object is
        // deactivated or destroyed first.
        WindowManager.instance.StartCoroutine(YieldDestroyObjectAfterTime(o, duration));
    }

    public static IEnumerator YieldDestroyObjectAfterTime(GameObject o, float duration)
    {
        yield return new WaitForSeconds(duration);
        GameObject.Destroy(o);
    }

    public static void hideObjectAfterTime(GameObject o, float duration)
    {
        WindowManager.instance.StartCoroutine(YieldHideObjectAfterTime(o, duration));
    }

    public static IEnumerator YieldHideObjectAfterTime(GameObject o, float duration)
    {
        yield return new WaitForSeconds(duration);
        o.SetActive(false);
    }

    public static void buyProp(int propId, int num = 1)
    {
        ShopPropInfo spi = ShopConstants.getShopInfo(propId);
        // No window opens when the prop has no shop entry.
        if (spi != null)
        {
            GameObject window = WindowManager.instance.CreatWindow(WindowType.buyProp, 0.1f);
            window.GetComponent<BuyPropHandler>().initData(spi, num);
        }
    }

    public static void refreshHandler(WindowType type)
    {
        if (WindowManager.instance.currentWindows.ContainsKey(type))
        {
            WindowManager.instance.currentWindows[type].GetComponent<UIHandler>().refresh();
        }
    }


    /// <summary>
    /// Checks a player name in this order: empty, whitespace, the characters + &amp; % \ ?,
    /// weighted length, then the keyword filter. The first failure shows its message as a tip at
    /// src and returns false.
    /// </summary>
    public static bool checkName(Transform src, string name)
    {
        if(StringUtil.isEmpty(name))
        {
            showPropBoxTips(src, LanguageResources.getErrorMsg(1067));
            return false;
        }

        if(name.Contains(" ")
           || name.Contains("\n")
           || name.Contains("\r")
           || name.Contains("\t"))
        {
           showPropBoxTips(src, LanguageResources.getErrorMsg(1069));
           return false;
        }
        
        if(name.Contains("+")
           || name.Contains("&")
           || name.Contains("%")
           || name.Contains("\\")
           || name.Contains("?"))
        {
            showPropBoxTips(src, LanguageResources.getErrorMsg(1070));
            return false;
        }

        // The limit reuses GET_PROP_FLY_HEIGHT_SPEED (30), a Chinese character counting as two;
        // changing that constant also changes the allowed name length.
        int[] charNums = EncodingTool.getZhAndEnCharNum(name);
        // For example, 10 Chinese and 8 other characters weigh 28 and pass, while 10 and 12 weigh
        // 32 and fail.
        if (charNums[0] * 2 + charNums[1] > GET_PROP_FLY_HEIGHT_SPEED)
        {
            showPropBoxTips(src, LanguageResources.getErrorMsg(1068));
            return false;
        }

        if (!KeyWordTool.check(name))
        {
            showPropBoxTips(src, LanguageResources.get("NAME_CONTAIN_KEYWORD"));
            return false;
        }
        return true;
    }

    public static bool isLastLevelOfScene(int level,int sence)
    {
        // True only when level equals the levelCount of the scene; sence indexes sceneData.
        return level == DataManager.sceneLevelData.sceneData[sence].levelCount;
    }

    public static void setDiscountValue(UILabel src, float value)
    {
        src.text = getDiscountStr(value);
    }

    public static string getDiscountStr(float value)
    {
        // Multiplies by ten and keeps one decimal, so 0.75 gives "7.5", 0.8 gives "8.0" and 1
        // gives "10.0".
        return System.Math.Round(value * 10, 1).ToString("#0.0");
    }
}
