// Stand-in for the Visual J# runtime (vjslib): java.awt.Dimension, written from the project's callers.
namespace java.awt
{
	public class Dimension
	{
		public int width;
		public int height;

		public Dimension(int width, int height) { this.width = width; this.height = height; }

		public override bool Equals(object o) { Dimension d = o as Dimension; return d != null && d.width == width && d.height == height; }
		public override int GetHashCode() { return width * 31 + height; }
	}
}
