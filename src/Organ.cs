/*
 * After the normal monster join, it turns to face the player role's point, or faces a random
 * direction when no role exists yet.
 */
using UnityEngine;

public class Organ : Monster
{

    public override void Join(Point point, BornWay bornWay)
    {
        base.Join(point, bornWay);
        if (GameLogic.instance.roleManager.mRole != null)
        {
            MapTool.TrunDirection(gameObject, GameLogic.instance.roleManager.mRole.point);
        }
        else
        {
            MapTool.TrunRandomDirection(gameObject);
        }
    }

}
