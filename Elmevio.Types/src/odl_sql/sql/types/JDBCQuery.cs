/*
 * Pairs an SQL query string with its JDBCParams as an immutable value. create and the two setters
 * require non-null arguments, so both fields are always set. Each setter returns a new instance
 * that keeps the other field. Equality compares the string by content and the params through
 * JDBCParams.eq, and the hash combines both and is cached on first use.
 */
#pragma warning disable 109

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.odl_sql.sql.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class JDBCQuery : ImmObject
    {
        /// <summary>
        /// Seed for the hash, and also the value stored when a computed hash would be zero.
        /// </summary>
        private const int TYPE_HASH = -1913380211;
        /// <summary>
        /// Zero means the hash has not been computed yet; the fields it depends on are readonly, so
        /// a stored value stays valid.
        /// </summary>
        private int hash;
        private readonly string queryStr;
        private readonly JDBCParams @params;

        /// <summary>
        /// Performs no checks; every caller passes values it has already checked for null.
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
            var result = new JDBCQuery(queryStr, @params);
            return result;
        }

        public virtual string getQueryStr()
        {
            var result = this.queryStr;
            return result;
        }

        public virtual JDBCParams getParams()
        {
            var result = this.@params;
            return result;
        }

        public virtual JDBCQuery setQueryStr(string queryStr)
        {
            SchemaException.ensure(queryStr != null);
            var result = new JDBCQuery(queryStr, this.@params);
            return result;
        }

        public virtual JDBCQuery setParams(JDBCParams @params)
        {
            SchemaException.ensure(@params != null);
            var result = new JDBCQuery(this.queryStr, @params);
            return result;
        }

        public override bool Equals(object obj)
        {
            bool result = (obj is JDBCQuery && this.eq((JDBCQuery)obj)) == true;
            return result;
        }

        /// <summary>
        /// Null gives false and the same reference gives true; otherwise the query string and the
        /// params must both match.
        /// </summary>
        public virtual bool eq(JDBCQuery obj)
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
                result = eqQueryStr(this, obj) && eqParams(this, obj) == true;
            }

            return result;
        }

        /// <summary>
        /// Compares string content through StringImpl.equals, not by reference.
        /// </summary>
        private static bool eqQueryStr(JDBCQuery o1, JDBCQuery o2)
        {
            var v1 = o1.getQueryStr();
            var v2 = o2.getQueryStr();
            bool result = (v1 == null ? v2 == null : com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2)) == true;
            return result;
        }

        private static bool eqParams(JDBCQuery o1, JDBCQuery o2)
        {
            var v1 = o1.getParams();
            var v2 = o2.getParams();
            bool result = (v1 == null ? v2 == null : v1.eq(v2)) == true;
            return result;
        }

        public override string ToString()
        {
            var sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("queryStr=");
            sb.append(this.getQueryStr());
            sb.append(", ");
            sb.append("params=");
            sb.append((object)this.getParams());
            sb.append("}");
            var result = sb.ToString();
            return result;
        }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in the query string's StringImpl hash and the params
        /// hash, each plus its own fixed constant.
        /// </summary>
        public override int GetHashCode()
        {
            var h = this.hash;
            if (this.hash == 0)
            {
                h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.queryStr) + 1628917145;
                h ^= this.@params.GetHashCode() + 1975075542;
                // A zero result would look uncomputed on the next call, so TYPE_HASH is stored in
                // its place.
                this.hash = (h != 0) ? h : TYPE_HASH;
            }

            return this.hash;
        }

        /// <summary>
        /// base.MemberwiseClone gives a shallow copy that shares the query string and params
        /// objects and keeps the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            var result = base.MemberwiseClone();
            return result;
        }
    } // JDBCQuery
}
