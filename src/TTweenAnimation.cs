using UnityEngine;

/// <summary>
/// 补间动画基类: 按 duration 播放, 把 0 到 1 的进度交给 TweenPlayIntervarl
/// </summary>
public class TTweenAnimation : TFramedAniamtion
{
    public enum CurveType
    {
        Curve,      //按 animationCurve
        SpeedEqua,  //匀速
        SpeedUp,    //加速
    }

    public CurveType animationType;
    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0));
    public float duration = 1.0f;

    /// <summary>
    /// Unlike other framed animations a tween starts over when played while playing, with the
    /// from/to set since (ButtonClick lets go mid-press from the current scale). duration may
    /// change between plays, so the frame count is taken again: one frame per 1/fps seconds plus
    /// the end frame, at least two.
    /// </summary>
    public override void Play(float frame)
    {
        _isPlaying = false;
        length = Mathf.Max(1, Mathf.Round(duration * fps)) + 1;
        base.Play(frame);
    }

    /// <summary>
    /// Play running past either end shows the end value before finishedCallBack runs; a Stop from
    /// outside leaves the object where the tween had brought it.
    /// </summary>
    public override void Stop(int frame)
    {
        bool isEnd = _isPlaying && (fframe >= length || fframe < 0);
        base.Stop(frame);
        if (isEnd)
        {
            PlayIntervarl();
        }
    }

    protected override void PlayIntervarl()
    {
        float t = Mathf.Clamp01(fframe / (length - 1));
        switch (animationType)
        {
            case CurveType.SpeedEqua:
                TweenPlayIntervarl(t);
                break;
            case CurveType.SpeedUp:
                TweenPlayIntervarl(t * t);
                break;
            default:
                TweenPlayIntervarl(animationCurve.Evaluate(t));
                break;
        }
    }

    protected virtual void TweenPlayIntervarl(float value)
    {
    }

    public static void SPlay(TTweenAnimation t)
    {
        t.Play();
    }
}
