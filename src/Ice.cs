/*
 * A timed ice block. On joining, it takes its awake delay from boxIceAwakeTime in tenths of a
 * second when that setting is nonzero, and otherwise keeps the inherited awakeTime. Once
 * WaittingStopDone has finished and the delay has passed, it flashes, clears its map cell,
 * refreshes the bomb counts and destroys itself.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class Ice : Prop
{

	public Ice()
    {
        
    }

    public override void Join(Point point, BornWay bornWay)
    {
        base.ChangePosition(point);
        if (DataManager.goodsProperty.boxIceAwakeTime != 0)
        {
            // For example, a setting of 25 gives 2.5 seconds.
            awakeTime = DataManager.goodsProperty.boxIceAwakeTime * 0.1f;
        }
        StartCoroutine(FlashDestory());
    }

    IEnumerator FlashDestory()
    {
        yield return StartCoroutine(WaittingStopDone());
        yield return new WaitForSeconds(awakeTime);
        yield return StartCoroutine(PlayFlashAnimation(this.gameObject,3,0.15f,0.7f));
        MapTool.UpdateMapInfo(point);
        GameLogic.instance.numberManager.UpdateBombCount(point);
        PlayDestory();
    }
}
