/*
 * Blends _Color on every renderer under this object from from to to as the tween value goes from 0
 * to 1.
 */
using UnityEngine;

/// <summary>
/// 材质颜色动画: 改变物体及其子物体材质的 _Color, 默认由不透明渐隐到透明
/// </summary>
public class ShaderColorAnimation : TTweenAnimation
{
    public Color from = new Color(1, 1, 1, 1);
    public Color to = new Color(1, 1, 1, 0);

    protected override void TweenPlayIntervarl(float value)
    {
        // Renderers are fetched on every step, so children added mid-tween are included; .material
        // gives each one its own copy.
        Renderer[] renderers = GetComponentsInChildren<Renderer>();
        for (int i = 0; i < renderers.Length; i++)
        {
            renderers[i].material.SetColor("_Color", Color.Lerp(from, to, value));
        }
    }
}
