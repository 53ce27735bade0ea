/*
 * An iron box with no birth animation or shadow. When attacked, it clears its cell, refreshes the
 * bomb counts, shows the box explosion and clears the clouds at its point. It then moves far off
 * the board after 0.3 seconds, and two seconds later stops its coroutines and destroys itself.
 */
using System.Collections; 
using UnityEngine;
using System.Collections.Generic;

public class IronBox : Prop
{

	public IronBox () 
    {
        
    }

    public override void PlayBorn()
    {
    }

    public override void ShowShadow(float scale = 0.04f)
    {
        
    }

    public override void PlayAttacked()
    {
        StartCoroutine(AttackedAnimation());
    }

    IEnumerator AttackedAnimation()
    {
        MapTool.UpdateMapInfo(point);
        GameLogic.instance.numberManager.UpdateBombCount(point);
        effect = GameEffect.instance.CreatParticalEffect(AllNeedCreatType.EFFECT_BOXEXPLODE,
            this.transform, point);
        GameLogic.instance.goodsManager.ClearClouds(point);
        yield return new WaitForSeconds(0.3f);
        this.transform.localPosition = new Vector3(1000, 1000, 1000);
        yield return new WaitForSeconds(2);
        StopAllCoroutines();
        base.PlayDestory();
    }
}
