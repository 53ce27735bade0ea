/*
 * A time-bomb organ that idles after joining and explodes after timeBombIceTime tenths of a
 * second, or after 0.2 seconds when born from an explosion. The explosion clears its cell, updates
 * the bomb counts, plays the blast sound and effect, and shrinks the bomb. After 0.1 seconds it
 * unlocks and attacks each BOX_BOX prop around it, hits the role if CheckRoleInManor is true, and
 * destroys itself one second later.
 */
using System.Collections; 
using UnityEngine;
using System.Collections.Generic;

public class Timebomb : Organ
{

	public Timebomb()
    {
        
    }

    public override void Join(Point point, BornWay bornWay)
    {
        base.Join(point, bornWay);
        ShowAniamtion(this.gameObject, GoodsActionType.Stand01,false,0.5f);
        // For example, a setting of 30 gives a 3-second fuse.
        awakeTime = DataManager.goodsProperty.timeBombIceTime * 0.1f;
        if (bornWay == BornWay.explode)
        {
            awakeTime = 0.2f;
        }
        StartCoroutine(PlayBomb());
    }


    IEnumerator PlayBomb()
    {
        yield return new WaitForSeconds(awakeTime);
        MapTool.UpdateMapInfo(point);
        GameLogic.instance.numberManager.UpdateBombCounts(point);

        SoundManager3D.PlaySound(gameObject, AudioType.爆炸);
        effect = GameEffect.instance.CreatParticalEffect(AllNeedCreatType.EFFECT_TIMEBOMBEXPLODE,
            this.transform, point);

        this.gameObject.transform.localScale = Vector3.one * 0.1f;
        yield return new WaitForSeconds(0.1f);

        List<Prop> all9Box = new List<Prop>();
        List<UnityEngine.Object> objs = MapTool.GetArroundPointComponent(point, GoodsType.BOX_BOX, 3);
        for (int i = 0; i < objs.Count; i++)
        {
            all9Box.Add(objs[i] as Prop);
        }

        for (int i = 0; i < all9Box.Count; i++)
        {
            if (all9Box[i].goodsType == GoodsType.BOX_BOX)
            {
                all9Box[i].isLock = false;
                all9Box[i].PlayAction(GoodsActionType.Attacked);
            }
        }

        if (CheckRoleInManor())
        {
            HMessage.BroadcastMessage("attack_role");
        }

        
        yield return new WaitForSeconds(1);

        PlayDestory();
    }

    /// <summary>
    /// Stopping the coroutines first means PlayBomb cannot continue after an early destroy.
    /// </summary>
    public override void PlayDestory()
    {
        StopAllCoroutines();
        base.PlayDestory();
    }
}
