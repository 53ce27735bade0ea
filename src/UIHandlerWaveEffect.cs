/*
 * Entry effect for a UIHandler window. If the window already sits at its registered position in
 * WindowManager.allWindows, it plays a scale wave, which is shorter for dialog-level windows.
 * Otherwise it slides the window to that position at a speed chosen from its level. play starts
 * the animation and returns, while yiledPlay returns the enumerator so callers can wait on it.
 */
using UnityEngine;
using System.Collections;

public class UIHandlerWaveEffect : WaveEffect
{
    private bool mStart = false;
    /// <summary>
    /// -1 marks the speed as unset. initSpeed replaces it on first use unless setSpeed supplied a
    /// value first.
    /// </summary>
    private int speed = -1;

    /// <summary>
    /// These static arrays are passed to UITool as the scale range and durations, so changing them
    /// affects every window that uses this effect.
    /// </summary>
    public static float[] uiHandlerRange = new float[] { 0.1f, 1f };
    public static float[] uiHandlerDuration = new float[] { 0.25f };
    public static float[] uiHandlerDurationForDialog = new float[] { 0.15f };

    /// <summary>
    /// 播放简单的波动-位置 效果
    /// </summary>
    public override void play()
    {
        if(speed == -1)
        {
            this.initSpeed();
        }

        UILevel level = transform.GetComponent<UIHandler>().level;
        WindowType type = transform.GetComponent<UIHandler>().type;
    
        Vector3 oldPosition = new Vector3();
        oldPosition = transform.localPosition;

        Vector3 targetPositon = new Vector3();
        targetPositon = WindowManager.instance.allWindows[type].transform.localPosition;

        Vector3 oldScale = WindowManager.instance.allWindows[type].transform.localScale;

        // Only x and y are compared, so a difference in z alone does not trigger the slide.
        if(oldPosition.x == targetPositon.x && oldPosition.y == targetPositon.y)
        {

            if (level >= UILevel.UI_DIALOG)
            {
                UITool.showWaveEffect(this.transform, oldScale, uiHandlerRange, uiHandlerDurationForDialog);

            }
            else
            {
                UITool.showWaveEffect(this.transform, oldScale, uiHandlerRange, uiHandlerDuration);

            }
        }
        else
        {
            // The slide coroutine runs on WindowManager and is not awaited here.
            WindowManager.instance.StartCoroutine(UITool.ShowLineAniamtion(this.transform, targetPositon ,oldScale,speed ));
        }
    }

    private void initSpeed()
    {
        UILevel level = transform.GetComponent<UIHandler>().level;

        // Dialog and higher levels slide at 400; lower levels slide at 300.
        if(level >= UILevel.UI_DIALOG)
        {
            speed = 400;
        }
        else
        {
            speed = 300;
        }
    }

    public override IEnumerator yiledPlay()
    {

        if (speed == -1)
        {
            this.initSpeed();
        }

        UILevel level = transform.GetComponent<UIHandler>().level;
        WindowType type = transform.GetComponent<UIHandler>().type;

        Vector3 oldPosition = new Vector3();
        oldPosition = transform.localPosition;

        Vector3 targetPositon = new Vector3();
        targetPositon = WindowManager.instance.allWindows[type].transform.localPosition;

        Vector3 oldScale = WindowManager.instance.allWindows[type].transform.localScale;

        if (oldPosition.x == targetPositon.x && oldPosition.y == targetPositon.y)
        {
            if (level >= UILevel.UI_DIALOG)
            {
                return UITool.yieldShowWaveEffect(this.transform, oldScale, uiHandlerRange, uiHandlerDurationForDialog);
            }
            else
            {
                return UITool.yieldShowWaveEffect(this.transform, oldScale, uiHandlerRange, uiHandlerDuration);
            }

        }
        else
        {
            return UITool.ShowLineAniamtion(this.transform, targetPositon, oldScale, speed);
        }
    
    }

    public void setSpeed(int speed)
    {
        this.speed = speed;
    }



}
