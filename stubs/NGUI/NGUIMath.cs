// Part of the NGUI stand-in: layout arithmetic on widgets.
using UnityEngine;

public static class NGUIMath
{
    /// <summary>The box around every widget under child (child included), in root's local space;
    /// an empty box at the origin when there is none. A widget covers relativeSize around its pivot,
    /// scaled by its transform.</summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform root, Transform child)
    {
        UIWidget[] widgets = child.GetComponentsInChildren<UIWidget>();
        if (widgets.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
        bool first = true;
        Bounds b = new Bounds(Vector3.zero, Vector3.zero);
        foreach (UIWidget w in widgets)
        {
            Vector2 size = w.relativeSize;
            Vector2 po = w.pivotOffset;
            float x0 = -po.x * size.x, y0 = -po.y * size.y;
            float x1 = x0 + size.x, y1 = y0 + size.y;
            Vector3[] corners = { new Vector3(x0, y0, 0f), new Vector3(x0, y1, 0f), new Vector3(x1, y0, 0f), new Vector3(x1, y1, 0f) };
            foreach (Vector3 c in corners)
            {
                Vector3 p = root.InverseTransformPoint(w.transform.TransformPoint(c));
                if (first) { b = new Bounds(p, Vector3.zero); first = false; }
                else b.Encapsulate(p);
            }
        }
        return b;
    }
}
