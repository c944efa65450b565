/*
 * Immutable comparison of two SqlExpr operands under one CmpKind. create checks all three
 * arguments with SchemaException.ensure, and each setter builds a new instance with one field
 * replaced. Equality goes field by field through each field's eq, and the hash mixes the same
 * fields and is cached after the first call.
 */
using System;
namespace elmevio.odl_sql.sql.types
{

	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;

	public class CmpPredicate : ImmObject
	{

		private const int TYPE_HASH = 1880664881;
		/// <summary>
		/// 0 marks the hash as not yet computed; GetHashCode never stores 0 and puts TYPE_HASH in
		/// its place.
		/// </summary>
		private int hash;

		private readonly SqlExpr expr1;
		private readonly SqlExpr expr2;
		private readonly CmpKind cmpKind;
		private CmpPredicate(SqlExpr expr1, SqlExpr expr2, CmpKind cmpKind)
		{
			this.hash = 0;
			this.expr1 = expr1;
			this.expr2 = expr2;
			this.cmpKind = cmpKind;
		}
		public static CmpPredicate create(SqlExpr expr1, SqlExpr expr2, CmpKind cmpKind)
		{
			SchemaException.ensure(expr1 != null);
			SchemaException.ensure(expr2 != null);
			SchemaException.ensure(cmpKind != null);
			return new CmpPredicate(expr1, expr2, cmpKind);
		}
		public virtual SqlExpr getExpr1()
		{
			return expr1;
		}
		public virtual SqlExpr getExpr2()
		{
			return expr2;
		}
		public virtual CmpKind getCmpKind()
		{
			return cmpKind;
		}
		public virtual CmpPredicate setExpr1(SqlExpr expr1)
		{
			SchemaException.ensure(expr1 != null);
			return new CmpPredicate(expr1, expr2, cmpKind);
		}
		public virtual CmpPredicate setExpr2(SqlExpr expr2)
		{
			SchemaException.ensure(expr2 != null);
			return new CmpPredicate(expr1, expr2, cmpKind);
		}
		public virtual CmpPredicate setCmpKind(CmpKind cmpKind)
		{
			SchemaException.ensure(cmpKind != null);
			return new CmpPredicate(expr1, expr2, cmpKind);
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is CmpPredicate) && (eq((CmpPredicate) obj));
		}
		public virtual bool eq(CmpPredicate obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if ((System.Object) (this) == (System.Object) (obj))
			{
				return true;
			}
			// Operand order matters: a predicate with expr1 and expr2 swapped is unequal unless
			// the two expressions are equal, even for eq or neq.
			return eqExpr1(this, obj) && eqExpr2(this, obj) && eqCmpKind(this, obj);
		}
		private static bool eqExpr1(CmpPredicate o1, CmpPredicate o2)
		{
			SqlExpr f1 = o1.getExpr1();
			SqlExpr f2 = o2.getExpr1();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		private static bool eqExpr2(CmpPredicate o1, CmpPredicate o2)
		{
			SqlExpr f1 = o1.getExpr2();
			SqlExpr f2 = o2.getExpr2();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		private static bool eqCmpKind(CmpPredicate o1, CmpPredicate o2)
		{
			CmpKind f1 = o1.getCmpKind();
			CmpKind f2 = o2.getCmpKind();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("expr1=");
			sb.Append(getExpr1());
			sb.Append(", ");
			sb.Append("expr2=");
			sb.Append(getExpr2());
			sb.Append(", ");
			sb.Append("cmpKind=");
			sb.Append(getCmpKind());
			sb.Append("}");
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The two operand offsets differ by one, so swapping expr1 and expr2 generally
				// changes the hash, which matches the order-sensitive eq.
				h ^= expr1.GetHashCode() + -1608330868;
				h ^= expr2.GetHashCode() + -1608330867;
				h ^= cmpKind.GetHashCode() + -1508770134;
				// If the XOR ends at 0, for example when the mixed terms cancel TYPE_HASH exactly,
				// TYPE_HASH is stored instead, so the 0 sentinel keeps meaning uncomputed.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// Public shallow copy; the operands and the cached hash are shared with the original.
		/// </summary>
		virtual public new System.Object MemberwiseClone()
		{

			return  base.MemberwiseClone();
		}
	}
}
