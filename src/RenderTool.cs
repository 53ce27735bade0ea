/*
 * Sets this object's material render queue once at Start so it draws after the ground cells.
 */
using UnityEngine;

/// <summary>
/// 地图边上的限制线: 画在地面格子之后, 不被地面挡住
/// </summary>
public class RenderTool : MonoBehaviour
{
    public int renderQueue = 3100;

    void Start()
    {
        // renderer.material gives a per-object copy, so the shared material is left unchanged.
        Material material = renderer == null ? null : renderer.material;
        if (material != null)
        {
            material.renderQueue = renderQueue;
        }
    }
}
