/*
 * Fills a map's tiles with ponds, girls, bows, mines, frogs, obstacles, boxes, treasure, food
 * props and materials. initProps drives the whole run. init first gathers candidate tiles into
 * several pools, leaving out a square around the entry, the exit tile, water, and tiles that
 * already hold a prop or most boxes. Each create step then draws tiles from those pools.
 * removeEmptyPoint and removeObstaclePoint shrink the pools so later steps do not draw the same
 * tile again. The order matters: ponds claim space and clear a ring around themselves first, and
 * createRoadMine sets roadMineCount, which createMine and createProp read later. Placements that
 * need a path use FindRoad to test for a route from the entry.
 */
using System;
using System.Collections.Generic;

public class PropCreater {
    private int width;
    private int height;
    /// <summary>
    /// The number of mines actually placed on the main road. createMine subtracts it from the
    /// ID_PLANT_2 count, and createProp uses it as the starting number of ID_PET_BONE tiles.
    /// </summary>
    private int roadMineCount;
    private MapDataProxy map;
    /// <summary>
    /// Main-road tiles, which are used only by createRoadMine.
    /// </summary>
    private IList<MapPoint> mainRoadPoints = new List<MapPoint>();
    /// <summary>
    /// Non-road tiles that can still take obstacles, boxes, ponds or girls.
    /// </summary>
    private IList<MapPoint> obstaclePoints = new List<MapPoint>();
    private IList<MapPoint> minePoints = new List<MapPoint>();
    /// <summary>
    /// Bow candidates. Placing a bow removes its whole row and column from this list.
    /// </summary>
    private IList<MapPoint> crossBowPoints = new List<MapPoint>();
    private IList<MapPoint> allPoints = new List<MapPoint>();
    /// <summary>
    /// Candidates for baskets, hooks and bones. Tiles that FindRoad cannot reach from the entry are
    /// removed here for good.
    /// </summary>
    private IList<MapPoint> canReachPoints = new List<MapPoint>();
    /// <summary>
    /// The eight neighbours of each mine. Adjacent mines can add the same tile twice;
    /// clearUpFrogPoint filters this list before frogs are placed.
    /// </summary>
    private IList<MapPoint> frogPoints = new List<MapPoint>();
    /// <summary>
    /// Holds only the ponds generated from the ID_WATER count, not the fixed cannotInArea areas.
    /// </summary>
    public List<WorterInfo> worters = new List<WorterInfo>();


    public PropCreater(MapDataProxy map) {
        this.map = map;
        this.width = map.getWidth();
        this.height = map.getHeight();
    }

    /// <summary>
    /// Tile counts for the pond shapes, which are 1x1, 1x2 or 2x1, 2x2, and 2x3 or 3x2. getSpace
    /// and restructurePond refer to the shapes by index.
    /// </summary>
    private static int[] POND_SIZE = new int[] {1, 2, 4, 6};

    /// <summary>
    /// Stored on bow tiles with setProperty. Single bows get one of the first four, double bows get
    /// H or V, and cross bows get all four flags set.
    /// </summary>
    private const string DIRECTION_BOW_UP = "1000";
    private const string DIRECTION_BOW_DOWN = "0100";
    private const string DIRECTION_BOW_LEFT = "0010";
    private const string DIRECTION_BOW_RIGHT = "0001";
    private const string DIRECTION_DOUBLEBOW_H = "1100";
    private const string DIRECTION_DOUBLEBOW_V = "0011";
    private const string DIRECTION_CROSS = "1111";

    /// <summary>
    /// init calls record before the pools are rebuilt, and every pool is cleared, so repeated
    /// initProps calls start from scratch.
    /// </summary>
    private void init() {
        record();
        // 该数据保证公平性
        MapPoint entryPoint = map.getEntryPoint();
        MapPoint exitPoint = map.getExitPoint();
        int entryX = entryPoint.x;
        int entryY = entryPoint.y;
        mainRoadPoints.Clear();
        obstaclePoints.Clear();
        minePoints.Clear();
        crossBowPoints.Clear();
        allPoints.Clear();
        canReachPoints.Clear();
        worters.Clear();
        frogPoints.Clear();
        roadMineCount = 0; 
        for (int x = 0; x < this.width; x++) {
            for (int y = 0; y < this.height; y++) {
                //入口周围不生成道具
                int noMineDistance = map.getMapData().noMineDistance;
                // This is a square test. Example: with noMineDistance 2 and the entry at (3,3),
                // every tile with x and y in 1..5 is skipped, which is 25 tiles. The exit tile is
                // skipped only when an exit exists.
                if ((Math.Abs(x - entryX) <= noMineDistance && Math.Abs(y - entryY) <= noMineDistance)
                    || (exitPoint != null && x == exitPoint.x && y == exitPoint.y)) {
                    continue;
                }
                MapPoint p = map.getPoint(x, y);
                
                if(p.getTerrainId() == Define.ID_WATER)
                {
                    continue;
                }

                // && binds tighter than ||. A tile is skipped if it holds a box other than the
                // treasure can, or any prop, so treasure-can tiles stay eligible.
                if (p.getBoxId() != -1 && p.getBoxId() != Define.ID_TREASURE_CAN || p.getPropId() != -1) {
                    continue;
                }
                // Main-road tiles go to the road-mine pool, and non-road tiles go to the obstacle,
                // mine and bow pools. Other road tiles end up only in allPoints and
                // canReachPoints.
                if (p.isMainRoad) {
                    mainRoadPoints.Add(p);
                } else if (!p.isRoad) {
                    obstaclePoints.Add(p);
                    minePoints.Add(p);
                    crossBowPoints.Add(p);
                }
                allPoints.Add(p);
                canReachPoints.Add(p);
                
            }
        }
    }


    /// <summary>
    /// Calls record on every tile of the width × height grid. cancel does the same with cancel.
    /// </summary>
    public void record() {
        for (int x = 0; x < this.width; x++) {
            for (int y = 0; y < this.height; y++) {
                MapPoint p = map.getPoint(x, y);
                p.record();
            }
        }
    }

    public void cancel() {
        for (int x = 0; x < this.width; x++) {
            for (int y = 0; y < this.height; y++) {
                MapPoint p = map.getPoint(x, y);
                p.cancel();
            }
        }
    }

    /// <summary>
    /// Treasure and materials are skipped on maps with isSpecial 1, or on levels that
    /// PlayerSignManager reports as sign levels.
    /// </summary>
    public void initProps() {
        init();
        createPond();
        createGirl();
        createCrossBoow();
        createRoadMine();
        createObstacle();

        if (map.getMapData().isSpecial != 1 && !PlayerSignManager.instance.IsSignLevel(map.getSceneType(), map.getMapData().level)) {
            createTreasure();

        }

        createProp();

        if (map.getMapData().isSpecial != 1 && !PlayerSignManager.instance.IsSignLevel(map.getSceneType(), map.getMapData().level)) {
            createMaterial();
        }
    }

    /// <summary>
    /// Places the girls. One of them, chosen at random by index, gets property "1". Example: with a
    /// count of 3, index is drawn from 0..2 and only that girl is marked.
    /// </summary>
    private void createGirl() {
        // 该数据保证公平性
        PropInfo info = getPropInfoById(Define.ID_GIRL_SHOW);
        int count = info.count;
        if (count <= 0) {
            return;
        }
        int index = RandomTool.randomInt(0, count - 1);
        // This is a working copy, so rejected tiles leave the shared obstaclePoints list
        // unchanged.
        List<MapPoint> effectivePoints = new List<MapPoint>(obstaclePoints);
        for (int i = 0; i < count; i++) {
            //避免死路,假设可以放置物体的点都被堵死
            int effectivePointCount = effectivePoints.Count;
            if (effectivePointCount == 0) {
                new HappyHammerException("no space for girl now!");
            }
            int indexPoint = RandomTool.randomInt(0, effectivePointCount - 1);
            MapPoint point = effectivePoints[indexPoint];
            //在假设之后的范围中如果出现断路的情况,则恢复效果范围
            while (!new FindRoad(map).hasRoad(map.getEntryPoint(), point)) {
                effectivePoints.Remove(point);
                effectivePointCount = effectivePoints.Count;
                if (effectivePointCount == 0) {
                    new HappyHammerException("no space for girl now!");
                }
                indexPoint = RandomTool.randomInt(0, effectivePointCount - 1);
                point = effectivePoints[indexPoint];
            }

            //该点已经存储美女
            effectivePoints.Remove(point);
            //该点不再存储其他物体
            removeEmptyPoint(point);
            point.setPropId(Define.ID_GIRL_SHOW);
            //该数据保证公平性
            if (i == index) {
                point.setProperty("1");
            }

            point.setBox(-1);
        }
    }

    /**
     * 创建池塘所占的空间,该空间不能存在任何对象
     */
    private void createPond() {
        if (map.getMapData().cannotInArea != null) {
            foreach (WorterInfo worter in map.getMapData().cannotInArea) {
                for (int j = 0; j < worter.width; j++) {
                    for (int k = 0; k < worter.high; k++) {
                        MapPoint p = map.getPoint(worter.point.x + j, worter.point.y + k);
                        if (p.isRoad) {
                            continue;
                        }
                        removeEmptyPoint(p);
                        removeObstaclePoint(map.getPoint(p.x + 1, p.y));
                        removeObstaclePoint(map.getPoint(p.x - 1, p.y));
                        removeObstaclePoint(map.getPoint(p.x, p.y + 1));
                        removeObstaclePoint(map.getPoint(p.x, p.y - 1));
                        p.setTerrainId(Define.ID_WATER);
                        p.setBox(-1);
                    }
                }
            }
        }
        // 该数据保证公平性
        PropInfo info = getPropInfoById(Define.ID_WATER);
        int count = info.count;
        // 可以放置启始点的尺度
        int sizeIndex = POND_SIZE.Length - 1;
        // 大小集合
        List<int> sizes = new List<int>();
        // Splits the ID_WATER count into random pond sizes. A draw that overshoots the remaining
        // count lowers the cap to the index below it. Example: for a count of 5, drawing 6 caps
        // the next draws at 4; drawing 4 leaves 1; drawing 2 caps at 1; drawing 1 ends with sizes
        // [1,4]. Size 1 never overshoots, so the loop ends.
        while (count > 0) {
            int index = RandomTool.randomInt(0, sizeIndex);
            // 池塘的大小
            int size = POND_SIZE[index];
            if (size > count) {
                sizeIndex = index - 1;
            }
            else {
                sizes.Add(size);
                count -= size;
            }

        }
        // 由小到大排序
        sizes.Sort();

        // Places the largest remaining size first, starting from a random obstacle tile. If
        // getSpace fails there, the loop scans obstaclePoints cyclically. After a full lap with no
        // fit, restructurePond splits that size and the scan continues with the new largest size.
        while (sizes.Count > 0) {
            int indexPoint = RandomTool.randomInt(0, obstaclePoints.Count - 1);
            int size = sizes[sizes.Count - 1];
            WorterInfo info2 = getSpace(obstaclePoints[indexPoint], size);
            // 做一周遍历,如果找不到符合条件的启始点,则池塘的大小要重构
            int currentIndex = indexPoint;
            while (info2 == null) {
                indexPoint = (indexPoint + 1) % obstaclePoints.Count;
                if (indexPoint == currentIndex) {
                    restructurePond(sizes, size);
                    size = sizes[sizes.Count - 1];
                }
                else {
                    info2 = getSpace(obstaclePoints[indexPoint], size);
                }
            }
            // The placed pond is recorded, and its tiles become water with a one-tile ring cleared
            // of obstacle eligibility.
            sizes.RemoveAt(sizes.Count - 1);
            worters.Add(info2);
            for (int j = 0; j < info2.width; j++) {
                for (int k = 0; k < info2.high; k++) {
                    MapPoint p = map.getPoint(info2.point.x + j, info2.point.y + k);
                    removeEmptyPoint(p);
                    removeObstaclePoint(map.getPoint(p.x + 1, p.y));
                    removeObstaclePoint(map.getPoint(p.x - 1, p.y));
                    removeObstaclePoint(map.getPoint(p.x, p.y + 1));
                    removeObstaclePoint(map.getPoint(p.x, p.y - 1));
                    p.setTerrainId(Define.ID_WATER);
                    p.setBox(-1);
                }
            }
        }
    }

    /// <summary>
    /// For each bow the number of placements equals the configured count. A single bow points
    /// toward the middle of the map along the axis picked by the coin flip. Example: with height 9,
    /// y 5 gives UP, y 3 gives DOWN, and y 4 is exactly the middle row, so the direction is random.
    /// </summary>
    private void createCrossBoow() {
        // 该数据保证公平性
        PropInfo info = getPropInfoById(Define.ID_BOW);
        string directionStr;
        for (int i = 0; i < info.count; i++) {
            MapPoint point = getCrossBoowPoint();
            point.setPropId(Define.ID_BOW );
            bool isHorizontal = RandomTool.randomInt(0, 1) == 1;
            if (isHorizontal) {
                if (point.y * 2 > map.getHeight() - 1) {
                    directionStr = DIRECTION_BOW_UP;
                }
                else if (point.y * 2 == map.getHeight() - 1) {
                    directionStr = RandomTool.randomInt(0, 1) == 1 ? DIRECTION_BOW_DOWN : DIRECTION_BOW_UP;
                }
                else {
                    directionStr = DIRECTION_BOW_DOWN;
                }
            }
            else {
                if (point.x * 2 > map.getWidth() - 1) {
                    directionStr = DIRECTION_BOW_LEFT;
                }
                else if (point.x * 2 == map.getWidth() - 1) {
                    directionStr = RandomTool.randomInt(0, 1) == 1 ? DIRECTION_BOW_LEFT : DIRECTION_BOW_RIGHT;
                }
                else {
                    directionStr = DIRECTION_BOW_RIGHT;
                }
            }
            point.setProperty(directionStr);
        }
        info = getPropInfoById(Define.ID_DOUBLEBOW);
        for (int i = 0; i < info.count; i++) {
            MapPoint point = getCrossBoowPoint();
            point.setPropId(Define.ID_DOUBLEBOW);
            bool isHorizontal = RandomTool.randomInt(0, 1) == 1;
            if (isHorizontal) {
                directionStr = DIRECTION_DOUBLEBOW_H;
            }
            else {
                directionStr = DIRECTION_DOUBLEBOW_V;
            }
            point.setProperty(directionStr);
        }
        info = getPropInfoById(Define.ID_CROSSBOW);
        for (int i = 0; i < info.count; i++) {
            MapPoint point = getCrossBoowPoint();
            point.setPropId(Define.ID_CROSSBOW);
            directionStr = DIRECTION_CROSS;
            point.setProperty(directionStr);
        }
    }

    /// <summary>
    /// Picks a bow tile and removes its whole column and row from crossBowPoints, so bows taken
    /// from the list never share a row or column. Once the list is empty, it falls back to any
    /// obstacle tile.
    /// </summary>
    private MapPoint getCrossBoowPoint() {
        int count = crossBowPoints.Count;
        MapPoint point;
        if (count == 0) {
            // 重复,万箭穿心情况
            point = randomObstaclePoint();
        }
        else {
            int index = RandomTool.randomInt(0, count - 1);
            point = crossBowPoints[index];
            removeEmptyPoint(point);
            for (int j = 0; j < map.getHeight(); j++) {
                crossBowPoints.Remove(map.getPoint(point.x, j));
            }
            for (int j = 0; j < map.getWidth(); j++) {
                crossBowPoints.Remove(map.getPoint(j, point.y));
            }
        }
        return point;
    }

    /// <summary>
    /// mineCountInRode holds a [min, max] range for the roll. If the main road runs out first,
    /// roadMineCount is cut down to the number placed. Example: rolling 4 with only 3 road tiles
    /// leaves 3.
    /// </summary>
    private void createRoadMine() {
        int[] mineCountInRode = map.getMapData().mdInfo.mineCountInRode;
        if (mineCountInRode == null) {
            roadMineCount = 0;
            return;
        }
        int randCount = RandomTool.randomInt(mineCountInRode[0], mineCountInRode[1]);
        roadMineCount = randCount;
        for (int i = 0; i < roadMineCount; i++) {
            int count = mainRoadPoints.Count;
            // 当设置太多时,需要修正
            if (count == 0) {
                roadMineCount = i;
                return;
            }
            int index = RandomTool.randomInt(0, count - 1);
            MapPoint point = mainRoadPoints[index];
            removeEmptyPoint(point);
            mainRoadPoints.Remove(point);
            point.setPropId(Define.ID_PLANT_2);
            AddFrogPoints(point);
        }
    }
    /// <summary>
    /// Off-grid neighbours come back as MapPoint.NULL and are skipped. Tiles already used by
    /// something else are filtered out later by clearUpFrogPoint.
    /// </summary>
    private void AddFrogPoints(MapPoint point) {

        MapPoint right = map.getPoint(point.x + 1, point.y);
        MapPoint left = map.getPoint(point.x - 1, point.y);
        MapPoint down = map.getPoint(point.x, point.y - 1);
        MapPoint up = map.getPoint(point.x, point.y + 1);
        MapPoint rightUp = map.getPoint(point.x + 1, point.y + 1);
        MapPoint leftUp = map.getPoint(point.x - 1, point.y + 1);
        MapPoint leftDown = map.getPoint(point.x - 1, point.y - 1);
        MapPoint rightDown = map.getPoint(point.x + 1, point.y - 1);

        if (right != MapPoint.NULL) {
            frogPoints.Add(right);
        }
        if (left != MapPoint.NULL) {
            frogPoints.Add(left);
        }
        if (down != MapPoint.NULL) {
            frogPoints.Add(down);
        }
        if (up != MapPoint.NULL) {
            frogPoints.Add(up);
        }
        if (rightUp != MapPoint.NULL) {
            frogPoints.Add(rightUp);
        }
        if (leftUp != MapPoint.NULL) {
            frogPoints.Add(leftUp);
        }
        if (leftDown != MapPoint.NULL) {
            frogPoints.Add(leftDown);
        }
        if (rightDown != MapPoint.NULL) {
            frogPoints.Add(rightDown);
        }

    }
    /// <summary>
    /// Keeps only tiles whose canLayObstacleProp is still true. removeObstaclePoint clears that
    /// flag for every claimed tile and every pond neighbour.
    /// </summary>
    private void clearUpFrogPoint() {
        List<MapPoint> points = new List<MapPoint>();
        for (int i = 0; i < frogPoints.Count; i++) {
            if (frogPoints[i].canLayObstacleProp) {
                points.Add(frogPoints[i]);
            }
        }
        this.frogPoints = points;
    }


    /// <summary>
    /// Skips types that are placed elsewhere in this class. Boxes are placed next. Mines come
    /// before frogs because mine placement fills frogPoints.
    /// </summary>
    private void createObstacle() {
        List<PropInfo> infos = getPropInfoByType(Define.TYPE_PROP_OBSTACLE);
        infos.AddRange(getPropInfoByType(Define.TYPE_PROP_TRAP));
        foreach (PropInfo info in infos) {
            if (info.type == Define.ID_GIRL_SHOW
                || info.type == Define.ID_FROG || info.type == Define.ID_BOW || info.type == Define.ID_DOUBLEBOW
                || info.type == Define.ID_CROSSBOW || info.type == Define.ID_PLANT_2)
            {
                // 已经生成,或者后期生成
                continue;
            }
            for (int i = 0; i < info.count; i++) {
                MapPoint point = randomObstaclePoint();
                point.setPropId(info.type);

            }
        }


        // box.
        infos = getPropInfoByType(Define.TYPE_BOX);
        foreach (PropInfo info in infos) {
            for (int i = 0; i < info.count; i++) {
                MapPoint point = randomObstaclePoint();
                point.setBox(info.type);
            }
        }
        createMine();
        createFrog();
    }

    private void createTreasure() // 生成宝箱
    {
        // At most one treasure per map, and none on guide levels.
        if (DropRatioConstants.isDropTreasure() && !isGuiedLevel()) {
            MapPoint point = randomObstaclePoint();
            point.setBox(Define.ID_TREASURE); // 宝箱
        }
    }

    private bool isGuiedLevel() {
        // Guide levels are player level 3 or below in the PASTORALISM scene.
        return DataManager.playerData.level <= 3 && DataManager.playerData.sceneType == SceneType.PASTORALISM;
    }
    private void createMaterial() {
        if (isGuiedLevel()) {
            return;
        }
        // The drop list is sized by the tile count. Example: a 10x8 map passes 80.
        List<PropInfo> infos = DropRatioConstants.getDropProps(map.getWidth() * map.getHeight());
        foreach (PropInfo info in infos) {
            for (int i = 0; i < info.count; i++) {
                // Passing false makes this return null when allPoints is empty, which stops
                // material placement quietly.
                MapPoint point = randomEmptyPoint(false);
                if (point == null) {
                    return;
                }
                removeEmptyPoint(point);
                point.setPropId(info.type);
            }
        }
    }



    /// <summary>
    /// Runs three passes: ordinary food on any free tile, then baskets and two/three-hooks on
    /// reachable tiles, then bones. The local roadMineCount shadows the field. Example: with 2 road
    /// mines and a bone count of 3, 5 bones are placed.
    /// </summary>
    private void createProp() {

        List<PropInfo> infos = getPropInfoByType(Define.TYPE_PROP_FOOD);
        // 公路炸弹属于食物，但是因为统计食物会出现其他现象，所以混入食物中，特此判断为空,并修正统计
        int roadMineCount = this.roadMineCount;
        foreach (PropInfo info in infos) {
            int count = info.count;
            if (info.type == Define.ID_PET_BONE) {
                roadMineCount += count;  // 统计,公路炸弹的个数，
                continue;

            }
            if (info.type == Define.ID_RICECAKE_BASKET || PropTool.getPropSameType(info.type) == Define.TYPE_PROP_2AND3_HOOK) {
                continue;
            }
            for (int i = 0; i < count; i++) {
                MapPoint point = randomEmptyPoint();
                removeEmptyPoint(point);
                point.setPropId(info.type);
            }
        }

        foreach (PropInfo info in infos) {
            if (info.type == Define.ID_RICECAKE_BASKET || PropTool.getPropSameType(info.type) == Define.TYPE_PROP_2AND3_HOOK) {
                //特殊处理篮子、双钩三钩等位置
                int count = info.count;
                for (int i = 0; i < count; i++) {
                    MapPoint point = randomCanReachPoint();
                    // Unreachable tiles are removed from canReachPoints for good, and another one
                    // is drawn.
                    while (!new FindRoad(map).hasRoad(map.getEntryPoint(), point)) {
                        canReachPoints.Remove(point);
                        point = randomCanReachPoint();
                    }
                    removeEmptyPoint(point);
                    point.setPropId(info.type);
                }
            }
        }

        // 公路炸弹
        for (int i = 0; i < roadMineCount; i++) {
            MapPoint point = randomCanReachPoint();
            while (!new FindRoad(map).hasRoad(map.getEntryPoint(), point)) {
                canReachPoints.Remove(point);
                point = randomCanReachPoint();
            }
            removeEmptyPoint(point);
            point.setPropId(Define.ID_PET_BONE);
        }
    }

    /// <summary>
    /// Places only the mines not already put on the road. Example: a count of 5 with 2 road mines
    /// places 3 here, and a result of zero or less places none. The drawn tile leaves minePoints
    /// through removeEmptyPoint.
    /// </summary>
    private void createMine() {
        PropInfo info = getPropInfoById(Define.ID_PLANT_2);
        int count = info.count - roadMineCount;

        for (int i = 0; i < count; i++) {
            int size = minePoints.Count;
            if (size == 0) {
                new HappyHammerException("no space for mine now!");
            }
            int index = RandomTool.randomInt(0, size - 1);
            MapPoint point = minePoints[index];
            // 点已经放置炸弹,所以该地方不能放置其他物品
            removeEmptyPoint(point);
            point.setPropId(info.type);
            AddFrogPoints(point);
        }
    }

    /// <summary>
    /// Each frog takes one tile from the filtered neighbours of placed mines, and that tile is
    /// removed so it is not used twice.
    /// </summary>
    private void createFrog() {
        PropInfo info = getPropInfoById(Define.ID_FROG);
        clearUpFrogPoint();
        for (int i = 0; i < info.count; i++) {
            int size = frogPoints.Count;
            if (size == 0) {
                new HappyHammerException("no space for frog now!");
            }
            int index = RandomTool.randomInt(0, size - 1);
            MapPoint point = frogPoints[index];
            removeEmptyPoint(point);
            frogPoints.Remove(point);
            point.setPropId(info.type);

        }
    }


    /// <summary>
    /// Replaces every copy of the given size with two smaller pieces that add up to it: 6 becomes
    /// 4+2, 4 becomes 2+2, and 2 becomes 1+1. Size 1 cannot be split and throws. Example: [2,6,6]
    /// with size 6 becomes [2,2,2,4,4].
    /// </summary>
    private static void restructurePond(List<int> sizes, int size) {
        if (size == POND_SIZE[3]) {
            while (sizes.Remove(size)) {
                sizes.Add(POND_SIZE[2]);
                sizes.Add(POND_SIZE[1]);
            }

        }
        else if (size == POND_SIZE[2]) {
            while (sizes.Remove(size)) {
                sizes.Add(POND_SIZE[1]);
                sizes.Add(POND_SIZE[1]);
            }

        }
        else if (size == POND_SIZE[1]) {
            while (sizes.Remove(size)) {
                sizes.Add(POND_SIZE[0]);
                sizes.Add(POND_SIZE[0]);
            }
        }
        else {
            throw new HappyHammerException("can not put any more pond!");
        }
        sizes.Sort();
    }

    /// <summary>
    /// The pond grows from the given tile toward +x and +y. The coin flip decides which orientation
    /// is tried first for sizes 2 and 6. Size 1 needs no extra check, because the origin already
    /// comes from obstaclePoints. Returns null when nothing fits.
    /// </summary>
    private WorterInfo getSpace(MapPoint point, int size) {
        bool angle = RandomTool.randomInt(0, 1) == 1;
        if (size == POND_SIZE[0]) {
            return new WorterInfo(1, 1, new Point(point.x, point.y));
        }
        else if (size == POND_SIZE[1]) {
            if (angle) {
                MapPoint point2 = map.getPoint(point.x, point.y + 1);
                if (canLayWoter(point2)) {
                    return new WorterInfo(1, 2, new Point(point.x, point.y));
                }
                point2 = map.getPoint(point.x + 1, point.y);
                if (canLayWoter(point2)) {
                    return new WorterInfo(2, 1, new Point(point.x, point.y));
                }
            }
            else {
                MapPoint point2 = map.getPoint(point.x + 1, point.y);
                if (canLayWoter(point2)) {
                    return new WorterInfo(2, 1, new Point(point.x, point.y));
                }
                point2 = map.getPoint(point.x, point.y + 1);
                if (canLayWoter(point2)) {
                    return new WorterInfo(1, 2, new Point(point.x, point.y));
                }
            }
        }
        else if (size == POND_SIZE[2]) {
            // 正方形的池塘
            MapPoint point2 = map.getPoint(point.x + 1, point.y);
            MapPoint point3 = map.getPoint(point.x + 1, point.y + 1);
            MapPoint point4 = map.getPoint(point.x, point.y + 1);
            if (canLayWoter(point2) && canLayWoter(point3) && canLayWoter(point4)) {
                return new WorterInfo(2, 2, new Point(point.x, point.y));
            }
        }
        else if (size == POND_SIZE[3]) {
            MapPoint point2 = map.getPoint(point.x + 1, point.y);
            MapPoint point3 = map.getPoint(point.x + 1, point.y + 1);
            MapPoint point4 = map.getPoint(point.x, point.y + 1);
            if (canLayWoter(point2) && canLayWoter(point3) && canLayWoter(point4)) {
                MapPoint point5, point6;
                if (angle) {
                    point5 = map.getPoint(point.x, point.y + 2);
                    point6 = map.getPoint(point.x + 1, point.y + 2);
                    if (canLayWoter(point5) && canLayWoter(point6)) {
                        return new WorterInfo(2, 3, new Point(point.x, point.y));
                    }
                    point5 = map.getPoint(point.x + 2, point.y);
                    point6 = map.getPoint(point.x + 2, point.y + 1);
                    if (canLayWoter(point5) && canLayWoter(point6)) {
                        return new WorterInfo(3, 2, new Point(point.x, point.y));
                    }
                }
                else {
                    point5 = map.getPoint(point.x + 2, point.y);
                    point6 = map.getPoint(point.x + 2, point.y + 1);
                    if (canLayWoter(point5) && canLayWoter(point6)) {
                        return new WorterInfo(3, 2, new Point(point.x, point.y));
                    }
                    point5 = map.getPoint(point.x, point.y + 2);
                    point6 = map.getPoint(point.x + 1, point.y + 2);
                    if (canLayWoter(point5) && canLayWoter(point6)) {
                        return new WorterInfo(2, 3, new Point(point.x, point.y));
                    }
                }
            }
        }
        return null;
    }

    private bool canLayWoter(MapPoint point) {
        // A tile qualifies only if it is non-road, still flagged for obstacles and still in
        // obstaclePoints. Contains is a linear search.
        return !point.isRoad && point.canLayObstacleProp && obstaclePoints.Contains(point);
    }

    /// <summary>
    /// Returns the first entry with a matching id. If none matches, it builds a new PropInfo from
    /// the id and 0 instead of returning null.
    /// </summary>
    private PropInfo getPropInfoById(int propId) {
        PropInfo[] infos = map.getMapData().mdInfo.propInfo;
        foreach (PropInfo info in infos) {
            if (info.type == propId) {
                return info;
            }
        }
        return new PropInfo(propId, 0, string.Empty);
    }

    /// <summary>
    /// Groups entries by PropTool.getGoodSameType, so a type can collect several ids.
    /// </summary>
    private List<PropInfo> getPropInfoByType(int propType) {
        PropInfo[] infos = map.getMapData().mdInfo.propInfo;
        List<PropInfo> list = new List<PropInfo>();
        foreach (PropInfo info in infos) {
            if (PropTool.getGoodSameType(info.type) == propType) {
                list.Add(info);
            }
        }
        return list;
    }

    /// <summary>
    /// Removes the tile from every shared pool except mainRoadPoints and frogPoints, which their
    /// own callers update.
    /// </summary>
    private void removeEmptyPoint(MapPoint point) {
        allPoints.Remove(point);
        canReachPoints.Remove(point);
        minePoints.Remove(point);
        removeObstaclePoint(point);
    }

    /// <summary>
    /// Pond neighbours pass through here only, so they lose obstacle, pond and bow eligibility but
    /// can still take food and materials.
    /// </summary>
    private void removeObstaclePoint(MapPoint point) {
        point.canLayObstacleProp = false;
        obstaclePoints.Remove(point);
        crossBowPoints.Remove(point);
    }


    /// <summary>
    /// The chosen tile is removed from the pools before it is returned.
    /// </summary>
    private MapPoint randomObstaclePoint() {
        int size = obstaclePoints.Count;
        if (size == 0) {
            new HappyHammerException("no space for obstacle now!");
        }
        int index = RandomTool.randomInt(0, size - 1);
        MapPoint point = obstaclePoints[index];
        removeEmptyPoint(point);
        return point;
    }

    /// <summary>
    /// Unlike randomObstaclePoint, the tile is not removed, so callers must call removeEmptyPoint
    /// themselves.
    /// </summary>
    private MapPoint randomEmptyPoint(bool checkError = true) {
        int size = allPoints.Count;
        if (size == 0) {
            if (checkError) {
                new HappyHammerException("no space for prop now!");
            }
            else {
                return null;
            }
            
        }
        int index = RandomTool.randomInt(0, size - 1);
        return allPoints[index];
    }

    /// <summary>
    /// The tile is not removed either; callers prune or claim it themselves.
    /// </summary>
    private MapPoint randomCanReachPoint() {
        int size = canReachPoints.Count;
        if (size == 0) {
            new HappyHammerException("no space for prop now!");
        }
        int index = RandomTool.randomInt(0, size - 1);

        return canReachPoints[index];
    }

    public WorterInfo[] getWorterInfo() {
        // Returns a new array, so callers cannot change the list through it.
        return worters.ToArray();
    }
}
