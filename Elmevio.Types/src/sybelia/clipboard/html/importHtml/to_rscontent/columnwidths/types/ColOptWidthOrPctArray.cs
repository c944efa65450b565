/*
 * Holds an immutable sequence of ColOptWidthOrPct values by wrapping a schema runtime ObjectArray.
 * Every operation that changes the contents (add, put, insert, remove, move) passes the work to
 * the wrapped array and returns a new wrapper around the result. The receiver's own field is never
 * reassigned. Elements entering through add, put and insert are checked to be non-null, and get
 * casts whatever it reads back to ColOptWidthOrPct. Equality and hashing are delegated to the
 * wrapped array, so they agree with each other as far as ObjectArray's do.
 */
using System;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColOptWidthOrPctArray : schema.runtime.datatypes.ImmObject
	{
		#region "Constant fields"
		
		
		// COMMON OPERATIONS FOR ARRAY TYPES
		public static readonly ColOptWidthOrPctArray EMPTY = new ColOptWidthOrPctArray();
		
		#endregion
		#region "Normal fields"
		
		
		/// <summary>
		/// Backing storage; set once in the constructor and read by every other method.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		#endregion
		#region "Static constructors, normal constructors and finalizers"
		
		
		/// <summary>
		/// Stores the given array reference as is. It is private, so outside code starts from EMPTY
		/// or the public constructor and grows through the methods below.
		/// </summary>
		private ColOptWidthOrPctArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray.ColOptWidthOrPctArray(schema.runtime.internal.datatypes.ObjectArray);
		
		/// <summary>
		/// Builds an empty sequence on ObjectArray.ZERO, matching EMPTY in content.
		/// </summary>
		public ColOptWidthOrPctArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray.ColOptWidthOrPctArray();
		
		#endregion
		#region "Normal methods"
		
		
		public virtual bool eq(ColOptWidthOrPctArray obj)
		{
			// Equal when the wrapped arrays are equal, as decided by ObjectArray.Equals.
			return arr.Equals(obj.arr);
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray.eq(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray);
		
		public override bool Equals(object obj)
		{
			return obj is ColOptWidthOrPctArray && eq((ColOptWidthOrPctArray) obj);
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray.equals(any);
		
		public virtual int size()
		{
			return arr.size();
		} //-- int elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray.size();
		
		
		public virtual ColOptWidthOrPctArray add(ColOptWidthOrPct elem)
		{
			// A null element fails here, so get can rely on non-null entries added through this
			// method, put and insert.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new ColOptWidthOrPctArray(arr.add((object) elem));
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray.add(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct);
		
		
		public virtual ColOptWidthOrPctArray put(int i, ColOptWidthOrPct elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			// Replaces the element at index i in the new copy; the range rules are those of
			// ObjectArray.put.
			return new ColOptWidthOrPctArray(arr.put(i, (object) elem));
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray.put(int, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct);
		
		
		public virtual ColOptWidthOrPctArray insert(int pos, ColOptWidthOrPct elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			// Places elem at pos in the new copy; the position rules are those of
			// ObjectArray.insert.
			return new ColOptWidthOrPctArray(arr.insert(pos, (object) elem));
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray.insert(int, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct);
		
		
		public virtual ColOptWidthOrPctArray remove(int index)
		{
			return new ColOptWidthOrPctArray(arr.remove(index));
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray.remove(int);
		
		
		public virtual ColOptWidthOrPctArray move(int oldpos, int newpos)
		{
			return new ColOptWidthOrPctArray(arr.move(oldpos, newpos));
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray.move(int, int);
		
		
		public virtual ColOptWidthOrPctArray concat(ColOptWidthOrPctArray obj)
		{
			ColOptWidthOrPctArray a = this;
			// Appends the other sequence's elements one at a time in order, building a new wrapper
			// per element. For example, [a, b] concat [c] gives [a, b, c]. An empty argument
			// returns this same instance.
			for (int i = 0; i < obj.size(); i++)
			{
				a = a.add(obj.get(i));
			}
			return a;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray.concat(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray);
		
		
		public virtual ColOptWidthOrPct get(int ix)
		{
			// The cast holds because add, put and insert only accept ColOptWidthOrPct values.
			ColOptWidthOrPct res = (ColOptWidthOrPct) arr.get(ix);
			return res;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray.get(int);
		
		
		public virtual int find(ColOptWidthOrPct elem)
		{
			// Returns ObjectArray.find's result for the element.
			return arr.find((object) elem);
		} //-- int elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray.find(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct);
		
		
		// EXPORT
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();

			buf.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				buf.append(this.get(i));
				// A separator is written only between elements, so two elements give "[x, y]" and
				// an empty sequence gives "[]".
				if (i < this.size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		} //-- String elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray.toString();
		
		public override int GetHashCode()
		{
			// Delegates to the wrapped array, keeping the hash consistent with eq.
			return arr.GetHashCode();
		} //-- int elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray.hashCode();
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The returned shallow copy shares the same wrapped ObjectArray.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();

		} //-- java/lang/Object elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray.clone();

		#endregion
	}
}
