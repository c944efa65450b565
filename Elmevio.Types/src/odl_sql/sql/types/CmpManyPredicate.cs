/*
 * Immutable record that ties one SqlExpr to a RestrictedSelectStmt sub-query through a CmpKind and
 * a CmpManyKind. create and each setter check the field they take with SchemaException.ensure, and
 * each setter copies the other three fields into a new instance. eq compares the fields in
 * declaration order and stops at the first mismatch. GetHashCode mixes the same four fields and
 * caches the result.
 */
using System;
namespace elmevio.odl_sql.sql.types
{

	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;

	public class CmpManyPredicate : ImmObject
	{

		private const int TYPE_HASH = 1550725778;
		/// <summary>
		/// Cached hash, 0 until the first GetHashCode call; a computed 0 is replaced by TYPE_HASH
		/// so the cache stays filled.
		/// </summary>
		private int hash;

		private readonly SqlExpr expr;
		private readonly RestrictedSelectStmt subQuery;
		private readonly CmpKind cmpKind;
		private readonly CmpManyKind kind;
		private CmpManyPredicate(SqlExpr expr, RestrictedSelectStmt subQuery, CmpKind cmpKind, CmpManyKind kind)
		{
			this.hash = 0;
			this.expr = expr;
			this.subQuery = subQuery;
			this.cmpKind = cmpKind;
			this.kind = kind;
		}
		public static CmpManyPredicate create(SqlExpr expr, RestrictedSelectStmt subQuery, CmpKind cmpKind, CmpManyKind kind)
		{
			SchemaException.ensure(expr != null);
			SchemaException.ensure(subQuery != null);
			SchemaException.ensure(cmpKind != null);
			SchemaException.ensure(kind != null);
			return new CmpManyPredicate(expr, subQuery, cmpKind, kind);
		}
		public virtual SqlExpr getExpr()
		{
			return expr;
		}
		public virtual RestrictedSelectStmt getSubQuery()
		{
			return subQuery;
		}
		public virtual CmpKind getCmpKind()
		{
			return cmpKind;
		}
		public virtual CmpManyKind getKind()
		{
			return kind;
		}
		public virtual CmpManyPredicate setExpr(SqlExpr expr)
		{
			SchemaException.ensure(expr != null);
			return new CmpManyPredicate(expr, subQuery, cmpKind, kind);
		}
		/// <summary>
		/// Returns a new predicate with only the sub-query swapped; the receiver, which other
		/// holders may share, stays unchanged and keeps its cached hash.
		/// </summary>
		public virtual CmpManyPredicate setSubQuery(RestrictedSelectStmt subQuery)
		{
			SchemaException.ensure(subQuery != null);
			return new CmpManyPredicate(expr, subQuery, cmpKind, kind);
		}
		public virtual CmpManyPredicate setCmpKind(CmpKind cmpKind)
		{
			SchemaException.ensure(cmpKind != null);
			return new CmpManyPredicate(expr, subQuery, cmpKind, kind);
		}
		public virtual CmpManyPredicate setKind(CmpManyKind kind)
		{
			SchemaException.ensure(kind != null);
			return new CmpManyPredicate(expr, subQuery, cmpKind, kind);
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is CmpManyPredicate) && (eq((CmpManyPredicate) obj));
		}
		public virtual bool eq(CmpManyPredicate obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if ((System.Object) (this) == (System.Object) (obj))
			{
				return true;
			}
			// The && chain short-circuits, so a differing expr ends the check before
			// RestrictedSelectStmt.eq is called on the sub-queries.
			return eqExpr(this, obj) && eqSubQuery(this, obj) && eqCmpKind(this, obj) && eqKind(this, obj);
		}
		private static bool eqExpr(CmpManyPredicate o1, CmpManyPredicate o2)
		{
			SqlExpr f1 = o1.getExpr();
			SqlExpr f2 = o2.getExpr();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		private static bool eqSubQuery(CmpManyPredicate o1, CmpManyPredicate o2)
		{
			RestrictedSelectStmt f1 = o1.getSubQuery();
			RestrictedSelectStmt f2 = o2.getSubQuery();
			// Two null sub-queries count as equal; otherwise the first one's eq decides, and it is
			// never passed null.
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		private static bool eqCmpKind(CmpManyPredicate o1, CmpManyPredicate o2)
		{
			CmpKind f1 = o1.getCmpKind();
			CmpKind f2 = o2.getCmpKind();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		private static bool eqKind(CmpManyPredicate o1, CmpManyPredicate o2)
		{
			CmpManyKind f1 = o1.getKind();
			CmpManyKind f2 = o2.getKind();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("expr=");
			sb.Append(getExpr());
			sb.Append(", ");
			sb.Append("subQuery=");
			sb.Append(getSubQuery());
			sb.Append(", ");
			sb.Append("cmpKind=");
			sb.Append(getCmpKind());
			sb.Append(", ");
			sb.Append("kind=");
			sb.Append(getKind());
			sb.Append("}");
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			// Each field's hash gets its own offset before the XOR, so two fields with equal
			// hashes do not simply cancel each other; expr uses the same offset as in
			// CheckNullPredicate.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= expr.GetHashCode() + -606070971;
				h ^= subQuery.GetHashCode() + 703104952;
				h ^= cmpKind.GetHashCode() + -1508770134;
				h ^= kind.GetHashCode() + -605906716;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// Public shallow copy through Object.MemberwiseClone; the copy shares all four field
		/// objects and the cached hash.
		/// </summary>
		virtual public new System.Object MemberwiseClone()
		{

			return  base.MemberwiseClone();
		}
	}
}
