/*
 * Base for enemies: it keeps a reference to the player role and moves through the MoveTool on the
 * same GameObject. It tests whether the role is within its territory, plays a timed attack, and
 * awards score and collection credit when it is killed.
 */
using System.Collections;
using UnityEngine;
public class Monster : Goods
{
	public int speed ;
	public Role role ;
	public int manorWide = 3;
	
	public override void Join(Point point , BornWay bornWay)
	{
		base.Join(point, bornWay) ;
		// The role is cached after the base Join; CheckRoleInManor fills it in later if it is
		// still null here.
		role = GameLogic.instance.roleManager.mRole ;
	}
	public override void PlayMove ()
	{
		StartCoroutine(gameObject.GetComponent<MoveTool>().PlayMove(speed) );
	}
	/// <summary>
	/// Returns true when the grid distance to the role is at most manorWide/2 plus 0.5, or plus 0
	/// when corners are excluded. Integer division makes manorWide=3 give a limit of 1.5, or 1.0.
	/// If the role is null, it is fetched and this call returns false.
	/// </summary>
	public bool CheckRoleInManor(bool isContainCornor = true)
	{
		float wans = 0.5f;
		if(!isContainCornor) 
			wans = 0.0f;
		if(role == null) {
			role = GameLogic.instance.roleManager.mRole ;
			return false;
		}
		if(MagicTool.Get2PointDistance (point,role.point) <= manorWide/2 + wans)
		{
			return true ;
		}
		else
		{
			return false ;
		}
	}
	
	public IEnumerator Attack()
	{
		float time = ShowAniamtion(gameObject,GoodsActionType.Attack,false,1f);
		yield return new WaitForSeconds( time * 0.3f);
		// The role is told it has been hit 30% of the way through the clip, for example at 0.3 s
		// of a 1 s clip. The coroutine finishes at 1.0 s.
		HMessage.BroadcastMessage("attack_role",null);
		yield return new WaitForSeconds( time * 0.7f);
		// Reopening the PlayAction gate here lets the next action request through.
		action = GoodsActionType.Normal ;
        PlayRandomStandAnimation(2, -1);
	}
	
	public virtual void KillAddScore()
	{
		GameLogic.instance.gameOverManager.AddScore(PointItem.KILL_MOSTERORGAN,goodsType,this.gameObject.transform.position);
		GameLogic.instance.gameOverManager.ChangeCollectionGoods(this.goodsType, 1);
	}
}
