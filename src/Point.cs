/// <summary>
/// 地图格子坐标 (x 列, y 行).
/// </summary>
public class Point {
	public int x;
	public int y;

	/// <summary>
	/// Leaves the point at (0, 0).
	/// </summary>
	public Point () {
	}

	public Point (int x, int y) {
		this.x = x;
		this.y = y;
	}

	/// <summary>
	/// Compares by value on x and y; the hash for (3, 4) is 3004.
	/// </summary>
	public override bool Equals (object obj) {
		Point p = obj as Point;
		return p != null && p.x == x && p.y == y;
	}

	public override int GetHashCode () {
		return x * 1000 + y;
	}

	public override string ToString () {
		return "(" + x + "," + y + ")";
	}
}
