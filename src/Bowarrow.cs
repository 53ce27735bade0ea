/*
 * A held bow whose birth places its first child with a fixed offset, rotation and scale for the
 * boy or the girl main role, and whose attack plays the Shot animation once.
 */
using UnityEngine;

public class Bowarrow : Prop
{

	public Bowarrow()
    {
        
    }

    public override void PlayBorn()
    {
        base.PlayBorn();

        if (DataManager.playerData.mainRoleType == GoodsType.ROLE_BOY)
        {
            GameObjectTool.SetObjectTransform(transform.GetChild(0),
                new Vector3(0.024f, 0.206f, -0.12f),
                new Vector3(333, 52, 103), Vector3.one * 1.5f);
        }
        if (DataManager.playerData.mainRoleType == GoodsType.ROLE_GIRL)
        {
            GameObjectTool.SetObjectTransform(transform.GetChild(0),
                new Vector3(0.024f, 0.206f, -0.12f),
                new Vector3(-20, 67, 105), Vector3.one);
        }
    }

    public override void PlayAttack(Point p)
    {
        ShowAniamtion(this.gameObject, GoodsActionType.Shot, false);
    }

    /// <summary>
    /// On an active object the stop request goes to the first child rather than the object itself;
    /// an inactive object is left untouched.
    /// </summary>
    public override void StopAniamtion(GameObject o)
    {
        if (o.activeSelf)
        {
            base.StopAniamtion(o.transform.GetChild(0).gameObject);
        }
    }
}
