/*
 * Creates the main role and, when the map has a find-road task, a companion role, then routes game
 * events to the main role: prop pickups, damage, death and rebirth. Join must run first, since it
 * publishes the static instance and the pickup delegate that Role uses.
 */
using UnityEngine;

public class RoleManager {

	public static RoleManager instance;
	
	public delegate void CallCollider( GameObject obj );
	public CallCollider callCollider;

	public GameObject companionRole;
	public GameObject mainRole;

	public Role mRole;
	public Role cRole;

	public void Join() {
		instance = this;
		callCollider = CallGoodsCollide;
	}

	private void CallGoodsCollide( GameObject obj ) {
		GameLogic.instance.goodsManager.PickupGoods( obj );
	}
	
	/// <summary>
	/// With a companion, the companion takes p and the main role the cell beside it; point and
	/// goodsType are set before each Join because Join reads both.
	/// </summary>
	public void CreatRole( Point p, Transform parent ) {
		mainRole = GameObjectTool.CreatMapElement( DataManager.playerData.mainRoleType );
		mainRole.transform.parent = parent;                                            //建立两个角色，主角角色2，并且角色二节点父类为Map节点
		mainRole.tag = "MainRole";
		mRole = mainRole.AddComponent<Role>();
		mRole.goodsType = DataManager.playerData.mainRoleType;
		if ( CheckisFindRoad() ) {                                                      //有寻路任务时生成角色2
			companionRole = GameObjectTool.CreatMapElement( DataManager.playerData.companionRoleType );
			companionRole.transform.parent = parent;
			cRole = companionRole.AddComponent<Role>();
			mRole.point = GetCompanionRolePoint(p);
			cRole.point = p;
			cRole.goodsType = DataManager.playerData.companionRoleType;
			cRole.Join();
			mRole.Join();
		} else {
			mRole.point = p;
			mRole.Join();
		}

		
	}
	/// <summary>
	/// 是否有寻路任务
	/// 如果有=》生成角色二
	/// </summary>
	/// <returns></returns>
	private bool CheckisFindRoad() {                        
		for ( int i = 0; i < DataManager.mapData.taskConditions.Length; i++ ) {
			if ( DataManager.mapData.taskConditions[i].conditionType == (int)ConditionType.FIND_ROAD ) {
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// 主角被攻击
	/// </summary>
	public void RoleAttacked() {
		// The walk is cut first; HP at or below 0 starts death, otherwise the hit reaction.
		mRole.BreakMove();
		if ( DataManager.playerData.HP <= 0 ) {
			mRole.Dead();
		}else {
			mRole.Attacked();
		}
	}
	
	/// <summary>
	/// 角色死亡！HP = 0 或血液=0
	/// </summary>
	public void HandleDead() {
		DeadPanelHandler hd = WindowManager.instance.ShowWindow( WindowType.deadPanel, 0 ).GetComponent<DeadPanelHandler>();
		// The panel id depends on whether HP ran out.
		int id = DataManager.playerData.HP <= 0 ? 4003 : 4004;
		hd.initData( id );

		//发送信号，让外部废除角色无法操作
		HMessage.BroadcastMessage( "canncel_player_action" ,null );
		UITool.releaseForbidedBtn();
	}
	
	public void ReBorn() {
		UITool.releaseForbidedBtn();
		// HP is set back to 1 before the role is revived.
		DataManager.playerData.HP = 1;
		mRole.ReBorn();
	}

	public void ChangeRoleClothes ( ClothesType type ) {
		
	}

	/// <summary>
	/// p=(0,5) on the left edge gives (0,6), or (0,4) if (0,6) is outside the map; p=(3,0) gives
	/// (4,0), or (2,0) when (4,0) is outside.
	/// </summary>
	private Point GetCompanionRolePoint( Point p ) {                                          //主角位置紧挨角色2一格
		Point point = new Point( p.x, p.y );
		if ( p.x == 0 || p.x == DataManager.mapData.mdInfo.width - 1 ) {   //左右边上的角色生成
			point.y += 1;
			point.y = ( MapTool.IsPointOutMap( point ) ) ? point.y - 2 : point.y;          //上移一格或者下移两格
		} else {
			point.x += 1;
			point.x = ( MapTool.IsPointOutMap( point ) ) ? point.x - 2 : point.x;
		}
		return point;
	}
}
