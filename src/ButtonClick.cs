/*
 * Base NGUI button that, while enabled, scales itself or its parent (when isBtnPanel is set) up on
 * press and back on release. On click it runs the overridable onClick and then an optional
 * one-shot sound. UIButton's press and hover tinting is passed on only when isNeedChangeColor is
 * set.
 */
using UnityEngine;

public class ButtonClick : UIButton
{
		protected const float ratio = 1.2f;
		public bool isBtnPanel = true;
		public bool isNeedChangeColor = false;

		public ButtonType btnType = ButtonType.NORMAL;
		private AudioType SoundType = AudioType.NONE;
		
		protected Vector3 srcScale;
		void Awake ()
		{
				init ();
		}
		
		protected virtual void init ()
		{
				if (isBtnPanel) {
						// Captured once, before any tween runs, so every release returns to this
						// scale and not to a half-tweened one.
						srcScale = transform.parent.localScale;
				} else {
						srcScale = transform.localScale;
				}
		}
		
		void OnClick ()
		{
				onClick ();
				playSound ();
		}

		public virtual void onClick ()
		{
				
		}

		private void playSound ()
		{
				if (SoundType != AudioType.NONE) {
						SoundManager.PlayOneShotSound (SoundType, 1f);
				}
		}

		protected virtual void playAnimation (bool isPressed)
		{
				ScaleAnimation animation;
				if (isBtnPanel) {
						animation = TAnimationTool.CheckComponent<ScaleAnimation> (transform.parent.gameObject) as ScaleAnimation;
				} else {
						animation = TAnimationTool.CheckComponent<ScaleAnimation> (transform.gameObject) as ScaleAnimation;
				}
		
				animation.duration = 0.15f;
				if (isPressed) {
						animation.from = srcScale;
						// Example: a rest scale of (1,1,1) grows to (1.2,1.2,1); z is always
						// forced to 1.
						animation.to = new Vector3 (srcScale.x * ratio, srcScale.y * ratio, 1);
				} else {
						// Starts from the current scale, so a release during the grow shrinks back
						// from wherever it has reached.
						animation.from = animation.transform.localScale;
						animation.to = srcScale;
				}
				animation.Play ();
		}

		public override void OnPress (bool isPressed)
		{
				if (isEnabled) {
						playAnimation (isPressed);
						if (isNeedChangeColor) {
								base.OnPress (isPressed);
						}
				}
		}
		
		public override void OnHover (bool isOver)
		{
				if (isNeedChangeColor) {
						base.OnHover (isOver);
				}
		}

		public void setAutioType (AudioType type)
		{
				SoundType = type;
		}

		public void setEnabled (bool value)
		{
				isEnabled = value;
				// The collider is switched too, so touches stop reaching the button.
				collider.enabled = value;
		}
		
		public override void UpdateColor (bool shouldBeEnabled, bool immediate)
		{
		}
}
