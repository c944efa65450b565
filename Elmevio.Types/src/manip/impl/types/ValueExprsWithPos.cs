/*
 * Immutable value object that pairs a ValueExprs query object with an integer position ix. It is
 * the payload that ValueExprsOption.mkExprs builds. valExprs must be non-null, which create and
 * setValExprs check, while ix takes any int. The set methods return new instances, equality
 * compares both fields, and the hash is cached after first use.
 */
using System;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using java.lang;

namespace elmevio.manip.impl.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValueExprsWithPos : ImmObject
	{


		private const int TYPE_HASH = -255146847;

		private int hash;
		private readonly elmevio.odl.intf.types.query.ValueExprs valExprs;
		private readonly int ix;

		/// <summary>
		/// Private, so every instance goes through create or a setter and valExprs is never null,
		/// which GetHashCode depends on.
		/// </summary>
		private ValueExprsWithPos(elmevio.odl.intf.types.query.ValueExprs valExprs, int ix)
		{
			this.hash = 0;

			this.valExprs = valExprs;
			this.ix = ix;
		}

		public static ValueExprsWithPos create(elmevio.odl.intf.types.query.ValueExprs valExprs, int ix)
		{
			SchemaException.ensure(((valExprs != null)?1:0) != 0);
			SchemaException.ensure(true);

			ValueExprsWithPos tmp = new ValueExprsWithPos(valExprs, ix);

			return tmp;
		}

		public virtual elmevio.odl.intf.types.query.ValueExprs getValExprs()
		{
			return this.valExprs;
		}

		public virtual int getIx()
		{
			return this.ix;
		}

		/// <summary>
		/// Returns a copy with valExprs replaced and ix kept, and applies the same null check as
		/// create.
		/// </summary>
		public virtual ValueExprsWithPos setValExprs(elmevio.odl.intf.types.query.ValueExprs valExprs)
		{
			SchemaException.ensure(((valExprs != null)?1:0) != 0);

			ValueExprsWithPos tmp = new ValueExprsWithPos(valExprs, this.ix);

			return tmp;
		}

		public virtual ValueExprsWithPos setIx(int ix)
		{
			SchemaException.ensure(true);

			ValueExprsWithPos tmp = new ValueExprsWithPos(this.valExprs, ix);

			return tmp;
		}

		public override bool Equals(System.Object obj)
		{
			return ((obj is ValueExprsWithPos) && eq((ValueExprsWithPos) obj));
		}
		
		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise valExprs must match by
		/// its eq and ix by ==, in that order.
		/// </summary>
		public virtual bool eq(ValueExprsWithPos obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}

			bool res = eqValExprs(this, obj) && eqIx(this, obj);

			return res;
		}
		
		/// <summary>
		/// Two nulls count as equal and one null as unequal; otherwise the result comes from the
		/// ValueExprs eq method.
		/// </summary>
		private static bool eqValExprs(ValueExprsWithPos o1, ValueExprsWithPos o2)
		{
			
			elmevio.odl.intf.types.query.ValueExprs value1 = o1.getValExprs();
			elmevio.odl.intf.types.query.ValueExprs value2 = o2.getValExprs();
			

			bool res;

			if (value1 == null)
			{
				if (value2 == null)
				{
					res = true;
				}
				else
				{
					res = false;
				}
			}
			else
			{
				if (value2 != null && value1.eq(value2))
				{
					res = true;
				}
				else
				{
					res = false;
				}
			}

			
			return res;
		}

		/// <summary>
		/// Plain integer equality of the two positions.
		/// </summary>
		private static bool eqIx(ValueExprsWithPos o1, ValueExprsWithPos o2)
		{
			int value1 = o1.getIx();
			int value2 = o2.getIx();

			bool res = value1 == value2;

			return res;
		}

		/// <summary>
		/// Formats as {valExprs=..., ix=n}.
		/// </summary>
		public override System.String ToString()
		{
			
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			
			sb.append("{");
			
			sb.append("valExprs=");
			sb.append(getValExprs());
			sb.append(", ");
			
			sb.append("ix=");
			sb.append(getIx());
			
			sb.append("}");
			
			System.String res = sb.ToString();

			return res;
		}
		
		/// <summary>
		/// Combines the valExprs hash and ix, each offset by a constant, into the seed with XOR. A
		/// result of 0 becomes TYPE_HASH so the cache marker stays distinct.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				this.hash = TYPE_HASH;

				this.hash ^= valExprs.GetHashCode() + 1341673421;
				this.hash ^= ix + -1345880449;

				this.hash = (this.hash == 0)?TYPE_HASH:this.hash;
			}

			return this.hash;
		}
	}
}
