/*
 * Holds a join condition as an immutable pair of a FromList and a PredicateList. create and the
 * setters reject null for either part, and each setter returns a new JoinCond that keeps the other
 * part. eq compares both parts with their own eq methods. GetHashCode folds their hashes into a
 * value computed once and cached.
 */
#pragma warning disable 109

using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.odl_sql.sql.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class JoinCond : ImmObject
    {
        private const int TYPE_HASH = -1337606260;
        /// <summary>
        /// Cached hash; zero until GetHashCode first runs.
        /// </summary>
        private int hash;
        private readonly FromList from;
        private readonly PredicateList @where;

        /// <summary>
        /// Unchecked; create and the setters do the null checks before calling.
        /// </summary>
        private JoinCond(FromList from, PredicateList @where)
        {
            this.hash = 0;
            this.from = from;
            this.@where = @where;
        }

        public static JoinCond create(FromList from, PredicateList @where)
        {
            SchemaException.ensure(from != null);
            SchemaException.ensure(@where != null);
            var result = new JoinCond(from, @where);
            return result;
        }

        public virtual FromList getFrom()
        {
            var result = this.from;
            return result;
        }

        public virtual PredicateList getWhere()
        {
            var result = this.@where;
            return result;
        }

        public virtual JoinCond setFrom(FromList from)
        {
            SchemaException.ensure(from != null);
            var result = new JoinCond(from, this.@where);
            return result;
        }

        public virtual JoinCond setWhere(PredicateList @where)
        {
            SchemaException.ensure(@where != null);
            var result = new JoinCond(this.from, @where);
            return result;
        }

        public override bool Equals(object obj)
        {
            bool result = (obj is JoinCond && this.eq((JoinCond)obj)) == true;
            return result;
        }

        /// <summary>
        /// False for null and true for the same reference; otherwise from and where must both be
        /// equal, and where is only compared when from matches.
        /// </summary>
        public virtual bool eq(JoinCond obj)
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
        /// Delegates to FromList.eq on the two lists.
        /// </summary>
        private static bool eqFrom(JoinCond o1, JoinCond o2)
        {
            var v1 = o1.getFrom();
            var v2 = o2.getFrom();
            bool result = (v1 == null ? v2 == null : v1.eq(v2)) == true;
            return result;
        }

        private static bool eqWhere(JoinCond o1, JoinCond o2)
        {
            var v1 = o1.getWhere();
            var v2 = o2.getWhere();
            bool result = (v1 == null ? v2 == null : v1.eq(v2)) == true;
            return result;
        }

        /// <summary>
        /// Renders as "{from=..., where=...}" using each part's own ToString.
        /// </summary>
        public override string ToString()
        {
            var sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("from=");
            sb.append((object)this.getFrom());
            sb.append(", ");
            sb.append("where=");
            sb.append((object)this.getWhere());
            sb.append("}");
            var result = sb.ToString();
            return result;
        }

        /// <summary>
        /// Computes TYPE_HASH XOR (from hash + constant) XOR (where hash + constant); both fields
        /// are always set, so no null guard is needed.
        /// </summary>
        public override int GetHashCode()
        {
            var h = this.hash;
            if (this.hash == 0)
            {
                h = TYPE_HASH;
                h ^= this.from.GetHashCode() + -606046982;
                h ^= this.@where.GetHashCode() + -1592194665;
                // A zero result is swapped for TYPE_HASH so the cache reads as filled on later
                // calls.
                this.hash = (h != 0) ? h : TYPE_HASH;
            }

            return this.hash;
        }

        /// <summary>
        /// base.MemberwiseClone gives a shallow copy that shares both lists and keeps the cached
        /// hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            var result = base.MemberwiseClone();
            return result;
        }
    } // JoinCond
}
