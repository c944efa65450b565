/*
 * Immutable list of ints stored as boxed Integer objects in a ListObjectArray. add returns a new
 * IntArray wrapping the list that arr.add hands back, and get unboxes an element again. Equality
 * and hashing are left to the underlying list.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using java.lang;
namespace elmevio.sybelia.layout.types
{
	/// IntArray
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]public class IntArray:ImmObject
	{
		/// IntArray.EMPTY
		public static readonly IntArray EMPTY = new IntArray();

		/// <summary>
		/// This list is never null: both constructors set it either from ListObjectArray.ZERO or
		/// from arr.add.
		/// </summary>
		private readonly ListObjectArray arr;

		private IntArray(ListObjectArray arr)
		{
			this.arr = arr;
		}

		/// <summary>
		/// Starts from ListObjectArray.ZERO, the same content that EMPTY holds.
		/// </summary>
		public IntArray() : this(ListObjectArray.ZERO)
		{
		}

		public virtual bool eq(IntArray obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return obj is IntArray && eq((IntArray)obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual IntArray add(int elem)
		{
			SchemaException.ensure(true);
			return new IntArray(arr.add(new Integer(elem)));
		}

		public virtual int get(int ix)
		{
			// The cast relies on every element being an Integer, which holds because add is the
			// only place in this class that inserts elements.
			Integer boxed = (Integer)arr.get(ix);
			return boxed.intValue();
		}

		public override string ToString()
		{
			StringBuffer str = new StringBuffer();
			str.append("[");
			for (int ix = 0; ix < size(); ix++)
			{
				str.append(get(ix));
				// A separator goes only between elements, so the list 4 and 7 prints as [4, 7] and
				// an empty list prints as [].
				if (ix < size() - 1) str.append(", ");
			}
			str.append("]");
			return str.ToString();
		}

		public override int GetHashCode()
		{
			// Not cached: each call asks the list again.
			int h = arr.GetHashCode();
			return h;
		}

		[com.ms.vjsharp.cor.JavaFlags(0x408004)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
