/*
 * Button variant that always scales its grandparent, ignoring isBtnPanel, and grows by only 3
 * percent while pressed.
 */
using UnityEngine;

public class GrandpaButtonClick : ButtonClick
{
		public GrandpaButtonClick ()
		{
		}

		protected override void init ()
		{
				// Read in Awake through the base class, before any tween changes it.
				srcScale = transform.parent.parent.localScale;
		}

		protected override void playAnimation (bool isPressed)
		{		
				ScaleAnimation animation = TAnimationTool.CheckComponent<ScaleAnimation> (transform.parent.parent.gameObject) as ScaleAnimation;
				
				animation.duration = 0.15f;
				if (isPressed) {
						animation.from = srcScale;
						// Example: a rest scale of (2,2,1) grows to (2.06,2.06,1).
						animation.to = new Vector3 (srcScale.x * 1.03f, srcScale.y * 1.03f, 1);
				} else {
						animation.from = animation.transform.localScale;
						animation.to = srcScale;
				}
				animation.Play ();
		}
}
