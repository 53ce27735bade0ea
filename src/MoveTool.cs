using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 移动脚本: 让角色, 宠物, 怪物在地图上一格一格地走, 走 MapTool 说能走的格子. Goods.point follows
/// the walker: it becomes the next cell as the step into it begins.
/// </summary>
public class MoveTool : MonoBehaviour
{
    public CallRoleMoveEnd callMoveEnd;
    public MDirection dir = MDirection.Down;
    /// <summary>
    /// Keeps the walker's own height while it moves, instead of the cell's ground height.
    /// </summary>
    public bool clockAixY;

    private Goods goods;

    private Goods Goods
    {
        get
        {
            if (goods == null)
            {
                goods = GetComponent<Goods>();
            }
            return goods;
        }
    }

    /// <summary>
    /// Stops any walk and puts the walker back on its cell.
    /// </summary>
    public void Init()
    {
        StopAll();
        Refrash();
    }

    /// <summary>
    /// Puts the walker on the cell of its point, after the point was changed from outside.
    /// </summary>
    public void Refrash()
    {
        transform.localPosition = GetCellPosition(Goods.point);
    }

    public void StopAll()
    {
        StopAllCoroutines();
    }

    /// <summary>
    /// Walks the shortest open way to p, then calls callMoveEnd; with no way (or no p) it only calls
    /// callMoveEnd. isOnlyRode keeps the way on road cells.
    /// </summary>
    public void PlayMove(Point p, int speed, int[] walkAbleFlags, bool isOnlyRode = false)
    {
        StopAllCoroutines();
        StartCoroutine(WalkPath(FindPath(p, walkAbleFlags, isOnlyRode), speed));
    }

    /// <summary>
    /// Monsters: goes straight on along dir and takes a random open direction when blocked; runs
    /// until stopped.
    /// </summary>
    public IEnumerator PlayMove(int speed)
    {
        while (true)
        {
            Point next = GetNextPoint(Goods.point, dir);
            if (!MapTool.CheckMapPointCanBMove(next))
            {
                List<Point> open = MapTool.GetPointUDLR(Goods.point).FindAll(MapTool.CheckMapPointCanBMove);
                if (open.Count == 0)
                {
                    yield return null;
                    continue;
                }
                next = open[Random.Range(0, open.Count)];
            }
            yield return StartCoroutine(Step(next, speed));
        }
    }

    /// <summary>
    /// A driven frog hops one cell on in the direction the main role faces, if that cell is open to
    /// it, and takes the cell in the map; callMoveEnd follows either way.
    /// </summary>
    public IEnumerator PlayFrogMove(int speed, int[] walkAbleFlags)
    {
        MDirection d = GameLogic.instance.roleManager.mRole.moveTool.dir;
        Point next = GetNextPoint(Goods.point, d);
        if (MapTool.GetAroundPointUDLRGoodsPoints(Goods.point, walkAbleFlags).Contains(next))
        {
            TurnDir(next);
            GetComponent<Frog>().RefrashPosition(next);
            yield return StartCoroutine(Step(next, speed));
        }
        if (callMoveEnd != null)
        {
            callMoveEnd();
        }
    }

    /// <summary>
    /// Turns to face p from the walker's cell; the same cell leaves it as it is.
    /// </summary>
    public void TurnDir(Point p)
    {
        if (!p.Equals(Goods.point))
        {
            dir = MapTool.TrunDirection(gameObject, p);
        }
    }

    /// <summary>
    /// The number of cells on the shortest open way to p, the walker's own cell included (so 1 when
    /// already there), or 0 when there is none.
    /// </summary>
    public int CheckCanMoveTo(Point p, int[] walkAbleFlags, bool isOnlyRode = false)
    {
        List<Point> path = FindPath(p, walkAbleFlags, isOnlyRode);
        return path == null ? 0 : path.Count;
    }

    /// <summary>
    /// Breadth-first over up, down, left and right from the walker's cell; the way holds both ends.
    /// </summary>
    private List<Point> FindPath(Point to, int[] walkAbleFlags, bool isOnlyRode)
    {
        Point from = Goods.point;
        if (to == null)
        {
            return null;
        }
        Dictionary<Point, Point> parents = new Dictionary<Point, Point>();
        Queue<Point> open = new Queue<Point>();
        parents[from] = null;
        open.Enqueue(from);
        while (open.Count > 0)
        {
            Point current = open.Dequeue();
            if (current.Equals(to))
            {
                List<Point> path = new List<Point>();
                for (Point p = current; p != null; p = parents[p])
                {
                    path.Insert(0, p);
                }
                return path;
            }
            List<Point> nexts = MapTool.GetAroundPointUDLRGoodsPoints(current, walkAbleFlags);
            // The way may end on a prop that is not walked over on the way, as a tapped key the hero picks up.
            if (MapTool.GetPointUDLR(current).Contains(to) && MapTool.GetMapPointElement(to).box == -1 && MapTool.GetMapPointTerrain(to) != GoodsType.TERRAIN_WORTER) nexts.Add(to);
            foreach (Point next in nexts)
            {
                if (!parents.ContainsKey(next) && (!isOnlyRode || MapTool.GetMapPointTerrain(next) == GoodsType.TERRAIN_RODE))
                {
                    parents[next] = current;
                    open.Enqueue(next);
                }
            }
        }
        return null;
    }

    private IEnumerator WalkPath(List<Point> path, int speed)
    {
        if (path != null)
        {
            // The way starts on the walker's own cell, so a walk cut off between two cells first
            // ends that step.
            for (int i = 0; i < path.Count; i++)
            {
                yield return StartCoroutine(Step(path[i], speed));
            }
        }
        if (callMoveEnd != null)
        {
            callMoveEnd();
        }
    }

    /// <summary>
    /// Faces the cell, takes it as the walker's point, and moves onto it at speed's world speed.
    /// </summary>
    private IEnumerator Step(Point p, int speed)
    {
        TurnDir(p);
        Goods.point = new Point(p.x, p.y);
        Vector3 from = transform.localPosition;
        Vector3 to = GetCellPosition(p);
        float duration = Vector3.Distance(from, to) / MagicTool.GetWordSpeed(speed);
        float time = 0;
        while (time < duration)
        {
            yield return null;
            time += Time.deltaTime;
            transform.localPosition = Vector3.Lerp(from, to, time / duration);
        }
        transform.localPosition = to;
    }

    private Vector3 GetCellPosition(Point p)
    {
        Vector3 position = MagicTool.GetPositionFromPoint(p);
        if (clockAixY)
        {
            position.y = transform.localPosition.y;
        }
        return position;
    }

    private static Point GetNextPoint(Point p, MDirection d)
    {
        switch (d)
        {
            case MDirection.Up:
                return new Point(p.x, p.y - 1);
            case MDirection.Down:
                return new Point(p.x, p.y + 1);
            case MDirection.Left:
                return new Point(p.x - 1, p.y);
            default:
                return new Point(p.x + 1, p.y);
        }
    }
}
