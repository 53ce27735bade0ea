/*
 * Fades a UI object by blending between the from and to alpha on each tween tick and writing the
 * result through TAnimationTool.SetObjectAlpha, which targets a UIPanel or else a UIWidget. The
 * static SPlay helpers attach a new component, configure it and start it.
 */
using UnityEngine;

/// <summary>
/// UIPanel/UIWidget 透明度动画
/// </summary>
public class AlphaAnimation : TTweenAnimation
{

    public float to;
    public float from = 1.0f;


    protected override void TweenPlayIntervarl(float value)
    {
        // This is a linear blend of the two alphas: from 1, to 0 and value 0.25 give 0.75.
        TAnimationTool.SetObjectAlpha(gameObject, from * (1 - value) + to * value);
    }

    public static void SPlay(GameObject o, float duration, float from, float to, TFramedAnimationCallBack onFinished = null)
    {
        SPlay(o, new AnimationCurve(new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0)), false, duration, from, to, onFinished);
    }

    public static void SPlay(GameObject o, AnimationCurve animationCurve, bool isLoop, float duration, float from, float to, TFramedAnimationCallBack onFinished = null)
    {
        AlphaAnimation t = o.AddComponent<AlphaAnimation>();
        t.animationCurve = animationCurve;
        t.isLoop = isLoop;
        t.duration = duration;
        t.from = from;
        t.to = to;
        t.finishedCallBack = onFinished;
        TTweenAnimation.SPlay(t);
    }
}
