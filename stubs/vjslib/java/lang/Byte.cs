// Stand-in for the Visual J# runtime (vjslib): java.lang.Byte, written from the project's callers.
namespace java.lang
{
	public sealed class Byte : Number
	{
		public static readonly Class TYPE = Class.FromType(typeof(sbyte));
		public const sbyte MIN_VALUE = sbyte.MinValue;
		public const sbyte MAX_VALUE = sbyte.MaxValue;
		private readonly sbyte value;

		public Byte(sbyte value) { this.value = value; }

		public Byte(string s) { this.value = parseByte(s); }

		public static sbyte parseByte(string s) { return (sbyte)parse(s, 10, MIN_VALUE, MAX_VALUE); }

		public static sbyte parseByte(string s, int radix) { return (sbyte)parse(s, radix, MIN_VALUE, MAX_VALUE); }

		/// <summary>
		/// Allocates each call; Java caches every Byte, so == results differ.
		/// </summary>
		public static Byte valueOf(string s) { return new Byte(parseByte(s)); }

		public static string toString(sbyte i) { return i.ToString(global::System.Globalization.CultureInfo.InvariantCulture); }

		public override int intValue() { return (int)value; }
		public override long longValue() { return value; }
		public override float floatValue() { return value; }
		public override double doubleValue() { return value; }
		public override sbyte byteValue() { return (sbyte)value; }
		public override short shortValue() { return (short)value; }

		public string toString() { return ToString(); }
		public override string ToString() { return toString(value); }
		public override bool Equals(object o) { return o is Byte && ((Byte)o).value == value; }
		public override int GetHashCode() { return value; }
	}
}
