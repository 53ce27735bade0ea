using UnityEngine;

public class GameObjectTool : MonoBehaviour {


	/// <summary>
	/// 创建地图元素 需是与GoodsType一致的名字
	/// </summary>
	/// <returns>The map element.</returns>
	/// <param name="type">Type.</param>
	public static GameObject CreatMapElement(GoodsType type)
	{
		try
		{
			// Any failure in the lookup, such as an enum name with no matching AllNeedCreatType or
			// a key missing from allGoodsPrefab, falls back to the NONE prefab instead of
			// throwing.
			return CreatGameObject(DataManager.allGoodsPrefab[GetCreatTypeFGoodsType(type)]);
		}
		catch{
			Debug.Log(type);
			// The fallback itself throws if allGoodsPrefab has no NONE entry.
			return CreatGameObject(DataManager.allGoodsPrefab[AllNeedCreatType.NONE]);
		}
	}

	/// <summary>
	/// 通过allGoodsPrefab简易创建物体
	/// </summary>
	/// <returns>The game object.</returns>
	/// <param name="type">Type.</param>
	public static GameObject CreatGameObject(AllNeedCreatType type)
	{
		return CreatGameObject(DataManager.allGoodsPrefab[type]);
	}

	/// <summary>
	/// 通过预设物创建物体
	/// </summary>
	/// <returns>The game object.</returns>
	/// <param name="o">O.</param>
	public static GameObject CreatGameObject(GameObject o)
	{
		GameObject instantiateObject = Instantiate(o) as GameObject;
		return instantiateObject;
	}

	/// <summary>
	/// 在已有物体中获取子物体
	/// </summary>
	/// <returns>The game object.</returns>
	/// <param name="o">O.</param>
	/// <param name="name">Name.</param>
	public static GameObject GetGameObjectChild(GameObject o, string name)
	{
		// Throws if no child with that name exists, because FindChild returns null.
		return o.transform.FindChild(name).gameObject;
	}

	/// <summary>
	/// 在已有物体中获取子物体的Transform
	/// </summary>
	/// <returns>The game object child transform.</returns>
	/// <param name="o">O.</param>
	/// <param name="name">Name.</param>
	public static Transform GetGameObjectChildTransform(GameObject o, string name)
	{
		return o.transform.FindChild(name);
	}

	/// <summary>
	/// 设置物体位置
	/// </summary>
	/// <param name="o">O.</param>
	/// <param name="p">P.</param>
	public static void SetGameObjectPosition(GameObject o, Point p)
	{
		o.transform.localPosition = MagicTool.GetPositionFromPoint(p);
	}

	/// <summary>
	/// 设置物体位置 并且设定Y值
	/// </summary>
	/// <param name="o">O.</param>
	/// <param name="p">P.</param>
	/// <param name="y">The y coordinate.</param>
	public static void SetGameObjectPosition(GameObject o, Point p,float y)
	{
		Vector3 p1 = MagicTool.GetPositionFromPoint(p);
		p1.y = y;
		o.transform.localPosition = p1;
	}

	/// <summary>
	/// 设置物体位置 
	/// </summary>
	/// <param name="o">O.</param>
	/// <param name="x">The x coordinate.</param>
	/// <param name="y">The y coordinate.</param>
	/// <param name="z">The z coordinate.</param>
	public static void SetGameObjectPosition(GameObject o,float x,float y, float z)
	{
		o.transform.localPosition = new Vector3(x,y,z);
	}

	/// <summary>
	/// 根据数据中的GoodsType转换为实际场景要创建的物体类型
	/// </summary>
	/// <returns>The creat type from goods type.</returns>
	/// <param name="type">Type.</param>
	static AllNeedCreatType GetCreatTypeFGoodsType(GoodsType type)
	{
		AllNeedCreatType newType = AllNeedCreatType.BOX_NORMAL;
		switch(type)
		{
		// BOX_BOX keeps the BOX_NORMAL default rather than being parsed by name.
		case GoodsType.BOX_BOX:
			break;
		case GoodsType.TERRAIN_RODE:
		case GoodsType.TERRAIN_GRASS:
			newType = DiffSceneGoods(type);
			break;
		default:
			// Relies on each remaining GoodsType having an AllNeedCreatType member with the same
			// name; otherwise parsing fails and CreatMapElement falls back to NONE.
			newType = MagicTool.ParseToEnum<AllNeedCreatType>(type.ToString());
			break;
		}
		return newType;
	}
	

	/// <summary>
	/// 通过场景类型 产生相应道具 不同场景道具不同
	/// </summary>
	/// <returns>The scene goods.</returns>
	/// <param name="type">Type.</param>
	static AllNeedCreatType DiffSceneGoods(GoodsType type)
	{
		SceneType scenen = DataManager.playerData.sceneType;
		AllNeedCreatType newType = AllNeedCreatType.BOX_NORMAL;

		// A scene type not listed here returns BOX_NORMAL for terrain.
		switch(scenen)
		{
		case SceneType.PASTORALISM:
			switch(type)
			{
			case GoodsType.TERRAIN_RODE:
				newType = RandomLoadType(type, 5);
				break;
			case GoodsType.TERRAIN_GRASS:
				newType = RandomLoadType(type, 10);
				break;
			}
			break;
		case SceneType.DUNGEON:
			switch(type)
			{
			case GoodsType.TERRAIN_RODE:
				newType = RandomLoadType(type, 6);
				break;
			case GoodsType.TERRAIN_GRASS:
				newType = RandomLoadType(type, 6);
				break;
			}
			break;
		case SceneType.DESERT:
			switch(type)
			{
			case GoodsType.TERRAIN_RODE:
				newType = RandomLoadType(type, 6);
				break;
			case GoodsType.TERRAIN_GRASS:
				newType = RandomLoadType(type, 6);
				break;
			}
			break;
		}
		return newType;
	}

	/// <summary>
	/// 同组随机读取
	/// </summary>
	/// <returns>The load type.</returns>
	/// <param name="type">Type.</param>
	/// <param name="allCount">All count.</param>
	static AllNeedCreatType RandomLoadType(GoodsType type, int allCount)
	{
		// Unity's int Random.Range excludes the upper bound, so adding one makes allCount itself
		// reachable; allCount 5 gives 1 to 5.
		int num = Random.Range(1, allCount + 1);
		// The picked number is appended to the GoodsType name, so every variant from 1 to allCount
		// must exist as an AllNeedCreatType member in the format GetIntToString0 produces.
		AllNeedCreatType newType = MagicTool.ParseToEnum<AllNeedCreatType>(type.ToString() + MagicTool.GetIntToString0(num));
		return newType;
	}

	/// <summary>
	/// 根据MDirection类型改变物体朝向
	/// </summary>
	/// <param name="o">O.</param>
	/// <param name="dir">Dir.</param>
	public static void SetRotation(GameObject o, MDirection dir)
	{
		int i = 0;
		switch(dir)
		{
		case MDirection.Left:
			i = 270;
			break;
		case MDirection.Right:
			i = 90;
			break;
		case MDirection.Up:
			i = 0;
			break;
		case MDirection.Down:
			i = 180;
			break;
		}

		// Rotation is only about Y; an unlisted direction leaves it at 0, the same as Up.
		o.transform.localEulerAngles = new Vector3(0,i,0);
	}

	/// <summary>
	/// 重置物体位置 角度 以及大小
	/// </summary>
	/// <param name="o">O.</param>
	public static void ReSetTransform(GameObject o)
	{
		o.transform.localPosition = Vector3.zero;
		o.transform.localEulerAngles = Vector3.zero;
		o.transform.localScale = Vector3.one;
	}

	/// <summary>
	/// 设置物体Transform简易方法
	/// </summary>
	/// <param name="trans">Trans.</param>
	/// <param name="position">Position.</param>
	/// <param name="rotation">Rotation.</param>
	/// <param name="scale">Scale.</param>
	public static void SetObjectTransform(Transform trans, Vector3 position, Vector3 rotation, Vector3 scale)
	{
		trans.localPosition = position;
		trans.localEulerAngles = rotation;
		trans.localScale = scale;
	}

	/// <summary>
	/// 我们游戏的场景基本在Y=0平面上运行绑在怪物上的血条等不用处理Y坐标只要处理X，Z坐标
	/// </summary>
	/// <param name="o">O.</param>
	/// <param name="x">The x coordinate.</param>
	/// <param name="y">The y coordinate.</param>
	/// <param name="z">The z coordinate.</param>
	public static void SetObjectPosition(GameObject o, float x = 0, float y = 0, float z = 0)
	{
		o.transform.localPosition = new Vector3(x,y,z);
	}


 	/// <summary>
	/// 移除物体上的某个组件 组件不存在时不调用
	/// </summary>
	/// <param name="o">对象物体</param>
	/// <typeparam name="T">组件类型</typeparam>
	public static void DestoryComponent<T>(GameObject o)
	{
		// Uses the non-generic GetComponent so T is not limited to Component types.
		Component temp = o.GetComponent(typeof(T));
		if(temp != null)
			Destroy(temp);
	}

	/// <summary>
	/// 移除物体
	/// </summary>
	/// <param name="o">对象</param>
	public static void DestoryGameObject(GameObject o)
	{
		Destroy(o);
	}

	/// <summary>
	/// 播放物体动画 供创建的角色类调用
	/// </summary>
	/// <returns>返回动画时间</returns>
	/// <param name="o">开启动画的物体.</param>
	/// <param name="type">动画类型.</param>
	/// <param name="isLoop">是否循环 默认循环 </param>
	/// <param name="speed">播放速度.</param>
	public static float PlayGameObjectAnimation(GameObject o, RoleAnimationType type, bool isLoop = true, float speed = 1)
	{
		if(o.animation == null)
			return 0f;

		Animation ani = o.animation;
		string name = type.ToString().ToLower();

		// Stopping first restarts the clip even when the same animation is already playing.
		ani.Stop();
		if(isLoop)
			ani.wrapMode = WrapMode.Loop;
		else
			ani.wrapMode = WrapMode.Once;

		// Throws if the object's Animation has no state whose name is the lowercased enum name.
		ani[name].speed = speed;

		ani.Play(name);

		// Clip length is divided by the absolute speed, so a speed of 2 on a 1 second clip returns
		// 0.5; a speed of zero divides by zero.
		return ani.GetClip(name).length / Mathf.Abs(speed);
	}

	/// <summary>
	/// 设置衣服
	/// </summary>
	/// <param name="role">Role.</param>
	/// <param name="clothType">Cloth type.</param>
	public static void SetClothes(GameObject role, int clothType)
	{
		GameObject cloth = role.transform.FindChild("Cloth").gameObject;

		// Only the last digit of clothType selects the material, so 23 and 13 both pick index 2; a
		// last digit of zero gives index -1 and throws.
		int z = clothType % 10;
		// A new Material copy is assigned, so changes to it do not reach the prefab's shared
		// material.
		cloth.renderer.sharedMaterial = new Material(DataManager.allGoodsPrefab[AllNeedCreatType.PROP_CLOTHES].GetComponent<MeshRenderer>().sharedMaterials[z-1]);
	}

	/// <summary>
	/// 销毁物体的所有子物体
	/// </summary>
	/// <param name="o">O.</param>
	public static void DestoryAllObjectChild(Transform o)
	{
		// Iterates from the last child down so indices stay valid while children are destroyed.
		for(int i = (o.childCount -1); i >= 0;-- i)
		{
			Destroy(o.GetChild(i).gameObject);
		}
	}

}
