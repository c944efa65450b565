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
			bool result;
			// obj must be non-null. Equals guards this through its type test, but direct callers
			// must check for null themselves.
			result = arr.Equals(obj.arr);
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result;
			result = ((obj is ColsMetadata) && eq((ColsMetadata)obj));
			return result;
		}
		public virtual int size()
		{
			int result;
			result = arr.size();
			return result;
		}
		/// <summary>                                                       
		/// adds given element at end of array
		/// </summary>
		public virtual ColsMetadata add(ColMetadata elem)
		{
			ColsMetadata result;
			// add, put and insert all reject null, and remove and move add nothing, so get never
			// returns null for a valid index.
			SchemaException.ensure(elem != null);
			// This returns a new list. The receiver keeps its old contents.
			result = new ColsMetadata(arr.add(elem));
			return result;
		}
		public virtual ColsMetadata put(int i, ColMetadata elem)
		{
			ColsMetadata result;
			SchemaException.ensure(elem != null);
			result = new ColsMetadata(arr.put(i, elem));
			return result;
		}
		/// <summary>                                                       
		/// insert given element at given position, shifting right subsequent elements
		/// </summary>
		public virtual ColsMetadata insert(int pos, ColMetadata elem)
		{
			ColsMetadata result;
			SchemaException.ensure(elem != null);
			result = new ColsMetadata(arr.insert(pos, elem));
			return result;
		}
		/// <summary>                                                       
		/// removes element in given position<br/>
		/// shifts to left subsequent elements
		/// </summary>
		public virtual ColsMetadata remove(int index)
		{
			ColsMetadata result;
			result = new ColsMetadata(arr.remove(index));
			return result;
		}
		/// <summary>                                                       
		/// moves element in oldpos position to newpos position, shifting
		/// elements in between if required
		/// </summary>
		public virtual ColsMetadata move(int oldpos, int newpos)
		{
			ColsMetadata result;
			result = new ColsMetadata(arr.move(oldpos, newpos));
			return result;
		}
		/// <summary>                                                       
		/// derived from: add_at_end
		/// </summary>
		public virtual ColsMetadata concat(ColsMetadata obj)
		{
			ColsMetadata result;
			// obj's elements are appended after this list's elements, in order. For example, [a,
			// b] concat [c] gives [a, b, c]. An empty obj returns this same instance.
			ColsMetadata ret = this;
			for (int i = (0); i < obj.size(); ++i)
			{
			
				ret = ret.add(obj.get(i));
			}
		
		
			result = ret;
			return result;
		}
		public virtual ColMetadata get(int ix)
		{
			ColMetadata result;
			result = (ColMetadata)arr.get(ix);
			return result;
		}
		/// <summary>                                                       
		/// finds given element in list, returning index of 1st occurrence,
		/// or -1 if not found<br/>
		/// derived from: funExists
		/// </summary>
		public virtual int find(ColMetadata elem)
		{
			int result;
			result = arr.find(elem);
			return result;
		}
		public override string ToString()
		{
			string result;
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
			result = buf.ToString();
			return result;
		}
		public override int GetHashCode()
		{
			int result;
			// The hash comes from the same array that eq compares, which keeps Equals and
			// GetHashCode consistent.
			result = arr.GetHashCode();
			return result;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
