/*
 * Answers whether a four-way path exists from start to end over cells that are not blocked by
 * their terrain, box or prop ids, using the same open-list expansion as the exit search. hasRoad
 * rebuilds every cell's block flag and parent in clear, then alternates next and addOpenPoint
 * until the target is touched or no open cells remain. A null end counts as reachable.
 */
using System.Collections.Generic;
using System;

/// <summary>
/// 寻路.
/// </summary>
public class FindRoad {
    private static int[] BLOCK_IDS = new int[] { 2002, 2005, 2006, 5004, 3006, 2007, 1002 };
    //地图数据代理
    private MapDataProxy map;
    //是否已经找到
    private bool hasFind;
    //目标点
    private MapPoint end;
    /// <summary>
    /// 构造.
    /// </summary>
    /// <param name="map"></param>
    public FindRoad(MapDataProxy map) {
        this.map = map;
    }
    /// <summary>
    /// 是否有路
    /// </summary>
    /// <param name="start"></param>
    /// <param name="end"></param>
    /// <returns></returns>
    public bool hasRoad(MapPoint start, MapPoint end) {
        if (end == null) {
            return true;
        }
        // 设置目标点.
        this.end = end;
        List<MapPoint> openList = new List<MapPoint>();
        clear();
        hasFind = false;
        openList.Add(start);
        int size = openList.Count;
        // A cell is queued only while its parent is null and is blocked when popped, so the search
        // ends within width*height rounds; the start cell is expanded even if clear blocked it.
        while (!hasFind && size > 0) {
            next(openList);
            openList.Sort();
            size = openList.Count;
        }
        if (hasFind) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Block flags here come only from cell contents, namely a listed id or prop 2001 on a cell
    /// that is not main road; every other cell is opened, which also wipes blocks left by an
    /// earlier search.
    /// </summary>
    private void clear() {
        int width = map.getWidth();
        int height = map.getHeight();
        // 清理路径计算数据.
        for (int x = 0; x < width; x++) {
            for (int y = 0; y < height; y++) {
                MapPoint point = getPoint(x, y);
                point.parent = null;
                // 清理不能通过的点.
                if (isBlockId(point)) {
                    point.setBlock(true);
                    // 占位 道路 不可通过.
                } else if (point.getPropId() == 2001 && 
                    !point.isMainRoad) {
                    point.setBlock(true);
                } else {
                    point.setBlock(false);
                }
            }
        }
    }
    /// <summary>
    /// 检查对应地图是否不可以通过.
    /// </summary>
    /// <param name="point"></param>
    /// <returns></returns>
    private static bool isBlockId(MapPoint point) {
        // Terrain and box ids are checked first; a prop id of -1 returns false without scanning
        // BLOCK_IDS.
        if (point.getTerrainId() == 1002) {
            return true;
        }
        if (point.getBoxId() == 5004) {
            return true;
        }
        int id = point.getPropId();
        if (id == -1) {
            return false;
        }
        for (int i = 0; i < BLOCK_IDS.Length; i++) {
            if (BLOCK_IDS[i] == id) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 逐步前进.
    /// </summary>
    /// <param name="openList"></param>
    private void next(IList<MapPoint> openList) {
        MapPoint curP = openList[openList.Count - 1];
        // 从尾部开始删除.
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
    /// 添加非障碍物点.
    /// </summary>
    /// <param name="openList"></param>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="parent"></param>
    private void addOpenPoint(IList<MapPoint> openList, int x, int y, MapPoint parent) {
        MapPoint p = getPoint(x, y);
        // Unlike the exit search, the target test comes before the block test, so a blocked end
        // still counts as found once a neighbour of it is expanded.
        if (p == end) {
            // 已找到一条路.
            hasFind = true;
        }
        if (p.isBlock || p == MapPoint.NULL) {
            return;
        }
        int newG = parent.g + 1;
        int newH = Math.Abs(end.x - x) + Math.Abs(end.y - y);
        if (p.parent == null) {
            // 赋值.
            p.g = newG;
            p.h = newH;
            // 父类.
            p.parent = parent;
            openList.Add(p);
        } else if (newG + newH < p.g + p.h) {
            p.g = newG;
            p.h = newH;
            p.parent = parent;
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
}
