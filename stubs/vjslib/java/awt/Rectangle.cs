// Stand-in for the Visual J# runtime (vjslib): java.awt.Rectangle, written from the project's callers.
namespace java.awt
{
	public class Rectangle
	{
		public int x;
		public int y;
		public int width;
		public int height;

		public Rectangle(int x, int y, int width, int height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override bool Equals(object o) { Rectangle r = o as Rectangle; return r != null && r.x == x && r.y == y && r.width == width && r.height == height; }
		public override int GetHashCode() { return ((x * 31 + y) * 31 + width) * 31 + height; }
	}
}
