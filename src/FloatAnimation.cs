/*
 * Exposes a tweened number in the public value field, blending from toward to as progress runs
 * from 0 to 1.
 */
using UnityEngine;

public class FloatAnimation : TTweenAnimation
{
    public float value;
    public float to;
    public float from = 1.0f;

    protected override void TweenPlayIntervarl(float value)
    {
        this.value = from * (1 - value) + to * value;
    }
}
