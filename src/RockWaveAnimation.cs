/*
 * Rocks an object left and right around its starting x while tilting it in proportion to the
 * offset. After rocking it rests at the start pose for waitTime seconds, then starts again. Start
 * records the rest pose. Update alternates between a wait phase and a move phase that counts edge
 * bounces until rockNum full swings, two bounces each, are done. stopRock restores the pose and
 * disables the component; startRock resets the counters and re-enables it.
 */
using UnityEngine;

public class RockWaveAnimation : MonoBehaviour
{

	
	public float speed = 60f; //每帧航时量
	public float xShift; //横坐标左右偏移的量
	public float rShift;//角度左右偏移的量
	private float oldX;
	private Quaternion oldRotation;
	private int currentRockNum;
	public float waitTime = 3f;
	private float currentWaitTime;
	private bool isWait;
	public int rockNum = 3;
	private bool isForward = true;


	// Use this for initialization
	
	void Start(){
		oldX = transform.localPosition.x;
		oldRotation = transform.localRotation;
	}

	// Update is called once per frame
	void Update( ){


		if (isWait) {
		
			currentWaitTime += Time.deltaTime;

			if (currentWaitTime >= waitTime) {
			
				currentWaitTime = 0;

				isWait = false;
			
			}
		
		} else {



			float x;

			Vector3 oldPosition= transform.localPosition ;




			if(isForward){
			
				x = transform.localPosition .x + Time.deltaTime * speed;

				// Overshooting the right edge reflects the excess back. With oldX 0, xShift 10 and
				// x 13, the new x is 7 and the direction flips. The inner check reflects again if
				// a single large step crossed both edges.
				while(x > oldX + xShift){//如果向右偏移量过大
				
					x = (2 * (oldX + xShift) - x);

					isForward = !isForward;
					currentRockNum ++;

					if(x < oldX - xShift){
					
						x = (2 * (oldX - xShift) - x);

						isForward = !isForward;
						currentRockNum ++;
					}
				
				}
			
			}else{
			
				x = transform.localPosition .x - Time.deltaTime * speed;

				while(x < oldX - xShift){
					
					x =  2 * (oldX - xShift) - x;
					
					isForward = !isForward;
					currentRockNum ++; //又给加一次
					
					if(x > oldX + xShift){
						
						x =  2 * (oldX + xShift) - x;
						
						isForward = !isForward;
						currentRockNum ++; //又给加一次
						
					}
					
				}

			}

			transform.localPosition =new Vector3( x,oldPosition.y,oldPosition.z ) ;

			// The tilt scales linearly with the offset: at x = oldX + xShift the z angle is rShift
			// above the rest angle, and at oldX it is the rest angle.
			transform.localRotation = Quaternion.Euler(oldRotation.eulerAngles.x ,oldRotation.eulerAngles.y ,oldRotation.eulerAngles.z + rShift * (x-oldX)/xShift  );


			if(currentRockNum >= rockNum * 2){
			
				isWait = true;
				currentRockNum = 0;
				transform.localPosition = new Vector3( oldX,oldPosition.y,oldPosition.z ) ;
				transform.localRotation = oldRotation;
			
			}


		}
	
	}
	public void stopRock(){
	
		Vector3 oldPosition= transform.localPosition ;
		transform.localPosition = new Vector3( oldX,oldPosition.y,oldPosition.z ) ;
		transform.localRotation = oldRotation;
		this.enabled = false ;

	}
	public void startRock(){

		isWait = false;
		currentRockNum = 0;
		currentWaitTime = 0;
		this .enabled = true ;
		
	}
}
