/*
 * Role animation states numbered 0 to 14; Stand02 (5) comes before Stand01 (6).
 */
using LitJson;
using UnityEngine;

public enum RoleAnimationType  {

    Attack = 0,
    Hit = 1,
    Shot = 2,
    Attacked = 3,
    Dead = 4,
    Stand02 = 5,
    Stand01 = 6,
    Walk = 7,
    Happy = 8,
    Fail = 9,
    FlyStart = 10,
    Flying = 11,
    FlyEnd = 12,
    OpenTresure = 13,
    NextLevel = 14,
}
