using System;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.odl_sql.sql.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SqlExprList:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list built over ObjectArray.ZERO, the same backing array the public
		/// constructor uses.
		/// </summary>
		public static readonly SqlExprList EMPTY = new SqlExprList();

		/// <summary>
		/// Every editing method returns a new SqlExprList built from the ObjectArray call's result;
		/// this readonly field is left untouched.
		/// </summary>
		private readonly ObjectArray arr;

		private SqlExprList(ObjectArray arr)
		{
			this.arr = arr;
		}

		public SqlExprList():this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(SqlExprList obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{

			return (obj is SqlExprList) && eq((SqlExprList) obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual SqlExprList add(SqlExpr elem)
		{

			// add, put and insert all reject null elements, so a list built through them holds
			// only actual expressions.
			SchemaException.ensure(elem != null);
			return new SqlExprList(arr.add(elem));
		}

		public virtual SqlExprList put(int i, SqlExpr elem)
		{

			SchemaException.ensure(elem != null);
			return new SqlExprList(arr.put(i, elem));
		}

		public virtual SqlExprList insert(int pos, SqlExpr elem)
		{

			SchemaException.ensure(elem != null);
			return new SqlExprList(arr.insert(pos, elem));
		}

		public virtual SqlExprList remove(int index)
		{
			return new SqlExprList(arr.remove(index));
		}

		public virtual SqlExprList move(int oldpos, int newpos)
		{
			return new SqlExprList(arr.move(oldpos, newpos));
		}

		public virtual SqlExprList concat(SqlExprList obj)
		{
			SqlExprList result = this;
			// Appends the elements of obj one at a time, building a new list at each step: [a]
			// concat [b, c] goes from [a] to [a, b] to [a, b, c]. Concatenating an empty list
			// returns this same instance.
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
				// The separator goes only between elements, so two items give [a, b] and none give
				// [].
				if (i < size() - 1)
					buf.append(", ");
			}
			buf.append("]");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			// Hashing and equality both defer to the backing array, which keeps them consistent.
			return arr.GetHashCode();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
