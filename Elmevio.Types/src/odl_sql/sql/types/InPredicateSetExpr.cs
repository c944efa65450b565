#pragma warning disable 109

using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.odl_sql.sql.types
{
    /// <summary>
    /// Holds exactly one of two cases: variant 0 carries a RestrictedSelectStmt and variant 1 an
    /// SqlExprList. The variant decides which cast in asSubQuery or asExprList is valid.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InPredicateSetExpr : ImmObject
    {
        private const int TYPE_HASH = -804393179;
        /// <summary>
        /// Lazily filled cache for GetHashCode, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly int variant;
        private readonly object value;

        private InPredicateSetExpr(int variant, object value)
        {
            this.hash = 0;
            // Both factories pass through here, so a null payload is rejected for either case.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static InPredicateSetExpr createSubQuery(RestrictedSelectStmt value)
        {
            var _res = new InPredicateSetExpr(0, (object)value);
            return _res;
        }

        public static InPredicateSetExpr createExprList(SqlExprList value)
        {
            var _res = new InPredicateSetExpr(1, (object)value);
            return _res;
        }

        /// <summary>
        /// Wraps a QueryExpr into a RestrictedSelectStmt before building the subquery case.
        /// </summary>
        public static InPredicateSetExpr mkSubQuery(QueryExpr queryExpr)
        {
            var _res = createSubQuery(RestrictedSelectStmt.create(queryExpr));
            return _res;
        }

        public virtual bool isSubQuery()
        {
            bool _res = (variant != 0) == false;
            return _res;
        }

        public virtual RestrictedSelectStmt asSubQuery()
        {
            // Calling this on an expression list fails here rather than with an invalid cast
            // below.
            SchemaException.ensure(isSubQuery());
            var _res = (RestrictedSelectStmt)value;
            return _res;
        }

        public virtual bool isExprList()
        {
            bool _res = (variant == 1) == true;
            return _res;
        }

        public virtual SqlExprList asExprList()
        {
            SchemaException.ensure(isExprList());
            var _res = (SqlExprList)value;
            return _res;
        }

        /// <summary>
        /// Only checks that the variant is one of the two known cases. The final branch is reached
        /// only for a variant other than 0 or 1.
        /// </summary>
        public virtual void match()
        {
            if (isSubQuery()) {}
            else if (isExprList()) {}
            else
            {
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            if (isSubQuery())
            {
                var _0 = asSubQuery();
            }
            else if (isExprList())
            {
                var _1 = asExprList();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public override string ToString()
        {
            string _res;
            if (isSubQuery())
            {
                _res = new java.lang.StringBuffer("subQuery(").append((object)asSubQuery()).ToString(
                    ) + ")";
            }
            else if (isExprList())
            {
                _res = new java.lang.StringBuffer("exprList(").append((object)asExprList()).ToString(
                    ) + ")";
            }
            else
            {
                throw SchemaException.err();
            }

            return _res;
        }

        public virtual bool eq(InPredicateSetExpr obj)
        {
            bool _res;
            if (obj == null)
            {
                _res = false;
            }
            else if (this == obj)
            {
                _res = true;
            }
            else
            {
                // The variant is compared first, so the two cases never compare equal. The
                // payloads are then compared with their own Equals.
                _res = this.variant == obj.variant && (this.value == null ? obj.value == null : 
                    this.value.Equals(obj.value)) == true;
            }

            return _res;
        }

        public override bool Equals(object obj)
        {
            bool _res = (obj is InPredicateSetExpr && this.eq((InPredicateSetExpr)obj)) == true;
            return _res;
        }

        public override int GetHashCode()
        {
            var _res = this.hash;
            if (this.hash == 0)
            {
                // Seeds differ by case: variant 0 gives 0 * -79 + 1601 = 1601, and variant 1 gives
                // 1 * -78 + 1601 = 1523.
                _res = variant * (variant - 79) + 1601;
                if (this.value != null)
                {
                    var _0 = _res;
                    var _1 = this.value;
                    // Strings are hashed with the Java string hash, and other payloads use their
                    // own GetHashCode.
                    _res = _0 ^ ((_1 is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)_1) : _1.GetHashCode());
                }
                else
                {
                    _res ^= TYPE_HASH;
                }

                // A computed 0 would look like "not cached" and be recomputed on every call, so
                // TYPE_HASH is stored in its place.
                this.hash = (_res != 0) ? _res : TYPE_HASH;
            }

            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual new object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            var _res = base.MemberwiseClone();
            return _res;
        }
    } // InPredicateSetExpr
}
