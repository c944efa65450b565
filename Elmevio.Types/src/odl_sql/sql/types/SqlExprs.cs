/*
 * Holds an immutable ordered sequence of SqlExpr values on top of an ObjectArray;
 * SqlExpr.mkScalarFunc takes its arguments in this form. Reading goes through get, size and find.
 * Every editing method returns a new SqlExprs wrapping the array produced by the matching
 * ObjectArray call, and add, put and insert reject null elements first. Equality and hashing defer
 * to the backing array.
 */
using System;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.odl_sql.sql.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SqlExprs:schema.runtime.datatypes.ImmObject
	{
		public static readonly SqlExprs EMPTY = new SqlExprs();

		private readonly ObjectArray arr;

		private SqlExprs(ObjectArray arr)
		{
			this.arr = arr;
		}

		public SqlExprs():this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(SqlExprs obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{

			return (obj is SqlExprs) && eq((SqlExprs) obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual SqlExprs add(SqlExpr elem)
		{

			SchemaException.ensure(elem != null);
			return new SqlExprs(arr.add(elem));
		}

		public virtual SqlExprs put(int i, SqlExpr elem)
		{

			SchemaException.ensure(elem != null);
			return new SqlExprs(arr.put(i, elem));
		}

		public virtual SqlExprs insert(int pos, SqlExpr elem)
		{

			SchemaException.ensure(elem != null);
			return new SqlExprs(arr.insert(pos, elem));
		}

		public virtual SqlExprs remove(int index)
		{
			return new SqlExprs(arr.remove(index));
		}

		public virtual SqlExprs move(int oldpos, int newpos)
		{
			return new SqlExprs(arr.move(oldpos, newpos));
		}

		public virtual SqlExprs concat(SqlExprs obj)
		{
			SqlExprs result = this;
			// concat is repeated add, so a long argument list produces one intermediate SqlExprs
			// per element; an empty obj returns this unchanged.
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}

		public virtual SqlExpr get(int ix)
		{
               return (SqlExpr) arr.get(ix);
		}

		public virtual int find(SqlExpr elem)
		{
			return arr.find(elem);
		}

		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.append(get(i));
				if (i < size() - 1)
					buf.append(", ");
			}
			buf.append("]");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// Shallow copy: the clone shares the same backing array.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
