/*
 * A static bus that maps each string key to a single callback taking optional JsonData.
 * AddListenMessage overwrites any earlier callback for the key. A broadcast to an unregistered key
 * does nothing.
 */
using System.Collections.Generic;
using LitJson;


public class HMessage
{
    public delegate void CallBackEvent(JsonData programs = null);

    public static Dictionary<string, CallBackEvent> allEvent = new Dictionary<string, CallBackEvent>();  

	public static void Clear()
	{	
		allEvent.Clear();
	}


    /// <summary>
    /// 广播消息
    /// </summary>
    /// <param name="message"></param>
    /// <param name="parameters"></param>
    public static void BroadcastMessage(string message, JsonData parameters = null)
    {
        if (allEvent.ContainsKey(message))
        {
            try
            {
                // Only BussinessException is caught and passed to UITool; any other exception from
                // a listener propagates to the broadcaster.
                allEvent[message].Invoke(parameters);   
            }
            catch (BussinessException exception)
            {
                UITool.handlerError(exception);
            }
        }
    }


    /// <summary>
    /// 添加监听消息
    /// </summary>
    /// <param name="message"></param>
    /// <param name="callBack"></param>
    public static void AddListenMessage(string message, CallBackEvent callBack)
    {
        if (!allEvent.ContainsKey(message))
        {
            allEvent.Add(message, callBack);
        }
        else
        {
            // A second registration replaces the first, so the last listener for a key wins.
            allEvent[message] = callBack;
        }
    }

    /// <summary>
    /// 移除消息
    /// </summary>
    /// <param name="message"></param>
    public static void RemoveMessage(string message)
    {
        if (allEvent.ContainsKey(message))
        {
            allEvent.Remove(message);
        }
    }
}
