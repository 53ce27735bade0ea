/// <summary>
/// 字符串工具: 读配置文本, 按分隔符拆分和拼接, 判空和比较
/// </summary>
public class StringUtil
{
    /// <summary>
    /// 按名字读配置文本 (ConfigManager 取 AssetsLoader 读入的文本), 换行统一为 "\n", 去掉结尾的换行; 没有这个配置时为空串
    /// </summary>
    public static string ReadText(string name)
    {
        string text = ConfigManager.GetConfigInfo(name);
        if (text == null)
        {
            return string.Empty;
        }
        // "\r\n" is replaced before a lone "\r", so a Windows line break becomes one "\n" and not
        // two. TrimEnd then drops every trailing newline, not just one.
        return text.Replace("\r\n", "\n").Replace("\r", "\n").TrimEnd('\n');
    }

    /// <summary>
    /// 按分隔符拆分; 空串得到空数组, 末尾的空项去掉 (文件结尾的换行不算一行), 中间的空项保留
    /// </summary>
    public static string[] String2Array(string text, string separator)
    {
        if (string.IsNullOrEmpty(text))
        {
            return new string[0];
        }
        // StringSplitOptions.None keeps the empty items between separators; only the trailing ones
        // are removed below.
        string[] items = text.Split(new string[] { separator }, System.StringSplitOptions.None);
        int length = items.Length;
        // Example: "a;;b;;" splits into a, "", b, "", "". The loop stops at b, so the result is a,
        // "", b.
        while (length > 0 && items[length - 1].Length == 0)
        {
            length--;
        }
        // When nothing was trimmed, the Split result is returned as is and no copy is made.
        if (length == items.Length)
        {
            return items;
        }
        string[] result = new string[length];
        System.Array.Copy(items, result, length);
        return result;
    }

    /// <summary>
    /// 先按第一个分隔符拆成行, 每行再按第二个分隔符拆开
    /// </summary>
    public static string[][] String2Arrays(string text, string separator1, string separator2)
    {
        string[] lines = String2Array(text, separator1);
        string[][] result = new string[lines.Length][];
        for (int i = 0; i < lines.Length; i++)
        {
            // A blank line gives an empty row, and a line of spaces gives a one-item row.
            // isEmpty(string[]) treats both as empty, and the config loaders skip them.
            result[i] = String2Array(lines[i], separator2);
        }
        return result;
    }

    public static int[] String2IntArray(string text, string separator)
    {
        string[] items = String2Array(text, separator);
        int[] result = new int[items.Length];
        for (int i = 0; i < items.Length; i++)
        {
            // int.Parse throws on an empty or non-numeric item, so "1**2", which has an empty
            // middle item, fails here.
            result[i] = int.Parse(items[i]);
        }
        return result;
    }

    public static int[][] String2IntArrays(string text, string separator1, string separator2)
    {
        string[] lines = String2Array(text, separator1);
        int[][] result = new int[lines.Length][];
        for (int i = 0; i < lines.Length; i++)
        {
            result[i] = String2IntArray(lines[i], separator2);
        }
        return result;
    }

    public static string Array2String<T>(T[] array, string separator)
    {
        if (array == null)
        {
            return string.Empty;
        }
        // Null elements become empty strings, so they still take their place between separators.
        return string.Join(separator, System.Array.ConvertAll(array, item => item == null ? string.Empty : item.ToString()));
    }

    /// <summary>
    /// 取一行的第 index 项, 没有这一项时为空串
    /// </summary>
    public static string getString(string[] items, int index)
    {
        if (items == null || index < 0 || index >= items.Length || items[index] == null)
        {
            return string.Empty;
        }
        return items[index];
    }

    public static bool isEmpty(string text)
    {
        // Unlike isEmptyLine, a string of spaces is not empty here: isEmpty(" ") is false.
        return string.IsNullOrEmpty(text);
    }

    /// <summary>
    /// 一行里没有内容 (没有项, 或每一项都是空白)
    /// </summary>
    public static bool isEmpty(string[] items)
    {
        if (items == null)
        {
            return true;
        }
        foreach (string item in items)
        {
            if (!isEmptyLine(item))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 空串或只有空白
    /// </summary>
    public static bool isEmptyLine(string text)
    {
        return text == null || text.Trim().Length == 0;
    }

    /// <summary>
    /// null 和空串看作相同
    /// </summary>
    public static bool isEqual(string a, string b)
    {
        // When either side is null or empty, the two are equal only if both are. Otherwise the
        // comparison is ordinal and case-sensitive.
        if (isEmpty(a) || isEmpty(b))
        {
            return isEmpty(a) && isEmpty(b);
        }
        return a.Equals(b);
    }
}
