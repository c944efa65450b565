/*
 * Keeps an ordered list of CExpr nodes on top of an ObjectArray. Every modifying call wraps the
 * array that the operation returns in a new CExprs and leaves the receiver's own array reference
 * in place. add, put and insert reject null elements, while indexing, lookup, equality and hashing
 * defer to the array.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using JavaFlags      = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CExprs : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list; it wraps ObjectArray.ZERO, just as new CExprs() does.
		/// </summary>
		public static readonly CExprs EMPTY = new CExprs();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private CExprs(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		// Constructors -----------------------
		public CExprs():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		} 
		public virtual System.Boolean eq(CExprs obj)
		{
			// Compares the element lists through the array's Equals. obj must be non-null here
			// because its arr field is read directly; Equals guards this with its type test.
			return this.arr.Equals(obj.arr);
		} 
		public override /*virtual*/ System.Boolean Equals(System.Object obj)
		{
			System.Boolean ret = (obj is CExprs && eq((CExprs)obj))?true:false;
			return ret;
		}

		// Get the size --------------------
		public virtual int size()
		{
			int ret = arr.size();
			return ret;
		}

		// Modifications -------------------
		public virtual CExprs add(CExpr elem)
		{

			// Null elements are refused, so get can cast each stored entry back to a CExpr.
			schema.runtime.err.SchemaException.ensure(elem != null);
			CExprs ret = new CExprs(this.arr.add((System.Object)elem));
			return ret;
		}
		public virtual CExprs put(int i, CExpr elem)
		{

			schema.runtime.err.SchemaException.ensure(elem != null);
			CExprs ret = new CExprs(this.arr.put(i, (System.Object)elem));
			return ret;
		}
		public virtual CExprs insert(int pos, CExpr elem)
		{

			schema.runtime.err.SchemaException.ensure(elem != null);
			CExprs ret = new CExprs(this.arr.insert(pos, (System.Object)elem));
			return ret;
		}
		public virtual CExprs remove(int index)
		{
			CExprs ret = new CExprs(this.arr.remove(index));
			return ret;
		}
		public virtual CExprs move(int oldpos, int newpos)
		{
			CExprs ret = new CExprs(this.arr.move(oldpos, newpos));
			return ret;
		}
		public virtual CExprs concat(CExprs obj)
		{
			// Appends obj's elements one at a time, so the result keeps this list's order followed
			// by obj's, and each add creates a new intermediate list. For example, [a, b] concat
			// [c] gives [a, b, c], and concatenating an empty list returns this same instance.
			CExprs curr = this;
			for(int i = 0;i < obj.size();i++)
			{
				curr = curr.add(obj.get(i));
			} // end for
			return curr;
		}

		// Query mehtods
		public virtual elmevio.odl_sql.engine.planner.types.CExpr get(int ix)
		{
			CExpr ret = (CExpr)this.arr.get(ix);
			return ret;
		}
		public virtual int find(CExpr elem)
		{
			System.Int32 ret = arr.find((System.Object)elem);
			return ret;
		}
		public override /*virtual*/ System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for(int i = 0;i < this.size();i++)
			{
				sb.append(((System.Object)this.get(i)));
				// The separator goes between elements only, so two nodes print as [a, b] and an
				// empty list prints as [].
				if(i < this.size() - 1)
				{
					sb.append(", ");
				} // end if
			} // end for
			sb.append("]");
			System.String ret = sb.ToString();
			return ret;
		}
		public override /*virtual*/ int GetHashCode()
		{
			// There is no local cache: the hash comes straight from the array, in line with eq,
			// which also compares the arrays.
			int ret = arr.GetHashCode();
			return ret;
		}
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
