/*
 * Represents a choice between two cases, an aggregation expression with its position or an error
 * description, stored as an int tag plus one untyped value. createExpr and createError set the tag
 * to 0 and 1. mkExpr builds the position wrapper first and then calls createExpr. Callers test
 * with isExpr or isError before calling the matching as method. Equality and hashing cover both
 * the tag and the payload, so an expression and an error never compare equal.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
namespace elmevio.manip.impl.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AggregationExprOption : ImmObject
    {
        /// <summary>
        /// Mixed into the hash only when value is null. It is also stored in place of a computed
        /// zero hash.
        /// </summary>
        private const int TYPE_HASH = -1326365908;
        
        private int hash;

        /// <summary>
        /// Case tag, 0 for an expression and 1 for an error; every factory in this class passes one
        /// of these two.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload typed as object. Its real type follows variant, and asExpr and asError cast it
        /// back.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Private, so only the factories create instances. Every case needs a non-null value,
        /// which is checked through SchemaException.ensure.
        /// </summary>
        private AggregationExprOption(int variant, object value) : base()
        {
            hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }

        public static AggregationExprOption createExpr(AggregationExprWithPos value)
        {
            AggregationExprOption result = new AggregationExprOption(0, value);
            return result;
        }
        
        public static AggregationExprOption createError(elmevio.manip.intf.types.ExprErrorDescr value)
        {
            AggregationExprOption result = new AggregationExprOption(1, value);
            return result;
        }

        /// <summary>
        /// Wraps aggregExpr and ix in an AggregationExprWithPos, whose create requires aggregExpr
        /// to be non-null, and then picks the expression case.
        /// </summary>
        public static AggregationExprOption mkExpr(elmevio.odl.intf.types.query.AggregationWithRefExpr aggregExpr, int ix)
        {
            AggregationExprOption result = createExpr(AggregationExprWithPos.create(aggregExpr, ix));
            return result;
        }

        public virtual bool isExpr()
        {
            bool result = variant == 0;
            return result;
        }

        /// <summary>
        /// Call this only when isExpr is true. The ensure check runs before the cast, so a wrong
        /// case is reported through the ensure and not by the cast.
        /// </summary>
        public virtual AggregationExprWithPos asExpr()
        {
            schema.runtime.err.SchemaException.ensure(isExpr());
            AggregationExprWithPos exprValue;
            exprValue = (AggregationExprWithPos)value;
            AggregationExprWithPos result = exprValue;
            return result;
        }

        public virtual bool isError()
        {
            bool result = variant == 1;
            return result;
        }
        
        /// <summary>
        /// Mirror of asExpr for the error case: isError must be true, and the check comes before
        /// the cast.
        /// </summary>
        public virtual elmevio.manip.intf.types.ExprErrorDescr asError()
        {
            schema.runtime.err.SchemaException.ensure(isError());
            elmevio.manip.intf.types.ExprErrorDescr errorValue;
            errorValue = (elmevio.manip.intf.types.ExprErrorDescr)value;
            elmevio.manip.intf.types.ExprErrorDescr result = errorValue;
            return result;
        }
        
        /// <summary>
        /// Does nothing for tags 0 and 1, and throws the error built by ocean.common.Err.errM for
        /// any other tag.
        /// </summary>
        public virtual void match()
        {
            if (isExpr())
            {
            }
            else
            {
                if (!isError())
                    throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Same dispatch as match, but it also calls the as method of the active case and discards
        /// the result.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isExpr())
            {
                asExpr();
            }
            else
            {
                if (isError())
                {
                    asError();
                }
                else
                {
                    throw ocean.common.Err.errM(this);
                }
            }
        }

        /// <summary>
        /// Wraps the payload's own text, for example expr({aggregExpr=..., ix=2}) for an expression
        /// at index 2 or error(...) for an error. Any other tag throws SchemaException.err().
        /// </summary>
        public override string ToString()
        {
            string result;
            if (isExpr())
            {
                result = ("expr(" + asExpr() + ")");
            }
            else
            {
                if (isError())
                {
                    result = ("error(" + asError() + ")");
                }
                else
                {
                    throw schema.runtime.err.SchemaException.err();
                }
            }

            return result;
        }
        
        public virtual bool eq(AggregationExprOption obj)
        {
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else
            {
                if (this == obj)
                {
                    result = true;
                }
                else
                {
                    // Tags are compared first and payloads only after that, with the payload's own
                    // Equals. So an expression never equals an error, even when the payloads would
                    // be equal.
                    bool equal = variant == obj.variant && (value == null ? obj.value == null : !(value == null || obj.value == null) && value.Equals(obj.value));
                    result = equal;
                }
            }

            return result;
        }
        
        public override bool Equals(object obj)
        {
            bool result = obj is AggregationExprOption && eq((AggregationExprOption)obj);
            return result;
        }

        public override int GetHashCode()
        {
            int h;
            if (hash == 0)
            {
                // Starts from a value that depends only on the tag: variant 0 gives 0*(0-79)+1601
                // = 1601, and variant 1 gives 1*(1-79)+1601 = 1523.
                h = variant * (variant - 79) + 1601;
                // A string payload is hashed with StringImpl.hashCode; any other payload uses its
                // own GetHashCode.
                h ^= value == null ? TYPE_HASH : (!(value is string)) ? value.GetHashCode() : StringImpl.hashCode((string)value);
                // A zero result is replaced by TYPE_HASH so the zero-means-uncomputed cache check
                // stays valid.
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }

        /// <summary>
        /// Same cloning path as the other types here: ObjectImpl.clone first, then the shallow copy
        /// from base.MemberwiseClone.
        /// </summary>
        [JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
