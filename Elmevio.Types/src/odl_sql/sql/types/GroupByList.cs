/*
 * Immutable ordered list of GroupByExpr items wrapped around an ObjectArray. Each editing method
 * forwards to the array and wraps the array it gets back in a new GroupByList, leaving the
 * receiver as it was. add, put and insert reject null items before forwarding. Equality and
 * hashing both come from the array alone. EMPTY and the public constructor start from
 * ObjectArray.ZERO.
 */
using System;
namespace elmevio.odl_sql.sql.types
{
	public class GroupByList : schema.runtime.datatypes.ImmObject
	{
		public static readonly GroupByList EMPTY = new GroupByList();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		/// <summary>
		/// Reads obj.arr directly, so obj must not be null; Equals calls this only after its type
		/// check has ruled null out.
		/// </summary>
		public  virtual bool eq(GroupByList obj)
		{
			bool result = this.arr.Equals(obj.arr);
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result = obj is GroupByList && this.eq((GroupByList)obj);
			return result;
		}
		
		public  virtual int size()
		{
			int result = this.arr.size();
			return result;
		}
		
		public  virtual GroupByList add(GroupByExpr elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			GroupByList result = new GroupByList(this.arr.add((object) elem));
			return result;
		}
		
		public  virtual GroupByList put(int i, GroupByExpr elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			GroupByList result = new GroupByList(this.arr.put(i, (object) elem));
			return result;
		}
		
		public  virtual GroupByList insert(int pos, GroupByExpr elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			GroupByList result = new GroupByList(this.arr.insert(pos, (object) elem));
			return result;
		}
		
		public  virtual GroupByList remove(int index)
		{
			GroupByList result = new GroupByList(this.arr.remove(index));
			return result;
		}
		
		public  virtual GroupByList move(int oldpos, int newpos)
		{
			GroupByList result = new GroupByList(this.arr.move(oldpos, newpos));
			return result;
		}
		
		/// <summary>
		/// Starts from this and passes each item of obj, by ascending index, through add, making
		/// one new list per item. With an empty obj no add runs and this same instance comes back.
		/// </summary>
		public  virtual GroupByList concat(GroupByList obj)
		{
			GroupByList result = this;
			int i;
			i = 0;
			while (i < obj.size())
			{
				result = result.add(obj.get(i));
				
				++i;
			}
			
			return result;
		}
		
		/// <summary>
		/// Casts the stored object to GroupByExpr; items stored through add, put and insert are
		/// non-null because those methods check them.
		/// </summary>
		public  virtual GroupByExpr get(int ix)
		{
			GroupByExpr result = (GroupByExpr) this.arr.get(ix);
			return result;
		}
		
		public  virtual int find(GroupByExpr elem)
		{
			int result = this.arr.find((object) elem);
			return result;
		}
		
		/// <summary>
		/// Places ", " only between items: one item x gives "[x]", and no items give "[]".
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
		/// The array supplies the hash on each call; nothing is cached here.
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
		
		private GroupByList(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public GroupByList() : 
				this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
	}
}
