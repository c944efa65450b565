#pragma warning disable 109

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.odl_sql.sql.types
{
    /// <summary>
    /// Query text paired with its positional parameters. Neither part may be null, and create and
    /// both setters enforce this.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class JDBCQuery : ImmObject
    {
        private const int TYPE_HASH = -1913380211;
        private int hash;
        private readonly string queryStr;
        private readonly JDBCParams @params;

        /// <summary>
        /// Does no checks of its own, because every caller has already rejected null.
        /// </summary>
        private JDBCQuery(string queryStr, JDBCParams @params)
        {
            this.hash = 0;
            this.queryStr = queryStr;
            this.@params = @params;
        }

        public static JDBCQuery create(string queryStr, JDBCParams @params)
        {
            SchemaException.ensure(queryStr != null);
            SchemaException.ensure(@params != null);
            var _res = new JDBCQuery(queryStr, @params);
            return _res;
        }

        public virtual string getQueryStr()
        {
            var _res = this.queryStr;
            return _res;
        }

        public virtual JDBCParams getParams()
        {
            var _res = this.@params;
            return _res;
        }

        /// <summary>
        /// Returns a new query that keeps the current parameters. The fields are readonly, so this
        /// instance never changes.
        /// </summary>
        public virtual JDBCQuery setQueryStr(string queryStr)
        {
            SchemaException.ensure(queryStr != null);
            var _res = new JDBCQuery(queryStr, this.@params);
            return _res;
        }

        public virtual JDBCQuery setParams(JDBCParams @params)
        {
            SchemaException.ensure(@params != null);
            var _res = new JDBCQuery(this.queryStr, @params);
            return _res;
        }

        public override bool Equals(object obj)
        {
            bool _res = (obj is JDBCQuery && this.eq((JDBCQuery)obj)) == true;
            return _res;
        }

        public virtual bool eq(JDBCQuery obj)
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
                // Both parts must match. The text is compared first, and the parameters are
                // skipped if it differs.
                _res = eqQueryStr(this, obj) && eqParams(this, obj) == true;
            }

            return _res;
        }

        private static bool eqQueryStr(JDBCQuery o1, JDBCQuery o2)
        {
            var _0 = o1.getQueryStr();
            var _1 = o2.getQueryStr();
            // Java string equality, which is ordinal and case-sensitive.
            bool _res = (_0 == null ? _1 == null : com.ms.vjsharp.lang.StringImpl.equals(_0, (object)_1)) == true;
            return _res;
        }

        private static bool eqParams(JDBCQuery o1, JDBCQuery o2)
        {
            var _0 = o1.getParams();
            var _1 = o2.getParams();
            bool _res = (_0 == null ? _1 == null : _0.eq(_1)) == true;
            return _res;
        }

        public override string ToString()
        {
            var _buffer = new java.lang.StringBuffer();
            _buffer.append("{");
            _buffer.append("queryStr=");
            _buffer.append(this.getQueryStr());
            _buffer.append(", ");
            _buffer.append("params=");
            _buffer.append((object)this.getParams());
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
                // Each field gets its own added constant before the XOR, so equal contributions
                // from the two fields don't simply cancel out.
                _res ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.queryStr) + 1628917145;
                _res ^= this.@params.GetHashCode() + 1975075542;
                // 0 is the "not cached" marker, so a computed 0 is replaced by TYPE_HASH.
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
    } // JDBCQuery
}
