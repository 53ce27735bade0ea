// Part of the NGUI stand-in: the base of the tweens, which take their target from one value to another over duration seconds.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut }

    public Method method = Method.Linear;
    public float duration = 1f;

    [System.NonSerialized] private float mFactor;
    [System.NonSerialized] private float mLastTime = -1f;

    /// <summary>Advances on real time, so tweens run while the game's time scale is 0; the tween stops (is disabled) at its end.</summary>
    void Update()
    {
        float now = Time.realtimeSinceStartup;
        float delta = mLastTime < 0f ? 0f : now - mLastTime;
        mLastTime = now;
        mFactor = duration > 0f ? Mathf.Min(1f, mFactor + delta / duration) : 1f;
        Sample(mFactor);
        if (mFactor >= 1f) enabled = false;
    }

    /// <summary>Sets the target to where it is at factor (0 start, 1 end) along the eased path.</summary>
    public void Sample(float factor)
    {
        float f = Mathf.Clamp01(factor);
        switch (method)
        {
            case Method.EaseIn: f = f * f; break;
            case Method.EaseOut: f = 1f - (1f - f) * (1f - f); break;
            case Method.EaseInOut: f = f * f * (3f - 2f * f); break;
        }
        OnUpdate(f);
    }

    protected abstract void OnUpdate(float factor);

    /// <summary>The object's tween of type T (added if missing), restarted to run for duration seconds.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T tween = go.GetComponent<T>();
        if (tween == null) tween = go.AddComponent<T>();
        tween.duration = duration;
        tween.mFactor = 0f;
        tween.mLastTime = Time.realtimeSinceStartup;
        tween.enabled = true;
        return tween;
    }
}
