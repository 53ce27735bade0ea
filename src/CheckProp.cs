/*
 * A pickup that either adds a sight glass to the player's goods or immediately reveals the boxes
 * near a randomly chosen child of the shared box parent, and then destroys itself.
 */
using System; 
using UnityEngine;
using System.Collections.Generic;

public class CheckProp : Prop
{

	public CheckProp()
    {
        
    }

    public override void PlayPickUp()
    {
        int childCount =  GameLogic.instance.parentBox.transform.childCount;
        // Integer Range excludes its upper bound, so index is a valid child index whenever at
        // least one child exists.
        int index = UnityEngine.Random.Range(0,childCount);
        Goods goods =  GameLogic.instance.parentBox.transform.GetChild(index).GetComponent<Goods>();
        if (goodsType == GoodsType.PROP_SIGHTGLASS)
        {
            PickUpTempProp();
        }
        else
        {
            Check(goods.point);
        }
        
        PlayDestory();
    }

    /// <summary>
    /// Every BOX_BOX among the points around p with size 3 is sent the Checked action, which starts
    /// its reveal.
    /// </summary>
    void Check(Point p)
    {
        List<Point> points =  MapTool.GetAroundPointPoints(p, 3);
        for (int i = 0; i < points.Count; i++)
        {
            if (MapTool.GetMapPointGoodsType(points[i]) == GoodsType.BOX_BOX)
            {
                Goods goods = DataManager.allGoods[MapTool.GetPTI(points[i])].GetComponent<Goods>();
                goods.PlayAction(GoodsActionType.Checked);
            }
        }
    }

    /// <summary>
    /// Scores the pickup and adds one sight glass to the player's stored goods.
    /// </summary>
    void PickUpTempProp()
    {
        GameLogic.instance.gameOverManager.AddScore(PointItem.COLLECT_PROP, goodsType,this.transform.position,0);
        DataManager.instance.UpdataPlayerGoods(GoodsType.PROP_SIGHTGLASS, 1, true, string.Empty, string.Empty,1);
    }
}
