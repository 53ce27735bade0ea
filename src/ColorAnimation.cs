/*
 * Tints NGUI widgets by lerping their color from from to to on each tween tick. When isChangeAll
 * is set, LoadFrame gathers the widgets from the object's hierarchy; otherwise only the object's
 * own UIWidget is driven.
 */
using System.Collections.Generic;
using UnityEngine;

public class ColorAnimation : TTweenAnimation
{
    public Color from = new Color(1, 1, 1);
    public Color to = new Color(0, 0, 0);
    public bool isChangeAll;
    List<UIWidget> listWidgets = new List<UIWidget>();
    protected override void LoadFrame()
    {
        base.LoadFrame();
        if (isChangeAll)
        {
            GetVidgets(transform);
        }
        else
        {
            listWidgets.Add(GetComponent<UIWidget>());
        }
    }
    /// <summary>
    /// This is a depth-first search that stops descending at the first UIWidget on each branch, so
    /// widgets nested under another widget are not collected.
    /// </summary>
    void GetVidgets(Transform trans)
    {
        if (trans.GetComponent<UIWidget>())
        {
            listWidgets.Add(trans.GetComponent<UIWidget>());
        }
        else
        {
            for (int i = 0; i < trans.childCount; i++)
            {
                UIWidget tempWidget = trans.GetChild(i).GetComponent<UIWidget>();
                if (tempWidget)
                {
                    listWidgets.Add(tempWidget);
                }
                else
                {
                    GetVidgets(trans.GetChild(i));
                }
            }
        }
    }
    protected override void TweenPlayIntervarl(float value)
    {
        if (listWidgets.Count > 0)
        {
            for (int i = 0; i < listWidgets.Count; i++)
            {
                // Color.Lerp clamps value to 0..1, so curve overshoot never pushes the color past
                // either endpoint.
                listWidgets[i].color = Color.Lerp(from, to, value);
            }
        }
    }
}
