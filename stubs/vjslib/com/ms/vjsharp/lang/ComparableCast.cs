// Stand-in for the Visual J# runtime (vjslib), written from the project's callers.
// The J# helper behind a cast to java.lang.Comparable.
namespace com.ms.vjsharp.lang
{
	public sealed class ComparableCast
	{
		private ComparableCast() { }

		/// <summary>o cast to Comparable: Java comparables, .NET IComparable values and strings pass; anything else is a ClassCastException.</summary>
		public static object genCastToComparable(object o)
		{
			if (o == null || o is java.lang.Comparable || o is global::System.IComparable) return o;
			throw new java.lang.ClassCastException(o.GetType().FullName);
		}
	}
}
