// Stand-in for the Visual J# runtime (vjslib): java.awt.Color, written from the project's callers.
namespace java.awt
{
	/// <summary>
	/// Packs the colour as ARGB as Java does, but its range error names no bad component.
	/// </summary>
	public class Color
	{
		public static readonly Color red = new Color(255, 0, 0);
		private readonly int value;

		public Color(int r, int g, int b)
		{
			if (((r | g | b) & ~0xff) != 0) throw new java.lang.IllegalArgumentException("Color parameter outside of expected range");
			value = unchecked((int)0xff000000) | (r << 16) | (g << 8) | b;
		}

		public virtual int getRed() { return (value >> 16) & 0xff; }
		public virtual int getGreen() { return (value >> 8) & 0xff; }
		public virtual int getBlue() { return value & 0xff; }

		public override bool Equals(object o) { Color c = o as Color; return c != null && c.value == value; }
		public override int GetHashCode() { return value; }
	}
}
