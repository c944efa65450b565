/*
 * Holds an RGB color as three integer components. It can be built directly or parsed from a
 * "#rrggbb" hex string or one of three color names, and two colors compare equal component by
 * component.
 */
using System;
using com.ms.vjsharp.lang;

namespace elmevio.pdfgenerator.utils
{
	public class Color
	{
		public readonly int red;
		public readonly int green;
		public readonly int blue;
		
		public Color(int red, int green, int blue)
		{
			this.red = red;
			this.green = green;
			this.blue = blue;
		}
		
		/// <summary>
		/// Example: "#FF8000" reads the pairs at offsets 1, 3 and 5 as 255, 128 and 0. Names are
		/// matched without regard to case, and any unmatched name gives black (0, 0, 0).
		/// </summary>
		public static Color create(System.String color)
		{
			// The string must be non-empty, and a leading '#' needs at least six hex digits after
			// it.
			if (color[0] == '#')
			{
				int r = System.Int32.Parse(color.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
				int g = System.Int32.Parse(color.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
				int b = System.Int32.Parse(color.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
				return new Color(r, g, b);
			}
			else if (color.ToLower().Equals("red"))
				return new Color(255, 0, 0);
			else if (color.ToLower().Equals("blue"))
				return new Color(0, 0, 255);
			else if (color.ToLower().Equals("green"))
				return new Color(0, 255, 0);
			else
				return new Color(0, 0, 0);
		}
		
		public virtual bool eq(Color other)
		{
			return red == other.red && green == other.green && blue == other.blue;
		}

		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
            return base.MemberwiseClone();
		}

        public override String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
	}
}
