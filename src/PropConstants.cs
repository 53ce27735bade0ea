/*
 * Loads the "prop" table into MAP, keyed by id; the ;-separated fields of each non-empty line fill
 * a PropLanguageInfo. Blank optional fields get defaults: type 0, group count -1 and priority 1.
 * Lookups then read prop names and pet attributes from the map.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class PropConstants
{
    public static Dictionary<int, PropLanguageInfo> MAP = new Dictionary<int, PropLanguageInfo>();
    public static void init()
    {
		MAP.Clear();
		string[][] allTimes = StringUtil.String2Arrays(StringUtil.ReadText("prop"), "\n", ";");
		foreach (string[] item in allTimes)
        {
			if(StringUtil.isEmpty(item))
				continue;
            int index = 0;
			int id = int.Parse(StringUtil.getString(item, index++));
			string nameAsAnchor = StringUtil.getString(item, index++);
			string name = StringUtil.getString(item, index++);
			string typeStr = StringUtil.getString(item, index++);
			int type = StringUtil.isEmptyLine(typeStr)?0:int.Parse(typeStr);
			string otherInfo = StringUtil.getString(item, index++);
			string numStr = StringUtil.getString(item, index++);
			int num = StringUtil.isEmptyLine(numStr)?-1:int.Parse(numStr);
			string priorityStr = StringUtil.getString(item, index++);
			int priority = StringUtil.isEmptyLine(priorityStr)?1:int.Parse(priorityStr);
            // A repeated id throws on Add, which stops loading of the remaining lines.
            MAP.Add(id, new PropLanguageInfo(id, nameAsAnchor, name, (PropOperType)type, otherInfo, num, priority));
        }
    }

	public static Dictionary<PropertyType, int> getPetProperty(int petId)
	{
		Dictionary<PropertyType, int> result = new Dictionary<PropertyType, int>();
		// Only ids whose same-type group is 7 carry attributes; any other id gives an empty map.
		if(PropTool.getGoodSameType(petId)==7)
		{
			// otherInfo lists attribute*value pairs separated by commas, e.g. "1*20,3*5" maps
			// attribute 1 to 20 and attribute 3 to 5. petId must be present in MAP.
			string[][] arr = StringUtil.String2Arrays(MAP[petId].otherInfo, ",", "*");
			for(int i=0;i<arr.Length;i++)
			{
				result.Add((PropertyType)(int.Parse(arr[i][0])),int.Parse(arr[i][1]));
			}
		}
		return result;
	}

    public static string getPropName(int propId) 
	{
		if(MAP.ContainsKey(propId))
		{
        	return MAP[propId].name;
		}
		else
		{
			// An unknown id gives an empty string instead of throwing.
			return string.Empty;
		}
    }
}
