#pragma warning disable 108,162,279
using com.ms.vjsharp.lang;
using elmevio.odl.intf.types.server;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.odl.intf.types.server
{
    /// <summary>
    /// <p>OracleServerDescriptor description:
    /// <pre>
    /// type oracleServerDescriptor (
    ///   jdbcThin(value: oracleJdbcThinDescriptor) |
    ///   oleDb(value: oracleOleDbDescriptor)
    /// );
    /// </pre>
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class OracleServerDescriptor : ImmObject
    {
        /// <summary>
        /// Only mixed into the hash when value is null. Both variants here always carry a value.
        /// </summary>
        private const int TYPE_HASH = -380561200;

        private int hash = 0;
        /// <summary>
        /// 0 means jdbcThin, 1 means oleDb. The is* checks and GetHashCode read these numbers, so
        /// renumbering changes hash codes.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        /// <summary>
        /// Both variants carry a payload, so a null value is refused here whichever factory is
        /// used.
        /// </summary>
        private OracleServerDescriptor(int variant, object value)
        {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <returns>New <c>jdbcThin</c> variant of <c>oracleServerDescriptor</c></returns>
        public static OracleServerDescriptor createJdbcThin(OracleJdbcThinDescriptor value)
        {
            return new OracleServerDescriptor(0, value);
        }

        /// <returns>New <c>oleDb</c> variant of <c>oracleServerDescriptor</c></returns>
        public static OracleServerDescriptor createOleDb(OracleOleDbDescriptor value)
        {
            return new OracleServerDescriptor(1, value);
        }

        /// <returns>New <c>jdbcThin</c> variant of <c>oracleServerDescriptor</c> with fields initialized from specified values</returns>
        public static OracleServerDescriptor mkJdbcThin(string address, string database)
        {
            return createJdbcThin(OracleJdbcThinDescriptor.create(address, database));
        }

        /// <returns>New <c>oleDb</c> variant of <c>oracleServerDescriptor</c> with fields initialized from specified values</returns>
        public static OracleServerDescriptor mkOleDb(string provider, string datasource)
        {
            return createOleDb(OracleOleDbDescriptor.create(provider, datasource));
        }

        public virtual bool isJdbcThin()
        {
            return variant == 0;
        }

        /// <returns>Value of field <code>value</code></returns>
        /// <exception cref="SchemaException"><code>isJdbcThin()</code> is false</exception>
        public virtual OracleJdbcThinDescriptor asJdbcThin()
        {
            // The check comes before the cast, so reading the wrong variant raises SchemaException
            // instead of InvalidCastException.
            SchemaException.ensure(isJdbcThin());
            return (OracleJdbcThinDescriptor) value;
        }

        public virtual bool isOleDb()
        {
            return variant == 1;
        }

        /// <returns>Value of field <code>value</code></returns>
        /// <exception cref="SchemaException"><code>isOleDb()</code> is false</exception>
        public virtual OracleOleDbDescriptor asOleDb()
        {
            SchemaException.ensure(isOleDb());
            return (OracleOleDbDescriptor) value;
        }

        /// <summary>Runs callback procedure corresponding to current variant of this value</summary>
        public virtual void match()
        {
            if (isJdbcThin()) {
            }
            else if (isOleDb()) {
            }
            else {
                throw Err.errM(this);
            } // never happens; for internal use only
        }

        /// <summary>Like <code>match()</code> but also unpacks variant value and passes it as callback argument to specific callback procedure</summary>
        public virtual void matchUnpack()
        {
            if (isJdbcThin()) {
                asJdbcThin();
            }
            else if (isOleDb()) {
                asOleDb();
            }
            else {
                throw Err.errM(this);
            } // never happens; for internal use only
        }

        public override string ToString()
        {
            // The branch order follows the variant numbers. The throw covers any other value,
            // which the private constructor never receives from the factories.
            return isJdbcThin() ? "jdbcThin(" + asJdbcThin() + ")" :
                isOleDb() ? "oleDb(" + asOleDb() + ")" : throw SchemaException.err();
        }

        public virtual bool eq(OracleServerDescriptor obj)
        {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Equality is the variant plus the payload's own Equals. A jdbcThin and an oleDb value
            // never compare equal, whatever their fields hold.
            if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) {
                return true;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            return obj is OracleServerDescriptor && eq((OracleServerDescriptor) obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0) {
                // Per-variant start value. Variant 0 gives 1601; variant 1 gives 1 * (1 - 79) +
                // 1601 = 1523. It is then XORed with the payload hash.
                int h = variant * (variant - 79) + 1601;
                if (value != null) {
                    object obj = value;
                    // String payloads hash through StringImpl.hashCode rather than
                    // String.GetHashCode. All other payloads use their own GetHashCode.
                    h ^= (!(obj is string)) ? obj.GetHashCode() : StringImpl.hashCode((string) obj);
                }
                else {
                    h ^= TYPE_HASH;
                }
                // A result of 0 is replaced by TYPE_HASH so the cache never stays at the "not
                // computed" marker.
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
