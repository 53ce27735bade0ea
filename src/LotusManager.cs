/*
 * Builds a level's water and floating-leaf terrain under GameLogic.instance.parentTerrain from
 * DataManager.mapData. Join is the single entry point. Non-pastoral maps get one terrain element
 * per blocked cell. PASTORALISM maps get a leaf object per water area and per blocked area, each
 * with water tiles laid under it. Awake sets the static instance for other scripts.
 */
using UnityEngine;
/// <summary>
/// 水中木板管理
/// </summary>
public class LotusManager : MonoBehaviour 
{
	public static LotusManager instance;
	void Awake(){
		instance = this;
	}
    /// <summary>
    /// 加入木板
    /// </summary>
	public void Join(){
        // Blocked cells are placed first; that method returns at once for PASTORALISM, so
        // only non-pastoral maps get per-cell blocks and then stop here.
        CreatMapCannotInArea();
		if(DataManager.playerData.sceneType != SceneType.PASTORALISM){
			return;
		}

		//创建水
		CreatMapWorter();
		CreatMapCannotInAreaPASTORALISM ();
    }
    #region 创建水中的木板    
    /// <summary>
    /// 加入木板
    /// </summary>
    private void CreatMapWorter(){
        // Each water area gets one leaf whose prefab name ends in the area's cell count. For
        // example, 2 wide by 3 high picks TERRAIN_LOTUSLEAF6, so a matching AllNeedCreatType
        // member must exist for every area size used.
        for (int i = 0; i < DataManager.mapData.worterInfo.Length; i++) {
            WorterInfo mWorterInfo = DataManager.mapData.worterInfo [i];
            int len = mWorterInfo.width * mWorterInfo.high;
            GameObject mObj = GameObjectTool.CreatGameObject (MagicTool.ParseToEnum<AllNeedCreatType>("TERRAIN_LOTUSLEAF" + len));
            mObj.transform.parent = GameLogic.instance.parentTerrain;
            //设置位置
            GameObjectTool.SetGameObjectPosition (mObj, mWorterInfo.point);
            // Areas taller than they are wide are turned 90° about Y; those at least 2 wide also
            // move 0.4 along local x.
            if(mWorterInfo.width < mWorterInfo.high){
                if(mWorterInfo.width >= 2){
                    Vector3 v = mObj.transform.localPosition;
                    v.x += 0.4f;
                    mObj.transform.localPosition = v;
                }
                mObj.transform.localEulerAngles = new Vector3(0,90,0);
            }
            // Only one water tile is placed, at the area's origin point.
            CreatWorter (mWorterInfo.point);
        }

    }
    /// <summary>
    /// 加入木头不能进入区域
    /// </summary>
    private void CreatMapCannotInArea(){
        if (DataManager.mapData.cannotInArea == null) {
            return;
        }
        if(DataManager.playerData.sceneType == SceneType.PASTORALISM){
            return;
        }
        for (int i = 0; i < DataManager.mapData.cannotInArea.Length; i++) {
            WorterInfo mInfo = DataManager.mapData.cannotInArea [i];
            // h runs over width along x and w over high along y, so a 2 by 3 area makes 6
            // elements, each terrain type chosen per cell by MapTool.
            for (int h = 0; h < mInfo.width; h++) {
                for (int w = 0; w < mInfo.high; w++) {
                    Point tmpP = new Point(mInfo.point.x + h,mInfo.point.y + w);
                    GameObject tmpObj = GameObjectTool.CreatMapElement (MapTool.GetMapPointTerrain(tmpP));
                    tmpObj.transform.parent = GameLogic.instance.parentTerrain;
                    GameObjectTool.SetGameObjectPosition (tmpObj, tmpP);
                }
            }
        }
    }
    /// <summary>
    /// 创建不能进入区域     
    /// </summary>
    private void CreatMapCannotInAreaPASTORALISM(){
        if (DataManager.mapData.cannotInArea == null) {
            return;
        }
        for (int i = 0; i < DataManager.mapData.cannotInArea.Length; i++) {
            WorterInfo mWorterInfo = DataManager.mapData.cannotInArea [i];
            int len = mWorterInfo.width * mWorterInfo.high;
            // The leaf size is capped at 8 cells, and any strip one cell wide or high uses size 1.
            // So 3 by 4 picks TERRAIN_LOTUSLEAF8, and 1 by 5 picks TERRAIN_LOTUSLEAF1.
            len = len > 8 ? 8 : len;
            if (mWorterInfo.width == 1 || mWorterInfo.high == 1) {
                len = 1;
            }
            GameObject mObj = GameObjectTool.CreatGameObject (MagicTool.ParseToEnum<AllNeedCreatType>("TERRAIN_LOTUSLEAF" + len));
            mObj.transform.parent = GameLogic.instance.parentTerrain;
            //设置位置
            GameObjectTool.SetGameObjectPosition (mObj, mWorterInfo.point);
            if(mWorterInfo.width < mWorterInfo.high){
                if(mWorterInfo.width >= 2){
                    Vector3 v = mObj.transform.localPosition;
                    v.x += 0.4f;
                    mObj.transform.localPosition = v;
                }
                mObj.transform.localEulerAngles = new Vector3(0,90,0);
            }
            // tW and tH count water tiles per block of 4 cells, adding one for any remainder.
            // Width 6 gives 6/4 = 1 plus 1 for the remainder, so 2; width 8 gives 2.
            int tW = mWorterInfo.width / 4 == 0 ? 1 : mWorterInfo.width / 4;
            int tH = mWorterInfo.high / 4 == 0 ? 1 : mWorterInfo.high / 4;
            tW = mWorterInfo.width % 4 > 0 ? tW + 1 : tW;
            tH = mWorterInfo.high % 4 > 0 ? tH + 1 : tH;
            // Tiles run along the top row every 4 cells in x, then down the first column every 4
            // cells in y. The column loop starts at 1 so the origin tile is not placed twice.
            for (int j = 0; j < tW; j++) {
                Point mPoint = new Point (mWorterInfo.point.x,mWorterInfo.point.y);
                mPoint.x += 4 * j;
                CreatWorter (mPoint);
            }
            for (int j = 1; j < tH; j++) {
                Point mPoint = new Point (mWorterInfo.point.x,mWorterInfo.point.y);
                mPoint.y += 4 * j;
                CreatWorter (mPoint);
            }
        }

    }
    /// <summary>
    /// 生成水
    /// </summary>
    /// <param name="p">The p.</param>
	private void CreatWorter(Point p,bool isRotate = false){
		GameObject mObj = GameObjectTool.CreatGameObject (AllNeedCreatType.TERRAIN_WORTER);
        mObj.transform.parent = GameLogic.instance.parentTerrain;
        //设置位置
        GameObjectTool.SetGameObjectPosition (mObj, p);
        Vector3 v = mObj.transform.localPosition;
        if (isRotate) {
            v.x += 0.3f;
            v.z -= 0.6f;
            v.y = -0.3f;
            mObj.transform.localPosition = v;
            mObj.transform.localEulerAngles = new Vector3 (-90, 90, 0);
        }else{
            v.x += 0.6f;
            v.z -= 0.6f;
            // A random lift of 0 to 0.0099 keeps overlapping water tiles from sharing exactly the
            // same height.
            v.y = -0.3f + Random.Range(0,100)/10000f;
            mObj.transform.localPosition = v;
            mObj.transform.localEulerAngles = new Vector3 (-90, 0, 0);
        }
	}

    #endregion
}
