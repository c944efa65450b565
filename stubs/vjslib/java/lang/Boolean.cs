// Stand-in for the Visual J# runtime (vjslib): java.lang.Boolean, written from the project's callers.
namespace java.lang
{
	/// <summary>
	/// Unlike Java's Boolean, this class implements neither Serializable nor Comparable, so it has
	/// no compareTo.
	/// </summary>
	public sealed class Boolean
	{
		public static readonly Class TYPE = Class.FromType(typeof(bool));
		public static readonly Boolean TRUE = new Boolean(true);
		public static readonly Boolean FALSE = new Boolean(false);
		private readonly bool value;

		public Boolean(bool value) { this.value = value; }

		public Boolean(string s) { this.value = s != null && s.Equals("true", global::System.StringComparison.OrdinalIgnoreCase); }

		public bool booleanValue() { return value; }

		public static Boolean valueOf(string s) { return new Boolean(s).value ? TRUE : FALSE; }

		public static Boolean valueOf(bool b) { return b ? TRUE : FALSE; }

		public static string toString(bool b) { return b ? "true" : "false"; }

		public string toString() { return ToString(); }
		public override string ToString() { return toString(value); }
		public override bool Equals(object o) { return o is Boolean && ((Boolean)o).value == value; }
		public override int GetHashCode() { return value ? 1231 : 1237; }
	}
}
