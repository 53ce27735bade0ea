// Part of the NGUI stand-in: one glyph of a bitmap font, a rectangle on the font's sprite.
public class BMGlyph
{
    public int x, y, width, height;
    public int offsetX, offsetY;
    public int advance;
    public int channel;
}
