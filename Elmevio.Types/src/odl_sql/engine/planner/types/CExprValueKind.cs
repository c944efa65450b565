/*
 * CExprValueKind is a two-valued tag, group (variant 0) or aggr (variant 1), handed out as two
 * shared instances by createGroup and createAggr. Comparison uses the variant rather than
 * identity, so a copy made by MemberwiseClone still equals the shared instance it came from.
 */
using System;
using Ocean = ocean.common.Err;
using Err = schema.runtime.err.SchemaException;

namespace elmevio.odl_sql.engine.planner.types
{
    public class CExprValueKind : schema.runtime.datatypes.ImmObject
    {
        const int TYPE_HASH /*const*/ = 942595757;

        /// <summary>
        /// 0 for group and 1 for aggr; inside this class the private constructor is called only for
        /// the two static instances.
        /// </summary>
        readonly int variant;

        CExprValueKind(int variant)
        {
            this.variant = variant;
        }

        public static CExprValueKind createGroup()
        {
            return CONST_GROUP;
        }

        static readonly CExprValueKind CONST_GROUP = new CExprValueKind(0);

        public static CExprValueKind createAggr()
        {
            return CONST_AGGR;
        }

        static readonly CExprValueKind CONST_AGGR = new CExprValueKind(1);

        public virtual void match()
        {
            if (isGroup())
                return ;
            if (isAggr())
                return ;
            throw Ocean.errM(this);
        }

        public virtual Boolean isGroup()
        {
            return this.variant == 0;
        }

        public virtual Boolean isAggr()
        {
            return this.variant == 1;
        }

        /// <summary>
        /// Throws Err.err() for any variant other than 0 or 1, which the two shared instances never
        /// have.
        /// </summary>
        public override String ToString()
        {
            String res;
            if (isGroup())
                res = "group";
            else
            if (isAggr())
                res = "aggr";
            else
                throw Err.err();
            return res;
        }

        public virtual Boolean eq(CExprValueKind obj)
        {
            return ((obj != null) && (variant==obj.variant)) ? true : false;
        }

        public override Boolean Equals(Object obj)
        {
            return (((obj is CExprValueKind) && (eq((CExprValueKind)obj))) ? true : false);
        }

        /// <summary>
        /// Not cached, since it is cheap. Because + binds tighter than ^, this is
        /// (variant*(variant-79)+1601) ^ TYPE_HASH. For aggr the left side is 1*(-78)+1601 = 1523.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = variant * (variant - 79) + 1601 ^ TYPE_HASH;
            return hash;
        }

        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    } //class CExprValueKind

} //ns elmevio.odl_sql.engine.planner.types
