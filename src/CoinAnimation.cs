/*
 * Tween that counts an integer label from one value to another, abbreviating values of a million
 * or more, and plays a short run of coin sounds when it starts. Its static helpers instead attach
 * a ScaleAnimation and run it.
 */
using System.Collections;
using UnityEngine;

public class CoinAnimation : TTweenAnimation
{
		public int from;
		public int value;
		public int to = 100;
		public bool needAbbreviatedValue = true;

		public CoinAnimation ()
		{

		}

		protected override void TweenPlayIntervarl (float value)
		{
				// value is tween progress; counting from 200 to 1200, a progress of 0.5 gives 700.
				setValue (from + (to - from) * value);
		}

		public void setValue (float value)
		{
				int coinvalue = (int)value;
				this.value = coinvalue;
				string str;
				if (coinvalue >= 1000000 && needAbbreviatedValue) {
						// Integer division: 2,345,678 shows as 234 followed by the localized
						// suffix.
						str = (coinvalue / 10000) + LanguageResources.get ("TEN_THOUSAND");
				} else {
						str = coinvalue + string.Empty;
				}
				transform.GetComponent<UILabel> ().text = str;
		}

		public override void Play ()
		{
				if (from == to) {
						return;
				}
				Play (0);
				// Runs on the WindowManager, so the sound sequence belongs to that object rather
				// than this one.
				WindowManager.instance.StartCoroutine (playSound ());
		}

		IEnumerator playSound ()
		{
				SoundManager.PlayOneShotSound (AudioType._金币栏加金币, 1f);
				yield return new WaitForSeconds (0.1f);
				SoundManager.PlayOneShotSound (AudioType._金币栏加金币, 1f);
				yield return new WaitForSeconds (0.1f);
				SoundManager.PlayOneShotSound (AudioType._金币栏加金币, 1f);
				yield return new WaitForSeconds (0.1f);
				SoundManager.PlayOneShotSound (AudioType._金币栏加金币, 1f);
		}

		public static void SPlay (GameObject o, float duration, Vector3 from, Vector3 to, TAnimation.TFramedAnimationCallBack onFinished = null)
		{
				// The default curve rises from 0 to 1 with slope 1 at both ends, a linear ramp,
				// and does not loop.
				SPlay (o, new AnimationCurve (new Keyframe (0, 0, 0, 1), new Keyframe (1, 1, 1, 0)), false, duration, from, to, onFinished);
		}

		public static void SPlay (GameObject o, AnimationCurve animationCurve, bool isLoop, float duration, Vector3 from, Vector3 to, TAnimation.TFramedAnimationCallBack onFinished = null)
		{
				// AddComponent, so each call adds another ScaleAnimation to o.
				ScaleAnimation animation = o.AddComponent<ScaleAnimation> ();
				animation.animationCurve = animationCurve;
				animation.isLoop = isLoop;
				animation.duration = duration;
				animation.from = from;
				animation.to = to;
				animation.finishedCallBack = onFinished;
				TTweenAnimation.SPlay (animation);
		}

}
