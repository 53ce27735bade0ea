/*
 * Opens the recharge window or the recharge-over window through WindowManager.instance and passes
 * the recharge type and extra integers to that window's handler.
 */
using UnityEngine;

public class TORVORIXTool
{
	public TORVORIXTool()
	{
	
	}

    /// <summary>
    /// With params, callers can list the extra integers inline or leave them out, which passes an
    /// empty array.
    /// </summary>
    public static void showRechargePanel(RechargeType type, params int[] otherInfo) {
        GameObject go = WindowManager.instance.CreatWindow(WindowType.TORVORIXRecharge);
        TorvorixRechargeHandler handley = go.GetComponent<TorvorixRechargeHandler>();
        handley.initData(type, otherInfo);
    }

    public static void showRechargeOverPanel(RechargeType type, int[] otherInfo) {
        GameObject go = WindowManager.instance.CreatWindow(WindowType.TORVORIXRechargeOver);
        TorvorixRechargeOverHandler handley = go.GetComponent<TorvorixRechargeOverHandler>();
        handley.initData(type, otherInfo);
    }

}
