/*
 * Shows a pointing-finger sprite beside a target position and, for the click type, loops a tap
 * animation until hidden. initData picks the sprite, records the pixel-perfect scale, places the
 * finger offset from the target and starts one of two coroutines. Both coroutines share the same
 * LineAnimation and ScaleAnimation components and check isActive before each cycle. hide clears
 * the flag and stops every coroutine, so the loop ends even in the middle of a cycle.
 */
using UnityEngine;
using System.Collections;

public class FingerHandler : UIHandler {
	
	public const int FINGER_CLICK = 1;
	public const int FINGER_DRAG = 2;
	public const int FINGER_OPEN = 3;

	/// <summary>
	/// Scale captured after MakePixelPerfect; each press animation shrinks to 0.8 of it and returns
	/// to it.
	/// </summary>
	private Vector3 oldScale;
	private bool isActive;

	public void initData( int type, Vector3 position, bool isLongPress = false) {
		transform.GetComponent<UISprite> ().spriteName = "Finger"+type;
		transform.GetComponent<UISprite> ().MakePixelPerfect ();

		oldScale = transform.localScale;

		// The finger rests 100 right and 50 down from the target; the slide animations move
		// between this point and the target itself.
		transform.localPosition = position + new Vector3(100 , -50);


		gameObject.SetActive (true);
		isActive = true;

		// Only type 1 (FINGER_CLICK) animates; drag and open fingers stay still at the offset
		// point.
		if (type == 1) {
			if (isLongPress) {
				StartCoroutine (showLongClickEffect (position));
			} else {
				StartCoroutine (showClickEffect (position));
			}
		}

	}

	/// <summary>
	/// One cycle slides in, taps twice with a 0.1 s gap, pauses 0.2 s, slides out and waits 2 s
	/// before repeating.
	/// </summary>
	IEnumerator showClickEffect(Vector3 position){

		LineAnimation lineAni = transform.GetComponent<LineAnimation> ();

		ScaleAnimation scaleAni = transform.GetComponent<ScaleAnimation> ();

		while (isActive) {

 			lineAni.from = position + new Vector3(100 , -50);
			lineAni.to = position;
			yield return StartCoroutine( lineAni.YieldPlay() )  ;

			scaleAni.from = oldScale;
			scaleAni.to = oldScale * 0.8f;
			yield return StartCoroutine( scaleAni.YieldPlay() ) ;

			scaleAni.from = oldScale * 0.8f;
			scaleAni.to = oldScale;
			yield return StartCoroutine( scaleAni.YieldPlay() ) ;

			yield return new WaitForSeconds (0.1f);

			scaleAni.from = oldScale;
			scaleAni.to = oldScale * 0.8f;
			yield return StartCoroutine( scaleAni.YieldPlay() ) ;
			
			scaleAni.from = oldScale * 0.8f;
			scaleAni.to = oldScale;
			yield return StartCoroutine( scaleAni.YieldPlay() ) ;

			yield return new WaitForSeconds(0.2f);
			
			lineAni.from = position  ;
			lineAni.to = position + new Vector3(100 , -50) ;
			yield return StartCoroutine( lineAni.YieldPlay() )  ;
			
			yield return new WaitForSeconds(2f);

		}
		
	}


	/// <summary>
	/// Like the click cycle, but a single press is held shrunk for 0.5 s before releasing.
	/// </summary>
	IEnumerator showLongClickEffect(Vector3 position){
		
		LineAnimation lineAni = transform.GetComponent<LineAnimation> ();
		
		ScaleAnimation scaleAni = transform.GetComponent<ScaleAnimation> ();
		
		while (isActive) {

			lineAni.from = position + new Vector3(100 , -50);
			lineAni.to = position;
			yield return StartCoroutine( lineAni.YieldPlay() )  ;
			
			scaleAni.from = oldScale;
			scaleAni.to = oldScale * 0.8f;
			yield return StartCoroutine( scaleAni.YieldPlay() ) ;
			
			yield return new WaitForSeconds(0.5f);
		
			scaleAni.from = oldScale * 0.8f;
			scaleAni.to = oldScale;
			yield return StartCoroutine( scaleAni.YieldPlay() ) ;
			
			yield return new WaitForSeconds(0.2f);
			
			lineAni.from = position  ;
			lineAni.to = position + new Vector3(100 , -50) ;
			yield return StartCoroutine( lineAni.YieldPlay() )  ;
			
			yield return new WaitForSeconds(2f);

		}
		
	}

	public override void hide ()
	{
		isActive = false;
		StopAllCoroutines ();
		gameObject.SetActive (false);
	}

	protected override void playSound ()
	{

	}
}
