// Part of the NGUI stand-in: a button that tints its target widget on hover and press and greys it when disabled.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public Color hover = Color.white;
    public Color pressed = new Color(0.75f, 0.75f, 0.75f, 1f);
    public Color disabledColor = Color.grey;
    /// <summary>Seconds a tint takes to reach its colour.</summary>
    public float duration = 0.2f;

    [System.NonSerialized] private UIWidget mWidget;
    [System.NonSerialized] private bool mInit;
    [System.NonSerialized] private Color mDefaultColor;
    [System.NonSerialized] private Color mFrom;
    [System.NonSerialized] private Color mTo;
    [System.NonSerialized] private float mFactor = 1f;

    /// <summary>Whether the button takes touches: the component is enabled and its collider, if any, too.</summary>
    public bool isEnabled
    {
        get
        {
            Collider col = GetComponent<Collider>();
            return enabled && (col == null || col.enabled);
        }
        set
        {
            Collider col = GetComponent<Collider>();
            if (col != null) col.enabled = value;
            else enabled = value;
            UpdateColor(value, false);
        }
    }

    public virtual void OnHover(bool isOver)
    {
        if (isEnabled) TintTo(isOver ? hover : DefaultColor(), false);
    }

    public virtual void OnPress(bool isPressed)
    {
        if (isEnabled) TintTo(isPressed ? pressed : DefaultColor(), false);
    }

    /// <summary>Tints the target to its own colour when enabled, else to disabledColor.</summary>
    public virtual void UpdateColor(bool shouldBeEnabled, bool immediate)
    {
        TintTo(shouldBeEnabled ? DefaultColor() : disabledColor, immediate);
    }

    private Color DefaultColor()
    {
        if (!mInit)
        {
            mInit = true;
            mWidget = GetComponent<UIWidget>();
            mDefaultColor = mWidget != null ? mWidget.color : Color.white;
        }
        return mDefaultColor;
    }

    private void TintTo(Color c, bool immediate)
    {
        DefaultColor();
        if (mWidget == null) return;
        mFrom = mWidget.color;
        mTo = c;
        mFactor = immediate || duration <= 0f ? 1f : 0f;
        if (mFactor >= 1f) mWidget.color = c;
    }

    void Update()
    {
        if (mWidget == null || mFactor >= 1f) return;
        mFactor = Mathf.Min(1f, mFactor + Time.deltaTime / duration);
        mWidget.color = Color.Lerp(mFrom, mTo, mFactor);
    }
}
