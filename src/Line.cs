/*
 * Models an axis-aligned segment on the map by its endpoints p1 and p2, a direction and a signed
 * length counted from p1 to p2. Setting both endpoints derives direction and length, while the
 * length constructor derives p2 from p1; getMapPoints lists every cell between them.
 */
using System;
/// <summary>
/// 线.
/// </summary>
public class Line {
    // 起点.
    private MapPoint p1;
    // p1 和 p2 必须一条线上的两个端点.
    private MapPoint p2;
    // 方向.
    private MapDirection direction;
    // 长度.
    private int length;
    // 地图.
    private MapDataProxy map;
    /// <summary>
    /// 构造.
    /// </summary>
    /// <param name="map"></param>
    /// <param name="p1"></param>
    /// <param name="p2"></param>
    public Line(MapDataProxy map, MapPoint p1, MapPoint p2) {
        this.map = map;
        setPoint(p1, p2);
    }
    /// <summary>
    /// 构造.
    /// </summary>
    /// <param name="map"></param>
    /// <param name="p1"></param>
    /// <param name="direction"></param>
    /// <param name="length"></param>
    public Line(MapDataProxy map, MapPoint p1, MapDirection direction, int length) {
        this.map = map;
        // direction must be assigned before setLength, which picks the axis from it.
        this.p1 = p1;
        this.direction = direction;
        setLength(length);
    }
    // getter 和 setter.
    public MapPoint getP1() {
        return p1;
    }
    public MapPoint getP2() {
        return p2;
    }
    public MapPoint[] getMapPoints() {
        // Needs a non-zero length, since the step is length/|length|; a horizontal line from (5,2)
        // with length -3 steps by -1 and yields p1, (4,2), (3,2), p2.
        int point = Math.Abs(length);
        MapPoint[] rs = new MapPoint[point + 1];
        int plusX = direction == MapDirection.VERTICAL ? 0 : (length / point);
        int plusY = direction == MapDirection.VERTICAL ? (length / point) : 0;
        int x = p1.x;
        int y = p1.y;
        for (int i = 1; i < point; i++) {
            rs[i] = map.getPoint(x + plusX * i, y + plusY * i);
        }
        rs[0] = p1;
        rs[point] = p2;
        return rs;
    }
    public void setPoint(MapPoint p1, MapPoint p2) {
        this.p1 = p1;
        setP2(p2);
    }
    public void setP1(MapPoint MapPoint) {
        this.p1 = MapPoint;
        if (MapPoint == this.p2) {
            length = 0;
            return;
        }
        // Equal x makes the line vertical with length p2.y-p1.y; any other pair is treated as
        // horizontal, with length p2.x-p1.x even if y also differs.
        bool horizontal = p1.x == p2.x;
        if (horizontal) {
            this.direction = MapDirection.VERTICAL;
            length = p2.y - p1.y;
        } else {
            this.direction = MapDirection.HORIZONTAL;
            length = p2.x - p1.x;
        }
    }
    public void setP2(MapPoint MapPoint) {
        this.p2 = MapPoint;
        // A p2 equal to p1 gives length 0 and leaves the earlier direction unchanged.
        if (MapPoint == this.p1) {
            length = 0;
            return;
        }
        // 判断是垂直 还是水平.
        bool horizontal = p1.x == p2.x;
        if (horizontal) {
            this.direction = MapDirection.VERTICAL;
            length = p2.y - p1.y;
        } else {
            this.direction = MapDirection.HORIZONTAL;
            length = p2.x - p1.x;
        }
    }
    public MapDataProxy getMap() {
        return map;
    }
    public MapDirection getDirection() {
        return direction;
    }
    public int getLength() {
        return length;
    }
    public void setLength(int length) {
        if (direction == MapDirection.VERTICAL) {
            // 判断端点是否在地图上.
            int toY = p1.y + length;
            if (toY < 0 || toY > map.getHeight() - 1) {
                // 线段超出范围
                new HappyHammerException("line length is wrong");
            }
            // p2 becomes the cell length steps from p1 along the current axis; a vertical line
            // from (2,3) with length -2 ends at (2,1).
            p2 = map.getPoint(p1.x, toY);
        } else {
            int toX = p1.x + length;
            if (toX < 0 || toX > map.getWidth() - 1) {
                // 线段超出范围
                new HappyHammerException("line length is wrong");
            }
            p2 = map.getPoint(toX, p1.y);
        }
        this.length = length;
    }
    public Line clone() {
        // The copy shares the same MapPoint objects and recomputes direction and length from them.
        return new Line(map, p1, p2);
    }
}
