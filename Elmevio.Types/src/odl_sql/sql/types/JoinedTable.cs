#pragma warning disable 109

using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.odl_sql.sql.types
{
    /// <summary>
    /// A join of two table sources under a search condition and a join kind. All four parts are
    /// required by create and by every setter.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class JoinedTable : ImmObject
    {
        private const int TYPE_HASH = -150089243;
        private int hash;
        /// <summary>
        /// Left and right are positional. Swapping them gives a different value, which changes the
        /// meaning of left and right outer joins.
        /// </summary>
        private readonly TableSource left;
        private readonly TableSource right;
        private readonly Predicate searchCondition;
        private readonly JoinKind joinKind;

        /// <summary>
        /// Unchecked, because create and the setters reject null before calling it.
        /// </summary>
        private JoinedTable(TableSource left, TableSource right, Predicate searchCondition, JoinKind joinKind)
        {
            this.hash = 0;
            this.left = left;
            this.right = right;
            this.searchCondition = searchCondition;
            this.joinKind = joinKind;
        }

        public static JoinedTable create(TableSource left, TableSource right, Predicate searchCondition, 
            JoinKind joinKind)
        {
            SchemaException.ensure(left != null);
            SchemaException.ensure(right != null);
            SchemaException.ensure(searchCondition != null);
            // JoinKind has only four shared instances, so any of its factories satisfies this
            // check.
            SchemaException.ensure(joinKind != null);
            var _res = new JoinedTable(left, right, searchCondition, joinKind);
            return _res;
        }

        public virtual TableSource getLeft()
        {
            var _res = this.left;
            return _res;
        }

        public virtual TableSource getRight()
        {
            var _res = this.right;
            return _res;
        }

        public virtual Predicate getSearchCondition()
        {
            var _res = this.searchCondition;
            return _res;
        }

        public virtual JoinKind getJoinKind()
        {
            var _res = this.joinKind;
            return _res;
        }

        /// <summary>
        /// Each setter replaces one part and copies the other three, leaving the receiver
        /// unchanged.
        /// </summary>
        public virtual JoinedTable setLeft(TableSource left)
        {
            SchemaException.ensure(left != null);
            var _res = new JoinedTable(left, this.right, this.searchCondition, this.joinKind);
            return _res;
        }

        public virtual JoinedTable setRight(TableSource right)
        {
            SchemaException.ensure(right != null);
            var _res = new JoinedTable(this.left, right, this.searchCondition, this.joinKind);
            return _res;
        }

        public virtual JoinedTable setSearchCondition(Predicate searchCondition)
        {
            SchemaException.ensure(searchCondition != null);
            var _res = new JoinedTable(this.left, this.right, searchCondition, this.joinKind);
            return _res;
        }

        public virtual JoinedTable setJoinKind(JoinKind joinKind)
        {
            SchemaException.ensure(joinKind != null);
            var _res = new JoinedTable(this.left, this.right, this.searchCondition, joinKind);
            return _res;
        }

        public override bool Equals(object obj)
        {
            bool _res = (obj is JoinedTable && this.eq((JoinedTable)obj)) == true;
            return _res;
        }

        public virtual bool eq(JoinedTable obj)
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
                // Parts compare in declaration order and stop at the first mismatch. The join kind
                // is compared by variant, not by reference.
                _res = eqLeft(this, obj) && eqRight(this, obj) && eqSearchCondition(this, obj) && 
                    eqJoinKind(this, obj) == true;
            }

            return _res;
        }

        private static bool eqLeft(JoinedTable o1, JoinedTable o2)
        {
            var _0 = o1.getLeft();
            var _1 = o2.getLeft();
            bool _res = (_0 == null ? _1 == null : _0.eq(_1)) == true;
            return _res;
        }

        private static bool eqRight(JoinedTable o1, JoinedTable o2)
        {
            var _0 = o1.getRight();
            var _1 = o2.getRight();
            bool _res = (_0 == null ? _1 == null : _0.eq(_1)) == true;
            return _res;
        }

        private static bool eqSearchCondition(JoinedTable o1, JoinedTable o2)
        {
            var _0 = o1.getSearchCondition();
            var _1 = o2.getSearchCondition();
            bool _res = (_0 == null ? _1 == null : _0.eq(_1)) == true;
            return _res;
        }

        private static bool eqJoinKind(JoinedTable o1, JoinedTable o2)
        {
            var _0 = o1.getJoinKind();
            var _1 = o2.getJoinKind();
            bool _res = (_0 == null ? _1 == null : _0.eq(_1)) == true;
            return _res;
        }

        public override string ToString()
        {
            var _buffer = new java.lang.StringBuffer();
            _buffer.append("{");
            _buffer.append("left=");
            _buffer.append((object)this.getLeft());
            _buffer.append(", ");
            _buffer.append("right=");
            _buffer.append((object)this.getRight());
            _buffer.append(", ");
            _buffer.append("searchCondition=");
            _buffer.append((object)this.getSearchCondition());
            _buffer.append(", ");
            _buffer.append("joinKind=");
            _buffer.append((object)this.getJoinKind());
            _buffer.append("}");
            var _res = _buffer.ToString();
            return _res;
        }

        public override int GetHashCode()
        {
            var _res = this.hash;
            if (this.hash == 0)
            {
                _res = TYPE_HASH;
                // Left and right get different added constants. With a plain XOR, swapping the two
                // sources would leave the hash unchanged, so a join and its mirror would always
                // collide.
                _res ^= this.left.GetHashCode() + -605881001;
                _res ^= this.right.GetHashCode() + -1596780852;
                _res ^= this.searchCondition.GetHashCode() + 1142699267;
                _res ^= this.joinKind.GetHashCode() + 1393564974;
                // 0 marks "not cached", so a computed 0 is replaced by TYPE_HASH.
                this.hash = (_res != 0) ? _res : TYPE_HASH;
            }

            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual new object MemberwiseClone()
        {
            // Shallow copy that also carries over the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            var _res = base.MemberwiseClone();
            return _res;
        }
    } // JoinedTable
}
