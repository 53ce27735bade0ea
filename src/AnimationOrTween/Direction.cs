/*
 * Play directions; Forward and Reverse are the opposite signs 1 and -1, with Toggle as 0.
 */
using LitJson;
using UnityEngine;

/*
animation播放方向
*/
namespace AnimationOrTween {
	public enum Direction
	{
		Reverse  = -1,
		Toggle  = 0,
		Forward  = 1,
	}
}
