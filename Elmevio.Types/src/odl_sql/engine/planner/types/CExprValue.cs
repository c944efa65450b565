/*
 * CExprValue is an immutable pair of a CExpr and a CExprValueKind, both required non-null. create
 * checks both arguments. Each set- method returns a new instance with one field replaced and
 * leaves the receiver unchanged. Equality compares the two fields through their own eq methods,
 * and the hash is computed on first use and cached.
 */
using System;
using Ocean = ocean.common.Err;
using Err = schema.runtime.err.SchemaException;

namespace elmevio.odl_sql.engine.planner.types
{
    public class CExprValue : schema.runtime.datatypes.ImmObject
    {
        const int TYPE_HASH /*const*/ = -2090626183;
        /// <summary>
        /// Zero means the hash has not been computed yet.
        /// </summary>
        int hash;

        readonly CExpr expr;
        readonly CExprValueKind kind;

        /// <summary>
        /// Performs no checks itself; create and the set- methods validate arguments before calling
        /// it.
        /// </summary>
        CExprValue(CExpr expr, CExprValueKind kind)
        {
            this.hash = 0;
            this.expr = expr;
            this.kind = kind;
        }

        public static CExprValue create(CExpr expr, CExprValueKind kind)
        {
            Err.ensure(expr != null);
            Err.ensure(kind != null);
            CExprValue res = new CExprValue(expr, kind);
            return res;
        }

        public virtual CExpr getExpr()
        {
            return this.expr;
        }

        public virtual CExprValueKind getKind()
        {
            return this.kind;
        }

        /// <summary>
        /// Only the new expr is checked: kind is taken from this instance, which passed the check
        /// when it was built.
        /// </summary>
        public virtual CExprValue setExpr(CExpr expr)
        {
            Err.ensure(expr != null);

            CExprValue res = new CExprValue(
                expr,
                kind);
            return res;
        }

        public virtual CExprValue setKind(CExprValueKind kind)
        {
            Err.ensure(kind != null);

            CExprValue res = new CExprValue(
                expr,
                kind);
            return res;
        }

        public override Boolean Equals(Object obj)
        {
            return (((obj is CExprValue) && (eq((CExprValue)obj))) ? true : false);
        }

        public virtual Boolean eq(CExprValue obj)
        {
            Boolean res = false;
            if (obj == null)
                res = false;
            else
            if ((Object)(this) == obj)
                res = true;
            else
                res = (eqExpr(this, obj) && eqKind(this, obj)) ? true : false;
            return res;
        }

        /// <summary>
        /// Uses CExpr.eq rather than Equals; the null arms count two null fields as equal.
        /// </summary>
        private static Boolean eqExpr(CExprValue o1, CExprValue o2)
        {
            CExpr o1Val=o1.getExpr(), o2Val=o2.getExpr();
            return (((o1Val==null) ?  (o2Val==null) :  ( ((o2Val!=null) && (o1Val.eq(o2Val))) ) ) ? true : false);
        }

        private static Boolean eqKind(CExprValue o1, CExprValue o2)
        {
            CExprValueKind o1Val=o1.getKind(), o2Val=o2.getKind();
            return (((o1Val==null) ?  (o2Val==null) :  ( ((o2Val!=null) && (o1Val.eq(o2Val))) ) ) ? true : false);
        }

        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("expr=");
            sb.append(this.getExpr());
            sb.append(", ");
            sb.append("kind=");
            sb.append(this.getKind());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// XORs TYPE_HASH with each field's hash plus a per-field offset and stores the result.
        /// Both fields are hashed without a null test, relying on the non-null rule. A zero result
        /// becomes TYPE_HASH so that zero can keep marking an empty cache.
        /// </summary>
        public override int GetHashCode()
        {
            int h = this.hash;
            if (h == 0)
            {
                h = TYPE_HASH;
                h = ((h)^(((expr).GetHashCode())+(-606070971)));
                h = ((h)^(((kind).GetHashCode())+(-605906716)));
                h = ((h != 0) ? (h) : (TYPE_HASH));
                hash = h;
            }
            return h;
        }

        /// <summary>
        /// Shallow copy that includes the cached hash; the ObjectImpl.clone result is discarded.
        /// </summary>
        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    } //class CExprValue

} //ns elmevio.odl_sql.engine.planner.types
