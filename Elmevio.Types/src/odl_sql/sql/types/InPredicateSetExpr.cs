/*
 * Represents the right-hand set of an SQL IN predicate as an immutable tagged union holding either
 * a subquery (variant 0, a RestrictedSelectStmt) or an expression list (variant 1, a SqlExprList).
 * The factory methods fix the variant and store the payload as an untyped object. The is-tests
 * read that tag, and the as-accessors check it before casting. Equality, hashing and ToString all
 * branch on the same tag, and the hash is computed on first request and then kept in a mutable
 * field.
 */
#pragma warning disable 109

using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.odl_sql.sql.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InPredicateSetExpr : ImmObject
    {
        /// <summary>
        /// Seed used when the computed hash comes out as zero, since zero in the hash field means
        /// "not yet computed".
        /// </summary>
        private const int TYPE_HASH = -804393179;
        /// <summary>
        /// Cached hash; zero until GetHashCode first stores a value.
        /// </summary>
        private int hash;
        private readonly int variant;
        private readonly object value;

        /// <summary>
        /// Private, so variants come only from the factories, which pair tag 0 with a
        /// RestrictedSelectStmt and tag 1 with a SqlExprList; the casts in asSubQuery and
        /// asExprList rely on that pairing. A null payload is rejected here.
        /// </summary>
        private InPredicateSetExpr(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static InPredicateSetExpr createSubQuery(RestrictedSelectStmt value)
        {
            var result = new InPredicateSetExpr(0, (object)value);
            return result;
        }

        public static InPredicateSetExpr createExprList(SqlExprList value)
        {
            var result = new InPredicateSetExpr(1, (object)value);
            return result;
        }

        /// <summary>
        /// Wraps the QueryExpr with RestrictedSelectStmt.create before storing it as the subquery
        /// variant.
        /// </summary>
        public static InPredicateSetExpr mkSubQuery(QueryExpr queryExpr)
        {
            var result = createSubQuery(RestrictedSelectStmt.create(queryExpr));
            return result;
        }

        public virtual bool isSubQuery()
        {
            // True only for variant 0.
            bool result = (variant != 0) == false;
            return result;
        }

        public virtual RestrictedSelectStmt asSubQuery()
        {
            // Fails through SchemaException.ensure when the value holds the expression list, so
            // the cast below only ever sees a RestrictedSelectStmt.
            SchemaException.ensure(isSubQuery());
            var result = (RestrictedSelectStmt)value;
            return result;
        }

        public virtual bool isExprList()
        {
            bool result = (variant == 1) == true;
            return result;
        }

        public virtual SqlExprList asExprList()
        {
            SchemaException.ensure(isExprList());
            var result = (SqlExprList)value;
            return result;
        }

        /// <summary>
        /// Checks that the tag is one of the two known variants; any other tag throws the error
        /// built by Err.errM.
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

        /// <summary>
        /// Like match, but it also fetches the payload through the checked accessor for whichever
        /// variant is present.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isSubQuery())
            {
                var subQuery = asSubQuery();
            }
            else if (isExprList())
            {
                var exprList = asExprList();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Produces "subQuery(...)" or "exprList(...)" with the payload's own text inside the
        /// parentheses.
        /// </summary>
        public override string ToString()
        {
            string result;
            if (isSubQuery())
            {
                result = new java.lang.StringBuffer("subQuery(").append((object)asSubQuery()).ToString(
                    ) + ")";
            }
            else if (isExprList())
            {
                result = new java.lang.StringBuffer("exprList(").append((object)asExprList()).ToString(
                    ) + ")";
            }
            else
            {
                throw SchemaException.err();
            }

            return result;
        }

        /// <summary>
        /// Null gives false and the same reference gives true without comparing payloads; otherwise
        /// both the tags and the payloads (by Equals) must match.
        /// </summary>
        public virtual bool eq(InPredicateSetExpr obj)
        {
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else if (this == obj)
            {
                result = true;
            }
            else
            {
                result = this.variant == obj.variant && (this.value == null ? obj.value == null : 
                    this.value.Equals(obj.value)) == true;
            }

            return result;
        }

        public override bool Equals(object obj)
        {
            bool result = (obj is InPredicateSetExpr && this.eq((InPredicateSetExpr)obj)) == true;
            return result;
        }

        /// <summary>
        /// The starting value depends only on the tag. For example, a subquery starts from
        /// 0*(0-79)+1601 = 1601, and an expression list starts from 1*(1-79)+1601 = 1523. That
        /// value is then XORed with the payload's hash, and string payloads go through
        /// StringImpl.hashCode instead of GetHashCode.
        /// </summary>
        public override int GetHashCode()
        {
            var h = this.hash;
            if (this.hash == 0)
            {
                h = variant * (variant - 79) + 1601;
                if (this.value != null)
                {
                    var o = this.value;
                    h = h ^ ((o is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : o.GetHashCode());
                }
                else
                {
                    h ^= TYPE_HASH;
                }

                // A computed zero is replaced by TYPE_HASH so the cache never holds the "not
                // computed" marker after a call.
                this.hash = (h != 0) ? h : TYPE_HASH;
            }

            return this.hash;
        }

        /// <summary>
        /// base.MemberwiseClone gives a shallow copy, so the clone shares the payload object and
        /// carries the cached hash with it.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual new object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            var result = base.MemberwiseClone();
            return result;
        }
    } // InPredicateSetExpr
}
