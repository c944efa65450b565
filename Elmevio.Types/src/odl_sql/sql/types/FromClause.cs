/*
 * Immutable ordered list of TableSource elements backed by an ObjectArray. Every editing method
 * (add, put, insert, remove, move) passes the call on to the array and wraps the array it returns
 * in a new FromClause, so the receiver keeps its contents. Equality and hashing defer entirely to
 * the array. EMPTY and the public constructor both start from ObjectArray.ZERO.
 */
using System;
namespace elmevio.odl_sql.sql.types
{
	public class FromClause : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Shared instance made by the public constructor, so it wraps ObjectArray.ZERO.
		/// </summary>
		public static readonly FromClause EMPTY = new FromClause();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		/// <summary>
		/// Reads obj.arr directly, so obj must not be null; Equals calls this only after its type
		/// check has ruled null out.
		/// </summary>
		public  virtual bool eq(FromClause obj)
		{
			bool result = this.arr.Equals(obj.arr);
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result = obj is FromClause && this.eq((FromClause)obj);
			return result;
		}
		
		public  virtual int size()
		{
			int result = this.arr.size();
			return result;
		}
		
		/// <summary>
		/// Null elements are rejected here, as in put and insert, so every element stored through
		/// these methods is non-null.
		/// </summary>
		public  virtual FromClause add(TableSource elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			FromClause result = new FromClause(this.arr.add((object) elem));
			return result;
		}
		
		public  virtual FromClause put(int i, TableSource elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			FromClause result = new FromClause(this.arr.put(i, (object) elem));
			return result;
		}
		
		public  virtual FromClause insert(int pos, TableSource elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			FromClause result = new FromClause(this.arr.insert(pos, (object) elem));
			return result;
		}
		
		public  virtual FromClause remove(int index)
		{
			FromClause result = new FromClause(this.arr.remove(index));
			return result;
		}
		
		public  virtual FromClause move(int oldpos, int newpos)
		{
			FromClause result = new FromClause(this.arr.move(oldpos, newpos));
			return result;
		}
		
		/// <summary>
		/// Starts from this and passes each element of obj, in ascending index order, through add,
		/// making one new FromClause per element. If obj is empty the loop never runs and this same
		/// instance is returned.
		/// </summary>
		public  virtual FromClause concat(FromClause obj)
		{
			FromClause result = this;
			int i;
			i = 0;
			while (i < obj.size())
			{
				result = result.add(obj.get(i));
				
				++i;
			}
			
			return result;
		}
		
		public  virtual TableSource get(int ix)
		{
			TableSource result = (TableSource) this.arr.get(ix);
			return result;
		}
		
		public  virtual int find(TableSource elem)
		{
			int result = this.arr.find((object) elem);
			return result;
		}
		
		/// <summary>
		/// Puts ", " only between neighbouring elements: elements a and b give "[a, b]", and an
		/// empty clause gives "[]".
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			int i;
			i = 0;
			while (i < this.size())
			{
				sb.append((object) this.get(i));
				
				if (i < this.size() - 1)
				{
					sb.append(", ");
				}
				
				++i;
			}
			
			sb.append("]");
			string result = sb.ToString();
			return result;
		}
		
		/// <summary>
		/// Takes the array's hash on every call without caching, consistent with eq, which also
		/// looks only at the array.
		/// </summary>
		public override int GetHashCode()
		{
			int result = this.arr.GetHashCode();
			return result;
		}
		
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
		
		private FromClause(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public FromClause() : 
				this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
	}
}
