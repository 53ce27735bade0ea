/*
 * Loads the "point" table into a map from point item to score entries keyed by id. Each line reads
 * type;pairs, where the pairs are split by "," and "*". Loading stops at the first empty line. The
 * entry kind depends on the item: GoodsScore for kill and collect, BoxScore for box items,
 * MoreTimeScore for time remaining. Any other type keeps an empty inner map.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class PointConstants
{
	public static Dictionary<PointItem, Dictionary<int, GoodsScore>> points = new Dictionary<PointItem, Dictionary<int, GoodsScore>>();

	public static void init()
	{
        points.Clear();
		//point.txt
		string[] allTimes = StringUtil.String2Array(StringUtil.ReadText("point"), "\n");
        int length = allTimes.Length;
        points.Clear();
        for (int i=0;i<length;i++) 
        {
            if (StringUtil.isEmptyLine(allTimes[i]))
            {//分割线点
                i++;
                // Leaving the loop here means every line after the first empty one is ignored.
                break;
            }
            string[] item = StringUtil.String2Array(allTimes[i], ";");
            int index = 0;
            int pointType = int.Parse(StringUtil.getString(item, index++));
            int[][] details = StringUtil.String2IntArrays(StringUtil.getString(item, index++), ",","*");
            PointItem pointItem = (PointItem)pointType;
            // The inner map is created before the switch, so unhandled types still get an empty
            // entry.
            if (!points.ContainsKey(pointItem)) points.Add(pointItem, new Dictionary<int, GoodsScore>());
            for (int j = 0; j < details.GetLength(0); j++)
            {
                switch (pointItem)
                {
                    case PointItem.KILL_MOSTERORGAN:
                    case PointItem.COLLECT_PROP:
                        int id = details[j][0];
                        // Id 8002 is replaced by the current companion role type. init must
                        // therefore run after playerData is loaded, and the map keeps the
                        // companion chosen at load time.
                        if (id == 8002) id = (int)DataManager.playerData.companionRoleType;
                        GoodsScore k = new GoodsScore(pointType, id, details[j][1]);
                        // Dictionary.Add throws when an id repeats within the same item type, even
                        // across lines.
                        points[pointItem].Add(id, k);
                        break;
                    case PointItem.BOX_BROKEN:
                    case PointItem.BOX_REMAIN:
                        BoxScore box = new BoxScore(pointType, details[j][0], details[j][1]);
                        // Only one detail pair fits per box item, because a second Add with key
                        // 5001 throws.
                        points[pointItem].Add(5001, box);//the dictionary key just for  using like ContainsKey(5001)
                        break;
                    case PointItem.TIME_REMAIN:
                        MoreTimeScore time = new MoreTimeScore(pointType, details[j][0]);
                        // As with boxes, the fixed key 4004 allows a single time entry per item.
                        points[pointItem].Add(4004, time);
                        break;
                }
            }
        }
	}

}
