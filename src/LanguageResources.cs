/*
 * Loads the text resources tips, language, sence_name and enum into static tables that later
 * lookups read, so init must run first. Tip lines fill a list. The other three files' key;value
 * lines fill one dictionary, with scene keys prefixed by SENCE_NAME. Because MAP.Add is used, a
 * key repeated within or across files throws. A lookup turns a literal \n into a newline and fills
 * {0}, {1} … from the arguments, and it returns null for an unknown key.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class LanguageResources
{
	private static List<string> TIPS = new List<string>();
	private static Dictionary<string, string> MAP = new Dictionary<string, string>();

	public static void init()
	{
		TIPS.Clear();
		MAP.Clear();

		string[] tips = StringUtil.String2Array(StringUtil.ReadText("tips"), "\n");
		foreach (string tip in tips)
		{
			if (StringUtil.isEmptyLine(tip))
			{
				continue;
			}
			TIPS.Add(tip);
		}

		string[][] arrss = StringUtil.String2Arrays(StringUtil.ReadText("language"), "\n", ";");
		foreach (string[] arrs in arrss)
		{
			if (StringUtil.isEmpty(arrs))
			{
				continue;
			}
			MAP.Add(arrs[0], arrs[1]);
		}

		string[][] senceArrss = StringUtil.String2Arrays(StringUtil.ReadText("sence_name"), "\n", ";");
		foreach (string[] arrs in senceArrss)
		{
			if (StringUtil.isEmpty(arrs))
			{
				continue;
			}
			MAP.Add("SENCE_NAME" + arrs[0], arrs[1]);
		}

		arrss = StringUtil.String2Arrays(StringUtil.ReadText("enum"), "\n", ";");
		foreach (string[] arrs in arrss)
		{
			if (StringUtil.isEmpty(arrs))
			{
				continue;
			}
			MAP.Add(arrs[0], arrs[1]);
		}
	}

	public static string getTips()
	{
		return TIPS[RandomTool.randomInt(0, TIPS.Count - 1)];
	}

	public static string getSenceName(int senceType, int level)
	{
		return get("SENCE_NAME" + senceType + "_" + level);
	}

	public static string getEnumLanguage(Enum e, string[] args = null)
	{
		// Example: value Red of an enum type Color with no namespace gives the key ENUM_Color_RED.
		string key = "ENUM_" + e.GetType() + "_" + Enum.GetName(e.GetType(), e).ToUpper();
		return get(key, args);
	}

	public static string get(string key, params string[] args)
	{
		string ret = null;
		if (MAP.ContainsKey(key))
		{
			ret = MAP[key].Replace("\\n", "\n");
			if (args != null)
			{
				for (int i = 0; i < args.Length; i++)
				{
					// Example: text "{0} of {1}" with args "3", "5" becomes "3 of 5".
					ret = ret.Replace("{" + i + "}", args[i]);
				}
			}
		}
		return ret;
	}

	public static string getErrorMsg(int errorCode, string[] args = null)
	{
		string ret = null;
		if (ErrorCode.DATA.ContainsKey(errorCode))
		{
			// Same substitution as get, but the text comes from ErrorCode.DATA by numeric code.
			ret = ErrorCode.DATA[errorCode].Replace("\\n", "\n");
			if (args != null)
			{
				for (int i = 0; i < args.Length; i++)
				{
					ret = ret.Replace("{" + i + "}", args[i]);
				}
			}
		}
		return ret;
	}
}
