/*
 * Pause-style panel with two buttons. Restart closes the scene UI, opens the rule window set up
 * with the player's current level and scene type, then closes itself. Leave closes itself and then
 * the scene UI.
 */
using UnityEngine;

public class BackGameHandler : UIHandler
{
    public GameObject RebeginPushbutton;
    public GameObject LeaveGamePusbuttion;

    #region mono implement

    protected override void init()
    {
        UIEventListener.Get(RebeginPushbutton).onClick = ClickRestartGameBack;
        UIEventListener.Get(LeaveGamePusbuttion).onClick = ClickLeaveGameBack;
    }

    private void ClickRestartGameBack(GameObject go)
    {
        SceneForUiHandler.closeUI();

        WindowManager.instance.CreatWindow(WindowType.rule,0).GetComponent<RulePanelHandler>().initData(DataManager.playerData.level, (int)DataManager.playerData.sceneType);

        close();
    }

    private void ClickLeaveGameBack(GameObject go)
    {
        close();

        SceneForUiHandler.closeUI();
    }


    #endregion
}
