/*
 * A silver coin. On birth it adds a ground-prop effect and starts bobbing up and down. On pickup
 * it plays the coin sound, adds the amount stored as text in its map element's propProperty,
 * scores and destroys itself.
 */
using UnityEngine;

public class SilverCoin : Prop
{

	public SilverCoin()
    {
        
    }

    public override void PlayBorn()
    {
        effect = GameEffect.instance.CreatParticalEffect(AllNeedCreatType.EFFECT_GROUNDPROP, this.transform, point);
        StartCoroutine(MoveUpdownAnimation());
    }

    public override void PlayPickUp()
    {
        SoundManager.PlayOneShotSound(AudioType.捡取金币);
        // int.Parse throws if propProperty does not hold a plain integer, so the map data must
        // store a number here.
        int number = int.Parse(MapTool.GetMapPointElement(point).propProperty);
        GameLogic.instance.dataManager.UpdateCoin(GoodsType.SILVER_COIN, number);
        GameLogic.instance.gameOverManager.AddScore(PointItem.COLLECT_PROP, goodsType, this.transform.position,0);
        action = GoodsActionType.Normal;
        PlayAction(GoodsActionType.Destory);
    }


}
