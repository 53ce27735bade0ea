/*
 * Trigger events numbered 0 to 13; OnHover, OnPress, OnActivate and OnSelect each also come in
 * True and False forms that name one state only, while OnClick and OnDoubleClick have none.
 */
using LitJson;
using UnityEngine;

namespace AnimationOrTween
{
    /*
     触发事件
    */

    public enum Trigger
    {
        OnClick = 0,
        OnHover = 1,
        OnPress = 2,
        OnHoverTrue = 3,
        OnHoverFalse = 4,
        OnPressTrue = 5,
        OnPressFalse = 6,
        OnActivate = 7,
        OnActivateTrue = 8,
        OnActivateFalse = 9,
        OnDoubleClick = 10,
        OnSelect = 11,
        OnSelectTrue = 12,
        OnSelectFalse = 13,
    }
}
