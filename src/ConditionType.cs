using LitJson;
using UnityEngine;

/// <summary>
/// 通关条件枚举类
/// </summary>
public enum ConditionType  {

    /// <summary>
    /// Values start at 1; 0 is not a condition.
    /// </summary>
    GET_POINT = 1,
    SAVE_GIRL = 2,
    KILL_MONSTER = 3,
    COLLECT = 4,
    FIND_ROAD = 5,
    DEAD_TIME = 6,
    NO_NUMBER = 7,
    NO_SIGN = 8,
    /// <summary>
    /// 路上有地雷: 只让关卡界面显示地雷提示.
    /// </summary>
    MINE = 9,
}
