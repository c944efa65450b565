/*
 * Models a choice between two kinds of Oracle server connection description, a JDBC thin one and a
 * .NET OLE DB one, as a tagged value. The variant field holds 0 or 1, and value holds the matching
 * descriptor object. createJdbcThin and createDotnetOleDb set the tag, while the mk helpers build
 * the inner descriptor from strings and then wrap it. Callers test the tag with
 * isJdbcThin/isDotnetOleDb before unwrapping with the as methods. Equality needs the same tag and
 * equal payloads, and the hash computed from both is cached in the hash field.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.config;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.config
{
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OracleDatabaseServerDescriptor : ImmObject
    {
        
        private const int TYPE_HASH = 824408683;
        
        /// <summary>
        /// Cached hash, 0 meaning not yet computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// 0 for the JDBC thin case and 1 for the OLE DB case; the is and as methods, match and
        /// ToString all branch on it.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload whose runtime type matches variant; the as methods cast it without a type check
        /// of their own.
        /// </summary>
        private readonly object value;
        
        private OracleDatabaseServerDescriptor(int variant, [JavaFlags(16)] 
                object value)
        {
            hash = 0;
            // The null check is made here rather than in the factories, so every path into the
            // object passes through it.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        [JavaFlags(9)]
        public static OracleDatabaseServerDescriptor createJdbcThin(
                [JavaFlags(16)] OracleJdbcThinDatabaseServerDescriptor value)
        {
            OracleDatabaseServerDescriptor result = new OracleDatabaseServerDescriptor(
                    0, value);
            return result;
        }
        
        [JavaFlags(9)]
        public static OracleDatabaseServerDescriptor createDotnetOleDb(
                [JavaFlags(16)] OracleDotnetOleDbDatabaseServerDescriptor value)
        {
            OracleDatabaseServerDescriptor result = new OracleDatabaseServerDescriptor(
                    1, value);
            return result;
        }
        
        /// <summary>
        /// Builds the inner JDBC thin descriptor, whose create checks address and database for
        /// null, then tags it with variant 0.
        /// </summary>
        [JavaFlags(9)]
        public static OracleDatabaseServerDescriptor mkJdbcThin(
                [JavaFlags(16)] string address, [JavaFlags(16)] string database)
        {
            OracleDatabaseServerDescriptor result = OracleDatabaseServerDescriptor.createJdbcThin(
                        OracleJdbcThinDatabaseServerDescriptor.create(address, 
                                database));
            return result;
        }
        
        /// <summary>
        /// Same as mkJdbcThin for the OLE DB case, ending with variant 1.
        /// </summary>
        [JavaFlags(9)]
        public static OracleDatabaseServerDescriptor mkDotnetOleDb(
                [JavaFlags(16)] string provider, [JavaFlags(16)] string datasource)
        {
            OracleDatabaseServerDescriptor result = OracleDatabaseServerDescriptor.createDotnetOleDb(
                        OracleDotnetOleDbDatabaseServerDescriptor.create(
                                provider, datasource));
            return result;
        }
        
        [JavaFlags(17)]
        public virtual bool isJdbcThin()
        {
            bool result = this.variant == 0;
            return result;
        }
        
        [JavaFlags(17)]
        public virtual OracleJdbcThinDatabaseServerDescriptor asJdbcThin()
        {
            // The tag is passed to ensure before the cast, so asking for the wrong case meets that
            // check before the cast is reached.
            SchemaException.ensure(isJdbcThin());
            OracleJdbcThinDatabaseServerDescriptor result = (OracleJdbcThinDatabaseServerDescriptor)
                        this.value;
            return result;
        }
        
        [JavaFlags(17)]
        public virtual bool isDotnetOleDb()
        {
            bool result = this.variant == 1;
            return result;
        }
        
        [JavaFlags(17)]
        public virtual OracleDotnetOleDbDatabaseServerDescriptor asDotnetOleDb()
        {
            SchemaException.ensure(isDotnetOleDb());
            OracleDotnetOleDbDatabaseServerDescriptor result = (OracleDotnetOleDbDatabaseServerDescriptor)
                        this.value;
            return result;
        }
        
        [JavaFlags(17)]
        public virtual void match()
        {
            // Checks that the tag is one of the two known variants, raising Err.errM otherwise.
            if (!isJdbcThin() && !isDotnetOleDb())
            {
                throw Err.errM(this);
            }
        }

        [JavaFlags(17)]
        public virtual void matchUnpack()
        {
            // Tests the tags in order and unwraps the matching payload; a tag outside 0 and 1
            // reaches Err.errM.
            if (isJdbcThin())
            {
                OracleJdbcThinDatabaseServerDescriptor unpack = asJdbcThin();
            }
            else
            {
                if (isDotnetOleDb())
                {
                    OracleDotnetOleDbDatabaseServerDescriptor unpack = asDotnetOleDb();
                }
                else
                {
                    throw Err.errM(this);
                }
            }
        }
        
        [JavaFlags(17)]
        public override string ToString()
        {
            string s;
            if (isJdbcThin())
            {
                // Gives for example jdbcThin({address=a, database=d}), the braces part being the
                // payload's own ToString.
                s = "jdbcThin(" + asJdbcThin() + ")";
            }
            else
            {
                if (isDotnetOleDb())
                {
                    s = "dotnetOleDb(" + asDotnetOleDb() + ")";
                }
                else
                {
                    throw SchemaException.err();
                }
            }
            return s;
        }
        
        [JavaFlags(17)]
        public virtual bool eq(OracleDatabaseServerDescriptor obj)
        {
            bool result;
            if ((obj == null))
            {
                result = false;
            }
            else
            {
                if ((this == obj))
                {
                    result = true;
                }
                else
                {
                    // Differing tags make the values unequal without looking at the payloads. With
                    // equal tags the payload's Equals decides, and for both payload types that
                    // compares their two strings.
                    result = (this.variant == obj.variant) && ((this.value == null)
                                ? (obj.value == null)
                                : ((obj.value != null) && this.value.Equals(obj.value)));
                }
            }
            return result;
        }
        
        [JavaFlags(17)]
        public override bool Equals(object obj)
        {
            bool result = obj is OracleDatabaseServerDescriptor && eq((OracleDatabaseServerDescriptor)
                        obj);
            return result;
        }
        
        [JavaFlags(17)]
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // Seeds the hash from the tag: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1
                // gives 1*(-78)+1601 = 1523, so the two cases start from different values.
                int h = variant * (variant - 79) + 1601;
                if ((value != null))
                {
                    object o = value;
                    // A string payload is hashed through StringImpl.hashCode; the two descriptor
                    // payload types use their own GetHashCode overrides.
                    h = (h ^ ((o is string) ? StringImpl.hashCode(((string)o)) : 
                        o.GetHashCode()));
                }
                else
                {
                    h = (h ^ TYPE_HASH);
                }
                // As in the other types, 0 is swapped for TYPE_HASH so the cache never stays empty
                // after computing.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            int result = this.hash;
            return result;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
