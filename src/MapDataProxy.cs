/*
 * Wraps a MapData record with a width-by-height grid of MapPoint objects, built once in the
 * constructor, plus entry and exit points, road lines and a scene type. Coordinates outside the
 * grid resolve to MapPoint.NULL instead of throwing, which the path searches compare against when
 * probing neighbours of edge cells. setRoad marks the cells of each line as main road, writes
 * their coordinates into the MapData and takes the entry and exit from the first and last line.
 */
using System.Collections.Generic;
using System;

/// <summary>
/// MapData 代理.
/// </summary>
public class MapDataProxy {
    private const int UNIT_SIZE = 3;
    // 最小.
    private const int MIN_SIZE = 9;
    // 地图.
    private MapPoint[,] mapPoints;
    private int width;
    private int height;
    // 入口点.
    private MapPoint entryMapPoint;
    // 出口点.
    private MapPoint exitMapPoint;
    // 街道点.
    private IList<Line> road;
    private MapData mapData;
    // 场景类型.
    private int sceneType = -1;
    /// <summary>
    /// 构造函数.
    /// </summary>
    /// <param name="mapData"></param>
    public MapDataProxy(MapData mapData) {
        this.mapData = mapData;
        width = mapData.mdInfo.width;
        height = mapData.mdInfo.high;
        initMapPoint();
    }
    private void initMapPoint() {
        mapPoints = new MapPoint[width, height];
        for (int x = 0; x < width; x++) {
            for (int y = 0; y < height; y++) {
                mapPoints[x, y] = new MapPoint(x, y);
            }
        }
    }
    /// <summary>
    /// 这个地图要构造几条东西.
    /// </summary>
    /// <returns></returns>
    public int getRoadComplexity() {
        // The border length minus the four corners sets the range; a 20 by 16 map gives 32, so 5
        // and 8 are passed to RandomTool.randomInt.
        int aroundSum = width + height - 4;
        int min = aroundSum / 6;
        int max = aroundSum / 4;
        return RandomTool.randomInt(min, max);
    }
    /// <summary>
    /// 获取点有与否.
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public MapPoint getPoint(int x, int y) {
        if (x >= width || x < 0 || y >= height || y < 0) {
            return MapPoint.NULL;
        }
        return mapPoints[x, y];
    }
    /// <summary>
    /// 设置出口.
    /// </summary>
    /// <param name="exitMapPoint">出口点.</param>
    public void setExitPoint(MapPoint exitMapPoint) {
        this.exitMapPoint = exitMapPoint;
    }
    /// <summary>
    /// 入口电设置.
    /// </summary>
    /// <param name="entryMapPoint">入口点.</param>
    public void setEntryPoint(MapPoint entryMapPoint) {
        this.entryMapPoint = entryMapPoint;
    }
    public int getHeight() {
        return height;
    }
    public int getWidth() {
        return width;
    }
    public MapPoint getEntryPoint() {
        return entryMapPoint;
    }
    public MapPoint getExitPoint() {
        return exitMapPoint;
    }
    public MapData getMapData() {
        return mapData;
    }
    /// <summary>
    /// 设置道路.
    /// </summary>
    /// <param name="lines">线集合.</param>
    public void setRoad(IList<Line> lines) {
        clearRoad();
        List<Point> points = new List<Point>();
        for (int i = 0; i < lines.Count; i++) {
            Line line = lines[i];
            addLine(line, points);
        }
        // roadPoints is replaced, not appended to, with the coordinates gathered from all lines.
        mapData.roadPoints = points.ToArray();
        road = lines;
        // lines must be non-empty; these assignments override any earlier setEntryPoint or
        // setExitPoint, taking the first line's p1 and the last line's p2.
        entryMapPoint = road[0].getP1();
        exitMapPoint = road[road.Count - 1].getP2();
    }
    /// <summary>
    /// 清除道路.
    /// </summary>
    private void clearRoad() {
        for (int i = 0; i < getWidth(); i++) {
            for (int k = 0; k < getHeight(); k++) {
                mapPoints[i, k].setRoad(false);
            }
        }
    }
    /// <summary>
    /// 生成街格子.
    /// </summary>
    /// <param name="line"></param>
    /// <param name="roadPoints"></param>
    private void addLine(Line line, List<Point> roadPoints) {
        int length = line.getLength();
        MapPoint point = line.getP1();
        // Each loop runs from 0 to length inclusive in the sign of length, so both endpoints are
        // marked; vertical from (3,5) with length -2 marks (3,5), (3,4), (3,3). The Contains test
        // keeps each coordinate once, in first-seen order.
        if (line.getDirection() == MapDirection.VERTICAL) {
            if (length > 0) {
                for (int i = 0; i <= length; i++) {
                    getPoint(point.x, point.y + i).setMainRoad();
                    if (!roadPoints.Contains(new Point(point.x, point.y + i))) {
                        roadPoints.Add(new Point(point.x, point.y + i));
                    }
                }
            } else {
                for (int i = 0; i >= length; i--) {
                    getPoint(point.x, point.y + i).setMainRoad();
                    if (!roadPoints.Contains(new Point(point.x, point.y + i))) {
                        roadPoints.Add(new Point(point.x, point.y + i));
                    }
                }
            }
        } else {
            if (length > 0) {
                for (int i = 0; i <= length; i++) {
                    getPoint(point.x + i, point.y).setMainRoad();
                    if (!roadPoints.Contains(new Point(point.x + i, point.y))) {
                        roadPoints.Add(new Point(point.x + i, point.y));
                    }
                }
            } else {
                for (int i = 0; i >= length; i--) {
                    getPoint(point.x + i, point.y).setMainRoad();
                    if (!roadPoints.Contains(new Point(point.x + i, point.y))) {
                        roadPoints.Add(new Point(point.x + i, point.y));
                    }
                }
            }
        }
    }
    public IList<Line> getRoad() {
        return road;
    }
    public int getSceneType() {
        return sceneType;
    }
    public void setSceneType(int sceneType) {
        this.sceneType = sceneType;
    }
}
