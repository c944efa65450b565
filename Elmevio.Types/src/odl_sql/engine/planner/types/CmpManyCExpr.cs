/*
 * CmpManyCExpr is an immutable node holding a CmpManyOp, a left CExpr, a nested Core and a right
 * CExpr, all required non-null. create checks all four parts before building. Each set- method
 * checks only its new part and copies the other three from this node into a new one. Equality
 * walks op, left, nest and right in that order through their eq methods and stops at the first
 * mismatch. The hash is built from all four fields on first use and cached.
 */
using System;
using Ocean = ocean.common.Err;
using Err = schema.runtime.err.SchemaException;

namespace elmevio.odl_sql.engine.planner.types
{
    public class CmpManyCExpr : schema.runtime.datatypes.ImmObject
    {
        const int TYPE_HASH /*const*/ = -887065773;
        /// <summary>
        /// Zero means not yet computed; GetHashCode never stores zero.
        /// </summary>
        int hash;

        readonly CmpManyOp op;
        readonly CExpr left;
        readonly Core nest;
        readonly CExpr right;

        /// <summary>
        /// Performs no checks; create and the setters validate their arguments before calling it.
        /// </summary>
        CmpManyCExpr(CmpManyOp op, CExpr left, Core nest, CExpr right)
        {
            this.hash = 0;
            this.op = op;
            this.left = left;
            this.nest = nest;
            this.right = right;
        }

        public static CmpManyCExpr create(CmpManyOp op, CExpr left, Core nest, CExpr right)
        {
            Err.ensure(op != null);
            Err.ensure(left != null);
            Err.ensure(nest != null);
            Err.ensure(right != null);
            CmpManyCExpr res = new CmpManyCExpr(op, left, nest, right);
            return res;
        }

        public virtual CmpManyOp getOp()
        {
            return this.op;
        }

        public virtual CExpr getLeft()
        {
            return this.left;
        }

        public virtual Core getNest()
        {
            return this.nest;
        }

        public virtual CExpr getRight()
        {
            return this.right;
        }

        /// <summary>
        /// Only op is checked; left, nest and right come from this node, which passed the checks
        /// when it was created.
        /// </summary>
        public virtual CmpManyCExpr setOp(CmpManyOp op)
        {
            Err.ensure(op != null);

            CmpManyCExpr res = new CmpManyCExpr(
                op,
                left,
                nest,
                right);
            return res;
        }

        public virtual CmpManyCExpr setLeft(CExpr left)
        {
            Err.ensure(left != null);

            CmpManyCExpr res = new CmpManyCExpr(
                op,
                left,
                nest,
                right);
            return res;
        }

        /// <summary>
        /// Replaces the nested Core and keeps both sides and the operator.
        /// </summary>
        public virtual CmpManyCExpr setNest(Core nest)
        {
            Err.ensure(nest != null);

            CmpManyCExpr res = new CmpManyCExpr(
                op,
                left,
                nest,
                right);
            return res;
        }

        public virtual CmpManyCExpr setRight(CExpr right)
        {
            Err.ensure(right != null);

            CmpManyCExpr res = new CmpManyCExpr(
                op,
                left,
                nest,
                right);
            return res;
        }

        public override Boolean Equals(Object obj)
        {
            return (((obj is CmpManyCExpr) && (eq((CmpManyCExpr)obj))) ? true : false);
        }

        /// <summary>
        /// The same reference returns true early; otherwise all four field comparisons must hold,
        /// evaluated left to right with short-circuiting.
        /// </summary>
        public virtual Boolean eq(CmpManyCExpr obj)
        {
            Boolean res = false;
            if (obj == null)
                res = false;
            else
            if ((Object)(this) == obj)
                res = true;
            else
                res = (eqOp(this, obj) && eqLeft(this, obj) && eqNest(this, obj) && eqRight(this, obj)) ? true : false;
            return res;
        }

        /// <summary>
        /// The null arms count two null fields as equal, although create and the setters keep every
        /// field non-null.
        /// </summary>
        private static Boolean eqOp(CmpManyCExpr o1, CmpManyCExpr o2)
        {
            CmpManyOp o1Val=o1.getOp(), o2Val=o2.getOp();
            return (((o1Val==null) ?  (o2Val==null) :  ( ((o2Val!=null) && (o1Val.eq(o2Val))) ) ) ? true : false);
        }

        private static Boolean eqLeft(CmpManyCExpr o1, CmpManyCExpr o2)
        {
            CExpr o1Val=o1.getLeft(), o2Val=o2.getLeft();
            return (((o1Val==null) ?  (o2Val==null) :  ( ((o2Val!=null) && (o1Val.eq(o2Val))) ) ) ? true : false);
        }

        private static Boolean eqNest(CmpManyCExpr o1, CmpManyCExpr o2)
        {
            Core o1Val=o1.getNest(), o2Val=o2.getNest();
            return (((o1Val==null) ?  (o2Val==null) :  ( ((o2Val!=null) && (o1Val.eq(o2Val))) ) ) ? true : false);
        }

        private static Boolean eqRight(CmpManyCExpr o1, CmpManyCExpr o2)
        {
            CExpr o1Val=o1.getRight(), o2Val=o2.getRight();
            return (((o1Val==null) ?  (o2Val==null) :  ( ((o2Val!=null) && (o1Val.eq(o2Val))) ) ) ? true : false);
        }

        /// <summary>
        /// Produces {op=..., left=..., nest=..., right=...} using each part's own ToString.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("op=");
            sb.append(this.getOp());
            sb.append(", ");
            sb.append("left=");
            sb.append(this.getLeft());
            sb.append(", ");
            sb.append("nest=");
            sb.append(this.getNest());
            sb.append(", ");
            sb.append("right=");
            sb.append(this.getRight());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's hash plus its own offset, in the same
        /// field order as eq. Fields are hashed without null tests, relying on the non-null rule. A
        /// zero result is replaced by TYPE_HASH so zero keeps meaning unset.
        /// </summary>
        public override int GetHashCode()
        {
            int h = this.hash;
            if (h == 0)
            {
                h = TYPE_HASH;
                h = ((h)^(((op).GetHashCode())+(-1345880271)));
                h = ((h)^(((left).GetHashCode())+(-605881001)));
                h = ((h)^(((nest).GetHashCode())+(-605821016)));
                h = ((h)^(((right).GetHashCode())+(-1596780852)));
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
    } //class CmpManyCExpr

} //ns elmevio.odl_sql.engine.planner.types
