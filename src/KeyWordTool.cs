/*
 * Loads a comma-separated keyword list from the "keyword" text and reports whether a given text
 * contains none of the keywords.
 */
using UnityEngine;
using LitJson;

public class KeyWordTool
{
    static string[] keywords = null;
    static int length;
    public static void init()
    {
        keywords = StringUtil.String2Array(StringUtil.ReadText("keyword"), ",");
        length = keywords.Length;
    }

    public static bool check(string text)
    {
        // If init was never called, length stays 0 and every text passes.
        for (var i = 0; i < length; i++)
        {
            if (text.Contains(keywords[i]))
            {
                return false;
            }
        }
        return true;
    }
}
