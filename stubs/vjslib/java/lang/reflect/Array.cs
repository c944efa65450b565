// Stand-in for the Visual J# runtime (vjslib): java.lang.reflect.Array, written from the project's callers.
namespace java.lang.reflect
{
	public sealed class Array
	{
		private Array() { }

		private static global::System.Array arr(object array)
		{
			if (array == null) throw new NullPointerException();
			global::System.Array a = array as global::System.Array;
			if (a == null) throw new IllegalArgumentException("Argument is not an array");
			return a;
		}

		public static int getLength(object array) { return arr(array).Length; }

		public static object get(object array, int index)
		{
			global::System.Array a = arr(array);
			if (index < 0 || index >= a.Length) throw new ArrayIndexOutOfBoundsException(index.ToString());
			return a.GetValue(index);
		}

		public static void set(object array, int index, object value)
		{
			global::System.Array a = arr(array);
			if (index < 0 || index >= a.Length) throw new ArrayIndexOutOfBoundsException(index.ToString());
			// A null value on an array of a primitive type stores that type's default (zero) here,
			// where Java's Array.set throws IllegalArgumentException.
			try { a.SetValue(value, index); }
			catch (global::System.InvalidCastException e) { throw new IllegalArgumentException(e.Message); }
		}

		public static object newInstance(Class componentType, int length)
		{
			if (length < 0) throw new NegativeArraySizeException();
			return global::System.Array.CreateInstance(Class.ToType(componentType), length);
		}
	}
}
