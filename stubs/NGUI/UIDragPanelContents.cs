// Part of the NGUI stand-in: passes touches on an object to the draggable panel that holds it.
using UnityEngine;

public class UIDragPanelContents : MonoBehaviour
{
    public UIDraggablePanel draggablePanel;

    void Start()
    {
        // Without one set, the nearest draggable panel above this object is used.
        for (Transform t = transform; draggablePanel == null && t != null; t = t.parent)
        {
            draggablePanel = t.GetComponent<UIDraggablePanel>();
        }
    }

    void OnPress(bool pressed)
    {
        if (enabled && NGUITools.GetActive(gameObject) && draggablePanel != null) draggablePanel.Press(pressed);
    }

    void OnDrag(Vector2 delta)
    {
        if (enabled && NGUITools.GetActive(gameObject) && draggablePanel != null) draggablePanel.Drag();
    }
}
