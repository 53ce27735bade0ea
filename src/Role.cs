/*
 * Drives one on-map character. It is either the player's main role, which walks to a clicked cell
 * and then carries out a stored purpose, or the companion role, which walks itself along the map's
 * road points until it reaches the exit. Callers set purpose and hitPoint through MovePurpose and
 * then call Move. MoveTool walks the path and calls CallMoveEnd on arrival, which dispatches to
 * hit, attack, shot, treasure and other actions. Action coroutines time their effects as fractions
 * of the clip length that ShowRoleAniamtion returns. The isBusy, isDead and isCG flags are shared
 * by movement, damage, death and rebirth to decide which requests are ignored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Role : Goods {

	public MoveTool moveTool;							//移动脚本
	public int speed = 5;                                 //移动速度
	public RolePurpose purpose;							//角色如果要操作请首先赋值此属性
	public Point hitPoint;								//如果角色需要打地洞或者攻击某点，请指向某点
	public RoleAnimationType aniType;									//记录当前播放动画状态
	/// <summary>
	/// Set while rebirth, being attacked, opening treasure, flying or dying runs; Move and
	/// MovePurpose ignore requests while it is true.
	/// </summary>
	private bool isBusy;                                        //角色忙碌状态

	public bool role2MoveReady = true;                    //role2可以动作了
    private Point lastHitPoint = new Point(-1, -1);   //上一次目的地位置 -1 -1 表示无效
    private RolePurpose lastPurpose;                            //角色最后一次动作类型
    private bool isCanCheckMove = true;                             //标记，角色2 是否可以开始检查新的最短移动路径

	/// <summary>
	/// Scene objects for the equipment, created as children by InitEqupment and EqupmentShield; the
	/// fields with a trailing underscore below cache their components.
	/// </summary>
	public GameObject weapon;
	public GameObject bowarrow;
	public GameObject spear;
	public GameObject shield;
	
	public Weapon weapon_;
	public Bowarrow bowarrow_;
	public Spear spear_;

	private LitJson.JsonData data;						//私有jsondata，作为消息广播的参数使用，可以自由赋值
	/// <summary>
	/// Index into DataManager.mapData.roadPoints of the last road point chosen as a target; it
	/// starts at 0 and only increases, so the companion never targets an earlier road point.
	/// </summary>
	private int companionRoleMovePosition;				//记录角色走到什么位置了
	private GameObject clickRoleSign;

	/// <summary>
	/// Set by Dead, IReBorn and ShowWin; while true BreakMove leaves the current walk running.
	/// Cleared by ReBornEffect or BreakCG.
	/// </summary>
	public bool isCG;
	
	
	public bool isDead ;									//true表示在死亡动画或 重生动画，此时不可能活动，OnTrigger不侦听

	/// <summary>
	/// The trigger belongs to a child tagged PropCollider, so its parent object is what gets handed
	/// on for pickup.
	/// </summary>
	void OnTriggerEnter( Collider collider ) {
		if ( CheckColliderUse( collider ) ) {
			GameObject o = collider.gameObject.transform.parent.gameObject;
			StartCoroutine( PickUpProp( o ) );
		}
	}
	
	/// <summary>
	/// Delays the pickup by 0.1 s, then goes through RoleManager's callCollider delegate, which
	/// RoleManager.Join points at the goods manager's PickupGoods; RoleManager.Join must have run
	/// first.
	/// </summary>
	IEnumerator PickUpProp(GameObject o){
		yield return new WaitForSeconds(0.1f);
		RoleManager.instance.callCollider(o);
	}
	
	/// <summary>
	/// Accepts only PropCollider-tagged colliders whose parent carries a Goods other than BOX_BOX;
	/// a parent with no Goods component returns false.
	/// </summary>
	private bool CheckColliderUse( Collider collider ) {
		if ( !collider.gameObject.tag.Equals( "PropCollider" ) )
			return false;

		GameObject cab = collider.gameObject.transform.parent.gameObject;

		Goods goods = cab.GetComponent<Goods>();
		if ( goods != null && goods.goodsType != GoodsType.BOX_BOX ) {
			return true;
		}else
			return false;
	}


	/// <summary>
	/// Must run after point and goodsType are assigned, as RoleManager.CreatRole does, and before
	/// Move. It creates moveTool and data, and for the main role the equipment that StopAllAction
	/// and the action coroutines use. The main role is recognised by goodsType equal to the
	/// player's mainRoleType; any other role becomes the self-moving companion.
	/// </summary>
	public void Join() {
		ChangePosition( point );
		ShowShadow( 0.03f );
		BornRotation();
		moveTool = gameObject.AddComponent<MoveTool>();
		// Every finished walk, manual or automatic, comes back through CallMoveEnd.
		moveTool.callMoveEnd = CallMoveEnd;
		data = new LitJson.JsonData();
		
		clickRoleSign = transform.FindChild( "Choosed" ).gameObject;	//点中角色时显示的特效
		SetGameObjectAlpha( transform.FindChild( "Body" ).gameObject, 1f );
		if ( goodsType == DataManager.playerData.mainRoleType ) {
			InitEqupment();
			ShowRoleAniamtion( RoleAnimationType.Stand01, true );
			SetClothes( DataManager.playerData.clothesType.type );
		} else {
			speed = 3;
			Destroy( gameObject.GetComponent<Rigidbody>() );   //没有碰撞检查，物体没有通过 外部操作，接受点击事件 的能力
			Destroy( gameObject.GetComponent<BoxCollider>() );
			ShowRoleAniamtion( RoleAnimationType.Stand02, true );
			transform.FindChild( "NoChoose" ).gameObject.SetActive(false);  //没有交互
			// The companion's road-following loop runs from here until it reaches the exit.
			StartCoroutine(HandleCompanionRoleMove());
		}

	}
	
	public void ShowHideChoosedSign(bool isShow){
		clickRoleSign.SetActive(isShow);
	}


	public void ShowHideWeapon(bool isShow){
		weapon.SetActive(isShow);
	}
    
    //实例化装备[矛，弓箭，武器]
	private void InitEqupment() {

		// Spear and bow start hidden and lose the BoxCollider on their first child; the weapon
		// stays visible in its stand pose.
		spear = GameLogic.instance.goodsManager.CreatGoods( GoodsType.PROP_SPEAR, point, transform );        //矛
		GameObjectTool.ReSetTransform( spear );
		GameObjectTool.DestoryComponent<BoxCollider>(spear.transform.GetChild(0).gameObject);
		spear.SetActive(false);
		
		bowarrow = GameLogic.instance.goodsManager.CreatGoods( GoodsType.PROP_BOWARROW, point, transform ); //弓箭
		GameObjectTool.ReSetTransform( bowarrow );
		GameObjectTool.DestoryComponent<BoxCollider>(bowarrow.transform.GetChild(0).gameObject);    //销毁物体上的碰撞体！
		bowarrow.SetActive(false);

		weapon = GameLogic.instance.goodsManager.CreatGoods( DataManager.playerData.weaponType, point, transform );       //武器
		GameObjectTool.ReSetTransform( weapon );
		weapon.GetComponent<Weapon>().RefashPosition(Weapon.WeaponState.stand);
		
		weapon_ = weapon.GetComponent<Weapon>();
		spear_ = spear.GetComponent<Spear>();
		bowarrow_ = bowarrow.GetComponent<Bowarrow>();
	}


	/// <summary>
	/// Used on death: hides all three pieces, the weapon included, so IReBorn has to show the
	/// weapon again.
	/// </summary>
	private void ReSetEqupment() {
		GameObjectTool.ReSetTransform(spear);
		spear.SetActive(false);
		GameObjectTool.ReSetTransform(bowarrow);
		bowarrow.SetActive(false);
		GameObjectTool.ReSetTransform(weapon);
		weapon.SetActive(false);
	}

	/// <summary>
	/// Replaces the weapon object with a fresh one of the player's current weaponType and re-caches
	/// weapon_.
	/// </summary>
	public void UpdateWeapon () {
        Destroy(weapon);
		weapon = GameLogic.instance.goodsManager.CreatGoods( DataManager.playerData.weaponType, point, transform );
		weapon_ = weapon.GetComponent<Weapon>();
		weapon.GetComponent<Weapon>().RefashPosition(Weapon.WeaponState.stand);
	}
	
	/// <summary>
	/// Must be called before Defense, which plays the shield's attack; the shield's child collider
	/// is disabled rather than removed.
	/// </summary>
	public void EqupmentShield(){
		shield = GameLogic.instance.goodsManager.CreatGoods(GoodsType.PROP_SHIELD,point,transform);
		shield.transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
		GameObjectTool.ReSetTransform(shield);
		shield.SetActive(true);
		shield.GetComponent<Goods>().PlayAction(GoodsActionType.Normal);
	}

	/// <summary>
	/// 主角移动
	/// 此移动属于玩家操作
	/// </summary>
	/// <param name="toPoint">To point.</param>
	public void Move( Point toPoint) {
		// IsSameAction also records purpose and target, so an identical non-move request repeated
		// is dropped here.
		if ( isBusy || isDead || IsSameAction())
			return;
		//已经位于目的地了
		if (  MagicTool.Comp2Point( point, toPoint ) ) {    
			// Already on the target: the purpose runs at once through CallMoveEnd without walking.
			StopAllAction();
			CallMoveEnd();
		}
		// Re-checked because CallMoveEnd may have started OpenTresure, which sets isBusy, and
		// because standing on the target must not start a walk.
		if ( isBusy || MagicTool.Comp2Point( point, toPoint ) )
			return;

		// Recorded so IsSameAction compares the next request against this destination.
		lastHitPoint = new Point(toPoint.x, toPoint.y);
		
		
		// Cancels any hit, shot or attack still running and hides the spear and bow before
		// walking.
		StopAllAction();
		isActivity = true;
		PlayDifSound( RoleAnimationType.Walk, DataManager.playerData.mainRoleType );
		ShowRoleAniamtion( RoleAnimationType.Walk, true, 1.5f );
		data["isMove"] = MagicTool.Comp2Point( toPoint, point ) ? "false" : "true"; ;
		// MoveTool walks over cells allowed by walkAbleFlags and calls CallMoveEnd when done.
		moveTool.PlayMove( toPoint, speed, DataManager.walkAbleFlags );
	}
	
	/// <summary>
	/// Skipped while isCG is set, so death, rebirth and win sequences keep going; otherwise stops
	/// the walk sound and every coroutine on moveTool.
	/// </summary>
	public void BreakMove () {
		if (!isCG) {
			StopWalkSound(DataManager.playerData.mainRoleType);
			moveTool.StopAllCoroutines();
		}
	}
	
	
	/// <summary>
	/// 赋值角色的下一步意图
	/// </summary>
	/// <param name="pur">Pur.</param>
	/// <param name="p">P.</param>
	public void MovePurpose( RolePurpose pur, Point p = null ) {
		// Ignored while busy, so the previous purpose and hitPoint stay in place.
		if ( isBusy ) {
			return;
		}
		purpose = pur;
		hitPoint = p;
	}
	
	/// <summary>
	/// Wraps MoveTool's check with the player's walk flags; CheckMoveToFastestPoint treats values
	/// above 0 as reachable.
	/// </summary>
	public int CheckCanMoveTo( Point p ) {
		return moveTool.CheckCanMoveTo( p, DataManager.walkAbleFlags );
	}
	// 如果是一个动作，只执行一次
	public bool IsSameAction () {
		if (purpose != RolePurpose.move) {
			if (hitPoint.Equals(lastHitPoint) && lastPurpose == purpose) {
				return true;
			}else {
				lastPurpose = purpose;
				lastHitPoint = new Point(hitPoint.x, hitPoint.y);
			}
		}
		return false;
	}
	
	/// <summary>
	/// 角色二的移动
	/// 此移动属于系统自动移动，
	/// </summary>
	/// <returns>The role2.</returns>
	IEnumerator HandleCompanionRoleMove() {
		// The companion waits 3 s before its first road check, then polls about once per second.
		yield return new WaitForSeconds( 3 );
		while ( true ) {               //循环直到到达出口
			if ( role2MoveReady ) {
				if (isCanCheckMove) { //此标记用于保证角色2 先走完最后一段，再进行下一次移动的检查！
					// A non-null point is a farther reachable road point; the walk uses
					// walkAbleFlagsRode, and isCanCheckMove stays false until CallMoveEnd reports
					// arrival.
					Point p = CheckMoveToFastestPoint();
					if (p != null) {
						yield return new WaitForSeconds(1);
						isCanCheckMove = false;
						PlayDifSound(RoleAnimationType.Walk, DataManager.playerData.companionRoleType);
						ShowRoleAniamtion(RoleAnimationType.Walk, true, 1.5f);
						moveTool.PlayMove(p, speed, DataManager.walkAbleFlagsRode, true);
					}
				}
				// Reaching the export cell completes the find-road task, plays the win pose, and
				// StopAllCoroutines ends this loop too.
				if (DataManager.mapData.export != null) {
					if (MagicTool.Comp2Point(point, DataManager.mapData.export)) {
                        StopWalkSound(DataManager.playerData.companionRoleType);
						GameLogic.instance.gameOverManager.taskData.isFindRode = true;
						ShowWin();
						StopAllCoroutines();
					}
				}
			}
			yield return new WaitForSeconds( 1 );
		}
		
	}          //不断检查新的最短路径
	
	/// <summary>
	/// Scans roadPoints from the last index down to just after companionRoleMovePosition and takes
	/// the first reachable one, so the farthest reachable point wins. With 10 points at position 2
	/// it tries 9, 8 … 3; if 6 is the first reachable, position becomes 6 and later scans never
	/// look at 6 or below. Returns null when none is reachable.
	/// </summary>
	private Point CheckMoveToFastestPoint() {          //不断判断 从后往前 有没有新出口 和新的移动路线~ 
		for ( int j = DataManager.mapData.roadPoints.Length - 1; j > companionRoleMovePosition; j-- ) {
			if ( moveTool.CheckCanMoveTo( DataManager.mapData.roadPoints[j], DataManager.walkAbleFlagsRode, true ) > 0 ) {
				companionRoleMovePosition = j;
				return new Point( DataManager.mapData.roadPoints[j].x, DataManager.mapData.roadPoints[j].y );
			}
		}
		return null;
	}
	// 主角 和 配角location 的移动回调
	private void CallMoveEnd() {
        // The companion only resets its pose, stops its walk sound and re-enables road checks; the
        // purpose switch below is only for the main role.
        if (goodsType != DataManager.playerData.mainRoleType) {   //不是主角，就是   角色2
            StopWalkSound(DataManager.playerData.companionRoleType);
            ShowRoleAniamtion(RoleAnimationType.Stand01, true, 1f);
            isCanCheckMove = true;          //可以检查下一段路径
			
            return;
        }
		// 移动结束，执行意图
        StopWalkSound(DataManager.playerData.mainRoleType);
		// Hit, attack and shot are started by name so StopAllAction can stop them by name;
		// OpenTresure is started from its IEnumerator, so StopCoroutine with a name does not reach
		// it.
		switch ( purpose ) {
		case RolePurpose.hit:			//砸箱
			// Targeted purposes other than openTresure, openCage and layIronBox first check that
			// goods still stand at hitPoint.
			if ( !CanAction() )
				return;
			Goods goods = GameLogic.instance.goodsManager.GetPointGoods( hitPoint ).GetComponent<Goods>();
			// Locked or marked goods are not hit; the role only takes a stand pose.
			if ( !goods.isLock && goods.lastState != GoodsActionType.Marked ) {
				StartCoroutine( "Hit" );
			} else {
				ShowRoleAniamtion( RoleAnimationType.Stand02, true );
			}
			break;
		case RolePurpose.move:			//移动到达某点
			ShowRoleAniamtion( RoleAnimationType.Stand01, true );
			break;
		case RolePurpose.attack:		//攻击矛
			if ( !CanAction() )
				return;
			// Without a spear in stock the attack falls back to a plain Hit.
			if ( DataManagerTool.GetOwnPropCount(GoodsType.PROP_SPEAR) > 0 ) {
				StartCoroutine( "Attack" );
			} else {
				StartCoroutine( "Hit" );
			}
			break;
		case RolePurpose.shot:			//射击
			if ( !CanAction() )
				return;
			StartCoroutine( "Shot" );
			break;
		case RolePurpose.openTresure:	//开宝藏
			StartCoroutine( OpenTresure() );
			break;
		case RolePurpose.drive:			//赶青蛙
			if ( !CanAction() )
				return;
			moveTool.TurnDir( hitPoint );
			ShowRoleAniamtion( RoleAnimationType.Stand02, true );
			GameLogic.instance.goodsManager.GetPointGoods( hitPoint ).GetComponent<Frog>().Drive();
			break;
		case RolePurpose.openCage:		//砸笼子
			GameLogic.instance.goodsManager.AttackGoods( hitPoint, BornWay.key );
			ShowRoleAniamtion( RoleAnimationType.Stand02, true );
			break;
		case RolePurpose.layIronBox:	//放铁箱
			// The map cell at hitPoint is updated before the prop is created there, then one
			// BOX_GRANITE is consumed.
			MapTool.UpdateMapInfo( hitPoint, 4009 );
			GameLogic.instance.goodsManager.CreatPointProp( hitPoint,BornWay.other );
			SoundManager.PlayOneShotSound( AudioType.放置铁箱 );
			GameLogic.instance.goodsManager.UsePropDone( GoodsType.BOX_GRANITE );
			ShowRoleAniamtion( RoleAnimationType.Stand01, true );
	    break;
		}
	}

	/// <summary>
	/// 角色回调结束时
	/// 判定角色可不可以进行下一步动作
	/// 攻击、扣蓝等
	/// </summary>
	/// <returns><c>true</c> if this instance can action the specified purpose; otherwise, <c>false</c>.</returns>
	private bool CanAction() {
		if ( GameLogic.instance.goodsManager.GetPointGoods( hitPoint ) == null )
			return false;
		return true;
	}


	/// <summary>
	/// Coroutines are stopped before IDead starts, so a running action cannot show the weapon again
	/// at its end; isDead blocks Move and isCG blocks BreakMove until rebirth.
	/// </summary>
	public void Dead() {
		UITool.forbidEveryBtn();
		StopAllCoroutines();
		ReSetEqupment();
		isBusy = false;
		
		isCG = true;
		isDead = true;
		StartCoroutine( IDead() );
	}

    public void ReBorn() {
        StartCoroutine(IReBorn());
    }

    /// <summary>
    /// The weapon hidden by ReSetEqupment is shown again here. Control returns in two steps:
    /// ReBornDelay clears isDead and isBusy after 0.3 s, while ReBornEffect clears isCG only after
    /// the body flash finishes.
    /// </summary>
    IEnumerator IReBorn () {
        yield return new WaitForSeconds( 0.1f );
        UITool.releaseForbidedBtn();
        ChangePosition( point );
        isCG = true;
        moveTool.Init();
        StartCoroutine( GameEffect.instance.ShowRoleBorn( point ) );
        weapon.SetActive( true );                                                       
        weapon_.ReBorn();
        ShowRoleAniamtion( RoleAnimationType.Stand01, true );
        SoundManager.PlayOneShotSound( AudioType.角色重生 );
        StartCoroutine( ReBornEffect() );
        StartCoroutine( ReBornDelay() );
    }

    IEnumerator ReBornDelay() {
        yield return new WaitForSeconds( 0.3f );
        isDead = false;
        isBusy = false;
    }
    IEnumerator ReBornEffect () {
        yield return StartCoroutine(PlayFlashAnimation(transform.FindChild("Body").gameObject,10));
        isCG = false;
    }

    /// <summary>
    /// Cuts the CG state short except after game over, clearing isDead too so Move works again.
    /// </summary>
    public void BreakCG () {
        if (isCG && !GameLogic.instance.gameOverManager.isGameOver) {
            isCG = false;
            isDead = false;
        }
    }

	/// <summary>
	/// Plays the death sound and clip, waits the clip's length, then hands over to
	/// RoleManager.HandleDead, which shows the death panel.
	/// </summary>
	IEnumerator IDead() {
       
		isBusy = false;
        if ( !isBusy ) {
            isBusy = true;
            if ( weapon.activeSelf )
                StartCoroutine( weapon_.Dead() );
            PlayDifSound( RoleAnimationType.Dead, DataManager.playerData.mainRoleType );
            float time = ShowRoleAniamtion( RoleAnimationType.Dead, false );
            yield return new WaitForSeconds( time );
            isBusy = false;
            GameLogic.instance.roleManager.HandleDead();
        }
	}
	
	/// <summary>
	/// Action coroutines do nothing while isBusy is set and do not set it themselves. The arrow is
	/// consumed and the target hit 30% into the shot clip and the weapon returns after the other
	/// 70%; a 1.0 s clip hits at 0.3 s and ends at 1.0 s.
	/// </summary>
	public IEnumerator Shot() {
		if ( !isBusy ) {
            weapon.SetActive( false );
			moveTool.TurnDir( hitPoint );
			bowarrow.gameObject.SetActive( true );
			bowarrow_.PlayAction( GoodsActionType.Attack );
			float time = ShowRoleAniamtion( RoleAnimationType.Shot, false );
			//同步帧
			SoundManager.PlayLoopSound( AudioType.弓拉开 );
			yield return new WaitForSeconds( time * 0.3f );
			GameLogic.instance.goodsManager.UsePropDone( GoodsType.PROP_BOWARROW );
			// The bow-draw loop sound stops exactly when the arrow is released.
			SoundManager.StopLoopSound( AudioType.弓拉开, 0 );
			SoundManager.PlayOneShotSound( AudioType.弓箭射出去 );
            GameLogic.instance.goodsManager.AttackGoods( hitPoint, BornWay.shot );
			yield return new WaitForSeconds( time * 0.7f );
            bowarrow.gameObject.SetActive( false );
            weapon.SetActive(true);
            ShowRoleAniamtion( RoleAnimationType.Stand02, true );
		}
	}
	
	/// <summary>
	/// Same pattern with a 25/75 split: the target is hit and one spear consumed a quarter of the
	/// way through the attack clip.
	/// </summary>
	public IEnumerator Attack() {
		if ( !isBusy ) {
			moveTool.TurnDir( hitPoint );
			spear.gameObject.SetActive( true );
			weapon.gameObject.SetActive( false );
			PlayDifSound( RoleAnimationType.Attack, DataManager.playerData.mainRoleType );
			spear_.PlayAction( GoodsActionType.Attack );
			float time = ShowRoleAniamtion( RoleAnimationType.Attack, false );
			yield return new WaitForSeconds( time * 0.25f );
			GameLogic.instance.goodsManager.AttackGoods( hitPoint, BornWay.attack );
			GameLogic.instance.goodsManager.UsePropDone( GoodsType.PROP_SPEAR );
			yield return new WaitForSeconds( time * 0.75f );
			spear_.isAttacking = false;
			spear.gameObject.SetActive( false );
			weapon.gameObject.SetActive( true );
			weapon_.RefashPosition( Weapon.WeaponState.stand );
			ShowRoleAniamtion( RoleAnimationType.Stand02, true );
		}
	}
	
	/// <summary>
	/// The Hit clip runs at speed 1.5 and its returned time is already the shortened length; the
	/// target is hit 40% in and the role returns to Stand01 at the end.
	/// </summary>
	public IEnumerator Hit() {
        if ( !isBusy ) {
			moveTool.TurnDir( hitPoint );
			weapon.gameObject.SetActive( true );
			weapon_.animationSpeed = 1.45f;
			weapon_.PlayAction( GoodsActionType.Attack );
			PlayDifSound( RoleAnimationType.Hit, DataManager.playerData.mainRoleType );
			float time = ShowRoleAniamtion( RoleAnimationType.Hit, false, 1.5f );
			yield return new WaitForSeconds( time * 0.4f );
			GameLogic.instance.goodsManager.AttackGoods( hitPoint, BornWay.hit );
			yield return new WaitForSeconds( time * 0.6f );
			ShowRoleAniamtion( RoleAnimationType.Stand01, true );
		}
	}
	
	/// <summary>
	/// Uses spear, bowarrow and their components unguarded, so InitEqupment must have run; only the
	/// main role has them.
	/// </summary>
	private void StopAllAction() {
		spear.gameObject.SetActive( false );
		bowarrow.gameObject.SetActive( false );
		StopCoroutine( "Hit" );
		StopCoroutine( "Shot" );
		StopCoroutine( "Attack" );
		//停止射击音效
		SoundManager.StopLoopSound( AudioType.弓拉开 );
		weapon_.ResetAttack();
		spear_.StopAniamtion( spear );
		bowarrow_.StopAniamtion( bowarrow );
	}
	
	/// <summary>
	/// Callers can yield on this to resume at the first end of frame where isBusy is false; it ends
	/// at once if not busy.
	/// </summary>
	public IEnumerator WaitNotBusy() {
		while ( isBusy ) {
			yield return new WaitForEndOfFrame();
		}
	}
	
//	被攻击
	public void Attacked() {
		StartCoroutine( IAttacked() );
	}

	/// <summary>
	/// Holds isBusy for the whole reaction. The Attacked clip plays forward for half its length,
	/// then restarts at speed -1 and waits its full length; Mathf.Abs in ShowRoleAniamtion keeps
	/// that time positive.
	/// </summary>
	IEnumerator IAttacked() {
		isBusy = true;
		float time = ShowRoleAniamtion( RoleAnimationType.Attacked, false,1f );
		yield return new WaitForSeconds( time*0.5f );
		time = ShowRoleAniamtion(RoleAnimationType.Attacked, false,-1);
		yield return new WaitForSeconds( time );
		ShowRoleAniamtion( RoleAnimationType.Stand01, true );
		isBusy = false;
	}

	public void Defense() {
		StartCoroutine( IDefense() );
	}

	/// <summary>
	/// Needs shield from EqupmentShield; resets moveTool, then aims the shield's attack at
	/// hitPoint.
	/// </summary>
	IEnumerator IDefense() {
		moveTool.Init();
		shield.GetComponent<Goods>().PlayAttack(hitPoint);
		yield return new WaitForSeconds(1f);
	}
	
	/// <summary>
	/// Picks the material by the last digit: clothType 13 gives p = 3 and the clothes prefab's
	/// material at index 2. A copy of that material becomes this cloth's sharedMaterial.
	/// </summary>
	public void SetClothes( int clothType ) {                        //衣服1 -5
		GameObject cloth = transform.FindChild( "Cloth" ).gameObject;
		int p = clothType % 10;

		cloth.renderer.sharedMaterial = new Material(DataManager.allGoodsPrefab[AllNeedCreatType.PROP_CLOTHES].GetComponent<MeshRenderer>().sharedMaterials[p-1]);
	}
	
	/// <summary>
	/// Sets the start facing from the edge the role stands on: column 0 faces Right, the last
	/// column Left, row 0 Down, anything else Up; the x checks win at corners.
	/// </summary>
	public void BornRotation() {
		if ( point.x == 0 ) {
			GameObjectTool.SetRotation( gameObject, MDirection.Right );
		} else if ( point.x == DataManager.mapData.mdInfo.width - 1 ) {
			GameObjectTool.SetRotation( gameObject, MDirection.Left );
		} else if ( point.y == 0 ) {
			GameObjectTool.SetRotation( gameObject, MDirection.Down );
		} else {
			GameObjectTool.SetRotation( gameObject, MDirection.Up );
		}
	}

	/// <summary>
	/// Unlike the other actions this sets isBusy itself, so Move is refused until the unlock clip
	/// at speed 1.5 ends and the treasure is opened. The key is consumed and use_key broadcast
	/// before the clip starts.
	/// </summary>
	public IEnumerator OpenTresure() {
		if ( !isBusy ) {
			isBusy = true;
			moveTool.TurnDir( hitPoint );
			SoundManager.PlayOneShotSound( AudioType.开锁 );
			GameLogic.instance.goodsManager.UsePropDone( GoodsType.PROP_KEY );
			HMessage.BroadcastMessage( "use_key",null );
			yield return new WaitForSeconds( ShowRoleAniamtion( RoleAnimationType.OpenTresure, false, 1.5f ) );
			GameLogic.instance.goodsManager.AttackGoods( hitPoint, BornWay.key );
			ShowRoleAniamtion( RoleAnimationType.Stand02, true );
			isBusy = false;
		}
	}

	#region 判断
	/// <summary>
	/// Marks every BOX_BOX among the points MapTool.GetAroundPointPoints returns for p and 3 as
	/// Checked; other goods are left alone.
	/// </summary>
	public void Check(Point p) {
		List<Point> ps = MapTool.GetAroundPointPoints(p,3);
		for (int i = 0;i < ps.Count;i++) {
			if (MapTool.GetMapPointGoodsType(ps[i]) == GoodsType.BOX_BOX) {
				Goods goods = DataManager.allGoods[MapTool.GetPTI(ps[i])].GetComponent<Goods>();
				goods.PlayAction( GoodsActionType.Checked );
			}
		}
	} 
	#endregion

	
	/// <summary>
	/// Sets isCG so BreakMove no longer interrupts, faces the cell with y one greater and loops the
	/// Happy clip.
	/// </summary>
	public void ShowWin() {
		isCG = true;
		moveTool.TurnDir( new Point(point.x, point.y+1) );
		ShowRoleAniamtion( RoleAnimationType.Happy, true );
	}
    //飞到某点着陆
	public IEnumerator FlyToPoint( Point p ) {
		if ( !isBusy ) {
			isBusy = true;
			Vector3 position = MagicTool.GetPositionFromPoint( p, 0 );
			RotationRole( point, p );
			ShowRoleAniamtion( RoleAnimationType.Flying, false, 2 );
			LineAnimation lin = ( TAnimationTool.CheckComponent<LineAnimation>( gameObject ) as LineAnimation );
			lin.from = gameObject.transform.localPosition;
			lin.to = position;
			lin.duration = 2f;
			lin.isLockAxes = new Vector3( 0, 1, 0 );
			lin.Play();
			GetComponent<BoxCollider>().enabled = false;
			yield return new WaitForSeconds( 2.2f );
			point = p;
			moveTool.Refrash();
			data["isMove"] = "fly";
			yield return new WaitForSeconds(0.55f);

			GetComponent<BoxCollider>().enabled = true;
			ShowRoleAniamtion( RoleAnimationType.Stand01, true );
			isBusy = false;
		}
	}
	
	/// <summary>
	/// Yaw from the x-z offset: k = 270 minus atan(dz/dx) in degrees, plus 180 when dx &gt; 0.
	/// Straight +x gives 450, the same facing as 90; straight -x gives 270. When dx is 0 the float
	/// division gives plus or minus Infinity, atan gives plus or minus 90, and k is 180 or 360,
	/// which the checks below map to 0 and 180.
	/// </summary>
	private void RotationRole( Point p0, Point p1 ) {
		Vector3 toPosition = MagicTool.GetPositionFromPoint( p1, 0 );
		Vector3 fromPosition = MagicTool.GetPositionFromPoint( p0, 0 );
		float k = Mathf.Atan( ( toPosition.z - fromPosition.z ) / ( toPosition.x - fromPosition.x ) );
		k = ( 270 - 180 * k / Mathf.PI );
		k = ( toPosition.x - fromPosition.x ) > 0 ? k + 180 : k;
		if (Mathf.Abs(k) == 180) 
			k = 0;
		else if (Mathf.Abs(k) == 360) 
			k = 180;
		transform.localEulerAngles = new Vector3( 0, k, 0 );
	}
	
	#region 封装 动作
	/// <summary>
	/// Shows the role aniamtion.
	/// </summary>
	/// <returns>动画播放时长/speed</returns>
	/// <param name="currentType">Current type.</param>
	/// <param name="isLoop">If set to <c>true</c> is loop.</param>
	/// <param name="speed">Speed.</param>
	private float ShowRoleAniamtion( RoleAnimationType currentType, bool isLoop = false, float speed = 1 ) {
		// aniType records the last requested clip, looping or not.
		aniType = currentType;
		Animation animation = gameObject.animation;
		animation.Stop();
		// Clip names are the enum names lowercased, so each RoleAnimationType used needs a clip of
		// that name.
		string name = currentType.ToString().ToLower();
		if ( isLoop ) {
			animation.wrapMode = WrapMode.Loop;
		} else {
			animation.wrapMode = WrapMode.Once;
		}
		animation.CrossFade( name );
		animation[name].speed = speed;
		// Returned duration is clip length over the absolute speed: a 1.2 s clip returns 0.8 s at
		// speed 1.5 and 1.2 s at speed -1.
		return ( animation.GetClip( name ).length / Mathf.Abs( speed ) );
	}

    private void StopRoleAnimation () {
        if (gameObject.animation.isPlaying) {
            gameObject.animation.Stop();
        }
    }

    /// <summary>
    /// ROLE_BOY uses one sound set and every other role type the other; Walk starts a loop sound
    /// that StopWalkSound or Stop must end, and Hit plays nothing.
    /// </summary>
    public void PlayDifSound (RoleAnimationType type,GoodsType role) {
        if (role == GoodsType.ROLE_BOY) {
			switch ( type ) {
			case RoleAnimationType.Hit:
				break;
			case RoleAnimationType.Walk:
				SoundManager.PlayLoopSound( AudioType.男走 );             //走路声音 这里循环sound    
				break;
			case RoleAnimationType.Dead:
				SoundManager.PlayOneShotSound( AudioType.男死亡倒地 );

				break;
			case RoleAnimationType.Attack:
				SoundManager.PlayOneShotSound( AudioType.男枪刺 );
				break;
			case RoleAnimationType.Happy:
				if ( MagicTool.GetRandomNumber( 1, 2 ) == 1 ) {
					SoundManager.PlayOneShotSound( AudioType.男高兴 );
				} else {
					SoundManager.PlayOneShotSound( AudioType.男高兴1 );
				}
				break;
			case RoleAnimationType.Fail:
				SoundManager.PlayOneShotSound( AudioType.男失败 );
				break;
			case RoleAnimationType.NextLevel:
				SoundManager.PlayOneShotSound( AudioType.女下一关 );
				break;
			default:
				break;
			}
		} else {
			switch ( type ) {
			case RoleAnimationType.Hit:
				break;
			case RoleAnimationType.Walk:
				SoundManager.PlayLoopSound( AudioType.女走 );
				break;
			case RoleAnimationType.Dead:
				SoundManager.PlayOneShotSound( AudioType.女死亡 );
				break;
			case RoleAnimationType.Attack:
				SoundManager.PlayOneShotSound( AudioType.女枪刺 );
				break;
			case RoleAnimationType.Happy:
				if ( MagicTool.GetRandomNumber( 1, 2 ) == 1 ) {
					SoundManager.PlayOneShotSound( AudioType.女高兴 );
				} else {
					SoundManager.PlayOneShotSound( AudioType.女高兴1 );
				}
				break;
			case RoleAnimationType.Fail:
				SoundManager.PlayOneShotSound( AudioType.女失败 );
				break;
			case RoleAnimationType.NextLevel:
				SoundManager.PlayOneShotSound( AudioType.女下一关 );
				break;
			default:
				break;
			}
		}
	}
    //停止运动、随机ani
	public void Stop() {
		SoundManager.StopLoopSound( AudioType.男走 );
		SoundManager.StopLoopSound( AudioType.女走 );
		ShowRandomStandAnimation();
	}

    private void ShowRandomStandAnimation () {
        RoleAnimationType type = MagicTool.GetRandomNumber(1, 2) == 1 ? RoleAnimationType.Stand01 : RoleAnimationType.Stand02;
        ShowRoleAniamtion(type, true);
    }

    /// <summary>
    /// Only the walk loop of the given role's sound set is stopped.
    /// </summary>
    private void StopWalkSound (GoodsType role) {
        if (role == GoodsType.ROLE_BOY) {
            SoundManager.StopLoopSound(AudioType.男走);
        } else {
            SoundManager.StopLoopSound(AudioType.女走);
        }
    }
	#endregion
}
