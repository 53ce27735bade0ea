/// <summary>
/// 一块水域: 起点 (x, y 最小的格子) 和宽高
/// </summary>
public class WorterInfo
{
    public int width;
    public int high;
    public Point point;

    public WorterInfo()
    {
    }

    public WorterInfo(int width, int high, Point point)
    {
        this.width = width;
        this.high = high;
        this.point = point;
    }
}
