/*
 * CmpManyOp is an immutable pair of a CmpExprKind and a CmpManyKind from the query types, both
 * required non-null. create validates both. Each set- method returns a new object with one field
 * replaced. eq compares the fields one by one through their own eq methods, and the hash is cached
 * on first use.
 */
using System;
using Ocean = ocean.common.Err;
using Err = schema.runtime.err.SchemaException;

namespace elmevio.odl_sql.engine.planner.types
{
    public class CmpManyOp : schema.runtime.datatypes.ImmObject
    {
        const int TYPE_HASH /*const*/ = -1233980058;
        /// <summary>
        /// Cached hash, where zero means not yet computed.
        /// </summary>
        int hash;

        readonly elmevio.odl.intf.types.query.CmpExprKind cmpKind;
        readonly elmevio.odl.intf.types.query.CmpManyKind kind;

        /// <summary>
        /// Stores its arguments without checks; create and the setters validate first.
        /// </summary>
        CmpManyOp(elmevio.odl.intf.types.query.CmpExprKind cmpKind, elmevio.odl.intf.types.query.CmpManyKind kind)
        {
            this.hash = 0;
            this.cmpKind = cmpKind;
            this.kind = kind;
        }

        public static CmpManyOp create(elmevio.odl.intf.types.query.CmpExprKind cmpKind, elmevio.odl.intf.types.query.CmpManyKind kind)
        {
            Err.ensure(cmpKind != null);
            Err.ensure(kind != null);
            CmpManyOp res = new CmpManyOp(cmpKind, kind);
            return res;
        }

        public virtual elmevio.odl.intf.types.query.CmpExprKind getCmpKind()
        {
            return this.cmpKind;
        }

        public virtual elmevio.odl.intf.types.query.CmpManyKind getKind()
        {
            return this.kind;
        }

        /// <summary>
        /// Checks only the new cmpKind, keeps kind from this instance and returns a new object.
        /// </summary>
        public virtual CmpManyOp setCmpKind(elmevio.odl.intf.types.query.CmpExprKind cmpKind)
        {
            Err.ensure(cmpKind != null);

            CmpManyOp res = new CmpManyOp(
                cmpKind,
                kind);
            return res;
        }

        public virtual CmpManyOp setKind(elmevio.odl.intf.types.query.CmpManyKind kind)
        {
            Err.ensure(kind != null);

            CmpManyOp res = new CmpManyOp(
                cmpKind,
                kind);
            return res;
        }

        public override Boolean Equals(Object obj)
        {
            return (((obj is CmpManyOp) && (eq((CmpManyOp)obj))) ? true : false);
        }

        /// <summary>
        /// A null argument gives false and the same reference gives true before any field is
        /// compared; otherwise both field comparisons must hold.
        /// </summary>
        public virtual Boolean eq(CmpManyOp obj)
        {
            Boolean res = false;
            if (obj == null)
                res = false;
            else
            if ((Object)(this) == obj)
                res = true;
            else
                res = (eqCmpKind(this, obj) && eqKind(this, obj)) ? true : false;
            return res;
        }

        /// <summary>
        /// Compares with CmpExprKind.eq; two null fields count as equal, although create and the
        /// setters keep them non-null.
        /// </summary>
        private static Boolean eqCmpKind(CmpManyOp o1, CmpManyOp o2)
        {
            elmevio.odl.intf.types.query.CmpExprKind o1Val=o1.getCmpKind(), o2Val=o2.getCmpKind();
            return (((o1Val==null) ?  (o2Val==null) :  ( ((o2Val!=null) && (o1Val.eq(o2Val))) ) ) ? true : false);
        }

        private static Boolean eqKind(CmpManyOp o1, CmpManyOp o2)
        {
            elmevio.odl.intf.types.query.CmpManyKind o1Val=o1.getKind(), o2Val=o2.getKind();
            return (((o1Val==null) ?  (o2Val==null) :  ( ((o2Val!=null) && (o1Val.eq(o2Val))) ) ) ? true : false);
        }

        /// <summary>
        /// Produces {cmpKind=..., kind=...} from each field's own ToString.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("cmpKind=");
            sb.append(this.getCmpKind());
            sb.append(", ");
            sb.append("kind=");
            sb.append(this.getKind());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// XORs TYPE_HASH with each field's hash plus a per-field offset and caches the result. A
        /// zero outcome is swapped for TYPE_HASH so the cache test at the top keeps working.
        /// </summary>
        public override int GetHashCode()
        {
            int h = this.hash;
            if (h == 0)
            {
                h = TYPE_HASH;
                h = ((h)^(((cmpKind).GetHashCode())+(-1508770134)));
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
    } //class CmpManyOp

} //ns elmevio.odl_sql.engine.planner.types
