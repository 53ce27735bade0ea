/*
 * A treasure chest that opens only when attacked with BornWay.key. It then locks itself, plays the
 * opening animation and removes the collider of its chest child. Afterwards it draws the treasure
 * props, passes them all to the UI, and hands each one out at the chest's point, spaceTime seconds
 * apart.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class Treasure : Prop
{
    float spaceTime = 1;
    public Treasure()
    {
        
    }

    public override void PlayAttacked()
    {
        if (bornWay != BornWay.key)
        {
            return;
        }
        isLock = true;
        StartCoroutine(GetReward());
    }

    IEnumerator GetReward()
    {
        float time = ShowAniamtion(this.gameObject, GoodsActionType.OpenTresure, false, 1.5f);
        yield return new WaitForSeconds(time);
        // The chest child's collider is removed once the opening animation has played.
        GameObject.Destroy(transform.FindChild("Prop_chests").GetComponent<BoxCollider>());
        PropInfo[] props = DropRatioConstants.getTreasureProps().ToArray();
        UIEvent.UpdataProp(props);
        for (int i = 0; i < props.Length; i++)
        {
            GameLogic.instance.UpdateUIRewardProp((GoodsType) props[i].type, props[i].count, point);
            yield return new WaitForSeconds(spaceTime);
        }
    }
}
