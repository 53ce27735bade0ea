// Part of the NGUI stand-in: holds the clipping kinds a panel can use (nothing is drawn).
public class UIDrawCall
{
    public enum Clipping { None, HardClip, AlphaClip, SoftClip }
}
