/*
 * Grid enemies, traps and bomb-count markers for a tile map. Most Monster and Organ subclasses
 * override Join to set themselves up from their map cell, then run coroutines that wait out a
 * frozen delay, act (walk, lock neighbours, steal spears, burrow, shoot bolts) and end in
 * PlayDestory. A BornWay.explode spawn skips the waiting and goes straight to the hit or removal
 * path. They share global state through DataManager.allGoods (keyed by MapTool.GetPTI),
 * MapTool.UpdateMapInfo and the GameLogic.instance managers. NumberManager refreshes the per-cell
 * markers that show the bomb count around a cell whenever goods change, and hits on the player are
 * sent as the "attack_role" message.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// After a frozen delay it walks in a random direction through a MoveTool. It dies when hit, or
/// when every neighbouring cell blocks movement.
/// </summary>
public class PumpkinHead : Monster
{
	private MoveTool moveTool;

	/// <summary>
	/// Guards PlayAttacked so a second hit cannot start another ShowDead.
	/// </summary>
	private bool isAttacked;

	public override void Join(Point point, BornWay bornWay)
	{
		base.Join(point, bornWay);
		// The MoveTool must exist before the explode branch below, because PlayAttacked stops its
		// coroutines.
		this.moveTool = base.gameObject.AddComponent<MoveTool>();
		this.moveTool.dir = MapTool.TrunRandomDirection(base.gameObject);
		this.Init();
		if (bornWay == BornWay.explode)
		{
			this.PlayAttacked();
		}
		else
		{
			base.StartCoroutine(this.WaitAweak());
		}
	}

	private void Init()
	{
		// propProperty layout: digits 0-1 are the awake time in tenths of a second, digits 2-3 are
		// the speed. For example "1504" gives awakeTime 1.5 and speed 4. Shorter strings fall back
		// to goodsProperty defaults, and int.Parse throws on non-digit characters.
		string propProperty = MapTool.GetMapPointElement(this.point).propProperty;
		if (propProperty != null && propProperty.Length >= 2)
		{
			this.awakeTime = (float)int.Parse(propProperty.Substring(0, 2)) * 0.1f;
			if (propProperty.Length >= 4)
			{
				this.speed = int.Parse(propProperty.Substring(2, 2));
			}
			else
			{
				this.speed = DataManager.goodsProperty.pumpkinHeadSpeed;
			}
		}
		else
		{
			this.awakeTime = (float)DataManager.goodsProperty.pumpkinHeadIceTime * 0.1f;
			this.speed = DataManager.goodsProperty.pumpkinHeadSpeed;
		}
	}

	public override void PlayAttacked()
	{
		if (this.isAttacked)
		{
			return;
		}
		this.isAttacked = true;
		this.moveTool.StopAllCoroutines();
		this.isActivity = false;
		base.StartCoroutine(this.ShowDead());
	}

	private IEnumerator WaitAweak()
	{
		// Plays a fixed 3 second ice animation; this method does not read awakeTime.
		yield return base.StartCoroutine(this.PlayICEGameObject(3f, 6, 0.15f));
		// Clears the starting cell from the map and from allGoods, so the walking pumpkin no
		// longer occupies it.
		MapTool.UpdateMapInfo(this.point);
		DataManager.allGoods.Remove(MapTool.GetPTI(this.point));
		this.isActivity = true;
		SoundManager3D.PlaySound(base.gameObject, AudioType.南瓜头行走, true, 1f);
		this.Move();
		yield break;
	}

	/// <summary>
	/// Each update, a pumpkin boxed in on all four sides stops walking and runs its death sequence.
	/// </summary>
	public override void OnUpdate()
	{
		if (this.CheckNoMovePoint())
		{
			this.moveTool.StopAllCoroutines();
			this.isActivity = false;
			base.StartCoroutine(this.ShowDead());
		}
	}

	private IEnumerator ShowDead()
	{
		SoundManager3D.StopSound(base.gameObject, AudioType.南瓜头行走);
		base.KillAddScore();
		// Requires a child named "Pumpkin02" for the flash effect.
		yield return base.StartCoroutine(this.PlayFlashAnimation(base.transform.FindChild("Pumpkin02").gameObject, 3, 0.2f, 1f));
		base.StopAllCoroutines();
		this.PlayDestory();
		yield break;
	}

	private void Move()
	{
		base.ShowAniamtion(base.gameObject, GoodsActionType.Move, true, 1f);
		this.moveTool.StartCoroutine(this.moveTool.PlayMove(this.speed));
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.gameObject.tag.Equals("MainRole") && !GameLogic.instance.isStop)
		{
			HMessage.BroadcastMessage("attack_role", null);
		}
	}

	/// <summary>
	/// Returns false as soon as one neighbour allows movement, so it returns true only when all are
	/// blocked, and also when GetPointUDLR returns an empty list.
	/// </summary>
	private bool CheckNoMovePoint()
	{
		List<Point> pointUDLR = MapTool.GetPointUDLR(this.point);
		for (int i = 0; i < pointUDLR.Count; i++)
		{
			if (MapTool.CheckMapPointCanBMove(pointUDLR[i]))
			{
				return false;
			}
		}
		return true;
	}
}

/// <summary>
/// Locks nearby goods of type 5001 within manorWide while alive, and unlocks them when killed.
/// </summary>
public class Robber : Monster
{
	public override void Join(Point point, BornWay bornWay)
	{
		base.Join(point, bornWay);
		base.PlayRandomStandAnimation(2, -1);
		if (bornWay == BornWay.explode)
		{
			this.PlayAttacked();
		}
		else
		{
			this.LockManor();
		}
		// Registered on every spawn, so any "goods_destory" message makes this robber lock its
		// surroundings again.
		HMessage.AddListenMessage("goods_destory", new HMessage.CallBackEvent(this.SomeRobberDestory));
	}

	private void SomeRobberDestory(JsonData data)
	{
		this.LockManor();
	}

	public override void PlayAttacked()
	{
		base.StartCoroutine(this.Attacked());
	}

	/// <summary>
	/// The ordering matters: the map cell and bomb counts are cleared first, then the neighbours
	/// are unlocked after the hit animation, then LinkAttacked chains the hit to its surroundings,
	/// and finally the robber hides and is destroyed two seconds later.
	/// </summary>
	private IEnumerator Attacked()
	{
		yield return new WaitForSeconds(0.5f);
		if (this.bornWay == BornWay.shot)
		{
			base.PlayAttacked();
		}
		SoundManager.PlayOneShotSound(AudioType.强盗死亡, 1f);
		float time = base.ShowAniamtion(base.gameObject, GoodsActionType.Attacked, false, 1f);
		MapTool.UpdateMapInfo(this.point);
		GameLogic.instance.numberManager.UpdateBombCounts(this.point);
		yield return new WaitForSeconds(time + 0.2f);
		this.CanncelLock();
		base.StartCoroutine(GameLogic.instance.goodsManager.LinkAttacked(this.point));
		base.KillAddScore();
		yield return new WaitForSeconds(1f);
		base.NoDetoryHide();
		yield return new WaitForSeconds(1f);
		this.PlayDestory();
		yield break;
	}

	/// <summary>
	/// Stopping coroutines first keeps a running Attacked sequence from continuing after
	/// destruction.
	/// </summary>
	public override void PlayDestory()
	{
		base.StopAllCoroutines();
		base.PlayDestory();
	}

	/// <summary>
	/// Points that have no allGoods entry are skipped.
	/// </summary>
	public void LockManor()
	{
		List<Point> aroundPointGoodsPoints = MapTool.GetAroundPointGoodsPoints(this.point, new int[]
		{
			5001
		}, this.manorWide);
		for (int i = 0; i < aroundPointGoodsPoints.Count; i++)
		{
			if (DataManager.allGoods.ContainsKey(MapTool.GetPTI(aroundPointGoodsPoints[i])))
			{
				DataManager.allGoods[MapTool.GetPTI(aroundPointGoodsPoints[i])].GetComponent<Goods>().LockGoods();
			}
		}
	}

	/// <summary>
	/// Uses the same query as LockManor, so the same set of goods is unlocked.
	/// </summary>
	public void CanncelLock()
	{
		List<Point> aroundPointGoodsPoints = MapTool.GetAroundPointGoodsPoints(this.point, new int[]
		{
			5001
		}, this.manorWide);
		for (int i = 0; i < aroundPointGoodsPoints.Count; i++)
		{
			if (DataManager.allGoods.ContainsKey(MapTool.GetPTI(aroundPointGoodsPoints[i])))
			{
				DataManager.allGoods[MapTool.GetPTI(aroundPointGoodsPoints[i])].GetComponent<Goods>().CanncelLockGoods();
			}
		}
	}
}

/// <summary>
/// Crosses the whole map along one random row or column with a LineAnimation, then removes itself.
/// </summary>
public class SandStorm : Monster
{
	/// <summary>
	/// The path starts 5 cells outside the map and ends 5 cells past the far edge. With width 10 it
	/// runs from x = -5 to x = 15, which is 20 cells.
	/// </summary>
	private int verticalEdge = -5;

	private int horizenEdge = -5;

	public int width;

	public MDirection dir;

	private int v_y;

	private int h_x;

	/// <summary>
	/// Keeps a margin of width/2 from the map edge. The integer Random.Range excludes its maximum,
	/// so with high 12 and width 4, v_y falls in 2..9.
	/// </summary>
	private void Start()
	{
		int num = this.width / 2;
		this.v_y = UnityEngine.Random.Range(num, DataManager.mapData.mdInfo.high - num);
		this.h_x = UnityEngine.Random.Range(num, DataManager.mapData.mdInfo.width - num);
	}

	public override void PlayMove()
	{
		base.StartCoroutine(this.Move());
	}

	private IEnumerator Move()
	{
		LineAnimation lin = TAnimationTool.CheckComponent<LineAnimation>(base.gameObject) as LineAnimation;
		// Left and Up set isClock to false; Right and Down keep the component's current value.
		if (this.dir == MDirection.Left || this.dir == MDirection.Up)
		{
			lin.isClock = false;
		}
		switch (this.dir)
		{
		case MDirection.Right:
		case MDirection.Left:
			// Duration is the per-cell factor from GetWordSpeed multiplied by the path length in
			// cells.
			lin.duration = MagicTool.GetWordSpeed(this.speed) * (float)(DataManager.mapData.mdInfo.width - this.horizenEdge * 2);
			lin.from = MagicTool.GetPositionFromPoint(new Point(this.horizenEdge, this.v_y), 0f);
			lin.to = MagicTool.GetPositionFromPoint(new Point(DataManager.mapData.mdInfo.width - this.horizenEdge, this.v_y), 0f);
			break;
		case MDirection.Down:
		case MDirection.Up:
			// Both edges are -5, so this length is high + 10.
			lin.duration = MagicTool.GetWordSpeed(this.speed) * (float)(DataManager.mapData.mdInfo.high - this.horizenEdge * 2);
			lin.from = MagicTool.GetPositionFromPoint(new Point(this.h_x, this.verticalEdge), 0f);
			lin.to = MagicTool.GetPositionFromPoint(new Point(this.h_x, DataManager.mapData.mdInfo.high - this.verticalEdge), 0f);
			break;
		}
		yield return base.StartCoroutine(lin.YieldPlay());
		this.PlayDestory();
		yield break;
	}
}

/// <summary>
/// After freezing, it steals a spear from the player's inventory when the role enters its manor, or
/// a spear lying within 3 cells. When it is killed, the stolen spear is returned.
/// </summary>
public class Scarecrow : Monster
{
	/// <summary>
	/// Both steal paths skip when this is set.
	/// </summary>
	public bool isSteal;

	/// <summary>
	/// The spear to give back on death; it is set by either steal path.
	/// </summary>
	private GameObject stealObj;

	/// <summary>
	/// Tracks whether the looping stand animation is running, so BornAction does not restart it
	/// every frame.
	/// </summary>
	private bool isStand;

	/// <summary>
	/// True while a spear steal from the map is in progress; it blocks BornAction and new scans.
	/// </summary>
	private bool isStealing;

	public override void Join(Point point, BornWay bornWay)
	{
		base.Join(point, bornWay);
		this.BornAction();
		this.awakeTime = (float)DataManager.goodsProperty.scarecrowIceTime * 0.1f;
		if (bornWay == BornWay.explode)
		{
			base.StartCoroutine(this.Attacked());
		}
		else
		{
			base.StartCoroutine(this.WaittingAweak());
		}
	}

	private IEnumerator WaittingAweak()
	{
		yield return base.StartCoroutine(this.PlayICEGameObject(this.awakeTime, 6, 0.15f));
		// Activates only if the game did not end during the freeze.
		if (!GameLogic.instance.gameOverManager.isGameOver)
		{
			this.isActivity = true;
			base.StartCoroutine(this.CheckRoleInAttack());
			base.StartCoroutine(this.ICheckStealWideInSpear());
		}
		yield break;
	}

	public override void PlayAttacked()
	{
		base.StartCoroutine(this.Attacked());
	}

	/// <summary>
	/// Counts the kill toward collection goals, clears the cell and the nearby bomb counts, waits
	/// for the animation plus 1 s, returns any stolen spear, and then plays the Destory action.
	/// </summary>
	private IEnumerator Attacked()
	{
		yield return new WaitForSeconds(0.5f);
		SoundManager.PlayOneShotSound(AudioType.稻草人攻击, 1f);
		if (this.bornWay == BornWay.shot)
		{
			base.PlayAttacked();
		}
		this.isActivity = false;
		this.action = GoodsActionType.Normal;
		float time = base.ShowAniamtion(base.gameObject, GoodsActionType.Attacked, false, 1f);
		GameLogic.instance.gameOverManager.ChangeCollectionGoods(this.goodsType, 1);
		MapTool.UpdateMapInfo(this.point);
		GameLogic.instance.numberManager.UpdateBombCounts(this.point);
		yield return new WaitForSeconds(time + 1f);
		if (this.isSteal && this.stealObj != null)
		{
			this.stealObj.GetComponent<Spear>().PlayReStealAnimation();
		}
		this.action = GoodsActionType.Normal;
		base.PlayAction(GoodsActionType.Destory, null, null);
		yield break;
	}

	/// <summary>
	/// The score is added here, so each removal path that reaches PlayDestory scores.
	/// </summary>
	public override void PlayDestory()
	{
		base.StopAllCoroutines();
		base.KillAddScore();
		base.PlayDestory();
	}

	private void BornAction()
	{
		if (!this.isStand && !this.isStealing)
		{
			this.isStand = true;
			// Appends GetRandomNumber(1, 2) to "Stand0" and parses the result, so the result must
			// name an existing GoodsActionType member.
			base.ShowAniamtion(base.gameObject, MagicTool.ParseToEnum<GoodsActionType>(new StringBuilder().Append("Stand0").Append(MagicTool.GetRandomNumber(1, 2)).ToString()), true, 1f);
		}
	}

	/// <summary>
	/// The loop ends once Attacked clears isActivity. While the role stays in range, the attack
	/// repeats each time its animation ends.
	/// </summary>
	private IEnumerator CheckRoleInAttack()
	{
		while (this.isActivity)
		{
			if (base.CheckRoleInManor(true))
			{
				this.isStand = false;
				float time = base.ShowAniamtion(base.gameObject, GoodsActionType.Attack, false, 1f);
				this.StealGoods();
				yield return new WaitForSeconds(time + 0.1f);
			}
			else
			{
				this.BornAction();
			}
			yield return new WaitForEndOfFrame();
		}
		yield break;
	}

	private void StealGoods()
	{
		if (!this.isSteal)
		{
			int ownPropTempCount = DataManagerTool.GetOwnPropTempCount(GoodsType.PROP_SPEAR, string.Empty);
			// Steals with more than one spear owned, or with exactly one if the role's spear is
			// not mid-attack. One spear is consumed through UsePropDone.
			if (ownPropTempCount > 1 || (ownPropTempCount == 1 && !this.role.spear_.isAttacking))
			{
				base.StartCoroutine(this.StealAnimation(1, base.gameObject));
				GameLogic.instance.goodsManager.UsePropDone(GoodsType.PROP_SPEAR);
				this.isSteal = true;
			}
		}
	}

	/// <summary>
	/// Starts a fresh scan every frame until game over. isStealing is set before the scan's first
	/// yield, which keeps scans from overlapping.
	/// </summary>
	private IEnumerator ICheckStealWideInSpear()
	{
		while (!GameLogic.instance.gameOverManager.isGameOver)
		{
			base.StartCoroutine(this.CheckStealWideInSpear());
			yield return new WaitForEndOfFrame();
		}
		yield break;
	}

	private IEnumerator CheckStealWideInSpear()
	{
		if (!this.isSteal && !this.isStealing)
		{
			List<GameObject> points = MapTool.GetAroundPointGoods(this.point, GoodsType.PROP_SPEAR, 3);
			if (points.Count > 0)
			{
				this.isStealing = true;
				base.ShowAniamtion(base.gameObject, GoodsActionType.Attack, false, 1f);
				this.isStand = false;
				// After a random delay of 0.01-0.09 s it checks again; if the spear has left
				// range, the steal is abandoned.
				float time = UnityEngine.Random.Range(0.01f, 0.09f);
				yield return new WaitForSeconds(time);
				if (MapTool.GetAroundPointGoods(this.point, GoodsType.PROP_SPEAR, 3).Count > 0)
				{
					this.isSteal = true;
					this.stealObj = points[0];
					base.StartCoroutine(this.StealAnimation(0, points[0]));
				}
				else
				{
					this.isStealing = false;
				}
			}
		}
		yield break;
	}

	/// <summary>
	/// State 0 flies a map spear to the scarecrow and then resumes standing. State 1 spawns a spear
	/// at the role and flies it over, leaving isStealing unchanged.
	/// </summary>
	private IEnumerator StealAnimation(int state, GameObject o)
	{
		switch (state)
		{
		case 0:
			yield return base.StartCoroutine(o.GetComponent<Spear>().PlayStealedAnimation(this.point));
			this.isStealing = false;
			this.BornAction();
			break;
		case 1:
			yield return base.StartCoroutine(this.FlyStealRoleObjectAnimation());
			break;
		}
		yield break;
	}

	private IEnumerator FlyStealRoleObjectAnimation()
	{
		// The copy is created at the role's cell with the collider on its first child disabled
		// before it flies.
		GameObject o = GameLogic.instance.goodsManager.CreatGoods(GoodsType.PROP_SPEAR, this.role.point, GameLogic.instance.parentProp, false);
		o.transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
		Spear spear = o.GetComponent<Spear>();
		spear.Join(this.role.point, BornWay.other);
		this.stealObj = o;
		yield return base.StartCoroutine(spear.PlayStealedAnimation(new Point(this.point.x, this.point.y)));
		yield break;
	}
}

/// <summary>
/// After freezing, it toggles between visible and burrowed every showHideTime seconds and
/// resurfaces at a random grass cell. While burrowed it ignores hits and does not attack; when the
/// role is in range it attacks with a 3 s cooldown.
/// </summary>
public class Scorpion : Monster
{
	private bool isHide;

	private bool isAttack;

	private GameObject hole;

	private bool hideConerAttack;

	private bool isAttacked;

	/// <summary>
	/// Seconds between burrow toggles.
	/// </summary>
	private float showHideTime = 10f;

	/// <summary>
	/// Replaced in Join by scorpionHoleTime tenths of a second.
	/// </summary>
	private float holeTime = 1.5f;

	public override void Join(Point point, BornWay bornWay)
	{
		base.Join(point, bornWay);
		this.holeTime = (float)DataManager.goodsProperty.scorpionHoleTime * 0.1f;
		if (this.role != null)
		{
			MapTool.TrunDirection(base.gameObject, this.role.point);
		}
		else
		{
			MapTool.TrunRandomDirection(base.gameObject);
		}
		if (bornWay == BornWay.explode)
		{
			base.StartCoroutine(this.IAttacked());
		}
		else
		{
			this.awakeTime = (float)DataManager.goodsProperty.scorpionIceTime * 0.1f;
			base.StartCoroutine(this.WaitActivity());
			// The hole is created only for non-explode spawns and starts hidden.
			this.hole = this.CreatHole();
			this.hole.SetActive(false);
		}
	}

	public override void PlayAttacked()
	{
		if (this.isHide || this.isAttacked)
		{
			return;
		}
		this.isAttacked = true;
		this.isActivity = false;
		// The string form of StopCoroutine only stops coroutines started by name, which is how
		// BegionShowHide starts ShowHide.
		base.StopCoroutine("ShowHide");
		base.StartCoroutine(this.IAttacked());
	}

	private IEnumerator IAttacked()
	{
		base.KillAddScore();
		float time = base.ShowAniamtion(base.gameObject, GoodsActionType.Attacked, false, 1f);
		yield return new WaitForSeconds(time);
		MapTool.UpdateMapInfo(this.point);
		base.StopAllCoroutines();
		this.PlayDestory();
		yield break;
	}

	private GameObject CreatHole()
	{
		GameObject gameObject = GameObjectTool.CreatGameObject(AllNeedCreatType.MONSTER_SCORPIONHOLE);
		gameObject.transform.parent = GameLogic.instance.parentEffect;
		GameObjectTool.SetGameObjectPosition(gameObject, this.point, 0.03f);
		return gameObject;
	}

	private IEnumerator WaitActivity()
	{
		yield return base.StartCoroutine(this.PlayICEGameObject(this.awakeTime, 6, 0.15f));
		base.PlayRandomStandAnimation(2, -1);
		if (!GameLogic.instance.gameOverManager.isGameOver)
		{
			base.StartCoroutine(this.BegionShowHide());
			this.isActivity = true;
		}
		yield break;
	}

	/// <summary>
	/// isAttack blocks a new attack until AttackRole finishes its cooldown.
	/// </summary>
	public override void OnUpdate()
	{
		if (!this.isAttack && !this.isHide && base.CheckRoleInManor(false))
		{
			this.isAttack = true;
			base.StartCoroutine(this.AttackRole());
		}
	}

	private IEnumerator AttackRole()
	{
		// Interrupts the player's movement before facing and striking.
		GameLogic.instance.roleManager.mRole.BreakMove();
		MapTool.TrunDirection(base.gameObject, this.role.point);
		SoundManager.PlayOneShotSound(AudioType.蝎子攻击, 1f);
		yield return base.StartCoroutine(base.Attack());
		yield return new WaitForSeconds(3f);
		this.isAttack = false;
		yield break;
	}

	/// <summary>
	/// Skips a toggle while attacking. At game over it stops any ShowHide in progress.
	/// </summary>
	private IEnumerator BegionShowHide()
	{
		while (!GameLogic.instance.gameOverManager.isGameOver)
		{
			yield return new WaitForSeconds(this.showHideTime);
			if (!this.isAttack)
			{
				base.StartCoroutine("ShowHide");
			}
		}
		base.StopCoroutine("ShowHide");
		yield break;
	}

	/// <summary>
	/// Emerging relocates first, shows the hole for holeTime, plays OutHole, and writes 3005 back
	/// to the new cell. Hiding clears the cell at once, then shows the hole from halfway through
	/// the InHole animation.
	/// </summary>
	private IEnumerator ShowHide()
	{
		if (this.isHide)
		{
			yield return base.StartCoroutine(this.ResetSlefPosition());
			this.hole.SetActive(true);
			yield return new WaitForSeconds(this.holeTime);
			this.hole.SetActive(false);
			float time = base.ShowAniamtion(base.gameObject, GoodsActionType.OutHole, false, 1f);
			yield return new WaitForSeconds(time);
			this.shadow.SetActive(true);
			base.PlayRandomStandAnimation(2, -1);
			MapTool.UpdateMapInfo(this.point, 3005, string.Empty);
			this.isHide = false;
		}
		else
		{
			this.isHide = true;
			MapTool.UpdateMapInfo(this.point);
			float time = base.ShowAniamtion(base.gameObject, GoodsActionType.InHole, false, 1f);
			yield return new WaitForSeconds(time * 0.5f);
			this.hole.SetActive(true);
			this.shadow.SetActive(false);
			yield return new WaitForSeconds(time * 1f);
			this.hole.SetActive(false);
		}
		yield break;
	}

	/// <summary>
	/// Removes the old key, then tries one grass cell per frame until it finds one with no allGoods
	/// entry, and registers itself there.
	/// </summary>
	private IEnumerator ResetSlefPosition()
	{
		DataManager.allGoods.Remove(MapTool.GetPTI(this.point));
		bool done = false;
		while (!done)
		{
			this.point = this.GetCanInPoint();
			if (!DataManager.allGoods.ContainsKey(MapTool.GetPTI(this.point)))
			{
				base.ChangePosition(this.point);
				GameObjectTool.SetGameObjectPosition(this.hole, this.point, 0.03f);
				DataManager.allGoods.Add(MapTool.GetPTI(this.point), base.gameObject);
				done = true;
			}
			yield return new WaitForEndOfFrame();
		}
		yield break;
	}

	/// <summary>
	/// Samples random cells until one is TERRAIN_GRASS; the loop has no exit if the map has no
	/// grass.
	/// </summary>
	private Point GetCanInPoint()
	{
		Point point = new Point(UnityEngine.Random.Range(0, DataManager.mapData.mdInfo.width), UnityEngine.Random.Range(0, DataManager.mapData.mdInfo.high));
		while (true)
		{
			GoodsType mapPointGoodsType = MapTool.GetMapPointGoodsType(point);
			if (mapPointGoodsType == GoodsType.TERRAIN_GRASS)
			{
				break;
			}
			point = new Point(UnityEngine.Random.Range(0, DataManager.mapData.mdInfo.width), UnityEngine.Random.Range(0, DataManager.mapData.mdInfo.high));
		}
		return point;
	}

	public override void PlayDestory()
	{
		UnityEngine.Object.Destroy(this.hole);
		base.StopAllCoroutines();
		base.PlayDestory();
	}
}

public class Tornado : Monster
{
}

/// <summary>
/// Singleton set in Awake; it keeps one bomb-count marker object per cell.
/// </summary>
public class NumberManager : MonoBehaviour
{
	public static NumberManager instance;

	/// <summary>
	/// Keyed by GetPTI of the cell, with at most one marker per cell.
	/// </summary>
	public Dictionary<int, GameObject> allNumbers = new Dictionary<int, GameObject>();

	/// <summary>
	/// When false, both update methods return without doing anything.
	/// </summary>
	private bool sign = true;

	private void Awake()
	{
		NumberManager.instance = this;
	}

	/// <summary>
	/// Builds markers for every cell only on maps with isSpecial == 1, using elementInfo dimension
	/// 0 as x and dimension 1 as y.
	/// </summary>
	public void Join(bool closeSign = false)
	{
		this.sign = !closeSign;
		if (DataManager.mapData.isSpecial == 1)
		{
			for (int i = 0; i < DataManager.mapData.elementInfo.GetLength(0); i++)
			{
				for (int j = 0; j < DataManager.mapData.elementInfo.GetLength(1); j++)
				{
					Point p = new Point(i, j);
					this.UpdateBombCount(p);
				}
			}
		}
	}

	/// <summary>
	/// For a count n &gt; 0 it creates the "NUMBER_n" object (for example 3 gives NUMBER_3), so
	/// each possible count needs a matching AllNeedCreatType member. A count of zero, or a cell
	/// that cannot show numbers, removes the marker.
	/// </summary>
	public void UpdateBombCount(Point p)
	{
		if (!this.sign)
		{
			return;
		}
		int pTI = MapTool.GetPTI(p);
		if (this.IsPointCanShowNumber(p))
		{
			int aroundPointBomb = MapTool.GetAroundPointBomb(p);
			if (aroundPointBomb > 0)
			{
				if (this.allNumbers.ContainsKey(pTI))
				{
					// The old marker is destroyed; its dictionary entry is overwritten below.
					UnityEngine.Object.Destroy(this.allNumbers[pTI]);
				}
				GameObject gameObject = GameObjectTool.CreatGameObject(MagicTool.ParseToEnum<AllNeedCreatType>(new StringBuilder().Append("NUMBER_").Append(aroundPointBomb).ToString()));
				gameObject.transform.parent = GameLogic.instance.parentNumber;
				GameObjectTool.SetGameObjectPosition(gameObject, p, -0.02f);
				this.allNumbers[pTI] = gameObject;
			}
			else if (this.allNumbers.ContainsKey(pTI))
			{
				UnityEngine.Object.Destroy(this.allNumbers[pTI]);
				this.allNumbers.Remove(pTI);
			}
		}
		else if (this.allNumbers.ContainsKey(pTI))
		{
			UnityEngine.Object.Destroy(this.allNumbers[pTI]);
			this.allNumbers.Remove(pTI);
		}
	}

	public void UpdateBombCounts(Point p)
	{
		if (!this.sign)
		{
			return;
		}
		// A changed cell alters the counts of its neighbours, so every point from
		// GetAroundPointPoints(p, 3) is recomputed.
		List<Point> aroundPointPoints = MapTool.GetAroundPointPoints(p, 3);
		for (int i = 0; i < aroundPointPoints.Count; i++)
		{
			this.UpdateBombCount(aroundPointPoints[i]);
		}
	}

	private bool IsPointCanShowNumber(Point p)
	{
		GoodsType mapPointGoodsType = MapTool.GetMapPointGoodsType(p);
		// Integer division by 100 excludes every type whose value is in the 200s, for example 250
		// / 100 = 2.
		int num = (int)mapPointGoodsType / 100;
		return num != 2 && mapPointGoodsType != GoodsType.TERRAIN_WORTER && mapPointGoodsType != GoodsType.MONSTER_ROBBER && mapPointGoodsType != GoodsType.BOX_STONE && mapPointGoodsType != GoodsType.BOX_STUMP && mapPointGoodsType != GoodsType.MONSTER_CLOUDSLAUNCHER && mapPointGoodsType != GoodsType.MONSTER_SCARECROW && mapPointGoodsType != GoodsType.MONSTER_FROG;
	}

	private bool IsPointHaveClouds(Point p)
	{
		return false;
	}
}

/// <summary>
/// Opens only when hit by a key. If its property is "1", it frees a companion that counts as
/// collected.
/// </summary>
public class Cage : Organ
{
	private GameObject roleObj;

	private bool isHaveRole;

	private bool isOpen;

	public override void ChangePosition(Point point)
	{
		base.ChangePosition(point);
		this.isHaveRole = MapTool.GetMapPointElement(point).propProperty.Equals("1");
	}

	public override void PlayAttacked()
	{
		// Ignores repeat hits and any hit not born from a key.
		if (this.isOpen || this.bornWay != BornWay.key)
		{
			return;
		}
		this.isOpen = true;
		MapTool.TrunDirection(base.gameObject, GameLogic.instance.roleManager.mRole.point);
		GameLogic.instance.gameOverManager.AddScore(PointItem.KILL_MOSTERORGAN, this.goodsType, base.transform.position, 0);
		base.StartCoroutine(this.Iattacked());
	}

	private IEnumerator Iattacked()
	{
		float time = GameObjectTool.PlayGameObjectAnimation(base.gameObject, RoleAnimationType.Attacked, false, 1f);
		if (this.isHaveRole)
		{
			// The companion is spawned at 0.7 scale, plays its happy loop, scores, and is added to
			// the collection after the cage animation.
			this.roleObj = GameLogic.instance.goodsManager.CreatGoods(DataManager.playerData.companionRoleType, this.point, GameLogic.instance.parentBox, true);
			this.roleObj.transform.localScale = Vector3.one * 0.7f;
			GameObjectTool.PlayGameObjectAnimation(this.roleObj, RoleAnimationType.Happy, true, 1f);
			GameLogic.instance.gameOverManager.AddScore(PointItem.COLLECT_PROP, DataManager.playerData.companionRoleType, this.roleObj.transform.position, 0);
			yield return new WaitForSeconds(time);
			GameLogic.instance.gameOverManager.ChangeCollectionGoods(DataManager.playerData.companionRoleType, 1);
		}
		yield break;
	}
}

public class Crossboow : Organ
{
	private int fireCount;

	/// <summary>
	/// Layout: chars 0-3 are shot flags up/down/left/right, 4-5 the awake time in tenths, 6 the
	/// speed, 7-8 the distance, and 9-10 the interval in tenths. For example "10000530512" fires up
	/// only, with awake 0.5 s, speed 3, distance 5 and interval 1.2 s. Missing fields use
	/// goodsProperty defaults.
	/// </summary>
	private string property;

	private int distance;

	private MDirection faceDirection = MDirection.Up;

	private float fireDuration = 1f;

	/// <summary>
	/// Subtracted from the attack animation length, so the bolt spawns before the animation ends.
	/// </summary>
	public float delay = 0.4f;

	public override void Join(Point point, BornWay bornWay)
	{
		// Calls HandleFirstAppear and ChangePosition instead of base.Join; ChangePosition reads
		// the settings and starts firing.
		this.HandleFirstAppear();
		this.ChangePosition(point);
		if (bornWay == BornWay.explode)
		{
			base.StartCoroutine(this.FlashHide());
		}
	}

	public override void PlayAttacked()
	{
		base.StartCoroutine(this.FlashHide());
	}

	/// <summary>
	/// Each call rereads the property and starts another Fire coroutine.
	/// </summary>
	public override void ChangePosition(Point point)
	{
		base.ChangePosition(point);
		string propProperty = MapTool.GetMapPointElement(point).propProperty;
		this.property = propProperty;
		this.Init();
		base.StartCoroutine(this.Fire());
	}

	private void Init()
	{
		int length = this.property.Length;
		if (length >= 6)
		{
			this.awakeTime = (float)int.Parse(this.property.Substring(4, 2)) * 0.1f;
		}
		else
		{
			this.awakeTime = (float)DataManager.goodsProperty.crossboowIceTime * 0.1f;
		}
		if (length >= 7)
		{
			this.speed = int.Parse(this.property.Substring(6, 1));
		}
		else
		{
			this.speed = DataManager.goodsProperty.crossboowSpeed;
		}
		if (length >= 9)
		{
			this.distance = int.Parse(this.property.Substring(7, 2));
		}
		else
		{
			this.distance = DataManager.goodsProperty.crossboowDistance;
		}
		if (length >= 11)
		{
			this.fireDuration = (float)int.Parse(this.property.Substring(9, 2)) * 0.1f;
		}
		else
		{
			this.fireDuration = (float)DataManager.goodsProperty.crossboowSpaceTime * 0.1f;
		}
		this.InitDirection();
	}

	/// <summary>
	/// Rotates only for the listed patterns. "1111" returns without rotating, and any other pattern
	/// rotates to the current faceDirection, which is Up by default.
	/// </summary>
	private void InitDirection()
	{
		string text = this.property.Substring(0, 4);
		if (text.Equals("1100"))
		{
			this.faceDirection = MDirection.Right;
		}
		else if (text.Equals("1000"))
		{
			this.faceDirection = MDirection.Left;
		}
		else if (text.Equals("0100"))
		{
			this.faceDirection = MDirection.Right;
		}
		else if (text.Equals("0010"))
		{
			this.faceDirection = MDirection.Down;
		}
		else if (text.Equals("1111"))
		{
			return;
		}
		GameObjectTool.SetRotation(base.gameObject, this.faceDirection);
	}

	private IEnumerator Fire()
	{
		yield return base.StartCoroutine(this.PlayICEGameObject(this.awakeTime, 6, 0.15f));
		// Set to 3 s after Init, so each cycle is paced to 3 s from its start. With a 1.0 s
		// animation, the bolt spawns at 0.6 s and the wait is 3 - 0.6 = 2.4 s.
		this.fireDuration = 3f;
		float begion = 0f;
		float end = 0f;
		for (;;)
		{
			begion = Time.time;
			SoundManager3D.PlaySound(base.gameObject, AudioType.弩拉弓, false, 1f);
			float time = base.ShowAniamtion(base.gameObject, GoodsActionType.Attack, false, 1f);
			yield return new WaitForSeconds(time - this.delay);
			this.CreatBullet();
			end = Time.time;
			yield return new WaitForSeconds(this.fireDuration - (end - begion));
		}
	}

	/// <summary>
	/// Spawns one bolt for each '1' flag, in the order up, down, left, right.
	/// </summary>
	private void CreatBullet()
	{
		if (this.property.Substring(0, 1).Equals("1"))
		{
			this.CreatOneBullet(MDirection.Up);
		}
		if (this.property.Substring(1, 1).Equals("1"))
		{
			this.CreatOneBullet(MDirection.Down);
		}
		if (this.property.Substring(2, 1).Equals("1"))
		{
			this.CreatOneBullet(MDirection.Left);
		}
		if (this.property.Substring(3, 1).Equals("1"))
		{
			this.CreatOneBullet(MDirection.Right);
		}
	}

	private void CreatOneBullet(MDirection direction)
	{
		SoundManager3D.PlaySound(base.gameObject, AudioType.弩射出去, false, 1f);
		GameObject gameObject = GameLogic.instance.goodsManager.CreatGoods(GoodsType.ORGAN_CROSSBOOW_BULLET, this.point, GameLogic.instance.parentProp, true);
		// With all four flags set, vertical bolts use height 0.333 instead of 0.3.
		if (this.property.Substring(0, 4).Equals("1111") && (direction == MDirection.Up || direction == MDirection.Down))
		{
			gameObject.GetComponent<CrossboowBullet>().Init(direction, this.distance, this.speed, 0.333f);
		}
		else
		{
			gameObject.GetComponent<CrossboowBullet>().Init(direction, this.distance, this.speed, 0.3f);
		}
	}

	/// <summary>
	/// Requires a child named "Body".
	/// </summary>
	private IEnumerator FlashHide()
	{
		yield return base.StartCoroutine(this.PlayFlashAnimation(base.transform.FindChild("Body").gameObject, 3, 0.2f, 1f));
		MapTool.UpdateMapInfo(this.point);
		this.PlayDestory();
		yield break;
	}

	public override void PlayDestory()
	{
		base.StopAllCoroutines();
		base.PlayDestory();
	}
}

internal class CrossboowBullet : Organ
{
	/// <summary>
	/// Set in Init; it moves the bolt from its cell by distance × 0.4 units along the facing axis.
	/// </summary>
	private LineAnimation lin;

	/// <summary>
	/// Set on a hit, so ShotOut does not destroy the bolt when the flight time ends.
	/// </summary>
	private bool b_shot;

	private GameObject animationObj;

	public void Init(MDirection direction, int distance, int speed, float y = 0.3f)
	{
		this.animationObj = base.gameObject.transform.FindChild("BULLET").gameObject;
		y -= 0.2698139f;
		GameObjectTool.SetGameObjectPosition(base.gameObject, this.point, y);
		this.lin = (TAnimationTool.CheckComponent<LineAnimation>(base.gameObject) as LineAnimation);
		this.effect = base.transform.FindChild("Effect").gameObject;
		// distance 5 gives 2 units of travel; the duration is that length divided by
		// GetWordSpeed(speed).
		float num = (float)distance * 0.4f;
		float x = base.transform.localPosition.x;
		float z = base.transform.localPosition.z;
		switch (direction)
		{
		case MDirection.Right:
			x += num;
			break;
		case MDirection.Left:
			x -= num;
			break;
		case MDirection.Up:
			z += num;
			break;
		case MDirection.Down:
			z -= num;
			break;
		}
		this.lin.from = base.transform.localPosition;
		this.lin.to = new Vector3(x, y, z);
		this.lin.animationType = TTweenAnimation.CurveType.SpeedEqua;
		this.lin.isLockAxes = Vector3.zero;
		this.lin.duration = num / MagicTool.GetWordSpeed(speed);
		this.SetRotation(base.gameObject, direction);
		base.StartCoroutine(this.ShotOut());
	}

	private IEnumerator ShotOut()
	{
		this.lin.Play();
		base.collider.enabled = true;
		// If nothing was hit during the flight, the collider and effect are switched off and the
		// bolt is destroyed.
		yield return new WaitForSeconds(this.lin.duration);
		if (!this.b_shot)
		{
			base.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.effect.SetActive(false);
			base.StopAllCoroutines();
			this.PlayDestory();
		}
		yield break;
	}

	private IEnumerator HideAlpha()
	{
		this.effect.SetActive(false);
		base.gameObject.GetComponent<BoxCollider>().enabled = false;
		Color c = new Color(1f, 1f, 1f, 1f);
		Renderer rend = this.animationObj.renderer;
		// Assigns a new material copy so the fade changes only this bolt; the copy is destroyed at
		// the end.
		Material m = new Material(rend.material);
		rend.material = m;
		while (c.a > 0f)
		{
			// Lowers alpha by 0.01 per frame and clamps it at 0, so the fade takes about 100
			// frames.
			c.a -= 0.01f;
			c.a = ((c.a >= 0f) ? c.a : 0f);
			rend.material.SetColor("_Color", c);
			yield return new WaitForEndOfFrame();
		}
		UnityEngine.Object.Destroy(m);
		base.StopAllCoroutines();
		this.PlayDestory();
		yield break;
	}

	/// <summary>
	/// Other bolts and prop colliders are ignored; any other contact ends the flight. Hitting the
	/// role plays a drop and sends "attack_role" unless isCG is set, while other contacts fade the
	/// bolt at once.
	/// </summary>
	private void OnTriggerEnter(Collider collider)
	{
		if (collider.gameObject.tag.Equals("CrossboowBullet"))
		{
			return;
		}
		if (collider.gameObject.tag.Equals("PropCollider"))
		{
			return;
		}
		this.b_shot = true;
		this.lin.Stop();
		this.effect.SetActive(false);
		base.gameObject.GetComponent<BoxCollider>().enabled = false;
		if (collider.gameObject.tag.Equals("MainRole"))
		{
			base.StartCoroutine(this.DropOutHide());
			if (!GameLogic.instance.roleManager.mRole.isCG)
			{
				HMessage.BroadcastMessage("attack_role", null);
			}
		}
		else
		{
			base.StopAniamtion(this.animationObj);
			base.StartCoroutine(this.HideAlpha());
		}
	}

	private IEnumerator DropOutHide()
	{
		// Skips the drop animation if an animation is already playing.
		if (!base.IsAniamtionPlaying(this.animationObj))
		{
			float time = base.ShowAniamtion(this.animationObj, GoodsActionType.Drop, false, 1f);
			yield return new WaitForSeconds(time);
		}
		base.StartCoroutine(this.HideAlpha());
		yield break;
	}

	/// <summary>
	/// Y rotation angles: Right 0, Down 90, Left 180, Up 270.
	/// </summary>
	private void SetRotation(GameObject o, MDirection dir)
	{
		int num = 0;
		switch (dir)
		{
		case MDirection.Right:
			num = 0;
			break;
		case MDirection.Left:
			num = 180;
			break;
		case MDirection.Up:
			num = 270;
			break;
		case MDirection.Down:
			num = 90;
			break;
		}
		o.transform.localEulerAngles = new Vector3(0f, (float)num, 0f);
	}
}
