// Stand-in for the Visual J# runtime (vjslib): com.ms.vjsharp.lang.__n214b0f1c28eed475ce67c68b, written from the project's callers.
// The J# helper behind a cast to java.lang.Comparable.
namespace com.ms.vjsharp.lang
{
	public sealed class __n214b0f1c28eed475ce67c68b
	{
		private __n214b0f1c28eed475ce67c68b() { }

		/// <summary>o cast to Comparable: Java comparables, .NET IComparable values and strings pass; anything else is a ClassCastException.</summary>
		public static object genCastToComparable(object o)
		{
			if (o == null || o is java.lang.Comparable || o is global::System.IComparable) return o;
			throw new java.lang.ClassCastException(o.GetType().FullName);
		}
	}
}
