/*
 * Turns touch and mouse input and bus messages into actions on a tile map. Awake stores this
 * instance and binds the static input delegates to private handlers. Join must then be called to
 * register four listeners with HMessage. A click is mapped to a tile and passed to PointEvent,
 * which tests the selected prop with UsePropSuccess and either applies it or falls back to
 * HandleOneClickPoint, which chooses an action from what occupies the tile. Many of those actions
 * end in ControlRoleMoveHit, which walks the role to the nearest reachable side of the target.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using LitJson;
using System;

//项目中所用到的自定义事件
public class EventManager : MonoBehaviour
{
    //单击事件：右键或单指在屏幕上一点的接触和离开
    public static OneClickIn oneClickIn;
    //滑动事件：右键或单指在屏幕上进行滑动或拖拽
    public static TouchSlide touchSlide;
    //缩放事件：中建滚轮或两根手指在屏幕上进行缩放的动作
    public static TouchZoom touchZoom;
    //鼠标单击事件：右键或单指在屏幕上一点的接触和离开
    public static OneClickUp oneClickUp;
    //鼠标单击事件：右键或单指在屏幕上一点的接触和离开
    public static OneClickDown oneClickDown;
    //长点击：右键或单指在屏幕上一点的接触和离开
    public static LongClick longClick;

    /// <summary>
    /// While true, releasing a click over another movable tile makes the role fly there; FlyEvent
    /// sets it back to false once the flight ends.
    /// </summary>
    private bool isClickRole;

    /// <summary>
    /// Set in Awake, so a later EventManager replaces the reference held here.
    /// </summary>
    public static EventManager instance;

    void Awake()
    {
        // The static delegates point at this instance's methods, so input code can invoke them
        // only after Awake has run, and a second EventManager rebinds all six.
        instance = this;
        oneClickIn = new OneClickIn(CallOneClickIn);
        longClick = new LongClick(CallLongClickIn);
        touchSlide = new TouchSlide(CallTouchSlide);
        touchZoom = new TouchZoom(CallTouchZoom);
        oneClickUp = new OneClickUp(CallOneClickUp);
        oneClickDown = new OneClickDown(CallOneClickDown);
    }

	/// <summary>
	/// HMessage keeps one callback per key, so this replaces any handler already registered for
	/// these four messages instead of adding to it.
	/// </summary>
	public void Join () {
        HMessage.AddListenMessage(EventMessage.ATTACK_ROLE, RoleAttacked);
        HMessage.AddListenMessage(EventMessage.ADD_TIME, AddTime);
        HMessage.AddListenMessage(EventMessage.PlayerActionDone, CallPlayerActionDone);
        HMessage.AddListenMessage(EventMessage.DirectionUseProp, DirectionUseProp);
	}

    private void AddTime(JsonData parameters)
    {
        // The value goes through ToString and int.Parse, so a number or numeric text both work;
        // other text makes int.Parse throw, and HMessage catches only BussinessException.
        int addTime = int.Parse(parameters[EventPropertyNameConstants.TIME].ToString());
        GameLogic.instance.AddTime(addTime);
    }

    private void RoleAttacked(JsonData parameters)
    {
        // While isCG is set, the attack is ignored completely and neither HP nor the shield
        // changes.
        if (GameLogic.instance.roleManager.mRole.isCG)
        {
            return;
        }
        //如果主角有保护罩，生命值不发生变化，移除保护罩属性
        //如果有保护伞道具保护，生命值不发生变化，移除保护伞道具
        if (GameLogic.instance.roleManager.mRole.shield == null)
        {
            // One HP is removed per ATTACK_ROLE message, and the role manager then plays the hit;
            // the shielded branch leaves HP unchanged and calls Defense instead.
            DataManager.playerData.HP--;
            GameLogic.instance.roleManager.RoleAttacked();

        }
        else
        {
            GameLogic.instance.roleManager.mRole.Defense();
        }
    }
    //单击事件：右键或单指在指定屏幕区域（除UI）上一点的接触事件
    private void CallOneClickIn(GameObject o)
    {
        if (GameLogic.instance.roleManager.mainRole == null)
        {
            return;
        }
        // Objects tagged IgnoreClick are dropped before any position lookup.
        if (o.tag.Equals("IgnoreClick"))
        {
            return;
        }
        // A PropCollider is a child of the goods object, so the tile comes from its parent's local
        // position; other objects use their own.
        Vector3 oPos = o.tag.Equals("PropCollider") ? o.transform.parent.localPosition : o.transform.localPosition;
        Point pointClick = MapTool.VectorToPoint(oPos);
        // moveTo starts equal to pointClick; PointEvent takes the two separately but receives the
        // same point here.
        Point moveTo = pointClick;
        if (MapTool.IsPointOutMap(pointClick))
        {
            return;
        }
        // The currently selected prop goes along so PointEvent can choose between using it and
        // handling a plain click.
        PointEvent(o,pointClick, moveTo, GameLogic.instance.playerUseProp);
    }
    //长按事件：右键或单指在指定屏幕区域（除UI），上一点的接触事件
    private void CallLongClickIn(GameObject o)
    {
        // Unlike CallOneClickIn, this goes straight to HandleDoubleClickPoint; non-box tiles are
        // then sent back to CallOneClickIn, where its checks run.
        Vector3 oPos = o.tag.Equals("PropCollider") ? o.transform.parent.localPosition : o.transform.localPosition;
        Point pointClick = MapTool.VectorToPoint(oPos);
        HandleDoubleClickPoint(pointClick, o);
    }

    //滑动事件：右键或单指在指定屏幕区域（除UI）上一点的接触并移动事件
    private void CallTouchSlide(float x, float y)
    {
        // Slide deltas are forwarded unchanged to the camera.
        CameraTool.instance.TouchSlide(x, y);
    }

    //缩放事件：中建滚轮或两根手指在屏幕（除UI）上进行缩放的接触并移动事件。
    private void CallTouchZoom(Vector2 touch0, Vector2 touch1)
    {
        // Both touch positions are forwarded unchanged; the camera works out the zoom.
        CameraTool.instance.TouchZoom(touch0, touch1);
    }

    //飞行道具
    private IEnumerator FlyEvent(Point p)
    {
        // The weapon stays hidden until the FlyToPoint coroutine completes, and only then is the
        // selection cleared, so the role stays selected during the flight.
        GameLogic.instance.roleManager.mRole.ShowHideWeapon(false);
        yield return StartCoroutine(GameLogic.instance.roleManager.mRole.FlyToPoint(p));
        GameLogic.instance.roleManager.mRole.ShowHideWeapon(true);
        isClickRole = false;
        GameLogic.instance.roleManager.mRole.ShowHideChoosedSign(false);
    }

    private void CallOneClickDown(GameObject o)
    {
    }

    private void CheckClickRole(Point p)
    {
        Point rp = GameLogic.instance.roleManager.mRole.point;
        // Points are compared field by field; a click on the role's own tile toggles the
        // selection, so a second click deselects it.
        if (p.x == rp.x && p.y == rp.y)
        {
            isClickRole = !isClickRole;
            GameLogic.instance.roleManager.mRole.ShowHideChoosedSign(isClickRole);
        }
    }

    private void CallOneClickUp(GameObject o)
    {
        // Releases do nothing unless the role is currently selected.
        if (!isClickRole)
        {
            return;
        }
        Vector3 oPos = o.tag.Equals("PropCollider") ? o.transform.parent.localPosition : o.transform.localPosition;
        Point mp = MapTool.VectorToPoint(oPos);
        Point role = GameLogic.instance.roleManager.mRole.point;
        // Releasing on the role's own tile starts no flight.
        if (MagicTool.Comp2Point(mp, role))
        {
            return;
        }
        // Only tiles MapTool reports as movable start a flight; the coroutine runs on this
        // MonoBehaviour.
        if (MapTool.CheckMapPointCanBMove(mp))
        {
            StartCoroutine(FlyEvent(mp));
        }
    }

    //处理单击事件
    private void HandleOneClickPoint(Point p, GameObject o)
    {
        // The action depends on the goods type at p; locked goods ignore the click in the box,
        // stone, stump, treasure and cage cases.
        GoodsType t = MapTool.GetMapPointGoodsType(p);
        switch (t)
        {
            case GoodsType.BOX_BOX:
                if (DataManager.allGoods[MapTool.GetPTI(p)].GetComponent<Goods>().isLock)
                {
                    return;
                }
                // An unmarked box is walked to and hit; a marked box goes to the long-click path,
                // which for a box calls HandleMarkBox instead of breaking it.
                if (DataManager.allGoods[MapTool.GetPTI(p)].GetComponent<Goods>().lastState !=GoodsActionType.Marked)
                {
                    ControlRoleMoveHit(p);
                }
                else
                {
                    CallLongClickIn(DataManager.allGoods[MapTool.GetPTI(p)].gameObject);
                }
                break;
            case GoodsType.BOX_GRANITE:
                ControlRoleMoveHit(p);
                break;
            case GoodsType.BOX_STONE:
            case GoodsType.BOX_STUMP:
                if (DataManager.allGoods[MapTool.GetPTI(p)].GetComponent<Goods>().isLock)
                {
                    return;
                }
                // Uses the Barrier on the clicked object, not the allGoods entry. For example,
                // weapon power 2 against barrier HP 3 notifies that the weapon is too weak, while
                // power 3 against HP 3 sends the role to hit it.
                if (GameLogic.instance.roleManager.mRole.weapon_.GetWeaponPower() >= o.GetComponent<Barrier>().GetHP())
                {
                    ControlRoleMoveHit(p);
                }
                else
                {
                    UIEvent.NotifyWeaponLevelLower(p);
                }
                break;
            case GoodsType.BOX_TREASURE:
                if (DataManager.allGoods[MapTool.GetPTI(p)].GetComponent<Goods>().isLock)
                {
                    return;
                }
                // Opening a treasure needs at least one owned key; otherwise the buy prompt is
                // shown.
                if (DataManagerTool.GetOwnPropCount(GoodsType.PROP_KEY) > 0)
                {
                    ControlRoleMoveHit(p, RolePurpose.openTresure);
                }
                else
                {
                    UIEvent.NotifyBuyGoods(4002);
                }
                break;
            // Bomb tiles take no action on a plain click.
            case GoodsType.ORGAN_BOMB:
                break;
            case GoodsType.MONSTER_ROBBER:
                // Robbers and scarecrows react only while the bow is selected; otherwise the click
                // does nothing.
                if (GameLogic.instance.playerUseProp == GoodsType.PROP_BOWARROW)
                {
                    ControlRoleMoveHit(p, RolePurpose.shot);
                }
                break;
            case GoodsType.MONSTER_SCARECROW:
                if (GameLogic.instance.playerUseProp == GoodsType.PROP_BOWARROW)
                {
                    ControlRoleMoveHit(p, RolePurpose.shot);
                }
                break;
            case GoodsType.MONSTER_FROG:
                ControlRoleMoveHit(p, RolePurpose.drive);
                break;
            case GoodsType.ORGAN_CAGE:
                if (DataManager.allGoods[MapTool.GetPTI(p)].GetComponent<Goods>().isLock)
                {
                    return;
                }
                ControlRoleMoveHit(p, RolePurpose.openCage);
                break;
            // Any other type, such as an empty tile, shows the click effect and moves the role
            // straight to p with a plain move purpose.
            default:
                GameEffect.instance.ShowClick(p);
                RoleManager.instance.mRole.MovePurpose(RolePurpose.move);
                RoleManager.instance.mRole.Move(p);
                break;
        }
    }

    //处理双击事件
    private void HandleDoubleClickPoint(Point p, GameObject o)
    {
        // Only a box tile uses the mark action; every other tile is treated exactly like a single
        // click.
        GoodsType t = MapTool.GetMapPointGoodsType(p);
        if (t == GoodsType.BOX_BOX)
        {
            GameLogic.instance.goodsManager.HandleMarkBox(p);
        }
        else
        {
            CallOneClickIn(o);
        }
    }

    //设置主角移动击破
    private void ControlRoleMoveHit(Point p,RolePurpose purpose = RolePurpose.hit)
    {
        // Candidates are the up, down, left and right neighbours of p that pass the walkable
        // flags; CheckCanMoveTo gives a step count, and 0 means unreachable. For steps [0, 5, 3]
        // the third neighbour wins with 3, and on a tie the earlier one is kept because the test
        // is a strict greater-than.
        List<Point> ps = MapTool.GetAroundPointUDLRGoodsPoints(p, DataManager.walkAbleFlags);
        // (-1, -1) marks that no neighbour was reachable, and then nothing happens.
        Point point = new Point(-1, -1);
        //离道具最近的距离
        int minWalk = int.MaxValue;
        for (int i = 0; i < ps.Count; i++)
        {
            int roleWalkStep = RoleManager.instance.mRole.CheckCanMoveTo(ps[i]);
            if (roleWalkStep != 0)
            {
                if (minWalk > roleWalkStep)
                {
                    minWalk = roleWalkStep;
                    point.x = ps[i].x;
                    point.y = ps[i].y;
                }
            }
        }
        
        if (point.x == -1)
        {
            return;
        }
        // The purpose and target p are set before the move, so on arrival the role acts on p while
        // standing on the chosen neighbour.
        RoleManager.instance.mRole.MovePurpose(purpose, p);
        RoleManager.instance.mRole.Move(point);
    }

    //点击事件
    private void PointEvent(GameObject o, Point p, Point movePoint, GoodsType usePropType)
    {
        //是否可以使用的道具类型处理,不可以该类道具处理单击事件
        if (!UsePropSuccess(p, usePropType))
        {
            // UsePropSuccess has already cancelled the prop here; on a box tile the click then
            // ends, so a misplaced prop does not also start breaking the box, while other tiles
            // fall back to a plain click.
            if (MapTool.GetMapPointGoodsType(p) == GoodsType.BOX_BOX)
            {
                return;
            }
            HandleOneClickPoint(movePoint, o);
            return;
        }
        switch (usePropType)
        {
            case GoodsType.NONE:
                HandleOneClickPoint(movePoint, o);
                break;
            //处理点击事件：当前状态——炸弹
            case GoodsType.PROP_BOMB:
                // The prop is marked used right away without waiting for the throw coroutine to
                // end.
                StartCoroutine(GameLogic.instance.goodsManager.PlayThrowBomb(p,3,true));
                GameLogic.instance.goodsManager.UsePropDone(usePropType);
                break;
            //处理点击事件：当前状态——使用望远镜
            case GoodsType.PROP_SIGHTGLASS:
                // UsePropSuccess has confirmed a box at p; a locked box returns early, and the
                // sightglass stays selected without being used.
                if (o.GetComponent<Goods>().isLock)
                {
                    return;
                }
                StartCoroutine(GameEffect.instance.ShowSightGlass(p));
                GameLogic.instance.roleManager.mRole.Check(p);
                GameLogic.instance.goodsManager.UsePropDone(usePropType);
                break;
            //处理点击事件：当前状态——标记
            case GoodsType.PROP_MARKER:
                if (o.GetComponent<Goods>().isLock)
                {
                    return;
                }
                CallLongClickIn(o);
                GameLogic.instance.goodsManager.UsePropDone(usePropType);
                break;
            //处理点击事件：当前状态——小风车
            case GoodsType.PROP_FAN:
                // The fan's only tile check is CheckPointCloudesAttacked inside UsePropSuccess;
                // here it is only marked done.
                GameLogic.instance.goodsManager.UsePropDone(usePropType);
                break;
            //处理点击事件：当前状态——长枪
            case GoodsType.PROP_SPEAR:
                // The Goods component is checked for null before isLock is read, because a spear
                // may also target a bomb tile.
                if ((o.GetComponent<Goods>()!=null)&&o.GetComponent<Goods>().isLock)
                {
                    return;
                }
                ControlRoleMoveHit(p,RolePurpose.attack);
                break;
            //处理点击事件：当前状态——弓箭
            case GoodsType.PROP_BOWARROW:
                HandleOneClickPoint(movePoint,o);
                break;
            // A selected granite box moves the role beside p with the layIronBox purpose;
            // UsePropSuccess lets this through only where the tile has neither a box nor a prop.
            case GoodsType.BOX_GRANITE:
                ControlRoleMoveHit(p,RolePurpose.layIronBox);
                break;
            case GoodsType.ORGAN_CAGE:
                // Cage and treasure selections fall back to plain click handling at the target.
                HandleOneClickPoint(movePoint, o);
                break;
            case GoodsType.BOX_TREASURE:
                HandleOneClickPoint(movePoint, o);
                break;
        }
    }

    private void CallPlayerActionDone(JsonData jd)
    {
        // The PlayerActionDone message clears the selected prop; its payload is ignored.
        CanncelPlayerAction();
    }

    //取消使用道具
    private void CanncelPlayerAction()
    {
        // The selection resets to NONE and UI_CanncelPlayerAction is broadcast with no payload;
        // UsePropSuccess also calls this when a prop does not fit the tile.
        GameLogic.instance.playerUseProp = GoodsType.NONE;
        HMessage.BroadcastMessage(EventMessage.UI_CanncelPlayerAction);
    }

    //滑屏使用流沙漏道具
    public void DirectionUseProp(JsonData jd)
    {
        // A slide acts only while the sandglass is selected. It sends ADD_TIME through the bus,
        // which reaches AddTime if Join has run, and then marks the sandglass used.
        if (GameLogic.instance.playerUseProp == GoodsType.PROP_SANDGLASS)
        {
            JsonData data = new JsonData();
            data[EventPropertyNameConstants.TIME] = DataManager.goodsProperty.sanGlassAddTime;
            HMessage.BroadcastMessage(EventMessage.ADD_TIME, data);
            GameLogic.instance.goodsManager.UsePropDone(GoodsType.PROP_SANDGLASS);
        }
    }

    //是否进行点击区域的动作
    private bool UsePropSuccess(Point p, GoodsType usePropType)
    {
        // Starts as true, so NONE, BOMB and any prop type not listed accept every tile; a false
        // result also cancels the prop as a side effect.
        bool success = true;
        GoodsType goodsType = MapTool.GetMapPointGoodsType(p);
        switch (usePropType)
        {
            case GoodsType.NONE:
                break;
            case GoodsType.PROP_BOMB:
                break;
            case GoodsType.PROP_SPEAR:
                if (goodsType != GoodsType.BOX_BOX && 
                    goodsType != GoodsType.ORGAN_BOMB)
                {
                    success = false;
                }
                break;
            case GoodsType.PROP_SIGHTGLASS:
                if (goodsType != GoodsType.BOX_BOX)
                {
                    success = false;
                }
                break;
            case GoodsType.PROP_BOWARROW:
                if (goodsType != GoodsType.MONSTER_ROBBER &&
                    goodsType != GoodsType.MONSTER_SCARECROW)
                {
                    success = false;
                }
                break;
            case GoodsType.PROP_MARKER:
                if (goodsType != GoodsType.BOX_BOX)
                {
                    success = false;
                }
                break;
            case GoodsType.PROP_FAN:
                // The fan fits only tiles for which CheckPointCloudesAttacked returns true.
                if (!GameLogic.instance.goodsManager.CheckPointCloudesAttacked(p))
                {
                    success = false;
                }
                break;
            case GoodsType.BOX_GRANITE:
                // -1 in box and prop means that slot is empty; the tile element is looked up
                // twice.
                if (MapTool.GetMapPointElement(p).box != -1 || MapTool.GetMapPointElement(p).prop != -1)
                {
                    success = false;
                }
                break;
        }
        if (!success)
        {
            CanncelPlayerAction();
        }
        return success;
    }

    public delegate void DoubleClickIn(GameObject o);
    public delegate void LongClick(GameObject o);
    public delegate void OneClickDown(GameObject o);
    public delegate void OneClickIn(GameObject o);
    public delegate void OneClickUp(GameObject o);
    /// <summary>
    /// Slide deltas arrive as two floats and are passed to the camera as they are.
    /// </summary>
    public delegate void TouchSlide(float x, float y);
    public delegate void TouchZoom(Vector2 touch0, Vector2 touch1);
}
