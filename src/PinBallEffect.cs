/*
 * Makes an object hop repeatedly with squash and stretch. Each cycle runs one hop per jumpHeight
 * entry and then waits duration seconds. setEnable toggles the hopping, while stop and start form
 * an outer switch that overrides it. Turning off and stopping both snap the object back to the
 * position and scale recorded in init.
 */
using System.Collections;
using UnityEngine;

public class PinBallEffect : MonoBehaviour
{
		private const int STOP = 0;
		private const int ON = 1;
		
		public Vector3 scaleRatio = new Vector3(0.9f,1.1f,1);
		public float scaleAnimationDuration = 0.25f;
		public float duration = 2f;	
		public float[] jumpHeight = new float[]{60,40};
		
		public LineAnimation lineAnimation;
		
		private Vector3 oldScale;
		private Vector3 oldPosition;
		
		private bool mStart;
		/// <summary>
		/// Begins ON, so the start call from OnEnable does nothing until stop has been called.
		/// </summary>
		private int state = ON;
		private bool enable;
		
		private bool hasInit = false;
		
		private void Start(){
			init();
		}

		private void init(){
			if(!hasInit){
				oldScale = transform.localScale;
				oldPosition = transform.localPosition;
				LineAnimation la = TAnimationTool.CheckComponent<LineAnimation>(gameObject) as LineAnimation;
				// One hop lasts two scale tweens, so the default 0.25 gives 0.5 seconds.
				la.duration = scaleAnimationDuration * 2;
				ScaleAnimation sa = TAnimationTool.CheckComponent<ScaleAnimation>(gameObject) as ScaleAnimation;
				sa.duration = scaleAnimationDuration;
				hasInit = true;				
			}	
		}
		
		private void OnEnable(){
			start();
		}
		
		public void setEnable(bool value){
			if(state == STOP){
				return;
			}
			if(enable == value){
				return;
			}
			enable = value;
			if(enable){
				// Started by name so that StopCoroutine with the same name can end it.
				StartCoroutine("showMainBtnEffect");	
			}else{
				StopCoroutine("showMainBtnEffect");
				transform.localPosition = oldPosition;
				transform.localScale = oldScale;
			}
		}
		
		public void stop(){
			if(state == STOP){
				return;
			}
			state = STOP;
			if(!hasInit){
				return;
			}
			StopCoroutine("showMainBtnEffect");
			transform.localPosition = oldPosition;
			transform.localScale = oldScale;
		}
		
		public void start(){
			if(state == ON){
				return;
			}
			state = ON;
			if(!hasInit){
				return;
			}
			
			if(enable){
				StartCoroutine("showMainBtnEffect");	
			}
		}
		
		IEnumerator showMainBtnEffect ()
		{
				// Covers setEnable being called before Start.
				init();
				while (enable) {
						LineAnimation lineAni = transform.GetComponent<LineAnimation>();
						ScaleAnimation scaleAni = TAnimationTool.CheckComponent<ScaleAnimation>(gameObject) as ScaleAnimation;
						for (int i = 0; i < jumpHeight.Length; i++) {
								// Later hops squash less. Heights 60 and 40 give ratios 1 and
								// about 0.67, so the default (0.9,1.1,1) becomes about
								// (0.93,1.07,1) on the second hop.
								float jumpRatio = jumpHeight[i] / jumpHeight[0];
								Vector3 currentScaleRaito = (scaleRatio - Vector3.one) * jumpRatio + Vector3.one;
								lineAni.from = oldPosition;
								lineAni.to = transform.localPosition + new Vector3(0, jumpHeight[i], 0);
								scaleAni.from = oldScale;
								scaleAni.to = UITool.multiply(oldScale, currentScaleRaito);
								// Grow and shrink each take half the hop, and the line tween is
								// not awaited, so both run side by side.
								scaleAni.duration = lineAni.duration / 2;
								lineAni.Play();
								yield return WindowManager.instance.StartCoroutine(scaleAni.YieldPlay());
								scaleAni.from = UITool.multiply(oldScale, currentScaleRaito);
								scaleAni.to = oldScale;
								yield return WindowManager.instance.StartCoroutine(scaleAni.YieldPlay());
						}
						yield return new WaitForSeconds(duration);
				}
		}
}
