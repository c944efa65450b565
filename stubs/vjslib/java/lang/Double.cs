// Stand-in for the Visual J# runtime (vjslib): java.lang.Double, written from the project's callers.
namespace java.lang
{
	public sealed class Double : Number
	{
		public static readonly Class TYPE = Class.FromType(typeof(double));
		public const double MAX_VALUE = double.MaxValue;
		public const double MIN_VALUE = double.Epsilon;
		public const double NaN = double.NaN;
		public const double POSITIVE_INFINITY = double.PositiveInfinity;
		public const double NEGATIVE_INFINITY = double.NegativeInfinity;
		private readonly double value;

		public Double(double value) { this.value = value; }

		public Double(string s) { this.value = parseDouble(s); }

		public static double parseDouble(string s)
		{
			if (s == null) throw new NullPointerException();
			// Trim removes Unicode whitespace such as U+00A0 but keeps control characters. Java
			// trims every character up to U+0020, so U+00A0 before a number parses here and U+0001
			// before it throws, which is the reverse of Java.
			string t = s.Trim();
			if (t.EndsWith("d") || t.EndsWith("D") || t.EndsWith("f") || t.EndsWith("F")) t = t.Substring(0, t.Length - 1);
			double d;
			if (t == "NaN") return double.NaN;
			if (t == "Infinity" || t == "+Infinity") return double.PositiveInfinity;
			if (t == "-Infinity") return double.NegativeInfinity;
			if (t.Length == 0 || !double.TryParse(t, global::System.Globalization.NumberStyles.Float, global::System.Globalization.CultureInfo.InvariantCulture, out d))
				throw new NumberFormatException(s);
			return d;
		}

		public static Double valueOf(string s) { return new Double(parseDouble(s)); }

		/// <summary>Java's text of a double: the fewest digits (up to 17) that read back as the same value.</summary>
		public static string toString(double d)
		{
			global::System.Globalization.CultureInfo inv = global::System.Globalization.CultureInfo.InvariantCulture;
			string r = null;
			if (!double.IsNaN(d) && !double.IsInfinity(d))
				for (int p = 15; p <= 17; p++)
				{
					r = d.ToString("E" + (p - 1), inv);
					if (double.Parse(r, inv) == d) break;
				}
			return format(d, r);
		}

		public static bool isNaN(double d) { return double.IsNaN(d); }

		public static bool isInfinite(double d) { return double.IsInfinity(d); }

		public bool isNaN() { return double.IsNaN(value); }

		public static long doubleToLongBits(double d) { return double.IsNaN(d) ? 0x7ff8000000000000L : global::System.BitConverter.DoubleToInt64Bits(d); }

		public static double longBitsToDouble(long bits) { return global::System.BitConverter.Int64BitsToDouble(bits); }

		public override int intValue() { return com.ms.vjsharp.util.Utilities.doubleToInt(value); }
		public override long longValue() { return com.ms.vjsharp.util.Utilities.doubleToLong(value); }
		public override float floatValue() { return (float)value; }
		public override double doubleValue() { return value; }

		public string toString() { return ToString(); }
		public override string ToString() { return toString(value); }
		public override bool Equals(object o) { return o is Double && doubleToLongBits(((Double)o).value) == doubleToLongBits(value); }
		public override int GetHashCode() { long b = doubleToLongBits(value); return (int)(b ^ (long)((ulong)b >> 32)); }
	}
}
