/*
 * A grid cell holding coordinates, road and block flags, the ElementInfo reported for it, and g, h
 * and parent fields that CompareTo orders by g + h. record and cancel snapshot and restore the
 * element's four fields.
 */
using UnityEngine;
public class MapPoint : System.IComparable<MapPoint> {
	
	public int x;
	public int y;
	public bool isRoad;
	public bool isMainRoad;
	public int g;
	public int h;
	public MapPoint parent;
	public bool isBlock;
	public bool canLayObstacleProp = true;
	private MapPoint(int x, int y, bool isBlock, bool canLayObstacleProp){
		this.x = x;
		this.y = y;
		this.isBlock = isBlock;
		this.canLayObstacleProp = canLayObstacleProp;
	}
	/// <summary>
	/// Shared placeholder at (-1, -1) that is not blocked and does not allow obstacle props.
	/// </summary>
	public static MapPoint NULL = new MapPoint(-1,-1,false,false);
	public ElementInfo element = new ElementInfo(1003,5001,-1,string.Empty);
	
	
	public MapPoint (int x, int y) {
		this.x = x;
		this.y = y;
	}
	
	public void setMainRoad () {
		setRoad (true);
		isMainRoad = true;
	}
	
	/// <summary>
	/// Clearing the road also clears isMainRoad. Terrain becomes 1001 on the road and 1003 off it.
	/// </summary>
	public void setRoad (bool isRoad) {
		this.isRoad = isRoad;
		if (!isRoad) {
			isMainRoad = false;
			element.terrain = 1003;
		} else {
			element.terrain = 1001;
		}
	}
	
	public void setPropId (int propId) {
		element.prop = propId;
	}
	
	public int getPropId () {
		return element.prop;
	}
	
	public void setBox (int boxId) {
		element.box = boxId;
	}
	
	public int getBoxId () {
		return element.box;
	}

	public void setTerrainId (int terrainId) {
		element.terrain = terrainId;
	}
	
	public int getTerrainId () {
		return element.terrain;
	}
	
	public void setProperty (string property) {
		element.propProperty = property;
	}

	public void setBlock(bool isBlock){
		this.isBlock = isBlock;
	}
	
	/// <summary>
	/// Positive when this cell's g + h is smaller, so an ascending sort puts larger totals first;
	/// this 3 against other 5 gives 2.
	/// </summary>
	public int CompareTo (MapPoint o) {
		return o.g + o.h - g - h;
	}
	
	public string toString () {
		return x + "," + y;
	}
	
	/// <summary>
	/// Manhattan distance: (1, 2) to (4, 0) is 5.
	/// </summary>
	public static int getDistance (MapPoint p1, MapPoint p2) {
		return System.Math.Abs (p1.x - p2.x) + System.Math.Abs (p1.y - p2.y);
	}
	
	public ElementInfo elementCopy;
	
	public void record () {
		elementCopy = new ElementInfo (1003, 5001, -1, string.Empty);
		elementCopy.box = element.box;
		elementCopy.prop = element.prop;
		elementCopy.terrain = element.terrain;
		elementCopy.propProperty = element.propProperty;
	}
	
	/// <summary>
	/// Restores from the snapshot once and then clears it, so a second cancel without record does
	/// nothing.
	/// </summary>
	public void cancel () {
		if (elementCopy != null) {
			element.box = elementCopy.box;
			element.prop = elementCopy.prop;
			element.terrain = elementCopy.terrain;
			element.propProperty = elementCopy.propProperty;
			elementCopy = null;
		}
	}
}
