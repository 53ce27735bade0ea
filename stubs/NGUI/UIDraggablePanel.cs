// Part of the NGUI stand-in: moves a clipped panel's contents with the touch that drags them.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
    /// <summary>How much of the touch's movement on each axis moves the contents; 0 locks that axis.</summary>
    public Vector3 scale = new Vector3(1f, 1f, 0f);
    public float scrollWheelFactor;
    public float momentumAmount = 35f;
    /// <summary>Whether the contents are pulled back inside the clip rectangle when the touch lifts.</summary>
    public bool restrictWithinPanel = true;
    /// <summary>Whether a drag is ignored while the contents fit inside the clip rectangle.</summary>
    public bool disableDragIfFits;

    [System.NonSerialized] private bool mPressed;

    public void Press(bool pressed)
    {
        if (!enabled || !NGUITools.GetActive(gameObject)) return;
        mPressed = pressed;
        if (!pressed && restrictWithinPanel) RestrictWithinBounds();
    }

    /// <summary>Moves the contents by the current touch's delta, times scale.</summary>
    public void Drag()
    {
        if (!mPressed || !enabled || !NGUITools.GetActive(gameObject) || UICamera.currentTouch == null) return;
        if (disableDragIfFits && ContentsFit()) return;
        Vector2 d = UICamera.currentTouch.delta;
        MoveRelative(new Vector3(d.x * scale.x, d.y * scale.y, 0f));
    }

    /// <summary>Moves the panel and shifts its clip rectangle back, so the window stays and the contents move.</summary>
    public void MoveRelative(Vector3 offset)
    {
        transform.localPosition += offset;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
        {
            panel.clipRange.x -= offset.x;
            panel.clipRange.y -= offset.y;
        }
    }

    /// <summary>Whether the contents are no larger than the clip rectangle (less its softness) on every axis that scrolls.</summary>
    private bool ContentsFit()
    {
        UIPanel panel = GetComponent<UIPanel>();
        if (panel == null || panel.clipping == UIDrawCall.Clipping.None) return false;
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, transform);
        bool fitsX = scale.x == 0f || b.size.x <= panel.clipRange.z - 2f * panel.clipSoftness.x;
        bool fitsY = scale.y == 0f || b.size.y <= panel.clipRange.w - 2f * panel.clipSoftness.y;
        return fitsX && fitsY;
    }

    /// <summary>Moves the contents back inside the clip rectangle (less its softness) on the axes that scroll:
    /// contents smaller than the window go to its top or left edge.</summary>
    public void RestrictWithinBounds()
    {
        UIPanel panel = GetComponent<UIPanel>();
        if (panel == null || panel.clipping == UIDrawCall.Clipping.None) return;
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, transform);
        if (b.size == Vector3.zero) return;
        Vector4 cr = panel.clipRange;
        float halfW = Mathf.Max(0f, cr.z * 0.5f - panel.clipSoftness.x);
        float halfH = Mathf.Max(0f, cr.w * 0.5f - panel.clipSoftness.y);
        Vector3 offset = Vector3.zero;
        if (scale.x != 0f)
        {
            float left = cr.x - halfW, right = cr.x + halfW;
            if (b.size.x <= right - left || b.min.x > left) offset.x = left - b.min.x;
            else if (b.max.x < right) offset.x = right - b.max.x;
        }
        if (scale.y != 0f)
        {
            float bottom = cr.y - halfH, top = cr.y + halfH;
            if (b.size.y <= top - bottom || b.max.y < top) offset.y = top - b.max.y;
            else if (b.min.y > bottom) offset.y = bottom - b.min.y;
        }
        if (offset != Vector3.zero) MoveRelative(offset);
    }
}
