/*
 * Keeps an ordered list of strings as an immutable value backed by an ObjectArray. Each editing
 * method checks any string it is given and applies the matching ObjectArray operation. It then
 * wraps the array returned in a new RetColOrder and leaves the original unchanged. Equality and
 * hashing are delegated to the array and are not cached.
 */
using System;

using vjsystem = java.lang;
using collections = java.util;

using schema.runtime.datatypes;
using schema.runtime.err;

using elmevio.odl_sql.sql.types;
using schema.runtime.@internal.datatypes;

namespace elmevio.odl_sql.sql.types
{
	
	
	public class RetColOrder : ImmObject
	{
		/// <summary>
		/// Shared empty instance, built from ObjectArray.ZERO through the public constructor.
		/// </summary>
		public static readonly RetColOrder EMPTY = new RetColOrder();
		
		/// <summary>
		/// Backing array of elements. add, put and insert accept only non-null strings, and get
		/// casts each element back to String.
		/// </summary>
		private readonly ObjectArray arr;
		
		private RetColOrder(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public RetColOrder():this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(RetColOrder obj)
		{
		    bool res = this.arr.Equals(obj.arr);
		    return res;
		}
		
		public  override bool Equals(System.Object obj)
		{
		    bool res = obj is RetColOrder && this.eq((RetColOrder) obj);
		    return res;
		}
		
		public virtual int size()
		{
			int res = this.arr.size();
			return res;
		}
		
		public virtual RetColOrder add(System.String elem)
		{
            // Null elements are rejected here, as in put and insert, so every stored element is a
            // non-null string.
            SchemaException.ensure(elem != null);
			
			RetColOrder res = new RetColOrder(this.arr.add(elem));
			return res;
		}
		
		public virtual RetColOrder put(int i, System.String elem)
		{
            SchemaException.ensure(elem != null);
			
			RetColOrder res = new RetColOrder(this.arr.put(i, elem));
			return res;
		}
		
		public virtual RetColOrder insert(int pos, System.String elem)
		{
            SchemaException.ensure(elem != null);
			
			RetColOrder res = new RetColOrder(this.arr.insert(pos, elem));
			return res;
		}
		
		public virtual RetColOrder remove(int index)
		{
			RetColOrder res = new RetColOrder(this.arr.remove(index));
			return res;
		}
		
		public virtual RetColOrder move(int oldpos, int newpos)
		{
			RetColOrder res = new RetColOrder(this.arr.move(oldpos, newpos));
			return res;
		}
		
		/// <summary>
		/// Appends the elements of obj in order through repeated calls to add, creating one
		/// intermediate instance per element. If obj is empty, this is returned unchanged. Example:
		/// [a] concat [b, c] gives [a, b, c].
		/// </summary>
		public virtual RetColOrder concat(RetColOrder obj)
		{
			RetColOrder res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		public virtual System.String get(int ix)
		{
			System.String res = (System.String) this.arr.get(ix);
			return res;
		}
		
		public virtual int find(System.String elem)
		{
			int res = this.arr.find(elem);
			return res;
		}
		
		/// <summary>
		/// Renders as [a, b, c], with comma-space separators and no quotes. An empty list gives [].
		/// </summary>
		public  override System.String ToString()
		{
			vjsystem.StringBuffer buf = new vjsystem.StringBuffer();
			buf.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				buf.append(this.get(i));
				if (i < this.size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			System.String res = buf.ToString();
			return res;
		}
		
		/// <summary>
		/// Uses the same hash as the backing array, which matches eq comparing the arrays.
		/// </summary>
		public  override int GetHashCode()
		{
			int hash = this.arr.GetHashCode();
			return hash;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
