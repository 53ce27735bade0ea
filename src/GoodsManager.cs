/*
 * Builds and drives the board's items. Join clears the shared registries, lays terrain and items
 * outside the 1000 range from the map data, then adds the exit and the scene. Items live in
 * DataManager.allGoods keyed by MapTool.GetPTI, clouds in the static allClouds, and pumpkin heads
 * in allPumpkinHeads. Most later methods look items up there and hand actions to their Goods
 * component. Bomb throws and chained box openings keep a count per origin point in
 * boxOpenParentCount, read and extended through GetBeginPointCount and AddBeginPointCount.
 * End-of-level coroutines open every box nearest first and pick up the remaining props.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 游戏中物品的布置、创建等工作
/// </summary>
public class GoodsManager
{
    /// <summary>
    /// Keyed by the point a chain of box openings started from. The value is the count read back
    /// through GetBeginPointCount.
    /// </summary>
    public Dictionary<Point, int> boxOpenParentCount = new Dictionary<Point, int>(); //作为本轮首次打开的箱子

    /// <summary>
    /// Static, so entries outlive a level. CloudsLauncher adds clouds and ClearClouds removes them,
    /// both under the GetPTI key.
    /// </summary>
    public static Dictionary<int, GameObject> allClouds = new Dictionary<int,GameObject>();
    public static List<PumpkinHead> allPumpkinHeads = new List<PumpkinHead>();
    //初始化
    public void Join()
    {

        // All four registries are reset before the board is rebuilt; otherwise the static ones
        // would keep the previous level's entries.
        allClouds.Clear();
        DataManager.allGoods.Clear();
        boxOpenParentCount.Clear();
        allPumpkinHeads.Clear();


        for (int i = 0; i < DataManager.mapData.elementInfo.GetLength(0); i++)
        {
            for (int j = 0; j < DataManager.mapData.elementInfo.GetLength(1); j++)
            {
                Point p = new Point(i, j);

                // Pastoral scenes skip water tiles, which LotusManager lays there, so water terrain is
                // only created here for other scene types.
                if (IsCreatSameSceneWorter(p))
                {
                    GameObject child = GameObjectTool.CreatMapElement(MapTool.GetMapPointTerrain(p));
                    child.transform.parent = GameLogic.instance.parentTerrain;
                    GameObjectTool.SetGameObjectPosition(child, p);
                }

                //非怪类别无法移动的怪物及道具
                GoodsType type = MapTool.GetMapPointGoodsType(p);
                // Type codes from 1000 to 1999 are skipped here, and CreatPointProp makes the same
                // check.
                if ((int)type / 1000 != 1)
                {
                    CreatPointProp(p, BornWay.other);
                }
            }
        }
        CreatEndExport();

        GameObject o = GameObjectTool.CreatGameObject(AllNeedCreatType.SCENE);
        TAnimationTool.CheckComponent<ScenePlantManager>(o);
        o.transform.parent = GameLogic.instance.parentScene;
        GameObjectTool.ReSetTransform(o);
    }

    private void CreatEndExport()
    {
        // Maps without an export get neither a door nor an arrow.
        if (DataManager.mapData.export == null)
            return;

        for (int i = 0; i < DataManager.mapData.taskConditions.Length; i++)
        {
            switch ((ConditionType)DataManager.mapData.taskConditions[i].conditionType)
            {
                case ConditionType.FIND_ROAD:
                    GameObject door = GameObjectTool.CreatGameObject(AllNeedCreatType.PROP_FINISHDOOR);
                    door.transform.parent = GameLogic.instance.parentTerrain;
                    GameObjectTool.SetGameObjectPosition(door, DataManager.mapData.export);

                    //终点的放置

                    if (DataManager.mapData.export.x == 0)
                    {
                        GameObjectTool.SetRotation(door, MDirection.Left);
                    }
                    else if (DataManager.mapData.export.x == DataManager.mapData.mdInfo.width - 1)
                    {
                        GameObjectTool.SetRotation(door, MDirection.Right);
                    }
                    else if (DataManager.mapData.export.y == 0)
                    {
                        GameObjectTool.SetRotation(door, MDirection.Up);
                    }

                    else
                    {
                        GameObjectTool.SetRotation(door, MDirection.Down);
                    }
                    GameLogic.instance.numberManager.UpdateBombCount(DataManager.mapData.export);

                    break;
                case ConditionType.GET_POINT:
                    GameObject arrow = GameObjectTool.CreatGameObject(AllNeedCreatType.PROP_ARROWS);
                    arrow.transform.parent = GameLogic.instance.parentTerrain;
                    arrow.animation.wrapMode = WrapMode.Loop;
                    arrow.animation.Play();
                    GameObjectTool.SetGameObjectPosition(arrow, DataManager.mapData.export);

                    // Unlike the door, the arrow is registered in allGoods at the export tile.
                    DataManager.allGoods.Add(MapTool.GetPTI(DataManager.mapData.export), arrow);
                    GameLogic.instance.numberManager.UpdateBombCount(DataManager.mapData.export);
                    break;
            }
        }
    }

    private bool IsCreatSameSceneWorter(Point p)
    {
        if (DataManager.playerData.sceneType == SceneType.PASTORALISM)
        {
            return (MapTool.GetMapPointTerrain(p) != GoodsType.TERRAIN_WORTER);
        }
        return true;
    }

    //拾取
    public void PickupGoods(GameObject o)
    {
        Goods goods = o.GetComponent<Goods>();

        // The UI is notified and the tile's map info cleared before the pick-up action is played.
        GameLogic.instance.UpdateUIProp(goods.goodsType, true, goods.point);
        MapTool.UpdateMapInfo(goods.point);
        goods.action = GoodsActionType.Normal;
        goods.PlayAction(GoodsActionType.PickUp);
    }

    //创建物品
    public GameObject CreatGoods(GoodsType type, Point p, Transform parent, bool isChangePosition = true)
    {
        // Unlike CreatPointProp, this neither adds the object to allGoods nor calls Join; the
        // caller handles registration.
        GameObject o = GameObjectTool.CreatMapElement(type);
        o.transform.parent = parent;
        AddCompentFGoodsType(o, type);
        if (isChangePosition)
        {
            o.GetComponent<Goods>().ChangePosition(p);

        }
        o.name = type.ToString() + MapTool.GetPTI(p);
        return o;
    }
    public void CreatPointProp(Point p, BornWay way)
    {
        GoodsType goodsType = MapTool.GetMapPointGoodsType(p);
        // The drop sound is chosen before the 1000-range check and only for weapons and silver
        // coins.
        playPropCreatSound(goodsType);
        if ((int)goodsType / 1000 == 1)
            return;
        GameObject o = GameObjectTool.CreatMapElement(goodsType);
        o.transform.parent = GameLogic.instance.parentProp;

        AddCompentFGoodsType(o, goodsType);

        o.GetComponent<Goods>().Join(p, way);
        o.name = goodsType.ToString() + MapTool.GetPTI(p);

        // Indexer assignment replaces any object already stored for this tile instead of throwing
        // on a duplicate key.
        DataManager.allGoods[MapTool.GetPTI(p)] = o;
        if (goodsType == GoodsType.MONSTER_PUMPKINHEAD)
        {
            // Pumpkin heads are also listed separately, since PlayThrowBomb reaches them by point
            // through this list.
            allPumpkinHeads.Add(o.GetComponent<PumpkinHead>());
        }
    }



    private void playPropCreatSound(GoodsType type)
    {
        switch (type)
        {
            case GoodsType.PROP_BOWARROW:
            case GoodsType.PROP_SPEAR:
                SoundManager.PlayOneShotSound(AudioType.掉落武器声音, 1);
                break;
            case GoodsType.SILVER_COIN:
                SoundManager.PlayOneShotSound(AudioType.掉落金币声音, 1);
                break;
        }
    }
    //爆炸
    public IEnumerator PlayThrowBomb(Point p, int wide, bool isExplodeAll = true)
    {
        // The bomb effect shows first and the blast lands half a second later, clearing clouds in
        // the area before items are hit.
        GameEffect.instance.ShowThrowBomb(p);
        yield return new WaitForSeconds(0.5f);
        ClearClouds(p);
        List<Point> points = MapTool.GetAroundPointPoints(p, 3); //包含自己
        // A new origin starts its chain count at 0; an existing entry is kept.
        if (!boxOpenParentCount.ContainsKey(p))
        {
            boxOpenParentCount.Add(p, 0);
        }
        int count = 0;
        for (int i = 0; i < points.Count; i++)
        {
            if (DataManager.allGoods.ContainsKey(MapTool.GetPTI(points[i])) && DataManager.allGoods[MapTool.GetPTI(points[i])] != null)
            {

                Goods goods = DataManager.allGoods[MapTool.GetPTI(points[i])].GetComponent<Goods>();
                if (goods != null)
                {
                    // The count is stored before it is incremented, so the entry ends at the
                    // number of boxes minus one. With three boxes in the area it holds 2.
                    if ((GoodsType)goods.goodsType == GoodsType.BOX_BOX)
                    {
                        boxOpenParentCount[p] = count; //自己加1，打开的值
                      
                        count++;
                    }
                    // With isExplodeAll, every item in the area is unlocked and attacked as an
                    // explosion birth. Otherwise only boxes are unlocked and attacked, with
                    // BornWay.other. Both paths pass p as the origin.
                    if (isExplodeAll)
                    {
                        goods.bornWay = BornWay.explode;
                    
                        goods.isLock = false;
                        goods.action = GoodsActionType.Normal;
                        goods.PlayAction(GoodsActionType.Attacked, null, p);
                    }
                    else if (goods.goodsType == GoodsType.BOX_BOX) //引爆的时候判断是否有锁
                    {
                        goods.bornWay = BornWay.other;
                        goods.isLock = false;
                        goods.PlayAction(GoodsActionType.Attacked, null, p);                      
                    }
                }
            }
        }

        //南瓜头特殊处理 变身术
        if(isExplodeAll)
        {
            // Every tile of the area is compared by point with each tracked pumpkin head, and each
            // match gets PlayAttacked.
            for (int i = 0; i < points.Count; i++)
            {
                for (int j = 0; j < allPumpkinHeads.Count; j++)
                {
                    if (allPumpkinHeads[j].point.Equals(points[i]))
                    {
                        allPumpkinHeads[j].PlayAttacked();
                    }
                }
            }
        }

    }

    //打开宝箱 解锁处理
    public void OpenBox(Point p, BornWay type, Point beginPoint = null)
    {
        // Missing, null, non-box or locked entries are ignored. beginPoint is passed on as the
        // origin of the opening.
        if (!DataManager.allGoods.ContainsKey(MapTool.GetPTI(p)) || DataManager.allGoods[MapTool.GetPTI(p)] == null)
            return;
        Goods goods = DataManager.allGoods[MapTool.GetPTI(p)].GetComponent<Goods>();
        if (goods != null && goods.goodsType == GoodsType.BOX_BOX)
        {
            if (goods.isLock)
            {
                return;
            }
            goods.bornWay = type;
            goods.PlayAction(GoodsActionType.Attacked, null,beginPoint);
        }
    }

    //获取起始时的计数值
    public int GetBeginPointCount(Point p)  //p为null,计数值为0
    {
        // A null or unknown origin reads as 0.
        if (p != null)
        {
            if (boxOpenParentCount.ContainsKey(p))
            {
                return boxOpenParentCount[p];
            }
        }
        return 0;
    }
    //增加一个连环个数
    public void AddBeginPointCount(Point p, int count)
    {
        if (p == null)
            return;
        // Existing counts are increased; an unknown origin is added with the given count.
        if (boxOpenParentCount.ContainsKey(p))
        {
            boxOpenParentCount[p] += count;
        }
        else
        {
            boxOpenParentCount.Add(p, count);
        }
    }


    //关卡结束后处理*********************************************************
    //探宝大师打开所有箱子
    public IEnumerator GameOverOpenAllBox()
    {
        SoundManager.PlayOneShotSound(AudioType.Bonestime, 1); 
        yield return new WaitForSeconds(0.5f);
        // (-1, -1) is an off-board origin registered with count 0 and shared by every box opened
        // here.
        Point beginPoint = new Point(-1, -1);
        AddBeginPointCount(beginPoint, 0);
        //先打开藏有地雷的箱子
        List<Point> points = CheckAllBoxPoint(GameLogic.instance.roleManager.mRole.point,GoodsType.ORGAN_BOMB);
        // Points come back in ring order from the player's tile, so the nearest boxes open first.
        for (int i = 0; i < points.Count; i++)
        {
            OpenBox(points[i], BornWay.other, beginPoint); //死亡引爆的不会触发连环
        }
        // The two-second pause happens only when at least one mine box was found.
        if (points.Count > 0)
        {
            yield return new WaitForSeconds(2.0f);
        }
        //再打开其他箱子
        List<Point> pointBoxs = CheckAllBoxPoint(GameLogic.instance.roleManager.mRole.point);
        for (int i = 0; i < pointBoxs.Count; i++)
        {
            // The box list is queried after the mine pass, and each box opens 0.1 s after the
            // previous one.
            yield return new WaitForSeconds(0.1f);
            OpenBox(pointBoxs[i], BornWay.other, beginPoint); //死亡引爆的不会触发连环
        }
    }
    //完成任务拾取所有道具*****************************************************************************************
    public IEnumerator GameOverPickUpAllProp()
    {
        bool isHaveProp = false;
        // The values are copied first because the loop yields between pickups while the registry
        // can change.
        List<GameObject> all = new List<GameObject>(DataManager.allGoods.Values);
        for (int i = 0; i < all.Count; i++)
        {
            if (all[i] != null && all[i].GetComponent<Goods>() != null)
            {
                Goods goods = all[i].GetComponent<Goods>();
                if (goods != null)
                {
                    // Only items of prop group 47 or cloth are picked up, each after a 0.3 s wait.
                    if (PropTool.getPropSameType((int)goods.goodsType) == 47||goods.goodsType==GoodsType.PROP_CLOTH)
                    {
                        yield return new WaitForSeconds(0.3f);
                        PickupGoods(goods.gameObject);
                        isHaveProp = true;
                    }
                }
            }
        }
        if (isHaveProp)
        {
            yield return new WaitForSeconds(1.0f);
        }
    }

    private List<Point> CheckAllBoxPoint(Point point,GoodsType containType=GoodsType.NONE)
    {
        // Rings are scanned from distance 1 up to max(width, high), for example 10 rings on a 10x6
        // map, so results come out nearest first.
        int  i = 1;
        bool isReturn = false;
        List<Point> listPoint = new List<Point>();

        while (!isReturn)
        {
            List<Point> ps = MapTool.GetPointsFixDistanceWithPoint(point, i);
            if (ps.Count > 0)
            {
                for (int j = 0; j < ps.Count; j++)
                {
                    if (DataManager.allGoods.ContainsKey(MapTool.GetPTI(ps[j])) && DataManager.allGoods[MapTool.GetPTI(ps[j])] != null)
                    {
                        Goods goods = DataManager.allGoods[MapTool.GetPTI(ps[j])].GetComponent<Goods>();
                        if (goods != null && goods.goodsType == GoodsType.BOX_BOX)
                        {
                            // With GoodsType.NONE every box is kept; otherwise only boxes whose
                            // map prop equals containType are kept.
                            if (containType == GoodsType.NONE)
                            {
                                listPoint.Add(ps[j]);
                            }
                            else
                            {
                                 GoodsType propType = MapTool.GetMapPointProp(ps[j]);
                                 if (propType == containType)
                                 {
                                     listPoint.Add(ps[j]);
                                 }
                            }
                        }
                    }
                }
            }
            ps.Clear();
            
            i++;
            if (i > Mathf.Max(DataManager.mapData.mdInfo.width, DataManager.mapData.mdInfo.high))
            {
                isReturn = true;
            }
        }
        return listPoint;
    }
    //*************************以下部分是物品的外部控制函数********************
    //攻击物品
    public void AttackGoods(Point p, BornWay attackWay = BornWay.other)
    {
        if (DataManager.allGoods.ContainsKey(MapTool.GetPTI(p)))
        {
            Goods goods = DataManager.allGoods[MapTool.GetPTI(p)].GetComponent<Goods>();          
            // bornWay is set before PlayAction so the attack runs with the given way.
            goods.bornWay = attackWay;
            goods.PlayAction(GoodsActionType.Attacked);
        }
    }

    public void MineAttack(Point p)
    {
        // Requires an item at p, since allGoods is indexed directly.
        DataManager.allGoods[MapTool.GetPTI(p)].GetComponent<Goods>().PlayAction(GoodsActionType.Attack);
    }

    public void HandleMarkBox(Point p)
    {
        Goods goods = DataManager.allGoods[MapTool.GetPTI(p)].GetComponent<Goods>();
       
        if (goods.isLock)
            return ;
        
        // A Checked state first becomes BecomeUnChecked. Then CancelMarked switches to Marked and
        // any other state to CancelMarked, so repeated calls toggle the mark.
        goods.lastState =goods.lastState ==GoodsActionType.Checked? GoodsActionType.BecomeUnChecked : goods.lastState;
      
        if (goods.lastState == GoodsActionType.CancelMarked)
            goods.PlayAction(GoodsActionType.Marked);
        else
            goods.PlayAction(GoodsActionType.CancelMarked); 
    }

    //被连环宝箱攻击
    public IEnumerator LinkAttacked(Point p)
    {
        yield return new WaitForSeconds(0.2f);
        // Each tile around p with no surrounding bombs opens the boxes around it, 0.2 s apart, all
        // credited to p as their origin.
        List<Point> aps = MapTool.GetAroundPointPoints(p, 3);
        for (int i = 0; i < aps.Count; i++)
        {
            if (MapTool.GetAroundPointBomb(aps[i]) == 0)
            {
                List<Point> points = MapTool.GetAroundPointGoodsPoints(aps[i], new int[] { (int)GoodsType.BOX_BOX }, 3);
                for (int j = 0; j < points.Count; j++)
                {
                    GameLogic.instance.goodsManager.OpenBox(points[j], BornWay.other, p); //死亡引爆的不会触发连环
                    yield return new WaitForSeconds(0.2f);
                }
            }
        }
    }

    //使用后的减少数量

    public void UsePropDone(GoodsType type)
    {
        // Keys, life bottles and sand glasses clear the selected prop and return before the UI
        // refresh. Every other type gets the other update flag, the spear broadcast and the UI
        // refresh.
        switch (type)
        {
            case GoodsType.PROP_KEY:
            case GoodsType.PROP_LIFEBOTTLE:
            case GoodsType.PROP_SANDGLASS:
                GameLogic.instance.playerUseProp = GoodsType.NONE;
                DataManager.instance.UpdataPlayerGoods(type, -1, false);
                return;
            default:
                DataManager.instance.UpdataPlayerGoods(type, -1, true);
                SpeacialPropUseBroadcast(type);
                break;
        }

        GameLogic.instance.UpdateUIProp(type, false);

    }
    
    private void SpeacialPropUseBroadcast(GoodsType type)
    {
        if (type == GoodsType.PROP_SPEAR)
        {
            // Only spears lower the task's spear counter and raise the change event.
            GameLogic.instance.gameOverManager.taskData.spearCount--;
            UIEvent.NotifyMineSpearChange();
        }
    }

    public bool CheckPointCloudesAttacked(Point p)
    {
        // Only a cloud on p itself triggers clearing, but then every cloud in the area around p is
        // removed.
        if (allClouds.ContainsKey(MapTool.GetPTI(p)))
        {
            ClearClouds(p);
            return true;
        }
        return false;
    }
    public void ClearClouds(Point p)
    {
        List<Point> points = MapTool.GetAroundPointPoints(p, 3);
        for (int i = points.Count - 1; i >= 0; i--)
        {
            if (allClouds.ContainsKey(MapTool.GetPTI(points[i])))
            {
                // Each cloud object is destroyed and its key removed, so CloudsLauncher can fire
                // at that tile again.
                GameObject.Destroy(allClouds[MapTool.GetPTI(points[i])]);
                allClouds.Remove(MapTool.GetPTI(points[i]));
            }
        }
    }

    public GameObject GetPointGoods(Point p)
    {
        // Returns null for tiles with no entry.
        if (DataManager.allGoods.ContainsKey(MapTool.GetPTI(p)))
        {
            return DataManager.allGoods[MapTool.GetPTI(p)];
        }
        else
        {
            return null;
        }
    }

    public void RemovePointGoods(Point p)
    {
        if (DataManager.allGoods.ContainsKey(MapTool.GetPTI(p)))
        {
            DataManager.allGoods.Remove(MapTool.GetPTI(p));
        }
    }

    public void SetPointGoods(Point p,GameObject o)
    {
        // Overwrites any object already stored for the tile.
        DataManager.allGoods[MapTool.GetPTI(p)] = o;
    }

    //附加物品的脚本
    private void AddCompentFGoodsType(GameObject o, GoodsType type)
    {
        // Picks the behaviour component by item type; several types share one component.
        switch (type)
        {
            case GoodsType.ORGAN_BOMB:
                o.AddComponent<Mine>();
                break;
            case GoodsType.ORGAN_CROSSBOOW1:
            case GoodsType.ORGAN_CROSSBOOW2:
            case GoodsType.ORGAN_CROSSBOOW4:
                o.AddComponent<Crossboow>();
                break;
            case GoodsType.ORGAN_CROSSBOOW_BULLET:
                o.AddComponent<CrossboowBullet>();
                break;
            case GoodsType.ORGAN_TIMEBOMB:
                o.AddComponent<Timebomb>();
                break;
            case GoodsType.ORGAN_CAGE:
                o.AddComponent<Cage>();
                break;
            case GoodsType.MONSTER_FROG:
                o.AddComponent<Frog>();
                break;
            case GoodsType.MONSTER_SCARECROW:
                o.AddComponent<Scarecrow>();
                break;
            case GoodsType.MONSTER_PUMPKINHEAD:
                o.AddComponent<PumpkinHead>();
                break;
            case GoodsType.MONSTER_ROBBER:
                o.AddComponent<Robber>();
                break;
            case GoodsType.MONSTER_SCORPION:
                o.AddComponent<Scorpion>();
                break;
            case GoodsType.MONSTER_CLOUDSLAUNCHER:
                o.AddComponent<CloudsLauncher>();
                break;
            case GoodsType.PET_DOG:
            case GoodsType.PET_SQUIRREL:
            case GoodsType.PET_PIG:
            case GoodsType.PET_RABBIT:
                o.AddComponent<Pet>();
                break;
            case GoodsType.PROP_BOMB:
                o.AddComponent<Bomb>();
                break;
            case GoodsType.PROP_BOWARROW:
                o.AddComponent<Bowarrow>();
                break;
            case GoodsType.PROP_SPEAR:
                o.AddComponent<Spear>();
                break;
            case GoodsType.PROP_SHIELD:
                o.AddComponent<Shield>();
                break;           
            case GoodsType.PROP_SANDGLASS:
                o.AddComponent<SandGlass>();              
                break;
            case GoodsType.PROP_POTATO:
            case GoodsType.PROP_TOMATO:
            case GoodsType.PROP_WORTERBOTTLE:
                o.AddComponent<CollectGoods>();
                break;
          
            case GoodsType.WEAPON_MHAMMER:
            case GoodsType.WEAPON_BTHAMMER:
            case GoodsType.WEAPON_ATHAMMER:
            case GoodsType.WEAPON_BSJHAMMER:
            case GoodsType.WEAPON_ASJHAMMER:
                o.AddComponent<Weapon>();
                break;
            case GoodsType.BOX_TREASURE:
                o.AddComponent<Treasure>();
                break;
            case GoodsType.BOX_BOX:
                o.AddComponent<Box>();
                break;
            case GoodsType.BOX_GRANITE:
                o.AddComponent<IronBox>();
                break;
            case GoodsType.BOX_STONE:
            case GoodsType.BOX_STUMP:
                o.AddComponent<Barrier>();
                break;
            case GoodsType.SILVER_COIN:
                o.AddComponent<SilverCoin>();
                break;
            case GoodsType.BOX_ICE:
                o.AddComponent<Ice>();
                break;
            default: //无法主动移动的类型
                // Unlisted types get a Prop unless their code lies between 100 and 199, in which
                // case no component is added here.
                if ((int)type / 100 != 1)
                {
                    o.AddComponent<Prop>();
                }
                break;
        }
        // goodsType is written after the component is added, and only when a Goods component is
        // present.
        if (o.GetComponent<Goods>() != null)
        {
            o.GetComponent<Goods>().goodsType = type;
        }
    }

    public void StopAllLoopSound()
    {
        // Stops these four looping sounds; any other loop keeps playing.
        SoundManager.StopLoopSound(AudioType.弓拉开);
        SoundManager.StopLoopSound(AudioType.泥巴怪攻击);
        SoundManager.StopLoopSound(AudioType.男走);
        SoundManager.StopLoopSound(AudioType.女走);
    }
}
