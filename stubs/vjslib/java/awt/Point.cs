// Stand-in for the Visual J# runtime (vjslib): java.awt.Point, written from the project's callers.
namespace java.awt
{
	public class Point
	{
		public int x;
		public int y;

		public Point(int x, int y) { this.x = x; this.y = y; }

		public override bool Equals(object o) { Point p = o as Point; return p != null && p.x == x && p.y == y; }
		public override int GetHashCode() { return x * 31 + y; }
	}
}
