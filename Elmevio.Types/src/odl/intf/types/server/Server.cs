#pragma warning disable 108,162,279
using com.ms.vjsharp.lang;
using elmevio.odl.intf.types.server;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.odl.intf.types.server
{
    /// <summary>
    /// <p>Server description:
    /// <pre>
    /// type server (
    ///   sql                 (value: sqlServer) | // register SQL Server
    ///   oracle              (value: oracleServer) | // register Oracle
    ///   xml                 (value: xmlServer) | // register xml source
    ///   externalOracle | // Oracle
    ///   externalXml | // xml
    ///   externalResultSets | // ExternalResultSets
    ///   none // no server
    /// );
    /// </pre>
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class Server : ImmObject
    {
        /// <summary>
        /// Mixed into the hash only for the payload-less variants 3 to 6.
        /// </summary>
        private const int TYPE_HASH = -1821959325;

        private int hash = 0;
        /// <summary>
        /// Each payload-less variant exists once. The matching create* methods always return these
        /// instances, so repeated calls are reference-equal.
        /// </summary>
        private static readonly Server CONST_EXTERNALORACLE = new Server(3);
        private static readonly Server CONST_EXTERNALXML = new Server(4);
        private static readonly Server CONST_EXTERNALRESULTSETS = new Server(5);
        private static readonly Server CONST_NONE = new Server(6);
        /// <summary>
        /// 0 sql, 1 oracle, 2 xml, 3 externalOracle, 4 externalXml, 5 externalResultSets, 6 none.
        /// The is* checks and GetHashCode depend on these numbers.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        /// <summary>
        /// Used only for the four constant instances. value stays null, and both eq and GetHashCode
        /// handle that case.
        /// </summary>
        private Server(int variant)
        {
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Payload variants refuse null here, so sql, oracle and xml always hold a value.
        /// </summary>
        private Server(int variant, object value)
        {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <returns>New <c>sql</c> variant of <c>server</c></returns>
        public static Server createSql(SQLServer value)
        {
            return new Server(0, value);
        }

        /// <returns>New <c>oracle</c> variant of <c>server</c></returns>
        public static Server createOracle(OracleServer value)
        {
            return new Server(1, value);
        }

        /// <returns>New <c>xml</c> variant of <c>server</c></returns>
        public static Server createXml(XMLServer value)
        {
            return new Server(2, value);
        }

        /// <returns><c>externalOracle</c> variant of <c>server</c></returns>
        public static Server createExternalOracle()
        {
            return CONST_EXTERNALORACLE;
        }

        /// <returns><c>externalXml</c> variant of <c>server</c></returns>
        public static Server createExternalXml()
        {
            return CONST_EXTERNALXML;
        }

        /// <returns><c>externalResultSets</c> variant of <c>server</c></returns>
        public static Server createExternalResultSets()
        {
            return CONST_EXTERNALRESULTSETS;
        }

        /// <returns><c>none</c> variant of <c>server</c></returns>
        public static Server createNone()
        {
            return CONST_NONE;
        }

        /// <returns>New <c>sql</c> variant of <c>server</c> with fields initialized from specified values</returns>
        public static Server mkSql(string address, string database, string user, string password)
        {
            return createSql(SQLServer.create(address, database, user, password));
        }

        /// <returns>New <c>oracle</c> variant of <c>server</c> with fields initialized from specified values</returns>
        public static Server mkOracle(OracleServerDescriptor descriptor, string user, string password)
        {
            // A null descriptor, user or password fails inside OracleServer.create before any
            // Server is built.
            return createOracle(OracleServer.create(descriptor, user, password));
        }

        /// <returns>New <c>xml</c> variant of <c>server</c> with fields initialized from specified values</returns>
        public static Server mkXml(string uri, string xsd)
        {
            return createXml(XMLServer.create(uri, xsd));
        }

        public virtual bool isSql()
        {
            return variant == 0;
        }

        /// <returns>Value of field <code>value</code></returns>
        /// <exception cref="SchemaException"><code>isSql()</code> is false</exception>
        public virtual SQLServer asSql()
        {
            // The check comes before the cast, so a wrong variant raises SchemaException rather
            // than InvalidCastException.
            SchemaException.ensure(isSql());
            return (SQLServer) value;
        }

        public virtual bool isOracle()
        {
            return variant == 1;
        }

        /// <returns>Value of field <code>value</code></returns>
        /// <exception cref="SchemaException"><code>isOracle()</code> is false</exception>
        public virtual OracleServer asOracle()
        {
            SchemaException.ensure(isOracle());
            return (OracleServer) value;
        }

        public virtual bool isXml()
        {
            return variant == 2;
        }

        /// <returns>Value of field <code>value</code></returns>
        /// <exception cref="SchemaException"><code>isXml()</code> is false</exception>
        public virtual XMLServer asXml()
        {
            SchemaException.ensure(isXml());
            return (XMLServer) value;
        }

        public virtual bool isExternalOracle()
        {
            return variant == 3;
        }

        public virtual bool isExternalXml()
        {
            return variant == 4;
        }

        public virtual bool isExternalResultSets()
        {
            return variant == 5;
        }

        public virtual bool isNone()
        {
            return variant == 6;
        }

        /// <summary>Runs callback procedure corresponding to current variant of this value</summary>
        public virtual void match()
        {
            if (isSql()) {
            }
            else if (isOracle()) {
            }
            else if (isXml()) {
            }
            else if (isExternalOracle()) {
            }
            else if (isExternalXml()) {
            }
            else if (isExternalResultSets()) {
            }
            else if (isNone()) {
            }
            else {
                throw Err.errM(this);
            } // never happens; for internal use only
        }

        /// <summary>Like <code>match()</code> but also unpacks variant value and passes it as callback argument to specific callback procedure</summary>
        public virtual void matchUnpack()
        {
            if (isSql()) {
                asSql();
            }
            else if (isOracle()) {
                asOracle();
            }
            else if (isXml()) {
                asXml();
            }
            else if (isExternalOracle()) {

            }
            else if (isExternalXml()) {

            }
            else if (isExternalResultSets()) {

            }
            else if (isNone()) {

            }
            else {
                throw Err.errM(this);
            } // never happens; for internal use only
        }

        public override string ToString()
        {
            // Payload variants print as name(payload text); the others print their bare name. The
            // final throw is reached only for a variant outside 0 to 6.
            return isSql() ? "sql(" + asSql() + ")" :
                isOracle() ? "oracle(" + asOracle() + ")" :
                    isXml() ? "xml(" + asXml() + ")" :
                        isExternalOracle() ? "externalOracle" :
                            isExternalXml() ? "externalXml" :
                                isExternalResultSets() ? "externalResultSets" :
                                    isNone() ? "none" : throw SchemaException.err();
        }

        public virtual bool eq(Server obj)
        {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Payload variants are equal when the variant matches and the payload's Equals agrees.
            // The constant variants have null values on both sides and match on variant alone.
            if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) {
                return true;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            return obj is Server && eq((Server) obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0) {
                // For example, none (variant 6) starts at 6 * (6 - 79) + 1601 = 1163. Having no
                // payload, it is then XORed with TYPE_HASH.
                int h = variant * (variant - 79) + 1601;
                if (value != null) {
                    object obj = value;
                    h ^= (!(obj is string)) ? obj.GetHashCode() : StringImpl.hashCode((string) obj);
                }
                else {
                    h ^= TYPE_HASH;
                }
                // A result of 0 is replaced by TYPE_HASH so the cached value is never mistaken for
                // "not computed".
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)] [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
