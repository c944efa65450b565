/*
 * Immutable value object that pairs a query value expression (with its text) with the query
 * environment it belongs to. Instances come only from create, setExpr or setEnv, and each of these
 * checks its argument is non-null and returns a new object rather than changing the receiver.
 * Equality compares both fields through their own eq methods. The hash is computed on first
 * request and cached in the only mutable field.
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
	public class ValueExprWithEnv : ImmObject
	{


		/// <summary>
		/// Starting value for GetHashCode, and also the value stored when the computed hash comes
		/// out as 0.
		/// </summary>
		private const int TYPE_HASH = -1611477887;

		/// <summary>
		/// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private readonly elmevio.odl.intf.types.query.ValueExprWithText expr;
		private readonly elmevio.odl.intf.types.query.QueryEnv env;

		/// <summary>
		/// The constructor is private, so every instance passes the null checks in create or a
		/// setter. Both fields are therefore non-null for any instance, and GetHashCode depends on
		/// that because it calls GetHashCode on them without a check.
		/// </summary>
		private ValueExprWithEnv(elmevio.odl.intf.types.query.ValueExprWithText expr, elmevio.odl.intf.types.query.QueryEnv env)
		{
			this.hash = 0;

			this.expr = expr;
			this.env = env;
		}

		public static ValueExprWithEnv create(elmevio.odl.intf.types.query.ValueExprWithText expr, elmevio.odl.intf.types.query.QueryEnv env)
		{
			SchemaException.ensure(((expr != null)?1:0) != 0);
			SchemaException.ensure(((env != null)?1:0) != 0);

			ValueExprWithEnv tmp = new ValueExprWithEnv(expr, env);

			return tmp;
		}

		public virtual elmevio.odl.intf.types.query.ValueExprWithText getExpr()
		{
			return this.expr;
		}

		public virtual elmevio.odl.intf.types.query.QueryEnv getEnv()
		{
			return this.env;
		}

		/// <summary>
		/// Returns a copy with expr replaced and env kept. The receiver is unchanged, so its cached
		/// hash stays valid.
		/// </summary>
		public virtual ValueExprWithEnv setExpr(elmevio.odl.intf.types.query.ValueExprWithText expr)
		{
			SchemaException.ensure(((expr != null)?1:0) != 0);

			ValueExprWithEnv tmp = new ValueExprWithEnv(expr, this.env);

			return tmp;
		}

		public virtual ValueExprWithEnv setEnv(elmevio.odl.intf.types.query.QueryEnv env)
		{
			SchemaException.ensure(((env != null)?1:0) != 0);

			ValueExprWithEnv tmp = new ValueExprWithEnv(this.expr, env);

			return tmp;
		}

		public override bool Equals(System.Object obj)
		{
			return ((obj is ValueExprWithEnv) && eq((ValueExprWithEnv) obj));
		}
		
		/// <summary>
		/// Returns false for null and true for the same reference without comparing fields.
		/// Otherwise both fields must match; expr is compared first, so env is compared only when
		/// the exprs are equal.
		/// </summary>
		public virtual bool eq(ValueExprWithEnv obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}

			bool res = eqExpr(this, obj) && eqEnv(this, obj);

			return res;
		}
		
		/// <summary>
		/// Two nulls count as equal and one null as unequal; otherwise the result comes from the
		/// expression type's own eq.
		/// </summary>
		private static bool eqExpr(ValueExprWithEnv o1, ValueExprWithEnv o2)
		{
			
			elmevio.odl.intf.types.query.ValueExprWithText value1 = o1.getExpr();
			elmevio.odl.intf.types.query.ValueExprWithText value2 = o2.getExpr();
			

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

		private static bool eqEnv(ValueExprWithEnv o1, ValueExprWithEnv o2)
		{
			
			elmevio.odl.intf.types.query.QueryEnv value1 = o1.getEnv();
			elmevio.odl.intf.types.query.QueryEnv value2 = o2.getEnv();
			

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
		/// Produces {expr=..., env=...}, using each field's own string form.
		/// </summary>
		public override System.String ToString()
		{
			
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			
			sb.append("{");
			
			sb.append("expr=");
			sb.append(getExpr());
			sb.append(", ");
			
			sb.append("env=");
			sb.append(getEnv());
			
			sb.append("}");
			
			System.String res = sb.ToString();

			return res;
		}
		
		public override int GetHashCode()
		{
			// Computed lazily: the seed is XORed with each field's hash plus a per-field constant.
			// If the result is 0 it is replaced by TYPE_HASH, so 0 keeps meaning "not computed"
			// and the work is not repeated on every call.
			if (this.hash == 0)
			{
				this.hash = TYPE_HASH;

				this.hash ^= expr.GetHashCode() + -606070971;
				this.hash ^= env.GetHashCode() + 1227375005;

				this.hash = (this.hash == 0)?TYPE_HASH:this.hash;
			}

			return this.hash;
		}
		

	}
}
