/*
 * Holds global animation settings read by TAnimation, plus static helpers that place, rotate or
 * fade objects and run show, hide and destroy sequences. The sequences start coroutines on the
 * single instance created by init, so init must run before any of them. Each sequence reuses or
 * adds an AlphaAnimation or ScaleAnimation on the target and plays it through YieldPlay. It then
 * destroys or hides the object, or leaves it shown.
 */
using UnityEngine;
using System.Collections;

public class TAnimationTool : MonoBehaviour
{
    /// <summary>
    /// A multiplier applied to every TAnimation time step whose isReceiveTimeScale flag is set.
    /// </summary>
    public static float timeScale = 1.0f;
    /// <summary>
    /// When true, TAnimation uses Time.deltaTime; otherwise it uses a fixed step, shortened to
    /// deltaTime when isFixedUnRealTime is set.
    /// </summary>
    public static bool isRealTime = true;
    public static float realtimeSinceStartup = 0.0f; //当Time.timeScale = 0时使用

    public static bool isFixedUnRealTime;  
    public static bool isPaused;

    private static TAnimationTool instance;

    /// <summary>
    /// Adds the component to parent and keeps it as the coroutine host. Calling init again replaces
    /// the host reference but leaves the earlier component attached.
    /// </summary>
    public static void init(GameObject parent, bool _isRealTime = true, bool _isFixedUnRealTime = false)
    {
        isRealTime = _isRealTime;
        isFixedUnRealTime = _isFixedUnRealTime;
        instance = parent.AddComponent<TAnimationTool>();
    }


    void Update()
    {
        // Sums Time.deltaTime each frame on the host object.
        realtimeSinceStartup += Time.deltaTime;
    }

    public static void TranslateTo(Transform t, Vector3 p)
    {
        t.localPosition = p;
    }

    public static void TranslateTo(GameObject o, Vector3 p)
    {
        TranslateTo(o.transform, p);
    }

    public static void RotateTo(Transform t, Vector3 p)
    {
        t.localEulerAngles = p;
    }

    public static void RotateTo(GameObject o, Vector3 p)
    {
        RotateTo(o.transform, p);
    }

    /// <summary>
    /// A UIPanel on the object takes priority. Otherwise one UIWidget, found on the object or its
    /// children, gets the alpha, and objects with neither are left unchanged.
    /// </summary>
    public static void SetObjectAlpha(GameObject o, float alpha)
    {
        UIPanel panel = o.GetComponent<UIPanel>();
        if (panel == null)
        {
            UIWidget uiWidget = o.GetComponentInChildren<UIWidget>();
            if (uiWidget == null)
            {
                // This fallback looks on the object itself when the children search returns
                // nothing.
                uiWidget = o.GetComponent<UIWidget>();
            }

            if (uiWidget != null)
            {
                uiWidget.alpha = alpha;
            }
        }
        else
        {
            panel.alpha = alpha;
        }
    }


    /// <summary>
    /// Activates the object first so the animation's Update runs, waits for YieldPlay to finish,
    /// then destroys the whole GameObject.
    /// </summary>
    public static IEnumerator YieldPlayNDestroy(TAnimation script)
    {
        script.gameObject.SetActive(true);
        yield return instance.StartCoroutine(script.YieldPlay());
        Destroy(script.gameObject);
    }

    /// <summary>
    /// Runs the same sequence but deactivates the object at the end instead of destroying it.
    /// </summary>
    public static IEnumerator YieldPlayNHide(TAnimation script)
    {
        script.gameObject.SetActive(true);
        yield return instance.StartCoroutine(script.YieldPlay());
        script.gameObject.SetActive(false);
    }

    public static IEnumerator YieldPlayNShow(TAnimation script)
    {
        script.gameObject.SetActive(true);
        yield return instance.StartCoroutine(script.YieldPlay());
    }


    // 渐隐 播放 完成删除
    public static IEnumerator YieldDestroyObjectWithAlpha(GameObject o, float duration)
    {
        AlphaAnimation script = CheckComponent<AlphaAnimation>(o) as AlphaAnimation;
        script.from = 1;
        script.to = 0;
        script.duration = duration;
        yield return instance.StartCoroutine(YieldPlayNDestroy(script));
    }

    public static void DestroyObjectWithAlpha(GameObject o, float duration)
    {
        instance.StartCoroutine(YieldDestroyObjectWithAlpha(o, duration));
    }

    public static IEnumerator YieldDestroyObjectWithScale(GameObject o, float duration, float from, float to)
    {
        ScaleAnimation script = CheckComponent<ScaleAnimation>(o) as ScaleAnimation;
        // The z scale stays 1; only x and y are tweened.
        script.from = new Vector3(from, from, 1f);
        script.to = new Vector3(to, to, 1f);
        script.duration = duration;
        yield return instance.StartCoroutine(YieldPlayNDestroy(script));
    }

    public static void DestroyObjectWithScale(GameObject o, float duration, float from, float to)
    {
        instance.StartCoroutine(YieldDestroyObjectWithScale(o, duration, from, to));
    }

    // 渐隐 播放 完成
    public static IEnumerator YieldHideObjectWithAlpha(GameObject o, float duration)
    {
        AlphaAnimation script = CheckComponent<AlphaAnimation>(o) as AlphaAnimation;
        script.from = 1;
        script.to = 0;
        script.duration = duration;
        yield return instance.StartCoroutine(YieldPlayNHide(script));
        // Restores full alpha on the hidden object so it is opaque when it is next shown.
        SetObjectAlpha(script.gameObject, 1);
    }

    public static void HideObjectWithAlpha(GameObject o, float duration)
    {
        instance.StartCoroutine(YieldHideObjectWithAlpha(o, duration));
    }


    public static IEnumerator YieldShowObjectWithAlpha(GameObject o, float duration)
    {
        AlphaAnimation alphaAnimation = CheckComponent<AlphaAnimation>(o) as AlphaAnimation;
        alphaAnimation.from = 0;
        alphaAnimation.to = 1;
        alphaAnimation.duration = duration;
        yield return instance.StartCoroutine(YieldPlayNShow(alphaAnimation));
    }

    public static void ShowObjectWithAlpha(GameObject o, float duration)
    {
        instance.StartCoroutine(YieldShowObjectWithAlpha(o, duration));
    }

    public static IEnumerator YieldHideObjectWithScale(GameObject o, float duration, float from, float to)
    {
        ScaleAnimation scaleAnimation = CheckComponent<ScaleAnimation>(o) as ScaleAnimation;
        scaleAnimation.from = new Vector3(from, from, 1f);
        scaleAnimation.to = new Vector3(to, to, 1f);
        scaleAnimation.duration = duration;
        yield return instance.StartCoroutine(YieldPlayNHide(scaleAnimation));
        // Resets the scale to the from value so the hidden object reappears at its starting scale.
        o.transform.localScale = new Vector3(from, from, 1f);
    }

    public static void HideObjectWithScale(GameObject o, float duration, float from, float to)
    {
        instance.StartCoroutine(YieldHideObjectWithScale(o, duration, from, to));
    }

    public static IEnumerator YieldShowObjectWithScale(GameObject o, float duration, float from, float to)
    {
        ScaleAnimation scaleAnimation = CheckComponent<ScaleAnimation>(o) as ScaleAnimation;
        scaleAnimation.from = new Vector3(from, from, 1f);
        scaleAnimation.to = new Vector3(to, to, 1f);
        scaleAnimation.duration = duration;
        yield return instance.StartCoroutine(YieldPlayNShow(scaleAnimation));
    }

    public static void ShowObjectWithScale(GameObject o, float duration, float from, float to)
    {
        instance.StartCoroutine(YieldShowObjectWithScale(o, duration, from, to));
    }

    /// <summary>
    /// Returns the existing component of type T or adds one, so repeated helper calls on an object
    /// reuse the same animation component.
    /// </summary>
    public static T CheckComponent<T>(GameObject o) where T : Component
    {
        Component com = o.GetComponent(typeof(T));
        if (com == null)
        {
            com = o.AddComponent(typeof(T));
        }

        return (T)com;
    }
}
