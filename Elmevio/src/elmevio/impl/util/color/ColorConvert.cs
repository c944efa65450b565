using ocean.common;

namespace elmevio.impl.util.color
{
	/// <summary>
	/// A report colour from its "#rrggbb" text (the leading '#' may be left out).
	/// </summary>
	public class ColorConvert
	{
		public static elmevio.reportschema.@base.Color fromHex(string hex)
		{
			string digits = hex.StartsWith("#") ? hex.Substring(1) : hex;
			Err.ensure(digits.Length == 6);
			int rgb = int.Parse(digits, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
			elmevio.reportschema.@base.Color rval = elmevio.reportschema.@base.RGB.create((rgb >> 16) & 0xff, (rgb >> 8) & 0xff, rgb & 0xff);
			return rval;
		}
	}
}
