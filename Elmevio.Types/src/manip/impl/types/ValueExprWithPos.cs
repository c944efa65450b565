/*
 * Immutable value object that pairs a query value expression with an integer position ix. valExpr
 * must be non-null, which create and setValExpr check; ix accepts any int. The set methods return
 * new instances. Equality compares valExpr by its eq and ix by value, and the hash is cached after
 * first use.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.lang;

namespace elmevio.manip.impl.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValueExprWithPos : ImmObject
	{


		private const int TYPE_HASH = -1611467288;

		private int hash;
		private readonly elmevio.odl.intf.types.query.ValueExpr valExpr;
		/// <summary>
		/// Position value with no range check, so zero and negative numbers are accepted.
		/// </summary>
		private readonly int ix;

		/// <summary>
		/// Private, so instances are built only through create and the two set methods.
		/// </summary>
		private ValueExprWithPos(elmevio.odl.intf.types.query.ValueExpr valExpr, int ix)
		{
			this.hash = 0;

			this.valExpr = valExpr;
			this.ix = ix;
		}

		public static ValueExprWithPos create(elmevio.odl.intf.types.query.ValueExpr valExpr, int ix)
		{
			SchemaException.ensure(((valExpr != null)?1:0) != 0);
			SchemaException.ensure(true);

			ValueExprWithPos tmp = new ValueExprWithPos(valExpr, ix);

			return tmp;
		}

		public virtual elmevio.odl.intf.types.query.ValueExpr getValExpr()
		{
			return this.valExpr;
		}

		public virtual int getIx()
		{
			return this.ix;
		}

		public virtual ValueExprWithPos setValExpr(elmevio.odl.intf.types.query.ValueExpr valExpr)
		{
			SchemaException.ensure(((valExpr != null)?1:0) != 0);

			ValueExprWithPos tmp = new ValueExprWithPos(valExpr, this.ix);

			return tmp;
		}

		/// <summary>
		/// Returns a copy with a new ix and the same valExpr; the receiver and its cached hash are
		/// left as they were.
		/// </summary>
		public virtual ValueExprWithPos setIx(int ix)
		{
			SchemaException.ensure(true);

			ValueExprWithPos tmp = new ValueExprWithPos(this.valExpr, ix);

			return tmp;
		}

		public override bool Equals(System.Object obj)
		{
			return ((obj is ValueExprWithPos) && eq((ValueExprWithPos) obj));
		}
		
		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise valExpr must match by
		/// its eq and ix by ==, and ix is checked only when the expressions are equal.
		/// </summary>
		public virtual bool eq(ValueExprWithPos obj)
		{

			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}

			bool res = eqValExpr(this, obj) && eqIx(this, obj);

			return res;
		}
		
		private static bool eqValExpr(ValueExprWithPos o1, ValueExprWithPos o2)
		{
			
			elmevio.odl.intf.types.query.ValueExpr value1 = o1.getValExpr();
			elmevio.odl.intf.types.query.ValueExpr value2 = o2.getValExpr();
			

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
		/// Plain integer comparison; for example, positions 2 and 2 match and 2 and -2 do not.
		/// </summary>
		private static bool eqIx(ValueExprWithPos o1, ValueExprWithPos o2)
		{
			int value1 = o1.getIx();
			int value2 = o2.getIx();

			bool res = value1 == value2;

			return res;
		}





		/// <summary>
		/// Formats as {valExpr=..., ix=n}, for example {valExpr=&lt;expr&gt;, ix=3}.
		/// </summary>
		public override System.String ToString()
		{
			
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			
			sb.append("{");
			
			sb.append("valExpr=");
			sb.append(getValExpr());
			sb.append(", ");
			
			sb.append("ix=");
			sb.append(getIx());
			
			sb.append("}");
			
			System.String res = sb.ToString();

			return res;
		}
		
		/// <summary>
		/// ix enters the hash directly, plus a constant, rather than through GetHashCode. A result
		/// of 0 is swapped for TYPE_HASH so that 0 stays the marker for "not computed".
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				this.hash = TYPE_HASH;

				this.hash ^= valExpr.GetHashCode() + 2121489766;
				this.hash ^= ix + -1345880449;

				this.hash = (this.hash == 0)?TYPE_HASH:this.hash;
			}

			return this.hash;
		}
	}
}
