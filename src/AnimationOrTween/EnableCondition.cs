/*
 * Whether to activate the object first before playing (1) or do nothing (0).
 */
using LitJson;
using UnityEngine;

/*
animation预激活状态
*/
namespace AnimationOrTween {
	public enum EnableCondition
	{
		DoNothing  = 0,
		EnableThenPlay  = 1,
	}
}
