/*
 * Moves an object's local position in a straight line from from to to on each tween tick, with
 * chosen axes held at their current value. The static SPlay helpers attach a new component,
 * configure it and start it.
 */
using UnityEngine;

/// <summary>
/// 基本线形驱动
/// </summary>
[AddComponentMenu("DRABEVIO/Animations/Line Animation")]  
public class LineAnimation : TTweenAnimation
{
    /// <summary>
    /// 哪些轴是被部会修改的,1代表锁定 0 代表不锁定.默认值被锁定的是z轴
    /// </summary>
    public Vector3 isLockAxes = new Vector3(0, 0, 1);
    /// <summary>
    /// 初始位置
    /// </summary>
    public Vector3 from;
    /// <summary>
    /// 目标位置
    /// </summary>
    public Vector3 to;

    protected override void TweenPlayIntervarl(float value)
    {
        // An axis counts as locked only when its isLockAxes component equals exactly 1. Locking
        // overwrites that axis in both from and to with the current position, so the stored
        // endpoints change permanently.
        if (isLockAxes.x == 1)
        {
            Vector3 temp = transform.localPosition;
            from.x = to.x = temp.x;
        }
        if (isLockAxes.y == 1)
        {
            from.y = to.y = transform.localPosition.y;
        }
        if (isLockAxes.z == 1)
        {
            from.z = to.z = transform.localPosition.z;
        }
        // For example, from (0,0,5), to (100,40,5) and value 0.5 give (50,20,z), with z kept from
        // the transform by the default lock.
        TAnimationTool.TranslateTo(gameObject, from * (1 - value) + to * value);
    }

    public static void SPlay(GameObject o, float duration, Vector3 from, Vector3 to, TFramedAnimationCallBack onFinished = null)
    {
        SPlay(o, new AnimationCurve(new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0)), false, duration, from, to, onFinished);
    }

    public static void SPlay(GameObject o, AnimationCurve animationCurve, bool isLoop, float duration, Vector3 from, Vector3 to, TFramedAnimationCallBack onFinished = null)
    {
        LineAnimation t = o.AddComponent<LineAnimation>();
        t.animationCurve = animationCurve;
        t.isLoop = isLoop;
        t.duration = duration;
        t.from = from;
        t.to = to;
        t.finishedCallBack = onFinished;
        TTweenAnimation.SPlay(t);
    }
}
