/*
 * Turns a failed request's error code into a UI state. Codes 1048 and 1049 always show their own
 * state; other codes matter only for requests the player asked for.
 */
using UnityEngine;
public class HandlerError : MonoBehaviour
{
    public static HandlerError instance;

    private void Awake()
    {
        instance = this;
    }

    public void HandlerMsgError(bool isPlayerAsk, int cmd, int errorCode, string errorMsg = "")
    {
        if (isPlayerAsk)
        {
            //主动登录的请求报错
            if (errorCode == 1048 ||
                errorCode == 1049)
            {
                UIEvent.NotifyUI_DataReady(ServerTool.GetErrorState(errorCode));
            }
            else if (cmd == Command.LOGIN_CENTER || cmd == Command.LOGIN || cmd == Command.SYNC_DATA || cmd == Command.BIND_ACCOUNT || cmd == Command.GET_DATA)
            {
                // Login, sync, bind and get-data failures show state 0 and call
                // ServerManager.OpenReConnect.
                UIEvent.NotifyUI_DataReady(ServerTool.GetErrorState(0));
                ServerManager.instance.OpenReConnect();
            }
            else
            {
                UIEvent.NotifyUI_DataReady(ServerTool.GetErrorState(ErrorCode.network_connect_faile));
            }
        }
        else
        {
            // Background failures with any other code are dropped.
            if (errorCode == 1048 ||
                errorCode == 1049)
            {
                UIEvent.NotifyUI_DataReady(ServerTool.GetErrorState(errorCode));
            }
        }
    }
}
