/*
 * Scales the object linearly between from and to as the tween value goes from 0 to 1.
 */
using UnityEngine;

/// <summary>
/// 缩放动画
/// </summary>
public class ScaleAnimation : TTweenAnimation
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void TweenPlayIntervarl(float value)
    {
        // Example: value 0.5 with scale 1 to 2 gives 1.5.
        transform.localScale = from * (1 - value) + to * value;
    }
}
