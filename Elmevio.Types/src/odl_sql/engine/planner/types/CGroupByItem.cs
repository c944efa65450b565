/*
 * CGroupByItem is an immutable tagged union for one group-by entry: a CExpr (variant 0) or a
 * CoreTblRef link (variant 1). Instances come from the factories. Callers test isExpr or isLink
 * and then call the matching accessor, which checks the tag before casting. The hash mixes tag and
 * payload and is cached after the first call.
 */
using System;
using Ocean = ocean.common.Err;
using Err = schema.runtime.err.SchemaException;

namespace elmevio.odl_sql.engine.planner.types
{
    public class CGroupByItem : schema.runtime.datatypes.ImmObject
    {
        const int TYPE_HASH /*const*/ = 2002497318;
        /// <summary>
        /// Cached hash, where zero means not yet computed.
        /// </summary>
        int hash;

        readonly int variant;
        readonly Object value;

        /// <summary>
        /// Private, so the tag is always 0 or 1 as set by a factory; the payload is checked
        /// non-null with Err.ensure.
        /// </summary>
        CGroupByItem(int variant, Object value)
        {
            this.hash = 0;
            Err.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static CGroupByItem createExpr(CExpr value)
        {
            return new CGroupByItem(0, value);
        }

        public static CGroupByItem createLink(CoreTblRef value)
        {
            return new CGroupByItem(1, value);
        }

        /// <summary>
        /// Builds the CoreTblRef from core and tbl, then wraps it as a link.
        /// </summary>
        public static CGroupByItem mkLink(int core, String tbl)
        {
            return createLink(CoreTblRef.create(core, tbl));
        }

        public virtual Boolean isExpr()
        {
            return this.variant == 0;
        }

        public virtual CExpr asExpr()
        {
            Err.ensure(isExpr());
            return (CExpr)value;
        }

        public virtual Boolean isLink()
        {
            return this.variant == 1;
        }

        /// <summary>
        /// Err.ensure checks the tag before the cast.
        /// </summary>
        public virtual CoreTblRef asLink()
        {
            Err.ensure(isLink());
            return (CoreTblRef)value;
        }

        public virtual void match()
        {
            if (isExpr())
                return ;
            if (isLink())
                return ;
            throw Ocean.errM(this);
        }

        /// <summary>
        /// Calls the accessor of the active tag only for its check; the payload is discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isExpr())
                asExpr();
            else
            if (isLink())
                asLink();
            else
                throw Ocean.errM(this);
        }

        public override String ToString()
        {
            String res;
            if (isExpr())
                res = "expr(" + (asExpr()) + ")";
            else
            if (isLink())
                res = "link(" + (asLink()) + ")";
            else
                throw Err.err();
            return res;
        }

        /// <summary>
        /// A null argument gives false. Otherwise both the tag and the payload must match, with
        /// payloads compared by Equals.
        /// </summary>
        public virtual Boolean eq(CGroupByItem obj)
        {
            Boolean res = false;
            if (obj == null)
                res = false;
            else
            if ((Object)(this) == obj)
                res = true;
            else
                res = ((variant==obj.variant) && ((value==null) ? (obj.value==null) : (((obj.value!=null) && (value.Equals(obj.value)))) )) ? true : false;
            return res;
        }

        public override Boolean Equals(Object obj)
        {
            return (((obj is CGroupByItem) && (eq((CGroupByItem)obj))) ? true : false);
        }

        /// <summary>
        /// The seed is 1601 for an expression and 1523 for a link (1*(1-79)+1601), then it is XORed
        /// with the payload hash. A zero result becomes TYPE_HASH so zero stays free as the cache
        /// marker.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = this.hash;
            if (hash != 0)
                return hash;
            hash = variant * (variant - 79) + 1601;
            if (value != null)
                hash ^= (value is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : (value).GetHashCode();
            else
                hash ^= TYPE_HASH;

            hash = (hash != 0) ? (hash) : (TYPE_HASH);
            this.hash = hash;
            return hash;
        }

        /// <summary>
        /// Shallow copy that includes the cached hash; the ObjectImpl.clone result is discarded.
        /// </summary>
        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    } //class CGroupByItem

} //ns elmevio.odl_sql.engine.planner.types
