/*
 * Searches the grid for a four-way path from a start cell to a target cell, treating the map
 * border, every road line and the cells beside road lines as blocked. findRoad resets all cells in
 * clear and moves an edge target one cell inward. It then blocks border and road cells and expands
 * the open list through next and addOpenPoint until the target is reached or the list runs dry.
 * Parent, g, h and block flags live on the map's shared MapPoint objects, so each call overwrites
 * the previous search and these steps must run in this order.
 */
using System.Collections.Generic;
using System;
/// <summary>
/// 多出口创建类.
/// </summary>
public class AdditionalExitCreater {
    //地图点格
    private MapPoint[][] points;
    //地图代理类.
    private MapDataProxy map;
    //是否有路
    private bool hasFind;
    //格子起始点
    private MapPoint start;
    //格子目标点
    private MapPoint end;
    /// <summary>
    /// 构造.
    /// </summary>
    /// <param name="map"></param>
    public AdditionalExitCreater(MapDataProxy map) {
        this.map = map;
    }
    /// <summary>
    /// 计算格子隔离点.
    /// </summary>
    /// <param name="start">出发点.</param>
    /// <param name="end">被隔离点.</param>
    /// <returns></returns>
    public MapPoint findRoad(MapPoint start, MapPoint end) {
        clear();
        hasFind = false;
        // start is stored before addBlockPoint because addLineBlockPoints compares road cells with
        // it and leaves cells equal to start unblocked.
        this.start = getPoint(start.x, start.y);
        // On success this adjusted cell is returned, not the caller's end; with width 10, an end
        // at (9,3) becomes (8,3).
        this.end = getRealPoint(end);
        List<MapPoint> openList = new List<MapPoint>();
        addBlockPoint();
        // 该点是障碍物 不可搜索
        if (this.end.isBlock) {
            return null;
        }
        openList.Add(this.start);
        int size = openList.Count;
        // A cell is queued only while its parent is null and is blocked once popped, so each cell
        // enters the list at most once and the loop ends within width*height rounds.
        while (!hasFind && size > 0) {
            next(openList);
            openList.Sort();
            size = openList.Count;
        }
        if (hasFind) {
            return this.end;
        }
        return null;
    }
    /// <summary>
    /// 清理.
    /// </summary>
    private void clear() {
        int width = map.getWidth();
        int height = map.getHeight();
        for (int x = 0; x < width; x++) {
            for (int y = 0; y < height; y++) {
                MapPoint point = getPoint(x, y);
                point.parent = null;
                point.setBlock(false);
            }
        }
    }
    /// <summary>
    /// 迭代处理.
    /// </summary>
    /// <param name="openList"></param>
    private void next(IList<MapPoint> openList) {
        MapPoint curP = openList[openList.Count - 1];
        openList.RemoveAt(openList.Count - 1);
        curP.setBlock(true);
        int x = curP.x;
        int y = curP.y;
        addOpenPoint(openList, x - 1, y, curP);
        addOpenPoint(openList, x + 1, y, curP);
        addOpenPoint(openList, x, y - 1, curP);
        addOpenPoint(openList, x, y + 1, curP);
    }
    /// <summary>
    /// 添加可走方向.
    /// </summary>
    /// <param name="openList"></param>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="parent"></param>
    private void addOpenPoint(IList<MapPoint> openList, int x, int y, MapPoint parent) {
        MapPoint p = getPoint(x, y);
        if (p.isBlock || p == MapPoint.NULL) {
            return;
        }
        // Touching the target only sets hasFind; the cell still gets its parent below, and the
        // loop in findRoad stops after this round.
        if (p == end) {
            hasFind = true;
        }
        int newG = parent.g + 1;
        int newH = Math.Abs(end.x - x) + Math.Abs(end.y - y);
        if (p.parent == null) {
            p.g = newG;
            p.h = newH;
            p.parent = parent;
            openList.Add(p);
        } else if (newG + newH < p.g + p.h) {
            p.g = newG;
            p.h = newH;
            p.parent = parent;
        }
    }
    /// <summary>
    /// 把地图边上的点向内移动一格.
    /// </summary>
    /// <param name="p2"></param>
    /// <returns></returns>
    private MapPoint getRealPoint(MapPoint p2) {
        // 在最左边.
        if (p2.x == 0) {
            // Sides are tested left, top, right, with bottom as the fallback. A corner such as
            // (0,0) maps to (1,0), which addBlockPoint blocks. Any cell not on the left, top or
            // right side maps to row height-2.
            return getPoint(1, p2.y);
        }
        // 在最上边.
        if (p2.y == 0) {
            return getPoint(p2.x, 1);
        }
        // 在最右边.
        if (p2.x == map.getWidth() - 1) {
            return getPoint(map.getWidth() - 2, p2.y);
        }
        // 在最下边.
        return getPoint(p2.x, map.getHeight() - 2);
    }
    /// <summary>
    /// 地图四边加上街道点全部设置为不可通过.
    /// </summary>
    private void addBlockPoint() {
        int width = map.getWidth();
        int height = map.getHeight();
        // Each loop stops one short of a corner, so the four together block the whole ring; for
        // width 5 the top loop covers x 0..3 and the right loop starts at (4,0).
        for (int i = 0; i < width - 1; i++) {
            getPoint(i, 0).setBlock(true);
        }
        for (int i = 0; i < height - 1; i++) {
            getPoint(width - 1, i).setBlock(true);
        }
        for (int i = width - 1; i > 0; i--) {
            getPoint(i, height - 1).setBlock(true);
        }
        for (int i = height - 1; i > 0; i--) {
            getPoint(0, i).setBlock(true);
        }
        // 收集格子线.
        IList<Line> line = map.getRoad();
        for (int i = 0; i < line.Count; i++) {
            addLineBlockPoints(line[i]);
        }
    }
    /// <summary>
    /// 获取地图点.
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public MapPoint getPoint(int x, int y) {
        return map.getPoint(x, y);
    }
    /// <summary>
    /// 将线上的点及其两侧设置为不可通过.
    /// </summary>
    /// <param name="line">给点集设置为不可用.</param>
    private void addLineBlockPoints(Line line) {
        int length = line.getLength();
        int newLength = Math.Abs(length);
        int x = line.getP1().x;
        int y = line.getP1().y;
        // len is the step sign, +1 or -1, so a zero-length line makes this division throw.
        int len = length / newLength;
        // Blocks cells from p1 up to but not including p2, the cell one step behind p1, and both
        // side neighbours of each cell, skipping any cell equal to start. A horizontal line from
        // (3,4) with length -3 blocks (3,4), (2,4), (1,4), the head (4,4), and x 3, 2, 1 on rows 3
        // and 5.
        if (line.getDirection() == MapDirection.VERTICAL) {
            // 垂直放置
            for (int i = 0; i < newLength; i++) {
                MapPoint p = getPoint(x, y + len * i);
                if (p != start) {
                    if (i == 0) {
                        // 头收集.
                        getPoint(x, y - len).setBlock(true);
                    }
                    p.setBlock(true);
                    getPoint(x - 1, y + len * i).setBlock(true);
                    getPoint(x + 1, y + len * i).setBlock(true);
                }
            }
        } else {
            // 水平放置
            for (int i = 0; i < newLength; i++) {
                MapPoint p = getPoint(x + len * i, y);
                if (p != start) {
                    if (i == 0) {
                        // 头收集
                        getPoint(x - len, y).setBlock(true);
                    }
                    p.setBlock(true);
                    getPoint(x + len * i, y - 1).setBlock(true);
                    getPoint(x + len * i, y + 1).setBlock(true);
                }
            }
        }
    }
}
