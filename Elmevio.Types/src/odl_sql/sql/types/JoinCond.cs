#pragma warning disable 109

using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.odl_sql.sql.types
{
    /// <summary>
    /// A join condition made of a FROM list and a WHERE predicate list. Both parts are required,
    /// unlike JoinSpec, where either may be null.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class JoinCond : ImmObject
    {
        private const int TYPE_HASH = -1337606260;
        private int hash;
        private readonly FromList from;
        private readonly PredicateList @where;

        /// <summary>
        /// Unchecked, because create and the setters reject null before calling it.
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
            var _res = new JoinCond(from, @where);
            return _res;
        }

        public virtual FromList getFrom()
        {
            var _res = this.from;
            return _res;
        }

        public virtual PredicateList getWhere()
        {
            var _res = this.@where;
            return _res;
        }

        /// <summary>
        /// Builds a new condition with the given FROM list and the current WHERE list, and leaves
        /// the receiver as it is.
        /// </summary>
        public virtual JoinCond setFrom(FromList from)
        {
            SchemaException.ensure(from != null);
            var _res = new JoinCond(from, this.@where);
            return _res;
        }

        public virtual JoinCond setWhere(PredicateList @where)
        {
            SchemaException.ensure(@where != null);
            var _res = new JoinCond(this.from, @where);
            return _res;
        }

        public override bool Equals(object obj)
        {
            bool _res = (obj is JoinCond && this.eq((JoinCond)obj)) == true;
            return _res;
        }

        public virtual bool eq(JoinCond obj)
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
                // Both parts must match. FROM is compared first, and WHERE is skipped if FROM
                // differs.
                _res = eqFrom(this, obj) && eqWhere(this, obj) == true;
            }

            return _res;
        }

        private static bool eqFrom(JoinCond o1, JoinCond o2)
        {
            var _0 = o1.getFrom();
            var _1 = o2.getFrom();
            bool _res = (_0 == null ? _1 == null : _0.eq(_1)) == true;
            return _res;
        }

        private static bool eqWhere(JoinCond o1, JoinCond o2)
        {
            var _0 = o1.getWhere();
            var _1 = o2.getWhere();
            bool _res = (_0 == null ? _1 == null : _0.eq(_1)) == true;
            return _res;
        }

        public override string ToString()
        {
            var _buffer = new java.lang.StringBuffer();
            _buffer.append("{");
            _buffer.append("from=");
            _buffer.append((object)this.getFrom());
            _buffer.append(", ");
            _buffer.append("where=");
            _buffer.append((object)this.getWhere());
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
                // Per-field constants keep a FROM and a WHERE with equal hashes from cancelling
                // each other out in the XOR.
                _res ^= this.from.GetHashCode() + -606046982;
                _res ^= this.@where.GetHashCode() + -1592194665;
                // A computed 0 would be taken for "not cached", so TYPE_HASH is stored instead.
                this.hash = (_res != 0) ? _res : TYPE_HASH;
            }

            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new object MemberwiseClone()
        {
            // Shallow copy, with the cached hash copied along.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            var _res = base.MemberwiseClone();
            return _res;
        }
    } // JoinCond
}
