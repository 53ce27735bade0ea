/*
 * Places a level's border pieces. Join finds the Down, Right and Corner children and attaches
 * RenderTool to the LimitLine of all four sides. It then moves Down to the last row and Right to
 * the last column, using the map size in mapData.mdInfo.
 */
using UnityEngine;

public class ScenePlantManager : MonoBehaviour {

    /// <summary>
    /// 水平速道
    /// </summary>
    public GameObject slideV;
    /// <summary>
    /// 垂直速道
    /// </summary>
    public GameObject slideH;
    /// <summary>
    /// 右下角
    /// </summary>
    public GameObject cornerRD;

    private void Init(){
        slideV = transform.FindChild("Down").gameObject;
        slideH = transform.FindChild("Right").gameObject;
        cornerRD = transform.FindChild("Corner").gameObject;
        slideV.transform.FindChild("LimitLine").gameObject.AddComponent<RenderTool>();
        slideH.transform.FindChild("LimitLine").gameObject.AddComponent<RenderTool>();
        transform.FindChild("Left").FindChild("LimitLine").gameObject.AddComponent<RenderTool>();
        transform.FindChild("Up").FindChild("LimitLine").gameObject.AddComponent<RenderTool>();
    }
    public void Join(){
        Init();
        slideV.transform.localPosition = MagicTool.GetPositionFromPoint(new Point(0,DataManager.mapData.mdInfo.high - 1));
        slideH.transform.localPosition = MagicTool.GetPositionFromPoint(new Point(DataManager.mapData.mdInfo.width - 1,0));
        if(cornerRD != null){
            // The corner takes x from Right's Corner child and z from Down's, at height 0.02.
            cornerRD.transform.position = new Vector3(slideH.transform.FindChild ("Corner").transform.position.x,0.02f,slideV.transform.FindChild("Corner").transform.position.z);	
        }	

    }

	#region 清空地图正数第二列和第二行
	/// <summary>
	/// 清空多余的花朵
	/// </summary>
	/// <param name="o">O.</param>
	/// <param name="id">Identifier.</param>
	private GameObject ClearList(GameObject o,int id){
		var tmp = o.transform.childCount;
		var vName = "LinePlant" + id;
		// Every child except the one named LinePlant plus id is destroyed, and that one is
		// returned.
		for(int i = tmp - 1; i >= 0; i --){
			if(o.transform.GetChild(i).name.CompareTo(vName) != 0){
				Object.Destroy(o.transform.GetChild(i).gameObject);	
			}
		}
		return o.transform.FindChild(vName).gameObject;
	}

	private void ClearM(GameObject o){
		for(int i = 0; i < o.transform.childCount;i++){
			ClearP(o.transform.GetChild(i).gameObject);
		}
	}

	private void ClearP(GameObject o){
		var tmp = o.transform.childCount;
		// One random child index is kept and all other children are destroyed.
		int rn = Random.Range (0, tmp);
		for(int i = tmp - 1; i >= 0; i--){
			if(i != rn){
				Object.Destroy(o.transform.GetChild(i).gameObject);	
			}
		}
	}

	private int GetHID(){
        // A width of 9 gives 1, and each 3 more columns adds 1, so width 15 gives 3.
        return (DataManager.mapData.mdInfo.width - 9) / 3 + 1;
	}

	private int GetVID(){
        return (DataManager.mapData.mdInfo.high  - 9) / 3 + 1;
    }
	#endregion

}
