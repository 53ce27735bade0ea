/*
 * Opens the shared prop box with NULL, so the item can be inspected but offers no operation.
 */
using UnityEngine;


/// <summary>
/// 可以被点击 但是不能操作物品的处理类
/// </summary>
public class NoOperPropItemHandler:PropItemHandler {
	public override void showPropBox ()
	{
		GameObject propBox = WindowManager.instance.ShowWindow(WindowType.propBox);
		propBox.GetComponent<PropBoxHandler>().initData(this,PropOperType.NULL);
	}
}
