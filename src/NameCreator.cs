/*
 * Builds random names from the "name" text, whose lines read ratio=word,word,…. Each line in turn
 * may add one randomly picked word, with its ratio as the percentage chance, and the words are
 * joined in line order.
 */
using UnityEngine;
using LitJson;

public class NameCreator
{
    static string[][] nameArrays;
	static int[] ratios;
    public static void init()
    {
        string text = StringUtil.ReadText("name");
        string[][] allTiems = StringUtil.String2Arrays(text, "\n", "=");
        int length = allTiems.Length;
		nameArrays = new string[length][];
		ratios = new int[length];
        for (int j = 0; j < length; j++)
        {
            nameArrays[j] = StringUtil.String2Array(allTiems[j][1], ",");
            ratios[j] = int.Parse(allTiems[j][0]);
        }
    }

    public static string newName()
    {
		string name = string.Empty;
		for(int i=0;i<ratios.Length;i++)
		{
			if(RandomTool.randomInt(1,100)<=ratios[i])
			{
				name += nameArrays[i][RandomTool.randomInt(0,nameArrays[i].Length-1)];
			}
		}
        // An empty string comes back when no line passes its roll.
        return name;
    }
}
