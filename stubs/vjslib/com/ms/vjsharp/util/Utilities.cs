// Stand-in for the Visual J# runtime (vjslib): com.ms.vjsharp.util.Utilities, written from the project's callers.
namespace com.ms.vjsharp.util
{
	public sealed class Utilities
	{
		private Utilities() { }

		/// <summary>Java's (int) cast of a double: NaN gives 0, out-of-range values clamp, else truncate.</summary>
		public static int doubleToInt(double d)
		{
			if (double.IsNaN(d)) return 0;
			if (d >= int.MaxValue) return int.MaxValue;
			if (d <= int.MinValue) return int.MinValue;
			return (int)d;
		}

		/// <summary>Java's (long) cast of a double.</summary>
		public static long doubleToLong(double d)
		{
			if (double.IsNaN(d)) return 0;
			if (d >= 9.2233720368547758E18) return long.MaxValue;
			if (d <= -9.2233720368547758E18) return long.MinValue;
			return (long)d;
		}

		/// <summary>Comparable.compareTo on a (cast) comparable: Java comparables first, strings the Java way, else IComparable.</summary>
		public static int callCompareTo(object comparable, object other)
		{
			if (comparable == null) throw new java.lang.NullPointerException();
			if (comparable is java.lang.Comparable) return ((java.lang.Comparable)comparable).compareTo(other);
			if (comparable is string) return global::com.ms.vjsharp.lang.StringImpl.compareTo((string)comparable, (string)other);
			return ((global::System.IComparable)comparable).CompareTo(other);
		}
	}
}
