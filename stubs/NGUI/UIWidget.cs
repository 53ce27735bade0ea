// Part of the NGUI stand-in: the base of every widget, keeping its colour, depth and pivot (nothing is drawn).
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    public Color color = Color.white;
    public Pivot pivot = Pivot.Center;
    public int depth { get; set; }

    public float alpha
    {
        get { return color.a; }
        set { Color c = color; c.a = value; color = c; }
    }

    /// <summary>Size in the widget's own units; the transform's scale turns it into pixels.</summary>
    public virtual Vector2 relativeSize { get { return Vector2.one; } }

    /// <summary>Where the pivot sits in the widget's rectangle: 0 is the left/bottom edge, 1 the right/top edge.</summary>
    public Vector2 pivotOffset
    {
        get
        {
            int p = (int)pivot;
            return new Vector2((p % 3) * 0.5f, 1f - (p / 3) * 0.5f);
        }
    }

    public virtual void MakePixelPerfect() { }
}
