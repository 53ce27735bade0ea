/*
 * A fixed obstacle that reacts to an attack by playing a stone or stump sound, chosen by its goods
 * type, and then running its attacked sequence. The sequence clears its map cell, spawns the prop
 * the map holds there, shows the box-explosion effect, scores the kill, refreshes nearby bomb
 * counts and starts the goods manager's chain opening. It then hides without being destroyed, and
 * two seconds later it destroys itself through the base class.
 */
using System.Collections; 
using UnityEngine;
using System.Collections.Generic;

public class Barrier : Prop
{

	public Barrier()
    {
        
    }

    public override void PlayAttacked()
    {
        // Goods types other than stone and stump play no sound but still run the full attacked
        // sequence.
        if (goodsType == GoodsType.BOX_STONE)
        {
            SoundManager.PlayOneShotSound(AudioType.锤固定障碍物石头);
        }
        else if (goodsType == GoodsType.BOX_STUMP)
        {
            SoundManager.PlayOneShotSound(AudioType.锤固定障碍物木头);
        }
        StartCoroutine(AttackedAnimation());
    }

    public override void ShowShadow(float scale = 0.04f)
    {
        
    }


    IEnumerator AttackedAnimation()
    {
        MapTool.UpdateMapInfo(point);
        GameLogic.instance.goodsManager.CreatPointProp(point, bornWay);
        effect = GameEffect.instance.CreatParticalEffect(AllNeedCreatType.EFFECT_BOXEXPLODE,
            this.transform, point);
        GameLogic.instance.gameOverManager.AddScore(PointItem.KILL_MOSTERORGAN, goodsType, this.transform.position,0);

        GameLogic.instance.numberManager.UpdateBombCount(point);
        StartCoroutine(GameLogic.instance.goodsManager.LinkAttacked(point));
        yield return new WaitForSeconds(0.3f);
        NoDetoryHide();
        yield return new WaitForSeconds(2);
        // Coroutines are stopped before the base destroy so no pending wait resumes on a destroyed
        // object.
        StopAllCoroutines();
        base.PlayDestory();
    }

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

    public int GetHP()
    {
        // The scene type sets the tens and the last digit of the goods type sets the units. For
        // example, scene type 2 and a goods type ending in 3 give 2*10+3 = 23.
        int HP = (int)DataManager.playerData.sceneType * 10 + (int)goodsType % 10;
        return HP;
    }
}
