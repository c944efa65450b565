/*
 * Holds an ordered sequence of CSimpleAggrExpr values behind a private ObjectArray and never
 * changes it in place. The add, put, insert, remove, move and concat methods each build a new
 * CSimpleAggrExprs around the array that the matching ObjectArray call returns. The add, put and
 * insert methods reject a null element through SchemaException.ensure before touching the array.
 * Equality and hash codes are delegated to the wrapped ObjectArray, so two instances compare equal
 * exactly when their arrays do.
 */
namespace elmevio.odl_sql.engine.planner.types {

	using System;

	using schema.runtime.datatypes;

	using schema.runtime.@internal.datatypes;

	using schema.runtime.err;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CSimpleAggrExprs : ImmObject
	{
		/// <summary>
		/// Shared empty instance built on ObjectArray.ZERO; the parameterless constructor gives an
		/// equal value.
		/// </summary>
		public static readonly CSimpleAggrExprs EMPTY = new CSimpleAggrExprs();

		
		private CSimpleAggrExprs(ObjectArray arr) : base()
		{
			this.arr = arr;
		}

		public CSimpleAggrExprs() : this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Unlike Equals, this needs a non-null argument, since obj.arr is read without a check.
		/// </summary>
		public virtual bool eq(CSimpleAggrExprs obj)
		{
			bool rv = this.arr.Equals(obj.arr);
			
			return rv;
		}

		public override bool Equals(Object obj)
		{
			bool rv;
			rv = (obj is CSimpleAggrExprs && this.eq((CSimpleAggrExprs)obj)) ? true : false;
			
			return rv;
		}

		public virtual int size()
		{
			int rv;
			rv = this.arr.size();
			
			return rv;
		}

		public virtual CSimpleAggrExprs add(CSimpleAggrExpr elem)
		{
			SchemaException.ensure(elem != null);
			CSimpleAggrExprs rv = new CSimpleAggrExprs(this.arr.add(elem));
			
			return rv;
		}

		public virtual CSimpleAggrExprs put(int i, CSimpleAggrExpr elem)
		{
			SchemaException.ensure(elem != null);
			CSimpleAggrExprs rv = new CSimpleAggrExprs(this.arr.put(i, elem));
			
			return rv;
		}

		public virtual CSimpleAggrExprs insert(int pos, CSimpleAggrExpr elem)
		{
			SchemaException.ensure(elem != null);
			CSimpleAggrExprs rv = new CSimpleAggrExprs(this.arr.insert(pos, elem));
			
			return rv;
		}

		public virtual CSimpleAggrExprs remove(int index)
		{
			CSimpleAggrExprs rv = new CSimpleAggrExprs(this.arr.remove(index));
			
			return rv;
		}

		public virtual CSimpleAggrExprs move(int oldpos, int newpos)
		{
			CSimpleAggrExprs rv = new CSimpleAggrExprs(this.arr.move(oldpos, newpos));
			
			return rv;
		}

		/// <summary>
		/// Appends obj's elements in order through add, so each one is null-checked again. For
		/// example, [a] concat [b, c] runs add(b) then add(c) and yields [a, b, c], while an empty
		/// obj returns this same instance.
		/// </summary>
		public virtual CSimpleAggrExprs concat(CSimpleAggrExprs obj)
		{
			CSimpleAggrExprs rv = this;
			for (int i = 0; i < obj.size(); i++)
			{
				rv = rv.add(obj.get(i));
			}
			
			return rv;
		}

		public virtual CSimpleAggrExpr get(int ix)
		{
			CSimpleAggrExpr rv = (CSimpleAggrExpr)this.arr.get(ix);
			
			return rv;
		}

		public virtual int find(CSimpleAggrExpr elem)
		{
			int rv = this.arr.find(elem);
			
			return rv;
		}

		public override String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			
			for (int i = 0; i < this.size(); i++)
			{
				sb.Append(this.get(i));
				if (i < this.size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			String rv = sb.ToString();
			
			return rv;
		}

		public override int GetHashCode()
		{
			int rv = this.arr.GetHashCode();
			return rv;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private readonly ObjectArray arr;
	}
}
