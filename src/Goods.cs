/*
 * Base component for board objects. It places itself on the grid from a Point, adds a shadow, and
 * sends action requests through PlayAction to virtual Play* hooks that subclasses override.
 * PlayAction runs a request only while action is Normal and isLock is false. Some hooks and
 * coroutines set action back to Normal when they finish. Join must be called after creation, and
 * its steps run in an order that later steps rely on. The cached effect, shadow and ice objects
 * are destroyed together with the object in PlayDestory, and per-frame logic reaches OnUpdate only
 * while isActivity is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Goods : MonoBehaviour
{
	public GoodsType goodsType ;
	/// <summary>
	/// Current action and the gate for PlayAction: any value other than Normal blocks further
	/// requests until something resets it.
	/// </summary>
	public GoodsActionType action = GoodsActionType.Normal ;
	/// <summary>
	/// Last requested action, used to keep Marked and CancelMarked from replaying; it starts as
	/// CancelMarked, so the first Marked request plays.
	/// </summary>
	public GoodsActionType lastState = GoodsActionType.CancelMarked ;
	public delegate void DTouchRole() ;

	/// <summary>
	/// Optional callback invoked by TouchRole; when it is null, TouchRole does nothing.
	/// </summary>
	public DTouchRole touchRole ;
	
	public Point point;
	public BornWay bornWay = BornWay.other ;
	public bool isActivity = false;
	
	//cache
	public GameObject effect ;
	public GameObject shadow ;
	public GameObject ice ;

	public float awakeTime = 3f;
	public bool isLock = false;
	
	public void TouchRole ()
	{
		if (touchRole != null) {
			
			touchRole ();
		}
	}
	
	
	public virtual void ChangePosition (Point point)
	{
		// Moves the transform first and then records the grid point, so point always matches the
		// last position set here.
		gameObject.transform.localPosition = MagicTool.GetPositionFromPoint (point) ;
		this.point = point ;
	}
	
	public virtual void Join (Point point, BornWay bornWay)
	{
		// bornWay is assigned before Clear, because Clear reads it to decide whether to remove the
		// collider.
		ChangePosition (point) ;
		HandleFirstAppear();
		this.bornWay = bornWay ;
		ShowShadow() ;
		Clear() ;
	}
	
	public virtual void HandleFirstAppear()
	{
		// Special maps skip the first-appearance check entirely.
		if(DataManager.mapData.isSpecial == 1) {
			return ;
		}
		
		// Only goods whose same-type group is 2 or 3 are considered; the sign window is broadcast
		// only when DataManagerTool reports this as the first appearance of the type.
		if(PropTool.getGoodSameType((int)goodsType) == 3 || PropTool.getGoodSameType((int)goodsType) == 2)
		{
			if(DataManagerTool.HandleFirstAppearGoods((int)goodsType)) {
				UIEvent.BrodcastAppearMonsterSignWindow((int)goodsType);
			}
		}
	}
	
	public virtual void ShowShadow (float scale = 0.04f)
	{
		// A new shadow is created on each call and parented under this object, then raised 0.01
		// above it and uniformly scaled; the default is 0.04.
		shadow = GameObjectTool.CreatGameObject(AllNeedCreatType.SHADOW);
		shadow.transform.parent = transform ;
		GameObjectTool.SetObjectTransform(shadow.transform,new Vector3(0,0.01f,0),Vector3.zero,Vector3.one * scale) ;
	}
	
	void Clear ()
	{
		// Pieces born from the player's own role lose their BoxCollider, so they no longer take
		// collider hits.
		if (bornWay ==  BornWay.ownRole) {
			
			if (gameObject.GetComponent<BoxCollider>() != null) {
				
				Destroy (gameObject.GetComponent<BoxCollider>()) ;
			}
		}
	}
	
	void Update ()
	{
		// isActivity is false by default and GameOver clears it, so OnUpdate only runs while a
		// subclass or manager has switched it on.
		if (isActivity) {
			OnUpdate();
		}
	}
	
	public virtual void OnUpdate ()
	{
		
	}
	
	public virtual void PlayAction (GoodsActionType actionType, Point p = null, Point beginPoint = null)
	{
		// Requests are dropped while another action is in progress or the piece is locked; this is
		// why PlayPickUp resets action before requesting Destory.
		if (action != GoodsActionType.Normal || isLock) {
			
			return ;
		}
		
		// action is set before the hook runs, so a hook that finishes synchronously and resets
		// action to Normal takes effect.
		action = actionType ;

		switch(actionType)
		{
		
			case GoodsActionType.Checked:
			PlayChecked() ;
			break ;
			
			case GoodsActionType.Born:
			PlayBorn() ;
			break ;
			
			case GoodsActionType.Normal:
			PlayStand() ;
			break ;
			
			case GoodsActionType.Move:
			PlayMove() ;
			break ;
			
			case GoodsActionType.Attack:
			PlayAttack(p) ;
			break ;
			
			case GoodsActionType.Attacked:
			// Attacked runs two hooks: the box-specific reaction with the attack's origin point,
			// then the shared turn-to-face in PlayAttacked.
			PlayBoxAttacked(beginPoint);
			PlayAttacked() ;
			break ;
			
			case GoodsActionType.Hide:
			PlayHide() ;
			break ;
			
			case GoodsActionType.Destory:
			if(goodsType == GoodsType.MONSTER_ROBBER)
			{
				HMessage.BroadcastMessage("goods_destory",null);
			}
			PlayDestory() ;
			break ;

			case GoodsActionType.Marked:

			// Repeated Marked requests play the marked effect only once; CancelMarked plays only
			// if the last request was Marked.
			if(lastState != GoodsActionType.Marked)
			{
				PlayMarked() ;
			}
			break;

			case GoodsActionType.CancelMarked:

			if(lastState == GoodsActionType.Marked)
			{
				PlayCancelMarked();
			}
			break;
			
			case GoodsActionType.PickUp:
			PlayPickUp() ;
			break;
			
			
		}
		// Recorded for every request that passes the gate, even when the chosen hook did nothing.
		lastState = actionType;
	}
	
	public virtual void PlayChecked ()
	{
		
	}
	
	public virtual void PlayBorn ()
	{
		
	}
	
	public virtual void PlayStand ()
	{
		
	}
	
	public virtual void PlayMove ()
	{
		
	}
	
	public virtual void PlayAttack (Point p)
	{
		
	}
	
	public virtual void PlayBoxAttacked (Point beginPoint = null)
	{
		
	}

	public virtual void PlayAttacked ()
	{
		// Sets the rotation to the MDirection whose integer value is the negation of the player
		// role's current move direction.
		GameObjectTool.SetRotation(gameObject,(MDirection)(-(int)GameLogic.instance.roleManager.mRole.moveTool.dir));
	}
	
	public virtual void PlayHide ()
	{
	}

	public virtual void PlayMarked ()
	{
	}
	
	public virtual void PlayCancelMarked ()
	{
		
	}
	
	public virtual void PlayPickUp()
	{
		SoundManager.PlayOneShotSound(AudioType.捡物品,1f);
		// Cloth, iron and crystal are counted in the level's temporary reward table, starting at 1
		// on the first pickup; every other type goes straight into the player's goods.
		if(goodsType == GoodsType.PROP_CLOTH || goodsType == GoodsType.PROP_IRON || goodsType == GoodsType.PROP_CRYSTAL)
		{
			if (!GameLogic.instance.gameOverManager.taskData.tempReward.ContainsKey(goodsType))
			{
				GameLogic.instance.gameOverManager.taskData.tempReward.Add(this.goodsType, 1);
			}
			else
			{
				GameLogic.instance.gameOverManager.taskData.tempReward[this.goodsType]  += 1;
			}
		}
		else
		{
			DataManager.instance.UpdataPlayerGoods(goodsType,1) ;
		}
		GameLogic.instance.gameOverManager.AddScore(PointItem.COLLECT_PROP,goodsType,transform.position);
		// Resets the gate so that the following Destory request is not dropped; it is still
		// dropped if the piece is locked.
		action = GoodsActionType.Normal ;
		PlayAction(GoodsActionType.Destory);
	}
	
	public virtual void GameOver ()
	{
		isActivity = false ;
		// Stops coroutines such as the ice flash; Update stops calling OnUpdate from here on.
		StopAllCoroutines() ;
	}
	
	public virtual void PlayDestory ()
	{
		if (effect != null) {
			
			Destroy(effect) ;
		}
		
		// shadow
		if (shadow != null) {
			
			Destroy (shadow);
		}
		
		if(ice != null)
		{
			Destroy(ice) ;
		}
		
		// Destroy is deferred to the end of the frame, so code after this call in the same frame
		// still sees the object.
		Destroy (gameObject) ;
	}
	
	/// <summary>
	/// Plays a clip on o's Animation with a crossfade and returns its play time in seconds: the
	/// clip length divided by the absolute speed. Normal maps to "stand01"; other types use the
	/// lowercased enum name, so Attack plays "attack". A 1.2 s clip at speed 2 or -2 returns 0.6.
	/// </summary>
	public virtual float ShowAniamtion (GameObject o, GoodsActionType currentType, bool isLoop = false, float speed = 1f)
	{
		Animation anim = o.animation;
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
			
			default:
			animationName = currentType.ToString().ToLower() ;
			break ;
		}
		anim.CrossFade(animationName);
		anim[animationName].speed = speed ;
		return anim.GetClip(animationName).length/Mathf.Abs(speed);
		
	}
	
	public virtual void StopAniamtion (GameObject o)
	{
		if (o != null) 
		{
			if(o.animation.isPlaying)
			{
				o.animation.Stop ();
			}
			
		}
		
	}

    public bool IsAniamtionPlaying(GameObject o)
    {
        return o.animation.isPlaying;
    }

    public IEnumerator PlayFlashAnimation(GameObject o, int times, float duration = 0.15f, float endValue = 1)
    {
        // The colour is read from the shared material and then written to a per-renderer material
        // instance, which becomes the renderer's shared material.
        Color itemColor = o.renderer.sharedMaterial.GetColor("_Color");
        Material mat = o.renderer.material;

        // Runs times*2-1 steps. Alpha is 1-(-1)^i, giving 2 on odd steps and 0 on even steps. For
        // example, times=3 at 0.15 s takes 5 steps, or 0.75 s, before alpha is set to endValue.
        for (int i = 1; i < times * 2; i++)
        {
            itemColor.a = 1 - Mathf.Pow(-1, i);
            mat.color = itemColor;
            o.renderer.sharedMaterial = mat;
            yield return new WaitForSeconds(duration);
        }

        itemColor.a = endValue;
        o.renderer.sharedMaterial.SetColor("_Color", itemColor);

    }
    public IEnumerator PlayICEGameObject(float time = 3, int times = 6, float flashDuration = 0.15f)
    {
        ice = GameObjectTool.CreatGameObject(AllNeedCreatType.BOX_ICE);
        ice.transform.parent = GameLogic.instance.parentEffect;
        // The ice goes under the shared effect parent rather than this piece, so it stays put if
        // the piece moves, and PlayDestory must remove it separately.
        GameObjectTool.SetGameObjectPosition(ice, point);
        // The display timer does not start until the game leaves its stopped state.
        yield return StartCoroutine(WaittingStopDone());
        yield return new WaitForSeconds(time);
        // Toggles visibility once per step. With the defaults (6 toggles, 0.15 s) the ice blinks
        // for 0.9 s after a 3 s hold, and it ends in its original state before it is destroyed.
        for (int i = 0; i < times; i++)
        {
            ice.SetActive(!ice.activeSelf);
            yield return new WaitForSeconds(flashDuration);
        }
        Destroy(ice);
    }
    public IEnumerator WaittingStopDone()
    {
        while (GameLogic.instance.isStop)
        {
            // Polls once per frame while the game is stopped; it finishes at once if the game is
            // not stopped.
            yield return new WaitForEndOfFrame();
        }
    }
    /// <summary>
    /// Writes to the shared material, so every renderer using that material changes alpha too.
    /// </summary>
    public void SetGameObjectAlpha(GameObject o, float alpha = 1f)
    {
        Color itemColor = o.renderer.sharedMaterial.GetColor("_Color");
        itemColor.a = alpha;
        o.renderer.sharedMaterial.SetColor("_Color", itemColor);
    }
	
	public void PlayRandomStandAnimation(int count = 2, int fixIndex = -1)
	{
		
		if(fixIndex == -1)
		{
			// Builds an enum name such as "Stand02", and ShowAniamtion lowercases it to the looped
			// clip "stand02". fixIndex -1 draws the number with MagicTool.GetRandomNumber(1,
			// count).
			ShowAniamtion(gameObject,MagicTool.ParseToEnum<GoodsActionType>("Stand0"+MagicTool.GetRandomNumber(1,count)),true) ;
		}
		else
		{
			ShowAniamtion(gameObject,MagicTool.ParseToEnum<GoodsActionType>("Stand0"+fixIndex),true) ;
		}
	}
	public virtual void LockGoods()
	{
		isLock = true;
	}
	public virtual void CanncelLockGoods()
	{
		isLock = false;
	}
	
	public virtual void AddGoodsScore(PointItem item = PointItem.COLLECT_PROP)
	{
		GameLogic.instance.gameOverManager.AddScore(item,goodsType,transform.position);
	}
	
	public void NoDetoryHide()
	{
		// Moves the object far off-board at (100,100,100) instead of destroying it, so it keeps
		// its state and can be brought back.
		GameObjectTool.SetObjectPosition(gameObject,100 , 100 , 100) ;
	}
}
