using LitJson;
using UnityEngine;

public enum GoodsActionType  {

    /// <summary>
    /// Numbered 0 to 21 without gaps.
    /// </summary>
    Born = 0,
    Normal = 1,
    Move = 2,
    Attack = 3,
    Attacked = 4,
    Hide = 5,
    Destory = 6,
    Checked = 7,
    Marked = 8,
    CancelMarked = 9,
    Stand01 = 10,
    Stand02 = 11,
    Stand03 = 12,
    Stand04 = 13,
    Happy = 14,
    OpenTresure = 15,
    PickUp = 16,
    Shot = 17,
    Hit = 18,
    Drop = 19,
    InHole = 20,
    OutHole = 21,
    /// <summary>
    /// 被标记前由 Checked 转来的状态.
    /// </summary>
    BecomeUnChecked = 22,
}
