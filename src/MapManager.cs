/*
 * Builds a grid map from MapData: it blocks forbidden rectangles, places a road or entry and exit
 * points according to task conditions, lays fixed elements and generated props, then writes the
 * entrance, exit, element grid and counts back into the same MapData. Road generation is random
 * trial and error. initRoad picks border endpoints, chains alternating horizontal and vertical
 * Lines between them, repeatedly untangles crossings and overlaps, and rejects roads of the wrong
 * length, while createRoad retries. All helpers are static and share state only through the
 * MapDataProxy passed in, whose entry and exit points later steps read.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MapManager : MonoBehaviour {
	/// <summary>
	/// Attempt limit shared by the road retry in createRoad and the prop re-placement loop in
	/// GenerateMap.
	/// </summary>
	private const int CREATE_ROAD_TEST_NUM = 100;
	/// <summary>
	/// Number of changing repair passes allowed per road attempt before initRoad gives up.
	/// </summary>
	private const int BREAK_LINE_TEST_NUM = 10;
	private const int FIND_ADDITION_TEST_NUM = 50;
	/// <summary>
	/// Bounds used by checkRoadLength, as multiples of width plus height: on a 10 by 10 map a road
	/// must cover 10 to 100 cells.
	/// </summary>
	private const float MIN_SIZE_RATIO = 0.5f;
	private const float MAX_SIZE_RATIO = 5f;
	/// <summary>
	/// Minimum Manhattan distance of a generated exit from the entry in createABPoint, as a share
	/// of width plus height.
	/// </summary>
	private const float ABDistanceRatio = 0.4f;
	
	public static void GenerateMap (MapData mapData, int sceneType) {
		MapDataProxy map = new MapDataProxy (mapData);
		map.setSceneType (sceneType);
		
		// Forbidden rectangles are marked blocked before any road or entry selection, because
		// those routines skip blocked cells. Each rectangle spans width cells in x and high cells
		// in y from its point.
		if (map.getMapData ().cannotInArea != null) {
			foreach (WorterInfo place in map.getMapData().cannotInArea) {
				for (int i = 0; i < place.width; i++) {
					for (int j = 0; j < place.high; j++) {
						MapPoint p = map.getPoint(place.point.x + i, place.point.y + j);
						p.setBlock(true);
					}
				}
			}
		}
		
		//摆放主干道
		if (hasCondition (map.getMapData (), 5)) {
			// Condition 5 takes priority over condition 1. A main road fixes both entry and exit,
			// condition 1 picks an entry and a distant exit, and otherwise only an entry is set.
			createRoad (map);
		} else if (hasCondition (mapData, 1)) {
			createABPoint (map);
		} else {
			createEntryPoint (map);
		}
		
		//摆放固定元素
		List<WorterInfo> list = new List<WorterInfo>();
		if(map.getMapData().fixElementInfo != null){
			foreach(FixElementInfo info in map.getMapData().fixElementInfo){
				MapPoint point = map.getPoint(info.p.x,info.p.y);
				int type = info.type;
				// Type 1002 sets the terrain and is also reported as a 1 by 1 WorterInfo. Ids in
				// the 5000s become boxes, with 5009 stored as box -1. Any other id becomes a prop
				// with its property string.
				switch(type){
				case 1002://recovery
					point.setTerrainId(info.type);
					list.Add(new WorterInfo(1, 1, new Point(point.x,point.y)));
					point.setBox(-1);
					break;
				default:
					// Integer division groups ids by thousands: 5009 / 1000 is 5, 4007 / 1000 is
					// 4.
					int typeEnd = type / 1000;
					if(typeEnd == 5){//box
						if(type == 5009){
							point.setBox(-1);
						} else {
							point.setBox(type);
						}
					} else {//Prop
						point.setPropId(type);
						point.setProperty(info.property);
					}
					break;
				}
			}
		}
		
		//摆放势力工具
		PropCreater creater = new PropCreater (map);
		creater.initProps ();
		
		//重新摆放工具 如果终点不可到达
		if (hasCondition (mapData, 1) && map.getMapData().fixElementInfo == null) {
			// Props are cancelled and redrawn until FindRoad finds a path from entry to exit.
			// After CREATE_ROAD_TEST_NUM failed draws, generation aborts with an exception.
			int test = 0;
			FindRoad finder;
			while (!(finder = new FindRoad (map)).hasRoad (map.getEntryPoint (), map.getExitPoint ())) {
				creater.cancel ();
				creater.initProps();
				test++;
				if (test >= CREATE_ROAD_TEST_NUM) {
					throw new HappyHammerException("can not create AB model");
				}
			}
		}
		
		//生成返回给服务器的结果
		WorterInfo[] moweredList = creater.getWorterInfo ();
		
		// Generated prop entries come first, followed by the recovery cells collected above; 3
		// props and 2 recovery cells fill indexes 0-2 and 3-4.
		WorterInfo[] totalList = new WorterInfo[moweredList.Length + list.Count];
		int w=0;
		for(; w<moweredList.Length; w++){
			totalList[w] = moweredList[w];
		}
		for(; w<totalList.Length; w++){
			totalList[w] = list[w - moweredList.Length];
		}
		mapData.worterInfo = totalList;
		mapData.entrance = new Point (map.getEntryPoint ().x, map.getEntryPoint ().y);
		
		// The plain-entry branch never sets an exit, hence the null check.
		if (map.getExitPoint() != null) {
			mapData.export = new Point (map.getExitPoint ().x, map.getExitPoint ().y);
			// This runs before the grid copy below, so the exit's box of -1 reaches elementInfo.
			map.getExitPoint().setBox(-1);
		}
		
		//Count numbers and convert to server data
		int mineInRode = 0;
		int spearCount = 0;
		
		// Copies each cell's element into a width by height grid. Prop 2001 is counted only on
		// main-road cells, prop 4007 on any cell.
		mapData.elementInfo = new ElementInfo[map.getWidth(),map.getHeight()];
		for(int i=0; i<map.getWidth(); i++){
			for(int j=0; j<map.getHeight(); j++){
				MapPoint p = map.getPoint(i,j);
				mapData.elementInfo[i,j] = p.element;
				if(p.isMainRoad && p.getPropId() == 2001){
					mineInRode++;
				} else if(p.getPropId() == 4007){
					spearCount++;
				}
			}
		}
		
		mapData.mineInRode = mineInRode;
		mapData.spearCount = spearCount;
	}
	
	/// <summary>
	/// Without preset roadPoints, initRoad is retried and the exception comes after 101 failures,
	/// since test must exceed CREATE_ROAD_TEST_NUM. With preset points, the first and last become
	/// entry and exit and every listed cell becomes main road, so the array needs at least one
	/// point.
	/// </summary>
	private static void createRoad (MapDataProxy map) {
		Point[] points = map.getMapData().roadPoints;
		if(points == null){
			int test = 0;
			while(!initRoad(map)){
				test ++;
				if(test > CREATE_ROAD_TEST_NUM){
					throw new HappyHammerException("can not create road");
				}
			}
		} else {
			int len = points.Length;
			map.setEntryPoint(map.getPoint(points[0].x,points[0].y));
			map.setExitPoint(map.getPoint(points[len-1].x,points[len-1].y));
			for(int i=0; i<len; i++){
				Point point = points[i];
				map.getPoint(point.x,point.y).setMainRoad();
			}
		}
	}
	
	/// <summary>
	/// Linear scan of taskConditions for any entry of the given type.
	/// </summary>
	private static bool hasCondition(MapData map, int conditionType){
		for (int i=0; i<map.taskConditions.Length; i++) {
			if(map.taskConditions[i].conditionType == conditionType){
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// One random attempt; it returns false instead of throwing so createRoad can retry, and entry
	/// and exit are redrawn on every attempt.
	/// </summary>
	private static bool initRoad (MapDataProxy map) {
		createEntryAndExitPoint (map);
		
		//Get the direction of the road
		MapDirection firstDirection;
		MapDirection lastDirection;
		// type is the planned number of lines: 2 for an L from a side edge to a top or bottom
		// edge, plus 1 when both ends share a direction, plus an even extra from complexity.
		// Complexity 5 adds (5 - 2) / 2 * 2 = 2, while complexities 2 and 3 add nothing.
		int type = 2;
		// An entry on the left or right edge leaves horizontally and one on the top or bottom edge
		// leaves vertically. getAllCanEntryPoint lists no corners, so the choice is unambiguous.
		if (map.getEntryPoint ().x == 0 || map.getEntryPoint ().x == map.getWidth () - 1) {
			firstDirection = MapDirection.HORIZONTAL;
		} else {
			firstDirection = MapDirection.VERTICAL;
		}
		
		if (map.getExitPoint ().x == 0 || map.getExitPoint ().x == map.getWidth () - 1) {
			lastDirection = MapDirection.HORIZONTAL;
		} else {
			lastDirection = MapDirection.VERTICAL;
		}
		
		if (firstDirection == lastDirection) {
			type ++;
		}
		
		type += (map.getRoadComplexity () - 2) / 2 * 2;
		
		//Get the remaining point
		MapDirection currentDirection = firstDirection;
		int currentX = map.getEntryPoint ().x;
		int currentY = map.getEntryPoint ().y;
		int offset = 0;
		IList<Line> road = new List<Line>();
		// Draws type - 2 random lines from the entry, alternating direction; the closing lines
		// below then reach the exit exactly. A failed shift search ends the attempt.
		for (int i = 0; i < type - 2; i++) {
			try {
				if(currentDirection == MapDirection.VERTICAL){
					// The first line moves at least 2 cells, so the road leaves the border before
					// it turns.
					offset = getShiftY(map,currentX,currentY,i == 0);
					currentY += offset;
					road.Add(new Line(map,map.getPoint(currentX,currentY -offset),MapDirection.VERTICAL,offset));
				} else {
					offset = getShiftX(map,currentX,currentY,i == 0);
					currentX += offset;
					road.Add(new Line(map,map.getPoint(currentX - offset,currentY),MapDirection.HORIZONTAL,offset));
				}
			} catch (HappyHammerException e) {
				Debug.Log(e.ToString());
				return false;
			}
			currentDirection = reverse(currentDirection);
		}
		// Remaining displacement to the exit. If it is already zero along the next direction, the
		// last line from the loop (road[type - 3], which runs the other way) is stretched by the
		// other offset. Otherwise two lines are appended; when vertical with offsets (3, -4), that
		// is a vertical line of -4 and then a horizontal line of 3.
		int offsetX = map.getExitPoint().x - currentX;
		int offsetY = map.getExitPoint().y - currentY;
		
		if (currentDirection == MapDirection.VERTICAL) {
			if(offsetY == 0){
				Line line = road[type - 3];
				int len = line.getLength() + offsetX; 
				line.setLength(len);
			} else {
				road.Add (new Line (map, map.getPoint (currentX, currentY), MapDirection.VERTICAL, offsetY));
				currentY += offsetY;
				road.Add (new Line (map, map.getPoint (currentX, currentY), MapDirection.HORIZONTAL, offsetX));
			}
		} else {
			if(offsetX == 0){
				Line line = road[type - 3];
				int len = line.getLength() + offsetY; 
				line.setLength(len);
			} else {
				road.Add (new Line (map, map.getPoint (currentX, currentY), MapDirection.HORIZONTAL, offsetX));
				currentX += offsetX;
				road.Add (new Line (map, map.getPoint (currentX, currentY), MapDirection.VERTICAL, offsetY));
			}
		}
		
		//Break the road
		try {
			int test = 0; 
			// The non-short-circuit | runs both repairs on every pass. The loop stops once a pass
			// changes nothing, and the attempt fails after more than BREAK_LINE_TEST_NUM changing
			// passes.
			while (breakRoadLink (road) | breakRoadOverlapLines (map, road)) {
				test ++;
				if(test > BREAK_LINE_TEST_NUM){
					return false;
				}
			}
		} catch (HappyHammerException e) {
			Debug.Log(e.ToString());
			return false;
		}
		
		//Check size
		if(!checkRoadLength(road,map.getWidth()+map.getHeight())){
			return false;
		}
		
		map.setRoad (road);
		return true;
	}
	
	private static MapDirection reverse (MapDirection currentDirection) {
		if (currentDirection == MapDirection.HORIZONTAL) {
			return MapDirection.VERTICAL;
		} else {
			return MapDirection.HORIZONTAL;
		}
	}
	
	/// <summary>
	/// Counts cells as 1 for the start plus the absolute length of each line, so lines of 3, -4 and
	/// 2 give 10.
	/// </summary>
	private static bool checkRoadLength (IList<Line> lines, int maxSize) {
		int length = 1;
		for (int i = 0; i < lines.Count; i++) {
			length += System.Math.Abs (lines [i].getLength ());
		}
		return length >= maxSize * MIN_SIZE_RATIO && length <= maxSize * MAX_SIZE_RATIO;
	}
	
	/// <summary>
	/// Treats the border list as a ring and picks a point near the middle of the longer arc between
	/// entry and exit. If the forward arc from entry to exit is over half the ring, it counts from
	/// the entry; otherwise it uses the other arc from the exit. With 40 points, entry 0 and exit
	/// 30: distance 30 exceeds 20, shift is 10, and the index is 10 plus randomInt(1, 9), wrapped
	/// by the modulo.
	/// </summary>
	private static MapPoint randomAdditionExit (MapDataProxy map) {
		IList<MapPoint> allPoint = getAllCanEntryPoint(map);
		int entryIndex = allPoint.IndexOf (map.getEntryPoint ());
		int exitIndex = allPoint.IndexOf (map.getExitPoint ());
		int allPointNumber = allPoint.Count;
		int distance = (exitIndex - entryIndex + allPointNumber) % allPointNumber;
		int newExitIndex;
		if (distance > allPointNumber / 2) {
			int shift = distance / 3;
			newExitIndex = entryIndex + shift + RandomTool.randomInt (1, distance - shift - shift - 1);
		} else {
			distance = allPointNumber - distance;
			int shift = distance / 3;
			newExitIndex = exitIndex + shift + RandomTool.randomInt (1, distance - shift - shift - 1);
		}
		newExitIndex %= allPointNumber;
		return allPoint [newExitIndex];
	}
	
	/// <summary>
	/// Gathers each vertical offset that keeps the target row between 1 and height - 2, scanning
	/// outward both ways and stopping at the first blocked cell, then returns one at random. The
	/// first line skips offsets of size 1. With height 10, currentY 0 and isFirst, there is nothing
	/// upward and 2 to 8 downward. It throws when no offset exists, which initRoad treats as a
	/// failed attempt.
	/// </summary>
	private static int getShiftY (MapDataProxy map, int currentX, int currentY, bool isFirst) {
		List<int> offsetList = new List<int>();
		int min = 1 - currentY;
		int max = map.getHeight () - 2 - currentY;
		for (int i = isFirst?-2:-1; i >= min; i--) {
			MapPoint point = map.getPoint(currentX,currentY + i);
			if(point.isBlock){
				break;
			}
			offsetList.Add(i);
		}
		for (int i = isFirst?2:1; i <= max; i++) {
			MapPoint point = map.getPoint(currentX,currentY + i);
			if(point.isBlock){
				break;
			}
			offsetList.Add(i);
		}
		
		if (offsetList.Count == 0) {
			throw new HappyHammerException(string.Empty);
		}
		
		return offsetList[RandomTool.randomInt(0,offsetList.Count - 1)];
	}
	
	/// <summary>
	/// Horizontal counterpart of getShiftY, keeping the target column between 1 and width - 2.
	/// </summary>
	private static int getShiftX (MapDataProxy map, int currentX, int currentY, bool isFirst) {
		List<int> offsetList = new List<int>();
		int min = 1 - currentX;
		int max = map.getWidth () - 2 - currentX;
		for (int i = isFirst?-2:-1; i >= min; i--) {
			MapPoint point = map.getPoint(currentX + i,currentY);
			if(point.isBlock){
				break;
			}
			offsetList.Add(i);
		}
		for (int i = isFirst?2:1; i <= max; i++) {
			MapPoint point = map.getPoint(currentX + i,currentY);
			if(point.isBlock){
				break;
			}
			offsetList.Add(i);
		}
		
		if (offsetList.Count == 0) {
			throw new HappyHammerException(string.Empty);
		}
		
		return offsetList[RandomTool.randomInt(0,offsetList.Count - 1)];
	}
		
	/// <summary>
	/// Lines alternate direction, so only lines an odd distance apart can cross. Line j is tested
	/// against j - 3, j - 5 and so on, and j - 1 is skipped because it shares an end point. A found
	/// crossing is untangled by breakLink, and the same pair is tested again until it no longer
	/// crosses.
	/// </summary>
	private static bool breakRoadLink (IList<Line> road) {
		bool isChange = false;
		for (int i = road.Count, j = 0; j < i; j++) {
			int k = j - 3;
			while (k >= 0) {
				MapPoint crossPoint = getCrossPoint (road [j], road [k]);
				if (crossPoint != null) {
					isChange = true;
					breakLink (road, k, j, crossPoint);
					// breakLink keeps the line count, so this only refreshes the bound.
					i = road.Count;
				} else {
					k -= 2;
				}
			}
		}
		return isChange;
	}
	
	/// <summary>
	/// Removes a crossing between road[index1] and road[index2] by walking the loop between them
	/// backwards, keeping the line count. road[index1] now ends at the crossing and the next slot
	/// runs from there back to index2's old start. The middle slots take old lines index2 - 1 down
	/// to index1 + 2 with their ends swapped. The last slot takes old line index1 + 1 reversed and
	/// lengthened by l1 + l2. Clones are made first because the slots are overwritten in place.
	/// </summary>
	private static void breakLink (IList<Line> road, int index1, int index2, MapPoint crossPoint) {
		IList<Line> lines = new List<Line> ();
		for (int i = index1 + 1; i <= index2; i++) {
			lines.Add (road [i].clone());
		}
		Line line = road [index1++];
		line.setP2 (crossPoint);
		int index = lines.Count - 1;
		Line reverse = lines [index--];
		int l1 = reverse.getLength();
		road [index1].setPoint (crossPoint, reverse.getP1 ());
		int l2 = road [index1].getLength();
		index1++;
		for (; index > 0; index--) {
			Line l = lines [index];
			road [index1++].setPoint (l.getP2 (), l.getP1 ());
		}
		Line end = road[index1++];
		end.setPoint(lines[0].getP2(),lines[0].getP1());
		end.setLength(end.getLength() + l1 + l2);
		// The line after index2, if any, is reattached to the new end point.
		if (road.Count > index1) {
			Line last = road [index1];
			last.setPoint (end.getP2(), last.getP2 ());
		}
	}
	
	/// <summary>
	/// Returns the cell where a vertical and a horizontal line cross strictly inside both, so
	/// touching at an end does not count. The XOR triples swap values so each range runs low to
	/// high. In the else branch line1 is horizontal and the roles swap while the local names stay.
	/// A vertical at x = 5 over y 2-8 and a horizontal at y = 4 over x 1-9 give (5, 4); a
	/// horizontal ending at x = 5 gives null.
	/// </summary>
	private static MapPoint getCrossPoint (Line line1, Line line2) {
		if (line1.getDirection() == MapDirection.VERTICAL) {
			int line2x1 = line2.getP1 ().x;
			int line2x2 = line2.getP2 ().x;
			if (line2x1 > line2x2) {
				line2x2 = line2x1 ^ line2x2;
				line2x1 = line2x1 ^ line2x2;
				line2x2 = line2x1 ^ line2x2;
			}
			int line1x = line1.getP1 ().x;
			int line1y1 = line1.getP1 ().y;
			int line1y2 = line1.getP2 ().y;
			if (line1y1 > line1y2) {
				line1y2 = line1y1 ^ line1y2;
				line1y1 = line1y1 ^ line1y2;
				line1y2 = line1y1 ^ line1y2;
			}
			int line2y = line2.getP1 ().y;
			if (line1x > line2x1 && line1x < line2x2 && line2y > line1y1 && line2y < line1y2) {
				return line1.getMap().getPoint(line1x,line2y);
			}
		} else {
			int line2x1 = line1.getP1 ().x;
			int line2x2 = line1.getP2 ().x;
			if (line2x1 > line2x2) {
				line2x2 = line2x1 ^ line2x2;
				line2x1 = line2x1 ^ line2x2;
				line2x2 = line2x1 ^ line2x2;
			}
			int line1x = line2.getP1 ().x;
			int line1y1 = line2.getP1 ().y;
			int line1y2 = line2.getP2 ().y;
			if (line1y1 > line1y2) {
				line1y2 = line1y1 ^ line1y2;
				line1y1 = line1y1 ^ line1y2;
				line1y2 = line1y1 ^ line1y2;
			}
			int line2y = line1.getP1 ().y;
			if (line1x > line2x1 && line1x < line2x2 && line2y > line1y1 && line2y < line1y2) {
				return line1.getMap().getPoint(line1x,line2y);
			}
		}
		return null;
	}
	
	/// <summary>
	/// Runs breakOverlapLine on every line from index 2 onward and reports whether any line was
	/// moved.
	/// </summary>
	private static bool breakRoadOverlapLines(MapDataProxy map, IList<Line> road){
		bool isChange = false;
		for (int i = road.Count, j = 2; j < i; j++) {	
			if(breakOverlapLine(map,road,j)){
				isChange = true;	
			}
		}
		return isChange;
	}
	
	/// <summary>
	/// Starts from every interior column (or row, for horizontal lines) and strikes out those used
	/// by earlier parallel lines: index - 2, index - 4 and so on. An overlapping span removes that
	/// line's column and its two neighbours, except that road[index - 2] running the same way frees
	/// the neighbours. A span that only abuts end to end removes just its column. If the current
	/// column survives, nothing moves; otherwise the line jumps to a random surviving column and
	/// its neighbours are reattached.
	/// </summary>
	private static bool breakOverlapLine (MapDataProxy map, IList<Line> road, int index) {
		Line currentLine = road[index];
		if (currentLine.getDirection() == MapDirection.VERTICAL) {
			//选择前方和后方未重叠的元素，再选择其中之一划线
			IList<int> endList = new List<int> ();
			// On a 10-wide map the candidates are columns 1 through 8, so border columns are never
			// chosen.
			for (int i = 1; i < map.getWidth () - 1; i++) {
				endList.Add (i);
			}
			int origin = currentLine.getP1 ().x;
			for (int i = index - 2; i >= 0; i -= 2) {
				Line line = road [i];
				int line1y1 = currentLine.getP1 ().y;
				int line1y2 = currentLine.getP2 ().y;
				if (line1y1 > line1y2) {
					line1y2 = line1y1 ^ line1y2;
					line1y1 = line1y1 ^ line1y2;
					line1y2 = line1y1 ^ line1y2;
				}
				int line2x = line.getP1 ().x;
				int line2y1 = line.getP1 ().y;
				int line2y2 = line.getP2 ().y;
				if (line2y1 > line2y2) {
					line2y2 = line2y1 ^ line2y2;
					line2y1 = line2y1 ^ line2y2;
					line2y2 = line2y1 ^ line2y2;
				}
				// Closed-interval overlap: spans 2-5 and 5-9 overlap, while 2-5 and 6-9 only abut
				// and take the else branch.
				if (line2y1 <= line1y2 && line1y1 <= line2y2) {
					endList.Remove(line2x);
					if(i != index - 2 || currentLine.getLength() * line.getLength() < 0){
						endList.Remove(line2x + 1);
						endList.Remove(line2x - 1);
					}
				} else if(line2y1 == line1y2 + 1 || line1y1 == line2y2 + 1){
					endList.Remove(line2x);
				}
			}
			
			if (endList.Contains (origin)) {
				return false;
			}
			
			int pointCount = endList.Count;
			if (pointCount == 0) {
				new HappyHammerException("can not make out overlap line");
			} else {
				int newLineX = endList[RandomTool.randomInt(0,pointCount - 1)];
				MapPoint newLineP1 = map.getPoint(newLineX,currentLine.getP1().y);
				MapPoint newLineP2 = map.getPoint(newLineX,currentLine.getP2().y);
				currentLine.setPoint(newLineP1,newLineP2);
				if(index>0){
					road [index - 1].setP2 (newLineP1);
				}
				if(index<road.Count - 1){
					road [index + 1].setP1 (newLineP2);
				}
			}
		} else {
			// Same procedure for a horizontal line, choosing a new row from 1 through height - 2.
			IList<int> endList = new List<int> ();
			for (int i = 1; i < map.getHeight() - 1; i++) {
				endList.Add (i);
			}
			int origin = currentLine.getP1 ().y;
			for (int i = index - 2; i >= 0; i -= 2) {
				Line line = road [i];
				int line1x1 = currentLine.getP1 ().x;
				int line1x2 = currentLine.getP2 ().x;
				if (line1x1 > line1x2) {
					line1x2 = line1x1 ^ line1x2;
					line1x1 = line1x1 ^ line1x2;
					line1x2 = line1x1 ^ line1x2;
				}
				int line2y = line.getP1 ().y;
				int line2x1 = line.getP1 ().x;
				int line2x2 = line.getP2 ().x;
				if (line2x1 > line2x2) {
					line2x2 = line2x1 ^ line2x2;
					line2x1 = line2x1 ^ line2x2;
					line2x2 = line2x1 ^ line2x2;
				}
				if (line2x1 <= line1x2 && line1x1 <= line2x2) {
					endList.Remove(line2y);
					if(i != index - 2 || currentLine.getLength() * line.getLength() < 0){
						endList.Remove(line2y + 1);
						endList.Remove(line2y - 1);
					}
				} else if(line2x1 == line1x2 + 1 || line1x1 == line2x2 + 1){
					endList.Remove(line2y);
				}
			}
			
			if (endList.Contains (origin)) {
				return false;
			}
			
			int pointCount = endList.Count;
			if (pointCount == 0) {
				new HappyHammerException("can not make out overlap line");
			} else {
				int newLineY = endList[RandomTool.randomInt(0,pointCount - 1)];
				MapPoint newLineP1 = map.getPoint(currentLine.getP1().x,newLineY);
				MapPoint newLineP2 = map.getPoint(currentLine.getP2().x,newLineY);
				currentLine.setPoint(newLineP1,newLineP2);
				if(index>0){
					road [index - 1].setP2 (newLineP1);
				}
				if(index<road.Count - 1){
					road [index + 1].setP1 (newLineP2);
				}
			}
		}
		return true;
	}
	
	/// <summary>
	/// Draws the entry from the border ring, then removes it and nearby points within Manhattan
	/// distance 5 along the ring before drawing the exit from the rest, which keeps the exit away
	/// from the entry.
	/// </summary>
	private static void createEntryAndExitPoint (MapDataProxy map) {
		IList<MapPoint> allCanEntryPoint = getAllCanEntryPoint (map);
		
		MapPoint entryPoint = allCanEntryPoint [RandomTool.randomInt(0,allCanEntryPoint.Count - 1)];
		MapPoint exitPoint;
		int index = allCanEntryPoint.IndexOf (entryPoint);
		removeNeighbor (allCanEntryPoint, index, 5);
		exitPoint = allCanEntryPoint [RandomTool.randomInt(0,allCanEntryPoint.Count - 1)];
		
		map.setEntryPoint (entryPoint);
		map.setExitPoint (exitPoint);
	}
	
	/// <summary>
	/// Uses a preset export as the exit when one exists. Otherwise it collects every unblocked cell
	/// at least ABDistanceRatio times width plus height away from the entry; on a 10 by 10 map the
	/// threshold is 8.
	/// </summary>
	private static void createABPoint (MapDataProxy map) {
		MapPoint entryPoint = createEntryPoint (map);
		MapPoint exitPoint;
		Point point = map.getMapData ().export;
		if (point != null) {
			exitPoint = map.getPoint(point.x,point.y);
			map.setExitPoint(exitPoint);
		} else {
			IList<MapPoint> allCanEntryPoint = getAPoint (map);
			int distanceMax = map.getWidth () + map.getHeight ();
			allCanEntryPoint.Clear();
			for (int i = 0; i < map.getWidth (); i++) {
				for (int j = 0; j < map.getHeight(); j++) {
					MapPoint point1 = map.getPoint(i,j);
					if(System.Math.Abs(i - entryPoint.x) + System.Math.Abs(j - entryPoint.y) >= ABDistanceRatio * distanceMax
						&& !point1.isBlock){
						allCanEntryPoint.Add(point1);
					}
				}
			}
			exitPoint = allCanEntryPoint [RandomTool.randomInt(0,allCanEntryPoint.Count - 1)];
			
			map.setEntryPoint (entryPoint);
			map.setExitPoint (exitPoint);
		}
	}
	
	/// <summary>
	/// A preset entrance wins. Otherwise a random point comes from getAPoint, which, unlike
	/// getAllCanEntryPoint, includes the four corners.
	/// </summary>
	private static MapPoint createEntryPoint (MapDataProxy map) {
		Point point = map.getMapData().entrance;
		if (point != null) {
			MapPoint mapPoint = map.getPoint (point.x,point.y);
			map.setEntryPoint (mapPoint);
			return mapPoint;
		}
		IList<MapPoint> allCanEntryPoint = getAPoint (map);
		MapPoint entryPoint = allCanEntryPoint [RandomTool.randomInt(0,allCanEntryPoint.Count - 1)];
		map.setEntryPoint (entryPoint);
		return entryPoint;
	}
	
	/**
	 * 获取所有可以被用作入口的点
	 */
	
	private static IList<MapPoint> getAllCanEntryPoint (MapDataProxy map) {
		// Lists border cells in order around the edge (top, right, bottom reversed, left
		// reversed), skipping corners; removeNeighbor and randomAdditionExit rely on this ring
		// order. A blocked cell removes up to noMineDistance listed cells before it on the same
		// side and skips the next noMineDistance cells. With noMineDistance 2 and a block at (5,
		// 0), (4, 0) and (3, 0) are dropped and the scan resumes at (8, 0).
		int width = map.getWidth ();
		int height = map.getHeight ();
		int noMineDistance = map.getMapData().noMineDistance;
		IList<MapPoint> allCanEntryPoint = new List<MapPoint> ();
		
		//生成所有可用的入口点
		for (int i = 1; i < width-1; i++) {
			if(!map.getPoint(i,0).isBlock){
				allCanEntryPoint.Add(map.getPoint(i,0));
			} else {
				// j < i stops before the corner column, which is never listed.
				for (int j = 1; j <= noMineDistance && j < i; j++) {
					allCanEntryPoint.Remove(map.getPoint(i - j,0));
				}
				i += noMineDistance;
			}
		}
		for (int i = 1; i < height-1; i++) {
			if(!map.getPoint(width-1,i).isBlock){
				allCanEntryPoint.Add(map.getPoint(width-1,i));
			} else {
				for (int j = 1; j <= noMineDistance && j < i; j++) {
					allCanEntryPoint.Remove(map.getPoint(width-1,i - j));
				}
				i += noMineDistance;
			}
		}
		for (int i = width-2; i > 0; i--) {
			if(!map.getPoint(i,height - 1).isBlock){
				allCanEntryPoint.Add(map.getPoint(i,height - 1));
			} else {
				for (int j = 1; j <= noMineDistance && i + j <= width - 2; j++) {
					allCanEntryPoint.Remove(map.getPoint(i + j,height - 1));
				}
				i -= noMineDistance;
			}
		}
		for (int i = height-2; i > 0; i--) {
			if(!map.getPoint(0,i).isBlock){
				allCanEntryPoint.Add(map.getPoint(0,i));
			} else {
				for (int j = 1; j <= noMineDistance && i + j <= height - 2; j++) {
					allCanEntryPoint.Remove(map.getPoint(0,i + j));
				}
				i -= noMineDistance;
			}
		}
		
		return allCanEntryPoint;
	}
	
	private static IList<MapPoint> getAPoint (MapDataProxy map) {
		int width = map.getWidth ();
		int height = map.getHeight ();
		int noMineDistance = map.getMapData().noMineDistance;
		IList<MapPoint> allCanEntryPoint = new List<MapPoint> ();
		
		//生成所有可用的入口点
		for (int i = 0; i < width-1; i++) {
			if(!map.getPoint(i,0).isBlock){
				allCanEntryPoint.Add(map.getPoint(i,0));
			} else {
				for (int j = 1; j <= noMineDistance && j <= i; j++) {
					allCanEntryPoint.Remove(map.getPoint(i - j,0));
				}
				i += noMineDistance;
			}
		}
		for (int i = 0; i < height-1; i++) {
			if(!map.getPoint(width-1,i).isBlock){
				allCanEntryPoint.Add(map.getPoint(width-1,i));
			} else {
				for (int j = 1; j <= noMineDistance && j <= i; j++) {
					allCanEntryPoint.Remove(map.getPoint(width-1,i - j));
				}
				i += noMineDistance;
			}
		}
		for (int i = width-1; i > 0; i--) {
			if(!map.getPoint(i,height - 1).isBlock){
				allCanEntryPoint.Add(map.getPoint(i,height - 1));
			} else {
				for (int j = 1; j <= noMineDistance && i + j <= width - 1; j++) {
					allCanEntryPoint.Remove(map.getPoint(i + j,height - 1));
				}
				i -= noMineDistance;
			}
		}
		for (int i = height-1; i > 0; i--) {
			if(!map.getPoint(0,i).isBlock){
				allCanEntryPoint.Add(map.getPoint(0,i));
			} else {
				for (int j = 1; j <= noMineDistance && i + j <= height - 1; j++) {
					allCanEntryPoint.Remove(map.getPoint(0,i + j));
				}
				i -= noMineDistance;
			}
		}
		
		return allCanEntryPoint;
	}
	
	/**
	 * 删除邻近的路点
	 * @param list	在points列表里删点
	 * @param index	以谁为基准
	 * @param range 范围
	 */
	private static void removeNeighbor (IList<MapPoint> list, int index, int range) {
		// Removes list[index], then up to range more points after it and before it, treating the
		// list as a ring. Each direction stops at the first point farther than range in Manhattan
		// distance from the removed one. Going forward, it wraps to the front past the end and
		// decrements index so index still marks the removed slot. Going backward, it steps index
		// down first and wraps to the last element when index goes negative.
		MapPoint orgPoint = list [index];
		list.RemoveAt (index);
		
		//以X轴为删除依据
		for (int i = 0; i < range; i++) {
			if (index <= list.Count - 1) {
				if (MapPoint.getDistance (list [index], orgPoint) > range) {
					break;
				}
				list.RemoveAt (index);
			} else {
				if (MapPoint.getDistance (list [0], orgPoint) > range) {
					break;
				}
				list.RemoveAt (0);
				index--;
			}
		}
		for (int i = 0; i < range; i++) {
			if ((index = index - 1) < 0) {
				if (MapPoint.getDistance (list [list.Count - 1], orgPoint) > range) {
					break;
				}
				list.RemoveAt (list.Count - 1);
			} else {
				if (MapPoint.getDistance (list [index], orgPoint) > range) {
					break;
				}
				list.RemoveAt (index);
			}
		}
	}
	
	public static string[] OutputMap (MapData data) {
		string path = string.Empty;
		string content = string.Empty;

		return new string[]{path,content};
	}
}
