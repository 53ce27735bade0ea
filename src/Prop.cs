/*
 * Collectible item. After joining it plays a birth effect, and items of type 4000 to 4999 bob up
 * and down forever while their shadow grows and shrinks with the height. Its own ShowAniamtion
 * drives the first child's Animation and reopens the action gate. GameOver does nothing, so props
 * keep their coroutines after the game ends. PlayDestory stops the bobbing before destroying the
 * item and its parts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Prop : Goods
{
	/// <summary>
	/// Maps each contained goods type to a count.
	/// </summary>
	public Dictionary<GoodsType,int> containProps = new Dictionary<GoodsType,int>();
	
	public float animationSpeed = 1f;
	public bool isForever ;
	public int life ;
	public int energy;
	public int coin;
	
	//move
	int direction = 1 ;
	float disY = 0.1f;
	float shadowScale = 0.008f;

	public override void Join (Point point, BornWay bornWay)
	{
		base.Join (point, bornWay);
		PlayBorn();
	}
	
	public override void GameOver ()
	{
	}
	
	/// <summary>
	/// The shadow is moved under the shared effect parent, so it stays in place while the prop bobs
	/// and is scaled in MoveUpDown instead.
	/// </summary>
	public override void ShowShadow (float scale = 0.04f)
	{
		
		base.ShowShadow (scale) ;
		shadow.transform.parent = GameLogic.instance.parentEffect ;
	
	}
	
	public override void PlayBorn ()
	{
		// Integer division picks the type range, so for example 4005/1000 is 4 and gets the ground
		// effect and bobbing, while 3999 does not.
		if ((int)goodsType / 1000 == 4) {
			effect = GameEffect.instance.CreatParticalEffect(AllNeedCreatType.EFFECT_GROUNDPROP,transform,point) ;
			StartCoroutine(MoveUpdownAnimation()) ;
		}
	}
	
	public override void PlayDestory ()
	{
		// Stops the bobbing loop first, so that it no longer rescales the shadow that is about to
		// be destroyed.
		StopAllCoroutines() ;
		base.PlayDestory() ;
	}
	
	/// <summary>
	/// Takes three arguments, so calls with three arguments on a Prop or subclass use this version.
	/// It stops the first child's Animation and plays the clip outright instead of crossfading, and
	/// it uses the animationSpeed field. Hit, Shot and Attack choose a b- or g-prefixed clip
	/// depending on whether the main role is ROLE_BOY.
	/// </summary>
	public float ShowAniamtion (GameObject o, GoodsActionType currentType, bool isLoop = false)
	{
		Animation anim = o.transform.GetChild(0).animation;
		anim.Stop () ;
		string animationName = string.Empty ;
		
		if(isLoop)
		{
			anim.wrapMode = WrapMode.Loop;
		}
		else
		{
			anim.wrapMode = WrapMode.Once ;
		}
		
		switch(currentType)
		{
			case GoodsActionType.Normal:
			animationName = "stand01" ;
			break ;
			
			case GoodsActionType.OpenTresure:
			animationName = "open" ;
			break ;
			
			case GoodsActionType.Hit:
			if(DataManager.playerData.mainRoleType == GoodsType.ROLE_BOY)
			{
				animationName = "bhit" ;
			}
			else
			{
				animationName = "ghit" ;
			}
			break;
			
			case GoodsActionType.Shot:
			if(DataManager.playerData.mainRoleType == GoodsType.ROLE_BOY)
			{
				animationName = "bshot" ;
			}
			else
			{
				animationName = "gshot" ;
			}
			break;
			
			
			case GoodsActionType.Attack:
			if(DataManager.playerData.mainRoleType == GoodsType.ROLE_BOY)
			{
				animationName = "battack" ;
			}
			else
			{
				animationName = "gattack" ;
			}
			break;
			
			default:
			animationName = currentType.ToString().ToLower() ;
			break ;
		}
		anim.Play(animationName);
		// The action is reset as soon as the clip starts, so PlayAction accepts a new request
		// while this clip plays.
		action = GoodsActionType.Normal ;
		anim[animationName].speed = animationSpeed ;
		// The play time is the clip length divided by |animationSpeed|; a 0.8 s clip at speed 1
		// returns 0.8.
		return anim.GetClip(animationName).length/Mathf.Abs(animationSpeed);
		
	}
	
	public IEnumerator YieldWaitPlayOver(GameObject o)
	{
		// Checks once per frame, ending on the first frame where o's Animation is not playing.
		while(o.animation.isPlaying)
		{
			yield return new WaitForEndOfFrame() ;
		}
	}
	
	public IEnumerator MoveUpdownAnimation()
	{
		// The resting height is taken when the loop starts and is the lowest point of the bob.
		float oy = transform.localPosition.y;

		while(true)
		{
			MoveUpDown(oy) ;
			yield return new WaitForEndOfFrame() ;
		}
	}
	
	void MoveUpDown(float oy)
	{
		Vector3 currentPosition = transform.localPosition;
		// Moves disY per second, 0.1 by default, so each rise or fall takes about one second.
		float move = direction * Time.deltaTime * disY ;

		transform.localPosition = new Vector3(currentPosition.x,currentPosition.y + move,currentPosition.z) ;
		if(shadow != null)
		{
			// The shadow scale is 0.008 plus a tenth of the prop's local y, for example 0.013 at
			// y=0.05, so the shadow changes size as the prop rises and falls.
			shadow.transform.localScale = new Vector3 (shadowScale + transform.localPosition.y * 0.1f,
				                                          shadowScale + transform.localPosition.y * 0.1f,
				                                          shadowScale + transform.localPosition.y * 0.1f);
		}
			
	
		
		if(direction == 1)
		{
			// The direction flips only after the height passes the limit, so the peak can
			// overshoot oy+disY by one frame's move.
			if(transform.localPosition.y > oy + disY)
			{
				direction = -1 ;
			}
		}
		else if (direction == -1)
		{
			if(transform.localPosition.y <= oy)
			{
				direction = 1 ;
			}
		}
	}
}
