#pragma warning disable 109

using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.odl_sql.sql.types
{
    /// <summary>
    /// A FROM clause and a WHERE predicate, either or both of which may be null, as the tryGet
    /// names say. No member checks for null.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class JoinSpec : ImmObject
    {
        private const int TYPE_HASH = -1337128923;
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
        /// Accepts nulls, so create(null, null) yields a valid spec with no parts.
        /// </summary>
        public static JoinSpec create(FromClause fromOrNull, Predicate whereOrNull)
        {
            var _res = new JoinSpec(fromOrNull, whereOrNull);
            return _res;
        }

        public virtual FromClause tryGetFrom()
        {
            var _res = this.from;
            return _res;
        }

        public virtual Predicate tryGetWhere()
        {
            var _res = this.@where;
            return _res;
        }

        public virtual JoinSpec setFrom(FromClause fromOrNull)
        {
            // Passing null clears the FROM part, and the WHERE part is kept.
            var _res = new JoinSpec(fromOrNull, this.@where);
            return _res;
        }

        public virtual JoinSpec setWhere(Predicate whereOrNull)
        {
            var _res = new JoinSpec(this.from, whereOrNull);
            return _res;
        }

        public override bool Equals(object obj)
        {
            bool _res = (obj is JoinSpec && this.eq((JoinSpec)obj)) == true;
            return _res;
        }

        public virtual bool eq(JoinSpec obj)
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
                _res = eqFrom(this, obj) && eqWhere(this, obj) == true;
            }

            return _res;
        }

        private static bool eqFrom(JoinSpec o1, JoinSpec o2)
        {
            var _0 = o1.tryGetFrom();
            var _1 = o2.tryGetFrom();
            // Two nulls count as equal, but null against a value does not.
            bool _res = (_0 == null ? _1 == null : _0.eq(_1)) == true;
            return _res;
        }

        private static bool eqWhere(JoinSpec o1, JoinSpec o2)
        {
            var _0 = o1.tryGetWhere();
            var _1 = o2.tryGetWhere();
            bool _res = (_0 == null ? _1 == null : _0.eq(_1)) == true;
            return _res;
        }

        public override string ToString()
        {
            var _buffer = new java.lang.StringBuffer();
            _buffer.append("{");
            _buffer.append("from=");
            // StringBuffer.append(Object) writes "null" for a missing part.
            _buffer.append((object)this.tryGetFrom());
            _buffer.append(", ");
            _buffer.append("where=");
            _buffer.append((object)this.tryGetWhere());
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
                // A null part contributes 0 before its constant. A spec with both parts null
                // hashes to TYPE_HASH ^ -606046982 ^ -1592194665.
                _res ^= (this.from != null ? this.from.GetHashCode() : 0) + -606046982;
                _res ^= (this.@where != null ? this.@where.GetHashCode() : 0) + -1592194665;
                // 0 marks "not cached", so a computed 0 is replaced by TYPE_HASH.
                this.hash = (_res != 0) ? _res : TYPE_HASH;
            }

            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            var _res = base.MemberwiseClone();
            return _res;
        }
    } // JoinSpec
}
