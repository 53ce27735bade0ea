/*
 * Shows and hides a darkening overlay driven by a ClipShader found by the "ClipShader" tag,
 * cutting out a fixed rectangle named by each Show method. Join runs once and decides whether the
 * screen is near 16:9. The rectangle-specific methods only move the cut-out on such screens, while
 * the task and full clips apply everywhere. ShowClip fades the overlay in when it was hidden, and
 * HideClip zeroes its alpha and deactivates it.
 */
using UnityEngine;

public class SignClipManager : MonoBehaviour
{
    public static SignClipManager instance = null;
    private ClipShader clipShader;
    private bool isJoin = false;
    private FloatAnimation fa;

    /// <summary>
    /// The fixed rectangles are sent to the shader as "_ClipRect"; r_all is all zeros.
    /// </summary>
    private Rect r_spear = (new Rect(1041, 1.4F, 134, 146));
    private Rect r_task = (new Rect(1544, 988, 381, 146));
    private Rect r_all = (new Rect(0, 0, 0, 0));

    private Rect r_spearMap = (new Rect(884, 135, 165, 181));
    private Rect r_box = (new Rect(1053, 464, 177, 225));
    private Rect r_number1 = (new Rect(885, 300, 165, 181));
    private Rect r_box1_1 = (new Rect(875, 537, 169, 181));

    private bool is16b9 = true;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        Join();
    }

    /// <summary>
    /// The isJoin guard makes repeat calls no-ops. The aspect test passes within 0.1 of 16/9:
    /// 1920x1080 gives 1.778 and passes, while 1024x768 gives 1.333 and fails. In the failing case,
    /// the rectangle-specific methods leave the previous clip rect in place.
    /// </summary>
    public void Join()
    {
        if (isJoin)
        {
            return;
        }
        is16b9 = Mathf.Abs(16.0F / 9 - (float)Screen.width / Screen.height) < 0.1F ? true : false;

        clipShader = GameObject.FindGameObjectWithTag("ClipShader").GetComponent<ClipShader>();
        clipShader.Join();
        HideClip();
        isJoin = true;
    }

    public void ShowTaskClip()
    {
        ShowClip();
        clipShader.RefrashClip(r_task, "_ClipRect");
    }

    public void ShowUseProp(int id = 4007)
    {
        ShowClip();
        if (is16b9)
        {
            clipShader.RefrashClip(r_spear, "_ClipRect");
        }
    }

    public void ShowPickUpSpearClip()
    {
        ShowClip();
        if (is16b9)
        {
            clipShader.RefrashClip(r_spearMap, "_ClipRect");
        }
    }

    public void ShowClickBoxClip(float alpha = -1)
    {
        ShowClip(alpha);
        if (is16b9)
        {
            clipShader.RefrashClip(r_box, "_ClipRect");
        }
    }

    public void ShowClickBox1_1Clip(float alpha = -1)
    {
        ShowClip(alpha);
        if (is16b9)
        {
            clipShader.RefrashClip(r_box1_1, "_ClipRect");
        }
    }

    public void ShowNumber1Clip()
    {
        ShowClip();
        if (is16b9)
        {
            clipShader.RefrashClip(r_number1, "_ClipRect");
        }
    }

    public void ShowClipAll(float alpha = -1)
    {
        ShowClip(alpha);
        clipShader.RefrashClip(r_all, "_ClipRect");
    }

    public void HideClip()
    {
        clipShader.SetAlpha(0);
        clipShader.gameObject.SetActive(false);
    }

    /// <summary>
    /// An explicit alpha is set directly. With the default -1, a hidden overlay fades from 0 to 0.5
    /// over 0.2 s at 60 fps through AlphaCall, and an already visible one keeps its current alpha.
    /// </summary>
    public void ShowClip(float alpha = -1)
    {
        bool act = clipShader.gameObject.activeSelf;
        clipShader.gameObject.SetActive(true);

        if (alpha != -1)
        {
            clipShader.SetAlpha(alpha);
        }
        else if (!act)
        {
            fa = TAnimationTool.CheckComponent<FloatAnimation>(clipShader.gameObject) as FloatAnimation;
            fa.from = 0.0F;
            fa.to = 0.5F;
            fa.duration = 0.2F;
            fa.fps = 60;
            fa.intervalCallBack = AlphaCall;

            fa.Play();
        }
    }

    /// <summary>
    /// Copies the animation's current value into the shader on each interval.
    /// </summary>
    private void AlphaCall(TFramedAniamtion framedAnimation)
    {
        clipShader.SetAlpha(fa.value);
    }

    public void DestoryClip()
    {
        Destroy(clipShader.gameObject);
    }
}
