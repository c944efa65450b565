// Stand-in for the Visual J# runtime (vjslib): java.lang.Integer, written from the project's callers.
namespace java.lang
{
	public sealed class Integer : Number
	{
		public static readonly Class TYPE = Class.FromType(typeof(int));
		public const int MIN_VALUE = int.MinValue;
		public const int MAX_VALUE = int.MaxValue;
		private readonly int value;

		public Integer(int value) { this.value = value; }

		public Integer(string s) { this.value = parseInt(s); }

		public static int parseInt(string s) { return (int)parse(s, 10, MIN_VALUE, MAX_VALUE); }

		public static int parseInt(string s, int radix) { return (int)parse(s, radix, MIN_VALUE, MAX_VALUE); }

		public static Integer valueOf(string s) { return new Integer(parseInt(s)); }

		public static string toString(int i) { return i.ToString(global::System.Globalization.CultureInfo.InvariantCulture); }

		/// <summary>Java's decode: optional '-', then "0x", "0X" or "#" for hex, a leading 0 for octal, else decimal.</summary>
		public static Integer decode(string s)
		{
			if (s == null || s.Length == 0) throw new NumberFormatException(s);
			int i = 0;
			bool neg = false;
			if (s[0] == '-') { neg = true; i = 1; }
			int radix = 10;
			// If s is "-" alone, the octal check below reads s[1] and throws
			// IndexOutOfRangeException, but Java's decode throws NumberFormatException.
			if (string.CompareOrdinal(s, i, "0x", 0, 2) == 0 || string.CompareOrdinal(s, i, "0X", 0, 2) == 0) { radix = 16; i += 2; }
			else if (string.CompareOrdinal(s, i, "#", 0, 1) == 0) { radix = 16; i += 1; }
			else if (s[i] == '0' && s.Length > i + 1) { radix = 8; i += 1; }
			string digits = s.Substring(i);
			if (digits.StartsWith("-")) throw new NumberFormatException(s);
			return new Integer((int)parse(neg ? "-" + digits : digits, radix, MIN_VALUE, MAX_VALUE));
		}

		public static string toString(int i, int radix) { return Long.toString(i, radix); }

		public static string toHexString(int i) { return ((uint)i).ToString("x"); }

		public override int intValue() { return (int)value; }
		public override long longValue() { return value; }
		public override float floatValue() { return value; }
		public override double doubleValue() { return value; }
		public override sbyte byteValue() { return (sbyte)value; }
		public override short shortValue() { return (short)value; }

		public string toString() { return ToString(); }
		public override string ToString() { return toString(value); }
		public override bool Equals(object o) { return o is Integer && ((Integer)o).value == value; }
		public override int GetHashCode() { return value; }
	}
}
