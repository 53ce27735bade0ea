/*
 * A breakable board box that can be opened by an attack, revealed by a sight glass, marked and
 * locked, with each visible state shown by swapping in a shared material from
 * DataManager.allGoodsPrefab. Opening keeps a chain count per starting point in the goods manager.
 * A directly hit box starts its own chain at zero, and boxes opened through LinkAttacked pass the
 * same beginPoint on, normally adding one each. The attacked coroutine spawns the hidden prop,
 * scores by chain length, plays a praise sound at set counts, chains into nearby boxes when no
 * bombs surround the cell, then hides and destroys itself. Its branches depend on whether the game
 * is over and whether the cell hides a bomb organ.
 */
using System.Collections; 
using UnityEngine;
using System.Collections.Generic;

public class Box : Prop
{

	public Box () 
    {
        
    }

    /// <summary>
    /// Preview model of the hidden prop shown during a check; CreatCheckObj creates it and
    /// ClearCheckObj destroys it.
    /// </summary>
    GameObject checkObj;

    /// <summary>
    /// Point whose chain counter this box reads and adds to; it is set when the box is opened.
    /// </summary>
    public Point beginPoint;
    //标志该箱子是否开过
    public bool isOpen = false;
    /// <summary>
    /// Kept so that when a check ends the marked material is restored instead of the normal one.
    /// </summary>
    bool isMark = false;

    /// <summary>
    /// 标志被望远镜检测过，用来消除检测特效
    /// </summary>
    bool isCheck = false;

    /// <summary>
    /// Prop type read from the map when the box opens; it selects the game-over and bomb-organ
    /// branches of the attacked sequence.
    /// </summary>
    GoodsType containPropType;

    /// <summary>
    /// 以防望远镜检测后 消除箱子的特效
    /// </summary>
    GameObject checkEffect;

    /// <summary>
    /// Chain counts at which PlayEffectSound plays a praise sound, in rising order.
    /// </summary>
    int[] effectSound = new int[] { 9, 25, 45 };

    /// <summary>
    /// Join only moves the box to its point; unlike other goods, it does not store bornWay here.
    /// </summary>
    public override void Join(Point point, BornWay bornWay)
    {
        ChangePosition(point);
    }

    /// <summary>
    /// A check that arrives while a reveal is running only resets the action to Normal, so the
    /// timer is not restarted.
    /// </summary>
    public override void PlayChecked()
    {
        if (isCheck)
        {
            action = GoodsActionType.Normal;
        }
        else
        {
            isCheck = true;
            StartCoroutine(CheckedAnimation());
        }
    }

    public override void PlayBoxAttacked(Point beginPoint = null)
    {
        // The flag makes opening happen once, even if several attacks or chain hits reach the same
        // box.
        if (isOpen)
        {
            return;
        }
        isOpen = true;
        // Captured at opening so every later branch uses the prop type the cell held at that
        // moment.
        containPropType = MapTool.GetMapPointProp(point);
        if (GameLogic.instance.roleManager.mRole != null)
        {
            GameLogic.instance.roleManager.mRole.BreakCG();
        }
        this.beginPoint = beginPoint;
        // A null beginPoint means a direct hit: the box becomes its own chain start with count 0.
        // A chained open adds one to the shared count, except after game over or when the box
        // hides a bomb organ.
        if (beginPoint == null)
        {

            this.beginPoint = point;
            GameLogic.instance.goodsManager.AddBeginPointCount(this.beginPoint, 0);
            
        }
        else if (!GameLogic.instance.gameOverManager.isGameOver &&
            containPropType != GoodsType.ORGAN_BOMB)
        {
            GameLogic.instance.goodsManager.AddBeginPointCount(this.beginPoint, 1);
        }
        StartCoroutine(AttackedAnimation());
    }

    public override void PlayAttacked()
    {
        
    }

    public override void ShowShadow(float scale = 0.04f)
    {
    }


    IEnumerator AttackedAnimation()
    {
        //只是清空了被攻击判定棋盘里面的物体
        ClearCheckObj();
        MapTool.UpdateMapInfo(point);
        GameLogic.instance.goodsManager.ClearClouds(point);
        
        // Sound and explosion are skipped only when the game is over and the box hides a bomb
        // organ. Count 0 selects the single-burst sound; any higher count selects the chain sound.
        if (!GameLogic.instance.gameOverManager.isGameOver|| containPropType != GoodsType.ORGAN_BOMB)
        {
            if (GameLogic.instance.goodsManager.GetBeginPointCount(beginPoint) == 0)
            {
                SoundManager3D.PlaySound(gameObject, AudioType.箱子爆开音效);

            }
            else
            {
                SoundManager3D.PlaySound(gameObject, AudioType.箱子连爆音效);
            }
            effect = GameEffect.instance.CreatParticalEffect(AllNeedCreatType.EFFECT_BOXEXPLODE,
                this.transform, point);
        }
        // During play the prop is spawned, the box scores with the current chain count unless it
        // hides a bomb organ, and chaining continues from here.
        if (!GameLogic.instance.gameOverManager.isGameOver)
        {
            //碎开箱子
            OpenThisBox();
            if (containPropType != GoodsType.ORGAN_BOMB)
            {
                GameLogic.instance.gameOverManager.AddScore(PointItem.BOX_BROKEN, goodsType,this.transform.position, GameLogic.instance.goodsManager.GetBeginPointCount(beginPoint));
            }
            StartCoroutine(LinkAttacked(point));
            PlayEffectSound(GameLogic.instance.goodsManager.GetBeginPointCount(beginPoint));
        }
        else if (containPropType != GoodsType.ORGAN_BOMB)
        {
            OpenThisBox();
            GameLogic.instance.gameOverManager.AddScore(PointItem.BOX_REMAIN,goodsType, this.transform.position, GameLogic.instance.goodsManager.GetBeginPointCount(beginPoint));
            GameLogic.instance.goodsManager.AddBeginPointCount(beginPoint,1);
            PlayEffectSound(GameLogic.instance.goodsManager.GetBeginPointCount(beginPoint));
        }
        //保留木箱子
        else
        {
            renderer.sharedMaterial = DataManager.allGoodsPrefab[AllNeedCreatType.BOX_CHECKED].renderer.sharedMaterial;
            yield return StartCoroutine(PlayFlashAnimation(this.gameObject,3,0.15f));
            OpenThisBox();
        }

        yield return new WaitForSeconds(0.3f);
        // Moving the box far off the board hides it while its effect and sounds finish;
        // destruction follows two seconds later.
        this.transform.localPosition = new Vector3(1000,1000,1000);
        yield return new WaitForSeconds(2);
        StopAllCoroutines();
        base.PlayDestory();
    }

    /// <summary>
    /// Sets the game's box-opened flag, spawns the cell's prop with this box's bornWay and
    /// refreshes the bomb counts around the point.
    /// </summary>
    void OpenThisBox()
    {
        GameLogic.instance.isBoxOpen = true;
        GameLogic.instance.goodsManager.CreatPointProp(point, bornWay);
        GameLogic.instance.numberManager.UpdateBombCount(point);
    }


    /// <summary>
    /// The chain continues only when GetAroundPointBomb reports zero for this cell. It then opens
    /// the goods matching 5001 around the cell, 0.3 seconds apart, passing beginPoint so the whole
    /// chain shares one counter.
    /// </summary>
    IEnumerator LinkAttacked(Point p)
    {
        yield return new WaitForSeconds(0.2f);
        int n = MapTool.GetAroundPointBomb(p);
        //超出连爆箱子发动连爆
        if ( n == 0)
        {
            List<Point> aps = MapTool.GetAroundPointGoodsPoints(p,new int[]{5001}, 3);
            for (int i = 0; i < aps.Count; i++)
            {
                GameLogic.instance.goodsManager.OpenBox(aps[i],BornWay.other,beginPoint);
                yield return new WaitForSeconds(0.3f);
            }
        }
    }

    /// <summary>
    /// Only plain BOX_BOX boxes can be marked. The mark is recorded in lastState, and the action
    /// returns to Normal.
    /// </summary>
    public override void PlayMarked()
    {
        if (goodsType != GoodsType.BOX_BOX)
        {
            return;
        }
        isMark = true;
        SoundManager.PlayOneShotSound(AudioType.标记箱子);
        renderer.sharedMaterial = DataManager.allGoodsPrefab[AllNeedCreatType.BOX_MARKED].renderer.sharedMaterial;

        lastState = GoodsActionType.Marked;
        action = GoodsActionType.Normal;
    }

    public override void PlayCancelMarked()
    {
        if (goodsType != GoodsType.BOX_BOX)
        {
            return;
        }
        isMark = false;
        renderer.sharedMaterial = DataManager.allGoodsPrefab[AllNeedCreatType.BOX_NORMAL].renderer.sharedMaterial;
        action = GoodsActionType.Normal;
        lastState = GoodsActionType.CancelMarked;
    }

    /// <summary>
    /// Lock and unlock keep the base behaviour, then swap the material and reset the action.
    /// </summary>
    public override void LockGoods()
    {
        base.LockGoods();
        renderer.sharedMaterial = DataManager.allGoodsPrefab[AllNeedCreatType.BOX_LOCK].renderer.sharedMaterial;
        action = GoodsActionType.Normal;
    }

    public override void CanncelLockGoods()
    {
        base.CanncelLockGoods();
        renderer.sharedMaterial = DataManager.allGoodsPrefab[AllNeedCreatType.BOX_NORMAL].renderer.sharedMaterial;
        action = GoodsActionType.Normal;
    }

    /// <summary>
    /// The reveal lasts sightGlassTime seconds. Afterwards isCheck is cleared so a new check can
    /// start, and a marked box goes back through PlayMarked, which also replays the mark sound.
    /// </summary>
    IEnumerator CheckedAnimation()
    {
        action = GoodsActionType.Normal;
        renderer.sharedMaterial = DataManager.allGoodsPrefab[AllNeedCreatType.BOX_CHECKED].renderer.sharedMaterial;
        CreatCheckObj();
        yield return new WaitForSeconds(DataManager.goodsProperty.sightGlassTime);
        ClearCheckObj();
        isCheck = false;
        if (isMark)
        {
            PlayMarked();
        }
        else
        {
            renderer.sharedMaterial = DataManager.allGoodsPrefab[AllNeedCreatType.BOX_NORMAL].renderer.sharedMaterial;
        }
    }

    /// <summary>
    /// Nothing is shown when the cell holds no prop. The preview is parented to the box at scale
    /// 0.8, reduced to 0.4 for a spear when the main role is the girl, and to 0.6 for the three
    /// crossbow organs.
    /// </summary>
    void CreatCheckObj()
    {
        if (MapTool.GetMapPointProp(point) != GoodsType.NONE)
        {
            float Size = 0.8f;
            GoodsType propType = MapTool.GetMapPointProp(point);
            if (DataManager.playerData.mainRoleType == GoodsType.ROLE_GIRL && propType == GoodsType.PROP_SPEAR)
            {
                Size = 0.4f;
            }
            else if (propType == GoodsType.ORGAN_CROSSBOOW1 || propType == GoodsType.ORGAN_CROSSBOOW2 || propType == GoodsType.ORGAN_CROSSBOOW4)
            {
                Size = 0.6f;
            }
            checkObj = GameObjectTool.CreatMapElement(MapTool.GetMapPointProp(point));
            checkObj.transform.parent = this.transform;
            GameObjectTool.SetObjectTransform(checkObj.transform, Vector3.zero, new Vector3(270, 180), Vector3.one * Size);

            // Props whose getGoodSameType is 4 also get the ground-prop particle effect.
            if (PropTool.getGoodSameType((int)MapTool.GetMapPointProp(point)) == 4)
            {
                checkEffect = GameEffect.instance.CreatParticalEffect(AllNeedCreatType.EFFECT_GROUNDPROP,
                this.transform, point);
            }
        }
    }

    /// <summary>
    /// checkEffect is only created alongside checkObj, so it is cleaned up inside the same check.
    /// </summary>
    void ClearCheckObj()
    {
        if (checkObj != null)
        {
            GameObject.Destroy(checkObj);
            if(checkEffect != null)
            {
                GameObject.Destroy(checkEffect);
            }
        }
    }

    /// <summary>
    /// Counts are compared for equality, so a sound plays only when the chain reaches exactly 9, 25
    /// or 45 boxes.
    /// </summary>
    void PlayEffectSound(int count)
    {
        if (count == effectSound[2])
        {
            SoundManager.PlayOneShotSound(AudioType.unbelievable);
        }
        else if (count == effectSound[1])
        {
            SoundManager.PlayOneShotSound(AudioType.excellent);
        }
        else if (count == effectSound[0])
        {
            SoundManager.PlayOneShotSound(AudioType.amazing);
        }
    }
}
