/*
 * Throwing a bomb shows the throw effect and waits two seconds. Then, for each point MapTool
 * returns around the target with size 3 that is registered in DataManager.allGoods, it marks that
 * goods as born by explosion, unlocks it and triggers its Attack action.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class Bomb : Prop
{

	public Bomb()
    {
        
    }

    public override void PlayAttack(Point p)
    {
        StartCoroutine(PlayThrowBomb(p));  
    }

    IEnumerator PlayThrowBomb(Point p)
    {
        GameEffect.instance.ShowThrowBomb(p);
        yield return new WaitForSeconds(2);
        List<Point> points = MapTool.GetAroundPointPoints(p, 3);
        for (int i = 0; i < points.Count; i++)
        {
            if (DataManager.allGoods.ContainsKey(MapTool.GetPTI(points[i])))
            {
                Goods goods = DataManager.allGoods[MapTool.GetPTI(points[i])].GetComponent<Goods>();
                // Registered objects without a Goods component are skipped.
                if (goods != null)
                {
                    goods.bornWay = BornWay.explode;
                    goods.isLock = false;
                    goods.PlayAction(GoodsActionType.Attack);
                }
            }
        }

        
    }

}
