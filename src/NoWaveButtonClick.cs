/*
 * Behaves like ButtonClick but never plays the press scale animation.
 */
using UnityEngine;

public class NoWaveButtonClick : ButtonClick
{
		protected override void playAnimation (bool isPressed)
		{
		}
}
