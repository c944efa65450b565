/*
 * Holds an optional FROM clause and an optional WHERE predicate as an immutable pair. Unlike
 * JoinCond and JoinedTable, neither part is checked for null: create and the setters accept null,
 * and the getters are named tryGet. Equality, ToString and hashing all handle absent parts, and
 * the hash is computed once and cached.
 */
#pragma warning disable 109

using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.odl_sql.sql.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class JoinSpec : ImmObject
    {
        private const int TYPE_HASH = -1337128923;
        /// <summary>
        /// Cached hash; zero until first computed.
        /// </summary>
        private int hash;
        private readonly FromClause from;
        private readonly Predicate @where;

        private JoinSpec(FromClause from, Predicate @where)
        {
            this.hash = 0;
            this.from = from;
            this.@where = @where;
        }

        /// <summary>
        /// Either argument may be null; nothing is validated.
        /// </summary>
        public static JoinSpec create(FromClause fromOrNull, Predicate whereOrNull)
        {
            var result = new JoinSpec(fromOrNull, whereOrNull);
            return result;
        }

        public virtual FromClause tryGetFrom()
        {
            var result = this.from;
            return result;
        }

        public virtual Predicate tryGetWhere()
        {
            var result = this.@where;
            return result;
        }

        public virtual JoinSpec setFrom(FromClause fromOrNull)
        {
            var result = new JoinSpec(fromOrNull, this.@where);
            return result;
        }

        public virtual JoinSpec setWhere(Predicate whereOrNull)
        {
            var result = new JoinSpec(this.from, whereOrNull);
            return result;
        }

        public override bool Equals(object obj)
        {
            bool result = (obj is JoinSpec && this.eq((JoinSpec)obj)) == true;
            return result;
        }

        /// <summary>
        /// Null gives false and the same reference gives true; otherwise both parts must match,
        /// with absent parts matching only absent parts.
        /// </summary>
        public virtual bool eq(JoinSpec obj)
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
                result = eqFrom(this, obj) && eqWhere(this, obj) == true;
            }

            return result;
        }

        /// <summary>
        /// Two absent FROM clauses count as equal. If only this one is absent, the result is false;
        /// otherwise FromClause.eq decides.
        /// </summary>
        private static bool eqFrom(JoinSpec o1, JoinSpec o2)
        {
            var v1 = o1.tryGetFrom();
            var v2 = o2.tryGetFrom();
            bool result = (v1 == null ? v2 == null : v1.eq(v2)) == true;
            return result;
        }

        private static bool eqWhere(JoinSpec o1, JoinSpec o2)
        {
            var v1 = o1.tryGetWhere();
            var v2 = o2.tryGetWhere();
            bool result = (v1 == null ? v2 == null : v1.eq(v2)) == true;
            return result;
        }

        /// <summary>
        /// An absent part goes through StringBuffer.append(object), which writes "null" for it.
        /// </summary>
        public override string ToString()
        {
            var sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("from=");
            sb.append((object)this.tryGetFrom());
            sb.append(", ");
            sb.append("where=");
            sb.append((object)this.tryGetWhere());
            sb.append("}");
            var result = sb.ToString();
            return result;
        }

        /// <summary>
        /// An absent part contributes 0 before its per-field constant is added. For example, with
        /// both parts null the value is TYPE_HASH XOR -606046982 XOR -1592194665.
        /// </summary>
        public override int GetHashCode()
        {
            var h = this.hash;
            if (this.hash == 0)
            {
                h = TYPE_HASH;
                h ^= (this.from != null ? this.from.GetHashCode() : 0) + -606046982;
                h ^= (this.@where != null ? this.@where.GetHashCode() : 0) + -1592194665;
                // A zero result is replaced by TYPE_HASH so it is not recomputed on every call.
                this.hash = (h != 0) ? h : TYPE_HASH;
            }

            return this.hash;
        }

        /// <summary>
        /// base.MemberwiseClone gives a shallow copy sharing the same clause and predicate objects.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            var result = base.MemberwiseClone();
            return result;
        }
    } // JoinSpec
}
