// Part of the NGUI stand-in: a widget showing text in a UIFont, wrapped at lineWidth.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : UIWidget
{
    public UIFont font;
    /// <summary>Width in pixels at which lines wrap; 0 for no wrapping.</summary>
    public int lineWidth;
    /// <summary>Most lines shown; 0 for any number.</summary>
    public int maxLineCount;

    [SerializeField] private string mText = "";

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }

    /// <summary>Size of the printed text in units of the font size (the transform's scale turns it into pixels).</summary>
    public override Vector2 relativeSize
    {
        get
        {
            if (font == null || font.size <= 0) return Vector2.one;
            float size = font.size;
            float widest = 0f;
            List<float> lines = WrapLines();
            foreach (float w in lines) widest = Mathf.Max(widest, w);
            float height = lines.Count * size + (lines.Count - 1) * font.verticalSpacing;
            return new Vector2(Mathf.Max(1f, widest / size), Mathf.Max(1f, height / size));
        }
    }

    /// <summary>The widths, in font pixels, of the lines the text is shown in.</summary>
    private List<float> WrapLines()
    {
        List<float> widths = new List<float>();
        float limit = 0f;
        if (lineWidth > 0)
        {
            float scale = transform.localScale.x;
            limit = scale > 0f ? lineWidth / scale * font.size : lineWidth;
        }
        float width = 0f;
        foreach (char ch in mText)
        {
            if (ch == '\n')
            {
                widths.Add(width);
                width = 0f;
                continue;
            }
            float advance = font.GetAdvance(ch);
            if (limit > 0f && width > 0f && width + advance > limit)
            {
                widths.Add(width);
                width = 0f;
            }
            width += advance;
        }
        widths.Add(width);
        if (maxLineCount > 0 && widths.Count > maxLineCount) widths.RemoveRange(maxLineCount, widths.Count - maxLineCount);
        return widths;
    }
}
