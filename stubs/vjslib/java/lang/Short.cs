// Stand-in for the Visual J# runtime (vjslib): java.lang.Short, written from the project's callers.
namespace java.lang
{
	public sealed class Short : Number
	{
		public static readonly Class TYPE = Class.FromType(typeof(short));
		public const short MIN_VALUE = short.MinValue;
		public const short MAX_VALUE = short.MaxValue;
		private readonly short value;

		public Short(short value) { this.value = value; }

		public Short(string s) { this.value = parseShort(s); }

		public static short parseShort(string s) { return (short)parse(s, 10, MIN_VALUE, MAX_VALUE); }

		public static short parseShort(string s, int radix) { return (short)parse(s, radix, MIN_VALUE, MAX_VALUE); }

		public static Short valueOf(string s) { return new Short(parseShort(s)); }

		public static string toString(short i) { return i.ToString(global::System.Globalization.CultureInfo.InvariantCulture); }

		public override int intValue() { return (int)value; }
		public override long longValue() { return value; }
		public override float floatValue() { return value; }
		public override double doubleValue() { return value; }
		public override sbyte byteValue() { return (sbyte)value; }
		public override short shortValue() { return (short)value; }

		public string toString() { return ToString(); }
		public override string ToString() { return toString(value); }
		public override bool Equals(object o) { return o is Short && ((Short)o).value == value; }
		public override int GetHashCode() { return value; }
	}
}
