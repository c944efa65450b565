/*
 * Represents a table produced by joining a left and a right TableSource under a search-condition
 * Predicate with a given JoinKind, as an immutable value. create and each setter require all four
 * parts to be non-null. Each setter returns a new JoinedTable that copies the other three parts.
 * eq compares the parts in the order left, right, search condition, join kind, and GetHashCode
 * folds all four hashes into a value cached after first use.
 */
#pragma warning disable 109

using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.odl_sql.sql.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class JoinedTable : ImmObject
    {
        /// <summary>
        /// Seed for the hash, and the value cached when the computed hash is zero.
        /// </summary>
        private const int TYPE_HASH = -150089243;
        /// <summary>
        /// Cached hash; zero means not computed. It stays valid because every field it reads is
        /// readonly.
        /// </summary>
        private int hash;
        private readonly TableSource left;
        private readonly TableSource right;
        private readonly Predicate searchCondition;
        /// <summary>
        /// Compared through JoinKind.eq, so equality is by kind rather than by instance.
        /// </summary>
        private readonly JoinKind joinKind;

        /// <summary>
        /// No checks here; create and the setters validate before calling.
        /// </summary>
        private JoinedTable(TableSource left, TableSource right, Predicate searchCondition, JoinKind joinKind)
        {
            this.hash = 0;
            this.left = left;
            this.right = right;
            this.searchCondition = searchCondition;
            this.joinKind = joinKind;
        }

        /// <summary>
        /// Rejects a null for any of the four parts through SchemaException.ensure, so every
        /// instance has all four set.
        /// </summary>
        public static JoinedTable create(TableSource left, TableSource right, Predicate searchCondition, 
            JoinKind joinKind)
        {
            SchemaException.ensure(left != null);
            SchemaException.ensure(right != null);
            SchemaException.ensure(searchCondition != null);
            SchemaException.ensure(joinKind != null);
            var result = new JoinedTable(left, right, searchCondition, joinKind);
            return result;
        }

        public virtual TableSource getLeft()
        {
            var result = this.left;
            return result;
        }

        public virtual TableSource getRight()
        {
            var result = this.right;
            return result;
        }

        public virtual Predicate getSearchCondition()
        {
            var result = this.searchCondition;
            return result;
        }

        public virtual JoinKind getJoinKind()
        {
            var result = this.joinKind;
            return result;
        }

        /// <summary>
        /// Returns a new table and leaves the receiver unchanged; the right side, search condition
        /// and join kind carry over as they are.
        /// </summary>
        public virtual JoinedTable setLeft(TableSource left)
        {
            SchemaException.ensure(left != null);
            var result = new JoinedTable(left, this.right, this.searchCondition, this.joinKind);
            return result;
        }

        public virtual JoinedTable setRight(TableSource right)
        {
            SchemaException.ensure(right != null);
            var result = new JoinedTable(this.left, right, this.searchCondition, this.joinKind);
            return result;
        }

        public virtual JoinedTable setSearchCondition(Predicate searchCondition)
        {
            SchemaException.ensure(searchCondition != null);
            var result = new JoinedTable(this.left, this.right, searchCondition, this.joinKind);
            return result;
        }

        public virtual JoinedTable setJoinKind(JoinKind joinKind)
        {
            SchemaException.ensure(joinKind != null);
            var result = new JoinedTable(this.left, this.right, this.searchCondition, joinKind);
            return result;
        }

        public override bool Equals(object obj)
        {
            bool result = (obj is JoinedTable && this.eq((JoinedTable)obj)) == true;
            return result;
        }

        /// <summary>
        /// Null gives false and the same reference gives true; otherwise the &amp;&amp; chain stops
        /// at the first part that differs.
        /// </summary>
        public virtual bool eq(JoinedTable obj)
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
                result = eqLeft(this, obj) && eqRight(this, obj) && eqSearchCondition(this, obj) && 
                    eqJoinKind(this, obj) == true;
            }

            return result;
        }

        private static bool eqLeft(JoinedTable o1, JoinedTable o2)
        {
            var v1 = o1.getLeft();
            var v2 = o2.getLeft();
            bool result = (v1 == null ? v2 == null : v1.eq(v2)) == true;
            return result;
        }

        private static bool eqRight(JoinedTable o1, JoinedTable o2)
        {
            var v1 = o1.getRight();
            var v2 = o2.getRight();
            bool result = (v1 == null ? v2 == null : v1.eq(v2)) == true;
            return result;
        }

        private static bool eqSearchCondition(JoinedTable o1, JoinedTable o2)
        {
            var v1 = o1.getSearchCondition();
            var v2 = o2.getSearchCondition();
            bool result = (v1 == null ? v2 == null : v1.eq(v2)) == true;
            return result;
        }

        /// <summary>
        /// Because JoinKind.eq compares variants, a cloned JoinKind still matches the shared
        /// instance.
        /// </summary>
        private static bool eqJoinKind(JoinedTable o1, JoinedTable o2)
        {
            var v1 = o1.getJoinKind();
            var v2 = o2.getJoinKind();
            bool result = (v1 == null ? v2 == null : v1.eq(v2)) == true;
            return result;
        }

        /// <summary>
        /// Renders "{left=..., right=..., searchCondition=..., joinKind=...}", with the join kind
        /// shown by name, such as "innerJoin".
        /// </summary>
        public override string ToString()
        {
            var sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("left=");
            sb.append((object)this.getLeft());
            sb.append(", ");
            sb.append("right=");
            sb.append((object)this.getRight());
            sb.append(", ");
            sb.append("searchCondition=");
            sb.append((object)this.getSearchCondition());
            sb.append(", ");
            sb.append("joinKind=");
            sb.append((object)this.getJoinKind());
            sb.append("}");
            var result = sb.ToString();
            return result;
        }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's hash plus its own constant; no null
        /// guards are needed because create and the setters reject null.
        /// </summary>
        public override int GetHashCode()
        {
            var h = this.hash;
            if (this.hash == 0)
            {
                h = TYPE_HASH;
                h ^= this.left.GetHashCode() + -605881001;
                h ^= this.right.GetHashCode() + -1596780852;
                h ^= this.searchCondition.GetHashCode() + 1142699267;
                h ^= this.joinKind.GetHashCode() + 1393564974;
                // A zero result is swapped for TYPE_HASH so the cache does not look empty.
                this.hash = (h != 0) ? h : TYPE_HASH;
            }

            return this.hash;
        }

        /// <summary>
        /// base.MemberwiseClone gives a shallow copy that shares both sources, the predicate and
        /// the join kind, and keeps the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual new object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            var result = base.MemberwiseClone();
            return result;
        }
    } // JoinedTable
}
