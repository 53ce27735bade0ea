/*
 * Score item kinds 1 to 6, tallied when a level ends.
 */
using LitJson;
using UnityEngine;

/*
 * 关卡结束后，积分项类型
 */
public enum PointItem  {

    BOX_BROKEN = 1,
    BOX_REMAIN = 2,
    KILL_MOSTERORGAN = 3,
    COLLECT_PROP = 4,
    TIME_REMAIN = 5,
    CONDITION_REACH = 6,
}
