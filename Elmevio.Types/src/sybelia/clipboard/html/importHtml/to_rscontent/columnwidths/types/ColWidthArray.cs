/*
 * Holds an immutable sequence of ColWidth values by wrapping a schema runtime ObjectArray. Every
 * operation that changes the contents passes the work to the wrapped array and returns a new
 * wrapper around the result, and the receiver's field is never reassigned. add, put and insert
 * refuse null elements, and get casts each entry back to ColWidth. Equality and hashing are
 * delegated to the wrapped array.
 */
using System;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColWidthArray : schema.runtime.datatypes.ImmObject
	{
		#region "Constant fields"
		
		
		// COMMON OPERATIONS FOR ARRAY TYPES
		public static readonly ColWidthArray EMPTY = new ColWidthArray();
		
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
		/// or the public constructor.
		/// </summary>
		private ColWidthArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray.ColWidthArray(schema.runtime.internal.datatypes.ObjectArray);
		
		/// <summary>
		/// Builds an empty sequence on ObjectArray.ZERO, matching EMPTY in content.
		/// </summary>
		public ColWidthArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray.ColWidthArray();
		
		#endregion
		#region "Normal methods"
		
		
		public virtual bool eq(ColWidthArray obj)
		{
			// Equal when the wrapped arrays are equal, as decided by ObjectArray.Equals.
			return arr.Equals(obj.arr);
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray.eq(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray);
		
		public override bool Equals(object obj)
		{
			return obj is ColWidthArray && eq((ColWidthArray) obj);
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray.equals(any);
		
		public virtual int size()
		{
			return arr.size();
		} //-- int elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray.size();
		
		
		public virtual ColWidthArray add(ColWidth elem)
		{
			// A null element fails here, so get can rely on non-null entries added through this
			// method, put and insert.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new ColWidthArray(arr.add((object) elem));
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray.add(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth);
		
		
		public virtual ColWidthArray put(int i, ColWidth elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			// Replaces the entry at index i in the new copy; the index rules are those of
			// ObjectArray.put.
			return new ColWidthArray(arr.put(i, (object) elem));
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray.put(int, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth);
		
		
		public virtual ColWidthArray insert(int pos, ColWidth elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			// Places elem at pos in the new copy; the position rules are those of
			// ObjectArray.insert.
			return new ColWidthArray(arr.insert(pos, (object) elem));
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray.insert(int, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth);
		
		
		public virtual ColWidthArray remove(int index)
		{
			// Returns a copy without the entry at index; the index rules are those of
			// ObjectArray.remove.
			return new ColWidthArray(arr.remove(index));
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray.remove(int);
		
		
		public virtual ColWidthArray move(int oldpos, int newpos)
		{
			return new ColWidthArray(arr.move(oldpos, newpos));
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray.move(int, int);
		
		
		public virtual ColWidthArray concat(ColWidthArray obj)
		{
			ColWidthArray a = this;
			// Appends the other sequence's widths one at a time in order, building a new wrapper
			// per element. For example, [{len=1}] concat [{len=2}] gives [{len=1}, {len=2}]. An
			// empty argument returns this same instance.
			for (int i = 0; i < obj.size(); i++)
			{
				a = a.add(obj.get(i));
			}
			return a;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray.concat(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray);
		
		
		public virtual ColWidth get(int ix)
		{
			// The cast holds because only ColWidth values enter through add, put and insert.
			ColWidth res = (ColWidth) arr.get(ix);
			return res;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray.get(int);
		
		
		public virtual int find(ColWidth elem)
		{
			return arr.find((object) elem);
		} //-- int elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray.find(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth);
		
		
		// EXPORT
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();

			buf.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				buf.append(this.get(i));
				// A separator is written only between elements, so [{len=1}, {len=2}] prints with
				// one comma and an empty sequence prints "[]".
				if (i < this.size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		} //-- String elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray.toString();
		
		public override int GetHashCode()
		{
			// Delegates to the wrapped array, keeping the hash consistent with eq.
			return arr.GetHashCode();
		} //-- int elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray.hashCode();
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The returned shallow copy shares the same wrapped ObjectArray.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();

		} //-- java/lang/Object elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray.clone();

		#endregion
	}
}
