/*
 * Immutable value that holds one SqlExpr and a boolean named not. create checks the expression
 * with SchemaException.ensure, and setExpr and setNot build new instances instead of changing this
 * one. eq and GetHashCode both use the two fields, so equal values hash alike.
 */
using System;
namespace elmevio.odl_sql.sql.types
{

	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;

	public class CheckNullPredicate : ImmObject
	{

		private const int TYPE_HASH = -1812545560;
		/// <summary>
		/// 0 means the hash is not yet computed; GetHashCode stores TYPE_HASH instead of a computed
		/// 0, so the cache is not refilled on every call.
		/// </summary>
		private int hash;

		private readonly SqlExpr expr;
		private readonly bool not;
		private CheckNullPredicate(SqlExpr expr, bool not)
		{
			this.hash = 0;
			this.expr = expr;
			this.not = not;
		}
		public static CheckNullPredicate create(SqlExpr expr, bool not)
		{
			SchemaException.ensure(expr != null);
			SchemaException.ensure(true);
			return new CheckNullPredicate(expr, not);
		}
		public virtual SqlExpr getExpr()
		{
			return expr;
		}
		public virtual bool getNot()
		{
			return not;
		}
		public virtual CheckNullPredicate setExpr(SqlExpr expr)
		{
			SchemaException.ensure(expr != null);
			return new CheckNullPredicate(expr, not);
		}
		public virtual CheckNullPredicate setNot(bool not)
		{
			SchemaException.ensure(true);
			return new CheckNullPredicate(expr, not);
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is CheckNullPredicate) && (eq((CheckNullPredicate) obj));
		}
		public virtual bool eq(CheckNullPredicate obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if ((System.Object) (this) == (System.Object) (obj))
			{
				return true;
			}
			// Reference identity settles the check early; otherwise SqlExpr.eq and the flags
			// decide.
			return eqExpr(this, obj) && eqNot(this, obj);
		}
		private static bool eqExpr(CheckNullPredicate o1, CheckNullPredicate o2)
		{
			SqlExpr f1 = o1.getExpr();
			SqlExpr f2 = o2.getExpr();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		private static bool eqNot(CheckNullPredicate o1, CheckNullPredicate o2)
		{
			bool f1 = o1.getNot();
			bool f2 = o2.getNot();
			return f1 == f2;
		}
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("expr=");
			sb.Append(getExpr());
			sb.Append(", ");
			sb.Append("not=");
			sb.Append(getNot()?"true":"false");
			sb.Append("}");
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= expr.GetHashCode() + -606070971;
				// The two flag constants are bitwise complements (~1227383683 equals -1227383684),
				// so flipping not flips every bit of this term.
				h ^= (!not?-1227383684:1227383683);
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// Makes Object.MemberwiseClone public; the shallow copy shares expr and keeps the cached
		/// hash.
		/// </summary>
		virtual public new System.Object MemberwiseClone()
		{

			return  base.MemberwiseClone();
		}
	}
}
