/*
 * Hammer weapon held by the role. It records its child model's pose when placed and plays a hit
 * animation on that child, then returns the model to a stand pose. The stand pose depends on the
 * player's chosen weapon and main role. An attack runs as a coroutine started by name, so it can
 * be cancelled and restarted cleanly.
 */
using System.Collections;
using UnityEngine;
public class Weapon : Prop
{
    Vector3 reSetPosition ;
	Vector3 reSetScale;
	Vector3 reSetRotation;
    public enum WeaponState
    {
        stand = 0,
        hit ,
    }
	public override void ChangePosition (Point point)
	{
		base.ChangePosition (point) ;
		// Base positioning runs first; the child model's local pose at that moment becomes the
		// pose the stand state restores.
		reSetPosition = transform.GetChild(0).transform.localPosition;
		reSetRotation = transform.GetChild(0).transform.localEulerAngles;
		reSetScale = transform.GetChild(0).transform.localScale;
	}
	
	public override void StopAniamtion (GameObject o)
	{
		// Stops only when this object is active, and acts on the first child's Animation instead
		// of the object itself.
		if(o.activeSelf)
		{
			base.StopAniamtion(o.transform.GetChild(0).gameObject);
		}
		
	}
	
	/// <summary>
	/// Only the five hammer types attack; each new attack cancels any running one and resets the
	/// pose before starting again.
	/// </summary>
	public override void PlayAttack (Point p)
	{
		switch(this.goodsType)
		{
			case GoodsType.WEAPON_MHAMMER:
			case GoodsType.WEAPON_BTHAMMER:
			case GoodsType.WEAPON_ATHAMMER:
			case GoodsType.WEAPON_BSJHAMMER:
			
			case GoodsType.WEAPON_ASJHAMMER:
			ResetAttack();
			// Started by name so that StopCoroutine("IAttack") in ResetAttack can stop it.
			StartCoroutine("IAttack");
			break;
		
			default:
			break;
		}
	}
	
	public void ResetAttack()
	{
		StopCoroutine("IAttack") ;
		StopAniamtion(gameObject);
		RefashPosition(WeaponState.stand) ;
	}
	IEnumerator IAttack()
	{
		RefashPosition(WeaponState.hit) ;
		// Plays the role-specific hit clip through Prop.ShowAniamtion, which also reopens the
		// action gate.
		float time = ShowAniamtion(gameObject,GoodsActionType.Hit,false);
		// Waits half the clip time, then waits until the child's animation has stopped before
		// returning to the stand pose.
		yield return new WaitForSeconds(time*0.5f);
		
		yield return StartCoroutine(YieldWaitPlayOver(gameObject.transform.GetChild(0).gameObject)) ;
		RefashPosition(WeaponState.stand) ;
	}
	public void ReBorn ()
	{
		RefashPosition(WeaponState.stand) ;
	}
	
	public IEnumerator Dead()
	{
		// Deactivates the weapon only after the child's current animation finishes.
		yield return StartCoroutine(YieldWaitPlayOver(gameObject.transform.GetChild(0).gameObject)) ;
		gameObject.SetActive(false) ;
		
	}
	public void RefashPosition(WeaponState state)
	{
		switch(state)
		{
		
		case WeaponState.hit:
			GameObjectTool.ReSetTransform(gameObject);
			break;
			
		case WeaponState.stand:
			
			// Puts the child model back to the pose recorded in ChangePosition, then places the
			// weapon itself with the offsets below.
			GameObjectTool.SetObjectTransform(transform.GetChild(0),reSetPosition,reSetRotation,reSetScale);
			// These defaults apply to any weapon type not listed below, including WEAPON_MHAMMER;
			// the scale stays 0.55 for all types.
			Vector3 localPosition = new Vector3(0.0f,0.08f,-0.049f);
            Vector3 angle = new Vector3(330f,236f,38f);
			Vector3 scale = new Vector3(0.55f,0.55f,0.55f);
			
			// The offsets depend on the player's chosen weapon type and main role, not on this
			// object's goodsType. For example, BTHAMMER with ROLE_BOY uses position (-0.02, 0.09,
			// -0.032) and angle (0, 191, 39).
			if(DataManager.playerData.weaponType == GoodsType.WEAPON_BSJHAMMER)
			{
				if(DataManager.playerData.mainRoleType != GoodsType.ROLE_BOY)  
				{
                    localPosition = new Vector3(-0.02f, 0.15f, -0.066f);
				}
				else
				{
					localPosition = new Vector3(-0.02f, 0.07f, -0.066f);
				}
				angle = new Vector3(322f, 232f, 37f);
				
			}
			else if (DataManager.playerData.weaponType == GoodsType.WEAPON_BTHAMMER)
			{
				if (DataManager.playerData.mainRoleType != GoodsType.ROLE_BOY) 
				{
                    localPosition = new Vector3(-0.02f, 0.18f, -0.06f);
				}
				else
				{
					localPosition = new Vector3(-0.02f, 0.09f, -0.032f);
				}
                angle = new Vector3(0, 191f, 39f);
			}
			else if (DataManager.playerData.weaponType == GoodsType.WEAPON_ATHAMMER)
			{
				if (DataManager.playerData.mainRoleType != GoodsType.ROLE_BOY) 
				{
                    localPosition = new Vector3(-0.02f, 0.17f, -0.06f);
                    angle = new Vector3(0, 187f, 33f);
				}
				else
				{
					localPosition = new Vector3(-0.02f, 0.12f, -0.04f);
                    angle = new Vector3(352f, 194f, 36f);
				}
			}
			else if (DataManager.playerData.weaponType == GoodsType.WEAPON_ASJHAMMER)
			{
				if (DataManager.playerData.mainRoleType != GoodsType.ROLE_BOY) 
				{
                    localPosition = new Vector3(-0.02f, 0.17f, -0.07f);

                    angle = new Vector3(353f, 174f, 139f);
				}
				else
				{
					localPosition = new Vector3(-0.03f, 0.12f, -0.02f);
                    angle = new Vector3(7f, 198f, 130f);
				}
			}
			
			GameObjectTool.SetObjectTransform(transform,localPosition,angle,scale);
			break;
		}
		
	}
	
	public int GetWeaponPower()
	{
		// Power is the otherInfo text of this type's PropConstants entry parsed as an int;
		// int.Parse throws if that text is not an integer.
		return int.Parse(PropConstants.MAP[(int)this.goodsType].otherInfo);
	}
}
