// Part of the NGUI stand-in: lays its children out in a grid of columns, each cell padded on every side.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
    /// <summary>Cells per row; 0 puts every child in one row.</summary>
    public int columns;
    /// <summary>Space added on each side of every cell.</summary>
    public Vector2 padding;
    /// <summary>Whether inactive children are left out; otherwise they keep their cell.</summary>
    public bool hideInactive = true;
    /// <summary>Whether each layout moves the table back inside the clip rectangle of the panel above it.</summary>
    public bool keepWithinPanel;

    void Start()
    {
        Reposition();
    }

    /// <summary>Places the children left to right, top to bottom, from the table's origin. A column is
    /// as wide as its widest child, a row as tall as its tallest, each child's widgets' top left at its cell's.</summary>
    public void Reposition()
    {
        List<Transform> items = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) items.Add(t);
        }
        if (items.Count == 0) return;
        int cols = columns > 0 ? columns : items.Count;
        int rows = (items.Count + cols - 1) / cols;
        Bounds[] bounds = new Bounds[items.Count];
        float[] widths = new float[cols];
        float[] heights = new float[rows];
        for (int i = 0; i < items.Count; i++)
        {
            // The item's box around its own position, in the table's scale.
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(items[i], items[i]);
            Vector3 s = items[i].localScale;
            b = new Bounds(new Vector3(b.center.x * s.x, b.center.y * s.y, 0f), new Vector3(Mathf.Abs(b.size.x * s.x), Mathf.Abs(b.size.y * s.y), 0f));
            bounds[i] = b;
            widths[i % cols] = Mathf.Max(widths[i % cols], b.size.x);
            heights[i / cols] = Mathf.Max(heights[i / cols], b.size.y);
        }
        float y = 0f;
        for (int r = 0; r < rows; r++)
        {
            float x = 0f;
            for (int c = 0; c < cols && r * cols + c < items.Count; c++)
            {
                int i = r * cols + c;
                Vector3 pos = items[i].localPosition;
                pos.x = x + padding.x - bounds[i].min.x;
                pos.y = y - padding.y - bounds[i].max.y;
                items[i].localPosition = pos;
                x += widths[c] + padding.x * 2f;
            }
            y -= heights[r] + padding.y * 2f;
        }
        if (keepWithinPanel) KeepWithinPanel();
    }

    /// <summary>Moves the table the least that keeps it inside the panel's clip rectangle (less its softness):
    /// a table smaller than the rectangle is moved only if it sticks out, a larger one only if it leaves a gap.</summary>
    private void KeepWithinPanel()
    {
        UIPanel panel = null;
        for (Transform t = transform; panel == null && t != null; t = t.parent) panel = t.GetComponent<UIPanel>();
        if (panel == null || panel.clipping == UIDrawCall.Clipping.None) return;
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(panel.transform, transform);
        if (b.size == Vector3.zero) return;
        Vector4 cr = panel.clipRange;
        float halfW = Mathf.Max(0f, cr.z * 0.5f - panel.clipSoftness.x);
        float halfH = Mathf.Max(0f, cr.w * 0.5f - panel.clipSoftness.y);
        Vector3 offset = new Vector3(Fit(b.min.x, b.max.x, cr.x - halfW, cr.x + halfW), Fit(b.min.y, b.max.y, cr.y - halfH, cr.y + halfH), 0f);
        if (offset == Vector3.zero) return;
        transform.position += panel.transform.TransformPoint(offset) - panel.transform.TransformPoint(Vector3.zero);
    }

    private static float Fit(float min, float max, float clipMin, float clipMax)
    {
        bool fits = max - min <= clipMax - clipMin;
        if (fits ? min < clipMin : min > clipMin) return clipMin - min;
        if (fits ? max > clipMax : max < clipMax) return clipMax - max;
        return 0f;
    }
}
