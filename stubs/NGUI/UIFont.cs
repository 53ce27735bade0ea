// Part of the NGUI stand-in: a font, either bitmap glyphs on an atlas sprite or a TrueType font at a size.
using UnityEngine;

public class UIFont : MonoBehaviour
{
    public BMFont bmFont = new BMFont();
    public UIAtlas atlas;
    public Font dynamicFont;
    public int dynamicFontSize = 16;
    public int horizontalSpacing;
    public int verticalSpacing;

    /// <summary>Line height in pixels: the TrueType size, or the bitmap font's character size.</summary>
    public int size { get { return dynamicFont != null ? dynamicFontSize : bmFont.charSize; } }

    /// <summary>Advance of one character in pixels. A TrueType font has no metrics here, so a
    /// CJK or full-width character counts as one em and any other as half an em.</summary>
    public float GetAdvance(char ch)
    {
        if (dynamicFont == null)
        {
            BMGlyph glyph = bmFont.GetGlyph(ch, false);
            return glyph != null ? glyph.advance + horizontalSpacing : 0f;
        }
        return (ch >= 0x2E80 ? size : size * 0.5f) + horizontalSpacing;
    }
}
