using System;
using java.lang;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace elmevio.odl_sql.sql.types
{
	/// <summary>
	/// immutable array indexed by ints
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColsMetadata : ImmObject
	{
		/// <summary>
		/// This instance is shared. It is safe to share because every change returns a new list.
		/// </summary>
		public static readonly ColsMetadata EMPTY = new ColsMetadata();
		private ColsMetadata(ObjectArray arr)
		{
			this.arr = arr;
		}
		/// <summary>                                                       
		/// creates empty array without elements
		/// </summary>
		public ColsMetadata() : this(ObjectArray.ZERO)
		{
		}
		private readonly ObjectArray arr;
		/// <summary>                                                       
		/// Tests deep value equality with given object.<br/>
		/// derived from: empty_array
		/// </summary>
		public virtual bool eq(ColsMetadata obj)
		{
			bool RETURN;
			// obj must be non-null. Equals guards this through its type test, but direct callers
			// must check for null themselves.
			RETURN = arr.Equals(obj.arr);
			return RETURN;
		}
		public override bool Equals(object obj)
		{
			bool RETURN;
			RETURN = ((obj is ColsMetadata) && eq((ColsMetadata)obj));
			return RETURN;
		}
		public virtual int size()
		{
			int RETURN;
			RETURN = arr.size();
			return RETURN;
		}
		/// <summary>                                                       
		/// adds given element at end of array
		/// </summary>
		public virtual ColsMetadata add(ColMetadata elem)
		{
			ColsMetadata RETURN;
			// add, put and insert all reject null, and remove and move add nothing, so get never
			// returns null for a valid index.
			SchemaException.ensure(elem != null);
			// This returns a new list. The receiver keeps its old contents.
			RETURN = new ColsMetadata(arr.add(elem));
			return RETURN;
		}
		public virtual ColsMetadata put(int i, ColMetadata elem)
		{
			ColsMetadata RETURN;
			SchemaException.ensure(elem != null);
			RETURN = new ColsMetadata(arr.put(i, elem));
			return RETURN;
		}
		/// <summary>                                                       
		/// insert given element at given position, shifting right subsequent elements
		/// </summary>
		public virtual ColsMetadata insert(int pos, ColMetadata elem)
		{
			ColsMetadata RETURN;
			SchemaException.ensure(elem != null);
			RETURN = new ColsMetadata(arr.insert(pos, elem));
			return RETURN;
		}
		/// <summary>                                                       
		/// removes element in given position<br/>
		/// shifts to left subsequent elements
		/// </summary>
		public virtual ColsMetadata remove(int index)
		{
			ColsMetadata RETURN;
			RETURN = new ColsMetadata(arr.remove(index));
			return RETURN;
		}
		/// <summary>                                                       
		/// moves element in oldpos position to newpos position, shifting
		/// elements in between if required
		/// </summary>
		public virtual ColsMetadata move(int oldpos, int newpos)
		{
			ColsMetadata RETURN;
			RETURN = new ColsMetadata(arr.move(oldpos, newpos));
			return RETURN;
		}
		/// <summary>                                                       
		/// derived from: add_at_end
		/// </summary>
		public virtual ColsMetadata concat(ColsMetadata obj)
		{
			ColsMetadata RETURN;
			// obj's elements are appended after this list's elements, in order. For example, [a,
			// b] concat [c] gives [a, b, c]. An empty obj returns this same instance.
			ColsMetadata ret = this;
			for (int i = (0); i < obj.size(); ++i)
			{
			
				ret = ret.add(obj.get(i));
			}
		
		
			RETURN = ret;
			return RETURN;
		}
		public virtual ColMetadata get(int ix)
		{
			ColMetadata RETURN;
			RETURN = (ColMetadata)arr.get(ix);
			return RETURN;
		}
		/// <summary>                                                       
		/// finds given element in list, returning index of 1st occurrence,
		/// or -1 if not found<br/>
		/// derived from: funExists
		/// </summary>
		public virtual int find(ColMetadata elem)
		{
			int RETURN;
			RETURN = arr.find(elem);
			return RETURN;
		}
		public override string ToString()
		{
			string RETURN;
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
		
		
			for (int i = (0); i < size(); ++i)
			{
			
			
				// The cast selects append(Object), so each element's own ToString is used.
				buf.append((object)get(i));
				if (i < size() - 1)
				{
					buf.append(", ");
				}
			}
		
		
			buf.append("]");
			RETURN = buf.ToString();
			return RETURN;
		}
		public override int GetHashCode()
		{
			int RETURN;
			// The hash comes from the same array that eq compares, which keeps Equals and
			// GetHashCode consistent.
			RETURN = arr.GetHashCode();
			return RETURN;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object RETURN = base.MemberwiseClone();
			return RETURN;
		}
	}
}
