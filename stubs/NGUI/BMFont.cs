// Part of the NGUI stand-in: a bitmap font's metrics and its glyphs by character code.
using System.Collections.Generic;

public class BMFont
{
    public int charSize;
    public int baseOffset;
    public int texWidth;
    public int texHeight;
    public string spriteName;

    private Dictionary<int, BMGlyph> mGlyphs = new Dictionary<int, BMGlyph>();

    /// <summary>The glyph for a character code; with createIfMissing a new empty one is added.</summary>
    public BMGlyph GetGlyph(int index, bool createIfMissing)
    {
        BMGlyph glyph;
        if (!mGlyphs.TryGetValue(index, out glyph) && createIfMissing)
        {
            glyph = new BMGlyph();
            mGlyphs[index] = glyph;
        }
        return glyph;
    }
}
