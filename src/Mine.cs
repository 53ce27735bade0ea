/*
 * A mine monster whose birth behaviour depends on how it was born. Attack-born mines idle briefly
 * and then die, hit-born mines attack the role at once, explode-born mines die after half a
 * second, and all others idle. Its attack plays a looping sound with the attack animation,
 * broadcasts attack_role and returns to idle. Its death plays the death sound and animation,
 * clears the cell, refreshes the bomb counts, starts the chain opening, scores, hides, updates the
 * road-mine task count and destroys itself two seconds later.
 */
using System.Collections; 
using UnityEngine;
using System.Collections.Generic;

public class Mine : Organ
{

	public Mine()
    {
        
    }

    public override void Join(Point point, BornWay bornWay)
    {
        base.Join(point, bornWay);
        StartCoroutine(BornAction());
    }

    public override void HandleFirstAppear()
    {
        
    }

    public override void PlayAttacked()
    {
        
        // Explode-born mines skip the base attacked handling, but their death sequence still runs.
        if(bornWay != BornWay.explode)
        {
            base.PlayAttacked();
        }
        StartCoroutine(Attacked());
    }

    /// <summary>
    /// 地雷攻击动作
    /// </summary>
    /// <param name="p"></param>
    public override void PlayAttack(Point p)
    {
        StartCoroutine(IAttack());
    }
    IEnumerator IAttack()
    {
        // The loop sound is stopped once the attack clip's length has passed, so its duration
        // follows the animation.
        SoundManager.PlayLoopSound(AudioType.泥巴怪攻击, 1f, 0, 0, false);
        float time = ShowAniamtion(this.gameObject, GoodsActionType.Attack, false);
        HMessage.BroadcastMessage("attack_role");
        yield return new WaitForSeconds(time);
        SoundManager.StopLoopSound(AudioType.泥巴怪攻击);
        action = GoodsActionType.Normal;
        PlayRandomStandAnimation(2);
    }


    IEnumerator Attacked()
    {
        SoundManager.PlayOneShotSound(AudioType.泥巴怪死亡);
        float time = ShowAniamtion(this.gameObject, GoodsActionType.Attacked, false);
        MapTool.UpdateMapInfo(point);
        GameLogic.instance.numberManager.UpdateBombCounts(point);
        StartCoroutine(GameLogic.instance.goodsManager.LinkAttacked(point));
        // The mine waits slightly past the death animation's length before it scores and hides.
        yield return new WaitForSeconds(time +0.1f);
        action = GoodsActionType.Normal;
        GameLogic.instance.gameOverManager.AddScore(PointItem.KILL_MOSTERORGAN, goodsType,this.transform.position,0);
        NoDetoryHide();
        CheckIsInRodeAttacked();
        yield return new WaitForSeconds(2);
        PlayAction(GoodsActionType.Destory);
    }

    /// <summary>
    /// Only a mine standing on TERRAIN_RODE lowers the task's road-mine count by one and notifies
    /// the UI.
    /// </summary>
    void CheckIsInRodeAttacked()
    {
        if (MapTool.GetMapPointTerrain(point) == GoodsType.TERRAIN_RODE)
        {
            GameLogic.instance.gameOverManager.taskData.rodeMineCount -= 1;
            UIEvent.NotifyMineSpearChange();
        }
    }

    IEnumerator BornAction()
    {
        switch (bornWay)
        {
            case BornWay.attack:
                PlayRandomStandAnimation(2);
                yield return new WaitForSeconds(0.5f);
                PlayAction(GoodsActionType.Attacked);
                break;
            case BornWay.hit:
                // The attack targets the role's current point, so mRole must already exist when a
                // hit-born mine joins.
                PlayAction(GoodsActionType.Attack, GameLogic.instance.roleManager.mRole.point);
                break;
            case BornWay.explode:
                yield return new WaitForSeconds(0.5f);
                PlayAction(GoodsActionType.Attacked);
                break;
            default:
                PlayRandomStandAnimation(2);
                break;
        }
    }

    /// <summary>
    /// For each point around p with size 3 that GetAroundPointBomb reports as zero, opens the goods
    /// matching 5001 around it with BornWay.other, 0.2 seconds apart.
    /// </summary>
    IEnumerator LinkAttacked(Point p)
    {
        yield return new WaitForSeconds(0.2f);
        List<Point> aps = MapTool.GetAroundPointPoints(p, 3);
        for (int i = 0; i < aps.Count; i++)
        {
            if (MapTool.GetAroundPointBomb(aps[i]) == 0)
            {
                List<Point> points = MapTool.GetAroundPointGoodsPoints(aps[i],new int[]{5001}, 3);
                for (int j = 0; j < points.Count; j++)
                {
                    GameLogic.instance.goodsManager.OpenBox(points[j],BornWay.other);
                    yield return new WaitForSeconds(0.2f);
                }   
            }

        }
    }
}
