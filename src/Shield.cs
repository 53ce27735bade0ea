/*
 * A shield pickup that equips the role when no shield is worn, then scores and destroys itself; a
 * pickup still scores when a shield is already worn. Its attack grows it to 1.3 times its scale
 * over one second and then destroys it. Standing loops Stand01 and marks it active, and each
 * update copies its parent's local rotation.
 */
using System.Collections; 
using UnityEngine;
using System.Collections.Generic;

public class Shield : Prop
{

	public Shield () 
    {
        
    }

    public override void PlayPickUp()
    {
        if (GameLogic.instance.roleManager.mRole.shield == null)
        {
            SoundManager.PlayOneShotSound(AudioType.盾装备身上);
            GameLogic.instance.roleManager.mRole.EqupmentShield();
        }
        GameLogic.instance.gameOverManager.AddScore(PointItem.COLLECT_PROP, goodsType, this.transform.position, 0);
        PlayDestory();
    }

    public override void PlayAttack(Point p)
    {
        StartCoroutine(IPlayAttack());
    }

    public override void PlayStand()
    {
        ShowAniamtion(this.gameObject, GoodsActionType.Stand01,true);
        this.isActivity = true;
    }

    IEnumerator IPlayAttack()
    {
        // The ScaleAnimation on this object is set to grow from the current scale to 1.3 times
        // that scale, and the shield is destroyed only after the animation has played.
        ScaleAnimation sca = TAnimationTool.CheckComponent<ScaleAnimation>(this.gameObject) as ScaleAnimation;
        sca.from = transform.localScale;
        sca.to = transform.localScale * 1.3f;
        sca.duration = 1;
        yield return StartCoroutine(sca.YieldPlay());
        PlayDestory();
    }

    public override void OnUpdate()
    {
        // Copying the parent's local rotation every update keeps the shield turned the same way as
        // its parent.
        this.transform.localEulerAngles = transform.parent.localEulerAngles;
    }
}
