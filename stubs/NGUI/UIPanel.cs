// Part of the NGUI stand-in: a group of widgets with one alpha and an optional clip rectangle.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public float alpha = 1f;
    public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
    /// <summary>Clip rectangle in the panel's space: centre x, y and size z (width), w (height).</summary>
    public Vector4 clipRange;
    public Vector2 clipSoftness;
}
