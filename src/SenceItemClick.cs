/*
 * Opens a scene on the SelectLevelHandler four levels up. It passes the item's senceType, or -1
 * when the parent item has no senceInfo. OnPress is overridden to do nothing.
 */
using UnityEngine;

public class SenceItemClick : ButtonClick
{

    public override void onClick()
    {
        SenceItemHandler handler = transform.parent.GetComponent<SenceItemHandler>();

        if (handler.senceInfo != null)
        {
            transform.parent.parent.parent.parent.GetComponent<SelectLevelHandler>().openSence(handler.senceInfo.senceType);
        }
        else
        {
            transform.parent.parent.parent.parent.GetComponent<SelectLevelHandler>().openSence(-1);
        }
    }

    // 实现基类的暴露方法接口
    public override void OnPress(bool isPressed)
    {
    }
}
