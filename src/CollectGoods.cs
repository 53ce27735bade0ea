/*
 * A collectible that, when picked up, plays the pickup sound, records its goods type in the
 * game-over collection tally, adds collect score and destroys itself.
 */
using UnityEngine;

public class CollectGoods : Prop
{

	public CollectGoods()
    {
        
    }

    public override void PlayPickUp()
    {
        SoundManager.PlayOneShotSound(AudioType.捡物品);
        GameLogic.instance.gameOverManager.ChangeCollectionGoods(goodsType);
        GameLogic.instance.gameOverManager.AddScore(PointItem.COLLECT_PROP, goodsType,this.transform.position,0);
        PlayDestory();
    }
}
