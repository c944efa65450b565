// Stand-in for the Visual J# runtime (vjslib): java.lang.Number, written from the project's callers.
namespace java.lang
{
	public abstract class Number
	{
		public abstract int intValue();
		public abstract long longValue();
		public abstract float floatValue();
		public abstract double doubleValue();
		public virtual sbyte byteValue() { return (sbyte)intValue(); }
		public virtual short shortValue() { return (short)intValue(); }

		/// <summary>Parses a whole number in the given radix the Java way: an optional '-', then digits only.</summary>
		internal static long parse(string s, int radix, long min, long max)
		{
			if (s == null || s.Length == 0 || radix < 2 || radix > 36) throw new NumberFormatException(s);
			bool neg = s[0] == '-';
			int i = neg ? 1 : 0;
			if (i == s.Length) throw new NumberFormatException(s);
			// Accumulate negatively so that MIN_VALUE parses without overflow.
			long result = 0;
			for (; i < s.Length; i++)
			{
				int d = Character.digit(s[i], radix);
				if (d < 0) throw new NumberFormatException(s);
				if (result < (long.MinValue + d) / radix) throw new NumberFormatException(s);
				result = result * radix - d;
			}
			if (!neg)
			{
				if (result == long.MinValue) throw new NumberFormatException(s);
				result = -result;
			}
			if (result < min || result > max) throw new NumberFormatException(s);
			return result;
		}

		/// <summary>Java's Double.toString/Float.toString layout of a shortest round-trip digit string.</summary>
		internal static string format(double d, string roundTrip)
		{
			if (double.IsNaN(d)) return "NaN";
			if (double.IsPositiveInfinity(d)) return "Infinity";
			if (double.IsNegativeInfinity(d)) return "-Infinity";
			if (d == 0) return (1 / d < 0) ? "-0.0" : "0.0";
			string r = roundTrip;
			bool neg = r[0] == '-';
			if (neg) r = r.Substring(1);
			int exp = 0;
			int e = r.IndexOfAny(new char[] { 'E', 'e' });
			if (e >= 0) { exp = int.Parse(r.Substring(e + 1), global::System.Globalization.CultureInfo.InvariantCulture); r = r.Substring(0, e); }
			int dot = r.IndexOf('.');
			string digits = dot < 0 ? r : r.Remove(dot, 1);
			int pointPos = (dot < 0 ? r.Length : dot) + exp;
			int lead = 0;
			while (lead < digits.Length - 1 && digits[lead] == '0') { lead++; pointPos--; }
			digits = digits.Substring(lead).TrimEnd('0');
			if (digits.Length == 0) digits = "0";
			// digits d1d2d3... with the decimal point after pointPos digits
			string res;
			double a = global::System.Math.Abs(d);
			if (a >= 1e-3 && a < 1e7)
			{
				if (pointPos <= 0) res = "0." + new string('0', -pointPos) + digits;
				else if (pointPos >= digits.Length) res = digits + new string('0', pointPos - digits.Length) + ".0";
				else res = digits.Substring(0, pointPos) + "." + digits.Substring(pointPos);
			}
			else
			{
				res = digits.Substring(0, 1) + "." + (digits.Length > 1 ? digits.Substring(1) : "0") + "E" + (pointPos - 1);
			}
			return neg ? "-" + res : res;
		}
	}
}
