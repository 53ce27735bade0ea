/*
 * A package slot that keeps the base click and server-message behaviour, then tells the
 * PackageHandler four parents up to select this slot or to refresh after an action.
 */
using UnityEngine;

/// <summary>
/// 背包物品的处理类只可能使用和出售
/// </summary>
public class PackagePropItemHandler:PropItemHandler {
	public override void BackGroudOnClick (GameObject btn)
	{
		base.BackGroudOnClick (btn);
		transform.parent.parent.parent.parent.GetComponent<PackageHandler>().select(transform);
	}
	public override void action (PropOperType type)
	{
		base.action (type);
		transform.parent.parent.parent.parent.GetComponent<PackageHandler>().refresh();
	}
}
