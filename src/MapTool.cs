/*
 * Reads and edits the current level's grid, DataManager.mapData.elementInfo indexed [x, y], and
 * answers neighbourhood queries for movement, bombs and nearby goods. Every edit goes through
 * UpdateMapInfo, which also refreshes the cached top-layer value in DataManager.mapByteData so the
 * two stay in step. Queries that need live objects turn a cell into its row-major index with
 * GetPTI and look it up in DataManager.allGoods. Cell access does not check bounds; the neighbour
 * helpers filter through AddInMap.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 地图查询: 读写当前关卡的格子 (DataManager.mapData.elementInfo[x, y]), 找周围的格子和物品.
/// 一个格子上最上面的东西: 有箱子是箱子, 否则有道具是道具 (怪物, 机关也在道具层), 否则是地形.
/// </summary>
public class MapTool
{
    static int Width
    {
        get { return DataManager.mapData.mdInfo.width; }
    }

    static int High
    {
        get { return DataManager.mapData.mdInfo.high; }
    }

    #region 格子
    /// <summary>
    /// 格子的编号 (按行排): y * 宽 + x
    /// </summary>
    public static int GetPTI(Point p)
    {
        // Example: on a map 10 wide, (3, 2) gives 23; this is the key used in
        // DataManager.allGoods.
        return p.y * Width + p.x;
    }

    public static bool IsPointOutMap(Point p)
    {
        return p.x < 0 || p.y < 0 || p.x >= Width || p.y >= High;
    }

    public static Point VectorToPoint(Vector3 position)
    {
        // z is negated because rows grow toward negative z: a position at (2 * CELL_SIZE, any, -3
        // * CELL_SIZE) maps to (2, 3), rounding to the nearest cell.
        return new Point(Mathf.RoundToInt(position.x / MagicTool.CELL_SIZE), Mathf.RoundToInt(-position.z / MagicTool.CELL_SIZE));
    }

    public static ElementInfo GetMapPointElement(Point p)
    {
        // There is no bounds check here: a point outside the map throws, so check IsPointOutMap
        // first.
        return DataManager.mapData.elementInfo[p.x, p.y];
    }

    public static GoodsType GetMapPointTerrain(Point p)
    {
        return (GoodsType)GetMapPointElement(p).terrain;
    }

    /// <summary>
    /// 格子上的道具 (箱子下面藏的也算), 没有时为 NONE
    /// </summary>
    public static GoodsType GetMapPointProp(Point p)
    {
        return (GoodsType)GetMapPointElement(p).prop;
    }

    /// <summary>
    /// 格子上最上面的东西: 箱子, 道具, 地形
    /// </summary>
    public static GoodsType GetMapPointGoodsType(Point p)
    {
        ElementInfo e = GetMapPointElement(p);
        // -1 means empty for box and prop; terrain is returned only when both are empty.
        if (e.box != -1)
        {
            return (GoodsType)e.box;
        }
        if (e.prop != -1)
        {
            return (GoodsType)e.prop;
        }
        return (GoodsType)e.terrain;
    }

    /// <summary>
    /// 去掉格子上最上面的东西: 有箱子去掉箱子 (露出下面的道具), 否则去掉道具
    /// </summary>
    public static void UpdateMapInfo(Point p)
    {
        ElementInfo e = GetMapPointElement(p);
        // Only one layer is removed per call: breaking a box leaves any hidden prop in place for a
        // later call.
        if (e.box != -1)
        {
            e.box = -1;
        }
        else
        {
            e.prop = -1;
            e.propProperty = string.Empty;
        }
        UpdateMapByte(p);
    }

    /// <summary>
    /// 把格子的道具层设成 propId (-1 为清空), 如怪物走到这一格
    /// </summary>
    public static void UpdateMapInfo(Point p, int propId)
    {
        // Only the prop layer changes; a box above it stays and remains the top value, and
        // propProperty is left as is.
        GetMapPointElement(p).prop = propId;
        UpdateMapByte(p);
    }

    public static void UpdateMapInfo(Point p, int propId, string property)
    {
        // The property is set before delegating, so mapByteData is refreshed once, after both
        // fields have changed.
        GetMapPointElement(p).propProperty = property;
        UpdateMapInfo(p, propId);
    }

    /// <summary>
    /// 整张地图每一格最上面的东西 [x, y]
    /// </summary>
    public static int[,] GetMapByteInfo()
    {
        // Builds a fresh array with the same [x, y] layout that UpdateMapByte writes into
        // DataManager.mapByteData.
        int[,] result = new int[Width, High];
        for (int x = 0; x < Width; x++)
        {
            for (int y = 0; y < High; y++)
            {
                result[x, y] = (int)GetMapPointGoodsType(new Point(x, y));
            }
        }
        return result;
    }

    static void UpdateMapByte(Point p)
    {
        int[,] bytes = DataManager.mapByteData;
        // Skips the write when the cache is missing or smaller than this point, so edits made
        // before the cache exists do not throw.
        if (bytes != null && p.x < bytes.GetLength(0) && p.y < bytes.GetLength(1))
        {
            bytes[p.x, p.y] = (int)GetMapPointGoodsType(p);
        }
    }
    #endregion

    #region 周围的格子
    public static float Get2PointDistance(Point p1, Point p2)
    {
        return MagicTool.Get2PointDistance(p1, p2);
    }

    /// <summary>
    /// 地图内的上下左右四格
    /// </summary>
    public static List<Point> GetPointUDLR(Point p)
    {
        List<Point> result = new List<Point>();
        // The order is up, down, left, right; GetPointUDLRCanMove relies on it to break ties.
        AddInMap(result, new Point(p.x, p.y - 1));
        AddInMap(result, new Point(p.x, p.y + 1));
        AddInMap(result, new Point(p.x - 1, p.y));
        AddInMap(result, new Point(p.x + 1, p.y));
        return result;
    }

    /// <summary>
    /// 以 p 为中心 width*width 的方块里地图内的格子, 包含 p; 方块完整时 p 在正中 (3*3 时下标为4)
    /// </summary>
    public static List<Point> GetAroundPointPoints(Point p, int width)
    {
        List<Point> result = new List<Point>();
        // r is width / 2 rounded down, so width 3 scans 3*3 and width 4 scans 5*5. Cells are added
        // row by row from the top left; near an edge the missing cells are dropped, so index 4 is
        // then not the centre.
        int r = width / 2;
        for (int y = p.y - r; y <= p.y + r; y++)
        {
            for (int x = p.x - r; x <= p.x + r; x++)
            {
                AddInMap(result, new Point(x, y));
            }
        }
        return result;
    }

    /// <summary>
    /// 周围八格里的地雷数 (箱子下面藏的也算)
    /// </summary>
    public static int GetAroundPointBomb(Point p)
    {
        int count = 0;
        foreach (Point around in GetAroundPointPoints(p, 3))
        {
            // Reads the prop layer, so bombs under boxes still count; the centre is excluded,
            // giving 0 to 8.
            if (!around.Equals(p) && GetMapPointProp(around) == GoodsType.ORGAN_BOMB)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// 方块里最上面的东西是 goodsTypes 之一的格子
    /// </summary>
    public static List<Point> GetAroundPointGoodsPoints(Point p, int[] goodsTypes, int width)
    {
        List<Point> result = new List<Point>();
        foreach (Point around in GetAroundPointPoints(p, width))
        {
            // Matches the top layer only, so a type hidden under a box is not found; the centre
            // cell is included.
            if (System.Array.IndexOf(goodsTypes, (int)GetMapPointGoodsType(around)) >= 0)
            {
                result.Add(around);
            }
        }
        return result;
    }

    /// <summary>
    /// 上下左右能走上去的格子 (和 MoveTool 同样的规则: 没有箱子, 道具和水在 walkAbleFlags 里)
    /// </summary>
    public static List<Point> GetAroundPointUDLRGoodsPoints(Point p, int[] walkAbleFlags)
    {
        List<Point> result = new List<Point>();
        foreach (Point around in GetPointUDLR(p))
        {
            if (CanWalk(around, walkAbleFlags))
            {
                result.Add(around);
            }
        }
        return result;
    }

    /// <summary>
    /// 方块里类型为 type 的物品
    /// </summary>
    public static List<GameObject> GetAroundPointGoods(Point p, GoodsType type, int width)
    {
        List<GameObject> result = new List<GameObject>();
        foreach (Goods goods in GetAroundGoods(p, type, width))
        {
            result.Add(goods.gameObject);
        }
        return result;
    }

    /// <summary>
    /// 方块里类型为 type 的物品的 Goods 脚本
    /// </summary>
    public static List<Object> GetArroundPointComponent(Point p, GoodsType type, int width)
    {
        List<Object> result = new List<Object>();
        foreach (Goods goods in GetAroundGoods(p, type, width))
        {
            result.Add(goods);
        }
        return result;
    }

    static List<Goods> GetAroundGoods(Point p, GoodsType type, int width)
    {
        List<Goods> result = new List<Goods>();
        foreach (Point around in GetAroundPointPoints(p, width))
        {
            GameObject o;
            // allGoods may lack the cell or hold a destroyed object, and both are skipped; the
            // Goods type must match exactly.
            if (DataManager.allGoods.TryGetValue(GetPTI(around), out o) && o != null)
            {
                Goods goods = o.GetComponent<Goods>();
                if (goods != null && goods.goodsType == type)
                {
                    result.Add(goods);
                }
            }
        }
        return result;
    }

    /// <summary>
    /// 离 p 正好 distance 圈的格子 (方框, 地图内), 从左上角起顺时针
    /// </summary>
    public static List<Point> GetPointsFixDistance(Point p, int distance)
    {
        List<Point> result = new List<Point>();
        if (distance <= 0)
        {
            // A distance of 0 or less returns only p, and only when p is on the map.
            AddInMap(result, new Point(p.x, p.y));
            return result;
        }
        // Each side is half-open over 2 * distance cells, so corners appear once and a full ring
        // has 8 * distance cells. Example: distance 1 gives the eight neighbours starting at (x-1,
        // y-1): top row left to right, right column down, bottom row right to left, left column
        // up.
        for (int x = p.x - distance; x < p.x + distance; x++)
        {
            AddInMap(result, new Point(x, p.y - distance));
        }
        for (int y = p.y - distance; y < p.y + distance; y++)
        {
            AddInMap(result, new Point(p.x + distance, y));
        }
        for (int x = p.x + distance; x > p.x - distance; x--)
        {
            AddInMap(result, new Point(x, p.y + distance));
        }
        for (int y = p.y + distance; y > p.y - distance; y--)
        {
            AddInMap(result, new Point(p.x - distance, y));
        }
        return result;
    }

    /// <summary>
    /// 同 GetPointsFixDistance, 按和 p 的直线距离从近到远排
    /// </summary>
    public static List<Point> GetPointsFixDistanceWithPoint(Point p, int distance)
    {
        List<Point> result = GetPointsFixDistance(p, distance);
        List<Point> sorted = new List<Point>();
        foreach (Point item in result)
        {
            int i = 0;
            // Insertion sort; <= moves past equal distances, so ties keep their ring order.
            while (i < sorted.Count && Get2PointDistance(p, sorted[i]) <= Get2PointDistance(p, item))
            {
                i++;
            }
            sorted.Insert(i, item);
        }
        return sorted;
    }

    static void AddInMap(List<Point> list, Point p)
    {
        if (!IsPointOutMap(p))
        {
            list.Add(p);
        }
    }
    #endregion

    #region 移动
    /// <summary>
    /// 怪物能走进, 角色能飞落的格子: 地图内的空地 (没有箱子和道具, 不是水)
    /// </summary>
    public static bool CheckMapPointCanBMove(Point p)
    {
        // Empty flags mean any prop or water blocks, leaving only bare cells that are not water.
        return CanWalk(p, new int[0]);
    }

    /// <summary>
    /// 宠物跟随: 主角上下左右能走到的格子里走的步数最少的一格; 都走不到时为主角的格子
    /// </summary>
    public static Point GetPointUDLRCanMove(MoveTool moveTool, Point p, int[] walkAbleFlags)
    {
        Point result = new Point(p.x, p.y);
        int minStep = int.MaxValue;
        foreach (Point around in GetPointUDLR(p))
        {
            // Only a positive step count counts as reachable. Ties keep the first neighbour in up,
            // down, left, right order, and p itself is returned if none qualify.
            int step = moveTool.CheckCanMoveTo(around, walkAbleFlags);
            if (step > 0 && step < minStep)
            {
                minStep = step;
                result = around;
            }
        }
        return result;
    }

    static bool CanWalk(Point p, int[] walkAbleFlags)
    {
        if (IsPointOutMap(p))
        {
            return false;
        }
        ElementInfo e = GetMapPointElement(p);
        // A box always blocks. A prop blocks unless its id is in walkAbleFlags, and water terrain
        // blocks unless TERRAIN_WORTER is in walkAbleFlags; other terrain is always walkable.
        if (e.box != -1)
        {
            return false;
        }
        if (e.prop != -1 && System.Array.IndexOf(walkAbleFlags, e.prop) < 0)
        {
            return false;
        }
        return e.terrain != (int)GoodsType.TERRAIN_WORTER || System.Array.IndexOf(walkAbleFlags, e.terrain) >= 0;
    }

    /// <summary>
    /// 转向目标格子, 返回新的朝向
    /// </summary>
    public static MDirection TrunDirection(GameObject o, Point target)
    {
        Point p = o.GetComponent<Goods>().point;
        int dx = target.x - p.x;
        int dy = target.y - p.y;
        MDirection dir;
        // Ties go horizontal, and y grows downward, so a positive dy is Down. Example: from (3, 4)
        // to (5, 2), dx 2 and dy -2 give Right; the same cell gives Left.
        if (Mathf.Abs(dx) >= Mathf.Abs(dy))
        {
            dir = dx > 0 ? MDirection.Right : MDirection.Left;
        }
        else
        {
            dir = dy > 0 ? MDirection.Down : MDirection.Up;
        }
        GameObjectTool.SetRotation(o, dir);
        return dir;
    }

    /// <summary>
    /// 随机转向上下左右之一, 返回新的朝向
    /// </summary>
    public static MDirection TrunRandomDirection(GameObject o)
    {
        MDirection[] dirs = new MDirection[] { MDirection.Up, MDirection.Left, MDirection.Down, MDirection.Right };
        MDirection dir = dirs[RandomTool.randomInt(0, dirs.Length - 1)];
        GameObjectTool.SetRotation(o, dir);
        return dir;
    }
    #endregion

    /// <summary>
    /// 拾取时不弹首次获得提示的物品: 道具类 (4xxx) 以外的, 如银元, 武器, 宠物, 角色
    /// </summary>
    public static bool IsPickUpPropNoSign(int type)
    {
        // Any type outside the PROP group returns true.
        return PropTool.getGoodSameType(type) != (int)GoodsSameType.PROP;
    }
}
