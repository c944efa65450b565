/*
 * CExprVal is an immutable tagged union that holds one payload: a CExpr (variant 0), an IdentCExpr
 * (variant 1) or a DataErrorInfo (variant 2). Callers build it through the static factories. They
 * branch with the is- tests and read the payload through the matching as- accessor, which checks
 * the tag before casting. Equality and hashing use both the tag and the payload, and the hash is
 * computed once and then cached.
 */
using System;
using Ocean = ocean.common.Err;
using Err = schema.runtime.err.SchemaException;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl_sql.engine.planner.types
{
    public class CExprVal : schema.runtime.datatypes.ImmObject
    {
        const int TYPE_HASH /*const*/ = 1159834409;
        /// <summary>
        /// Cached hash, where zero means not yet computed; GetHashCode never stores zero.
        /// </summary>
        int hash;

        readonly int variant;
        readonly Object value;

        /// <summary>
        /// Private, so the tag is always 0, 1 or 2 as chosen by a factory; the payload is checked
        /// non-null with Err.ensure.
        /// </summary>
        CExprVal(int variant, Object value)
        {
            this.hash = 0;
            Err.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static CExprVal createValueExpr(CExpr value)
        {
            return new CExprVal(0, value);
        }

        public static CExprVal createIdentExpr(IdentCExpr value)
        {
            return new CExprVal(1, value);
        }

        public static CExprVal createError(DataErrorInfo value)
        {
            return new CExprVal(2, value);
        }

        /// <summary>
        /// Builds the IdentCExpr from core and tbl, then wraps it as variant 1.
        /// </summary>
        public static CExprVal mkIdentExpr(int core, String tbl)
        {
            return createIdentExpr(IdentCExpr.create(core, tbl));
        }

        public virtual Boolean isValueExpr()
        {
            return this.variant == 0;
        }

        /// <summary>
        /// Err.ensure checks the tag before the cast.
        /// </summary>
        public virtual CExpr asValueExpr()
        {
            Err.ensure(isValueExpr());
            return (CExpr)value;
        }

        public virtual Boolean isIdentExpr()
        {
            return this.variant == 1;
        }

        public virtual IdentCExpr asIdentExpr()
        {
            Err.ensure(isIdentExpr());
            return (IdentCExpr)value;
        }

        public virtual Boolean isError()
        {
            return this.variant == 2;
        }

        public virtual DataErrorInfo asError()
        {
            Err.ensure(isError());
            return (DataErrorInfo)value;
        }

        /// <summary>
        /// Returns for each of the three known tags; any other tag reaches Ocean.errM(this).
        /// </summary>
        public virtual void match()
        {
            if (isValueExpr())
                return ;
            if (isIdentExpr())
                return ;
            if (isError())
                return ;
            throw Ocean.errM(this);
        }

        /// <summary>
        /// Like match, but also calls the accessor for the active tag so its Err.ensure check runs;
        /// the payload is discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isValueExpr())
                asValueExpr();
            else
            if (isIdentExpr())
                asIdentExpr();
            else
            if (isError())
                asError();
            else
                throw Ocean.errM(this);
        }

        /// <summary>
        /// Wraps the payload's own text in the tag name, e.g. a variant 1 instance prints as
        /// identExpr(...).
        /// </summary>
        public override String ToString()
        {
            String res;
            if (isValueExpr())
                res = "valueExpr(" + (asValueExpr()) + ")";
            else
            if (isIdentExpr())
                res = "identExpr(" + (asIdentExpr()) + ")";
            else
            if (isError())
                res = "error(" + (asError()) + ")";
            else
                throw Err.err();
            return res;
        }

        /// <summary>
        /// The same reference matches at once; otherwise tag and payload must both agree, with
        /// payloads compared by Equals.
        /// </summary>
        public virtual Boolean eq(CExprVal obj)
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
            return (((obj is CExprVal) && (eq((CExprVal)obj))) ? true : false);
        }

        /// <summary>
        /// Worked example: for variant 1 the seed is 1*(1-79)+1601 = 1523, which is XORed with the
        /// payload hash. A zero result is replaced by TYPE_HASH so the cache test above stays
        /// meaningful.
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
        /// Returns a shallow field copy from base.MemberwiseClone, cached hash included; the result
        /// of ObjectImpl.clone is not used.
        /// </summary>
        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    } //class CExprVal

} //ns elmevio.odl_sql.engine.planner.types
