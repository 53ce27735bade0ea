/*
 * Runs a frog monster that hops when driven and can walk on water tiles. It dies either when it
 * ends a move on water or when a poll finds no bombs around its tile. MoveTool performs the hop
 * and then calls MoveEnd. RefrashPosition keeps the map info and the shared goods registry in step
 * with the frog's tile. Both death paths share the isHide flag, so once it is set a later
 * IAttacked call skips its death sequence.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;


public class Frog : Monster
{
    private MoveTool moveTool;  
    private int[] walkFlag;
    private bool isHide = false;

    public override void Join(Point point, BornWay bornWay)
    {
        base.Join(point, bornWay);
        moveTool = gameObject.AddComponent<MoveTool>();
        // MoveEnd runs when MoveTool finishes a hop started by Drive.
        moveTool.callMoveEnd = MoveEnd;

        PlayRandomStandAnimation();
        speed = 7;

        if (bornWay == BornWay.explode)
        {
            StartCoroutine(IAttacked());
        }
        else
        {
            StartCoroutine(CheckNoMoveDead());
            SetGameObjectAlpha(this.transform.FindChild("Frog").gameObject);
            InitWalkFlag();
        }
    }

    public override void PlayAttacked()
    {
        StartCoroutine(IAttacked());
    }

    private IEnumerator IAttacked()
    {
        if (!isHide)  //防止两者同时触发
        {
           isHide = true;
           // Swaps the renderer's material for a copy before flashing, so the flash changes only
           // this frog's material.
           this.transform.FindChild("Frog").gameObject.renderer.material = new Material(this.transform.FindChild("Frog").gameObject.renderer.material);
           ShowAniamtion(gameObject, GoodsActionType.Stand01, true);
           yield return new WaitForSeconds(2.0f);
           yield return StartCoroutine(PlayFlashAnimation(this.transform.FindChild("Frog").gameObject, 3, 0.2f, 1.0f));
           KillAddScore();
           PlayDestory();
        }

    }

    private void InitWalkFlag()
    {
        // Copying the shared walkable list keeps the added water flag local to this frog.
        List<int> list = new List<int>(DataManager.walkAbleFlags);
        list.Add((int)GoodsType.TERRAIN_WORTER); //青蛙可在水上行走
        walkFlag = list.ToArray();

    }

    public void Drive()
    {
        SoundManager.PlayOneShotSound(AudioType.青蛙, 1);

        ShowAniamtion(this.gameObject, GoodsActionType.Move, false, 2.0f);
        StartCoroutine(moveTool.PlayFrogMove(speed, walkFlag));
    }

   

    private void MoveEnd()
    {
        if (CheckInWorter())
        {
            // Setting isHide here also makes IAttacked skip its sequence, so a frog sinking in
            // water does not run the attacked death as well.
            isHide = true;
            StartCoroutine(CheckInWorterDead());
        }
        PlayRandomStandAnimation();
    }

    public void RefrashPosition(Point p)
    {
        // The old tile is cleared before the new one is written. If p equals the old tile, the
        // later writes restore it.
        MapTool.UpdateMapInfo(point, -1);
        GameLogic.instance.goodsManager.RemovePointGoods(point);
        point = new Point(p.x, p.y);
        MapTool.UpdateMapInfo(point, (int)GoodsType.MONSTER_FROG);
        GameLogic.instance.goodsManager.SetPointGoods(point, gameObject);
        GameLogic.instance.numberManager.UpdateBombCounts(point);
    }

    private IEnumerator CheckNoMoveDead()
    {
        // After a one-second grace period, the frog is checked every 0.2 s until the game ends. A
        // count of zero bombs around its tile starts the attacked death sequence.
        yield return new WaitForSeconds(1.0f);
        while (!GameLogic.instance.gameOverManager.isGameOver)
        {
            if (CheckNoMovePoint())
            {
                yield return StartCoroutine(IAttacked());
            }
            yield return new WaitForSeconds(0.2f);
        }
    }

    private IEnumerator CheckInWorterDead()
    {
        StartCoroutine(GameEffect.instance.ShowWoterWawe(point));
       
        LineAnimation lin = TAnimationTool.CheckComponent<LineAnimation>(this.gameObject) as LineAnimation;
        lin.from = transform.localPosition;
        // Slides the frog 0.6 units down over 0.1 s as it sinks.
        lin.to = new Vector3(lin.from.x,lin.from.y-0.6f,lin.from.z);
        lin.isLockAxes = Vector3.zero;
        lin.duration = 0.1f;
        yield return StartCoroutine(lin.YieldPlay());
        SoundManager.PlayOneShotSound(AudioType.青蛙落水, 1);

        KillAddScore();
        yield return new WaitForSeconds(5.0f);
        PlayDestory();
    }
    public override void PlayDestory()
    {
        MapTool.UpdateMapInfo(point);
        // The move tool and every coroutine are stopped before the base destroy, so no hop or
        // death timer keeps running.
        moveTool.StopAll();
        StopAllCoroutines();

        base.PlayDestory();
    }

    private bool CheckNoMovePoint()
    {
        return 0 == MapTool.GetAroundPointBomb(point);
    }

    private bool CheckInWorter()
    {
        if (MapTool.GetMapPointElement(point).terrain == (int)GoodsType.TERRAIN_WORTER)
           return true;
        return false;
    }

}
