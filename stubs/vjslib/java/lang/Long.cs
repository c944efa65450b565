// Stand-in for the Visual J# runtime (vjslib): java.lang.Long, written from the project's callers.
namespace java.lang
{
	public sealed class Long : Number
	{
		public static readonly Class TYPE = Class.FromType(typeof(long));
		public const long MIN_VALUE = long.MinValue;
		public const long MAX_VALUE = long.MaxValue;
		private readonly long value;

		public Long(long value) { this.value = value; }

		public Long(string s) { this.value = parseLong(s); }

		public static long parseLong(string s) { return (long)parse(s, 10, MIN_VALUE, MAX_VALUE); }

		public static long parseLong(string s, int radix) { return (long)parse(s, radix, MIN_VALUE, MAX_VALUE); }

		public static Long valueOf(string s) { return new Long(parseLong(s)); }

		public static string toString(long i) { return i.ToString(global::System.Globalization.CultureInfo.InvariantCulture); }

		public static string toString(long i, int radix)
		{
			if (radix < 2 || radix > 36) radix = 10;
			if (i == 0) return "0";
			global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();
			bool neg = i < 0;
			while (i != 0)
			{
				int d = (int)(i % radix);
				sb.Insert(0, Character.forDigit(d < 0 ? -d : d, radix));
				i /= radix;
			}
			if (neg) sb.Insert(0, '-');
			return sb.ToString();
		}

		public override int intValue() { return (int)value; }
		public override long longValue() { return value; }
		public override float floatValue() { return value; }
		public override double doubleValue() { return value; }
		public override sbyte byteValue() { return (sbyte)value; }
		public override short shortValue() { return (short)value; }

		public string toString() { return ToString(); }
		public override string ToString() { return toString(value); }
		public override bool Equals(object o) { return o is Long && ((Long)o).value == value; }
		public override int GetHashCode() { return (int)(value ^ (long)((ulong)value >> 32)); }
	}
}
