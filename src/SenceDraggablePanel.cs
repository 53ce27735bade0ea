/*
 * Forwards press and drag input on this object to both the level-select handler and the scene's
 * draggable panel. init looks up that panel from the handler's sence object.
 */
using UnityEngine;

public class SenceDraggablePanel : MonoBehaviour
{

    public SelectLevelHandler selectLevelHandler;
    public UIDraggablePanel senceDragPanel;


    void Start()
    {
        if (selectLevelHandler != null)
        {
            this.init(selectLevelHandler);
        }
    }
    public void init(SelectLevelHandler selectLevelHandler)
    {

        this.selectLevelHandler = selectLevelHandler;

        senceDragPanel = selectLevelHandler.sence.GetComponent<UIDraggablePanel>();


    }
    void OnPress(bool pressed)
    {
        selectLevelHandler.Press(pressed);

        senceDragPanel.Press(pressed);
    }

    public void OnDrag()
    {

        senceDragPanel.Drag();
    }

}
