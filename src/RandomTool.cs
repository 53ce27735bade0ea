using UnityEngine;

/// <summary>
/// 随机数工具
/// </summary>
public class RandomTool
{
    /// <summary>
    /// min 到 max 之间的随机整数, 两端都包含
    /// </summary>
    public static int randomInt(int min, int max)
    {
        return Random.Range(min, max + 1);
    }
}
