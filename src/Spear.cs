/*
 * A spear that can be held, attacked with, stolen and dropped again. Birth positions its first
 * child for the current main role before the base birth runs. A steal clears its map cell,
 * disables the child collider, removes its shadow and effect, slides it to the thief's point while
 * shrinking, and leaves it almost invisible there. A re-steal restores it at that point as map
 * prop 4007, at full size, with its collider, effect and shadow.
 */
using System.Collections; 
using UnityEngine;
using System.Collections.Generic;

public class Spear : Prop
{
    /// <summary>
    /// Guards the steal animation: a second steal is ignored until PlayReStealAnimation resets the
    /// flag.
    /// </summary>
    bool isSteal;
    public bool isAttacking;

	public Spear()
    {
        
    }

    public override void PlayBorn()
    {
        if (DataManager.playerData.mainRoleType == GoodsType.ROLE_BOY)
        {
            GameObjectTool.SetObjectTransform(transform.GetChild(0),
                new Vector3(-0.014f, 0.23f, -0.025f),
                new Vector3(-52, 60, 55), Vector3.one * 0.7f);
        }
        if (DataManager.playerData.mainRoleType == GoodsType.ROLE_GIRL)
        {
            GameObjectTool.SetObjectTransform(transform.GetChild(0),
                new Vector3(-0.146f, 0.024f, -0.111f),
                new Vector3(-52, 60, 55), Vector3.one * 0.7f);
        }
        base.PlayBorn();
    }
    public override void PlayAttack(Point p)
    {
        isAttacking = true;
        ShowAniamtion(this.gameObject, GoodsActionType.Attack, false);
    }

    public override void StopAniamtion(GameObject o)
    {
        if (o.activeSelf)
        {
            base.StopAniamtion(o.transform.GetChild(0).gameObject);
        }
        // isAttacking stays true from PlayAttack until this call, which clears it even when the
        // object is inactive.
        isAttacking = false;
    }

    public IEnumerator PlayStealedAnimation(Point p)
    {
        if (!isSteal)
        {
            isSteal = true;
            MapTool.UpdateMapInfo(new Point(point.x, point.y));
            transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
            GameObject.Destroy(shadow);
            LineAnimation lin = TAnimationTool.CheckComponent<LineAnimation>(this.gameObject) as LineAnimation;
            lin.from = MagicTool.GetPositionFromPoint(point, 0);
            lin.to = MagicTool.GetPositionFromPoint(p, 0);
            lin.duration = 0.3f;
            lin.isLockAxes = Vector3.zero;

            ScaleAnimation sca = TAnimationTool.CheckComponent<ScaleAnimation>(this.gameObject) as ScaleAnimation;
            sca.from = Vector3.one;
            sca.to = Vector3.one * 0.3f;
            sca.duration = 0.3f;
            sca.Play();
            Destroy(effect);
            yield return StartCoroutine(lin.YieldPlay());
            // The spear's point becomes a copy of p, so a later re-steal acts on the drop point.
            point = new Point(p.x, p.y);
            // Shrinking to 0.01 hides the spear while the object itself stays active.
            transform.localScale = Vector3.one * 0.01f;
        }
    }

    //当被偷实物落到地上再偷一次队伍会消失 做修正
    public void PlayReStealAnimation()
    {
        isSteal = false;
        SoundManager.PlayOneShotSound(AudioType.掉落武器声音);
        // The map element is set back to prop 4007, and the object is registered in
        // DataManager.allGoods under the point's index so lookups by point find it again.
        MapTool.GetMapPointElement(point).prop = 4007;
        DataManager.allGoods[MapTool.GetPTI(point)] = this.gameObject;
        transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
        effect = GameEffect.instance.CreatParticalEffect(AllNeedCreatType.EFFECT_GROUNDPROP,
            this.transform, point);
        transform.localScale = Vector3.one;
        ShowShadow();
    }
}
