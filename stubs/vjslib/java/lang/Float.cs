// Stand-in for the Visual J# runtime (vjslib): java.lang.Float, written from the project's callers.
namespace java.lang
{
	public sealed class Float : Number
	{
		public static readonly Class TYPE = Class.FromType(typeof(float));
		public const float MAX_VALUE = float.MaxValue;
		public const float MIN_VALUE = float.Epsilon;
		private readonly float value;

		public Float(float value) { this.value = value; }

		public Float(double value) { this.value = (float)value; }

		public Float(string s) { this.value = parseFloat(s); }

		/// <summary>
		/// Rounding to double first and then to float can be off by one in the last bit; Java's
		/// parseFloat rounds the decimal straight to float.
		/// </summary>
		public static float parseFloat(string s) { return (float)Double.parseDouble(s); }

		public static Float valueOf(string s) { return new Float(parseFloat(s)); }

		/// <summary>Java's text of a float: the fewest digits (up to 9) that read back as the same value.</summary>
		public static string toString(float f)
		{
			global::System.Globalization.CultureInfo inv = global::System.Globalization.CultureInfo.InvariantCulture;
			string r = null;
			if (!float.IsNaN(f) && !float.IsInfinity(f))
				for (int p = 6; p <= 9; p++)
				{
					r = f.ToString("E" + (p - 1), inv);
					if (float.Parse(r, inv) == f) break;
				}
			return format(f, r);
		}

		public static bool isNaN(float f) { return float.IsNaN(f); }

		public static int floatToIntBits(float f) { return float.IsNaN(f) ? 0x7fc00000 : global::System.BitConverter.ToInt32(global::System.BitConverter.GetBytes(f), 0); }

		public override int intValue() { return com.ms.vjsharp.util.Utilities.doubleToInt(value); }
		public override long longValue() { return com.ms.vjsharp.util.Utilities.doubleToLong(value); }
		public override float floatValue() { return value; }
		public override double doubleValue() { return value; }

		public string toString() { return ToString(); }
		public override string ToString() { return toString(value); }
		public override bool Equals(object o) { return o is Float && floatToIntBits(((Float)o).value) == floatToIntBits(value); }
		public override int GetHashCode() { return floatToIntBits(value); }
	}
}
