/*
 * Serializes an object through LitJson, then copies its fields, dropping nulls and, when fixList
 * is given, scalar fields not named in it.
 */
using System.Collections.Generic;
using LitJson;

/// <summary>
/// 发给服务器的JSON: 值为null的字段不发; 给了字段列表时, 普通字段只发列表里的 (有变化的), 数组和对象照发
/// </summary>
public class FixJson
{
    public static string ToJson(object data, List<string> fixList = null)
    {
        JsonData all = JsonMapper.ToObject(JsonMapper.ToJson(data));
        JsonData result = new JsonData();
        // Forcing object type makes an empty result serialize as {}.
        result.SetJsonType(JsonType.Object);
        foreach (string key in all.Keys)
        {
            JsonData value = all[key];
            if (value == null)
            {
                continue;
            }
            if (fixList == null || value.IsArray || value.IsObject || fixList.Contains(key))
            {
                result[key] = value;
            }
        }
        return result.ToJson();
    }
}
