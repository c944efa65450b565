/*
 * Describes a JDBC thin Oracle server by an address and a database name, as an immutable value.
 * create checks both strings for null through SchemaException.ensure, and setAddress/setDatabase
 * check the one they replace. Each then calls the private constructor, which stores the values
 * unchecked. The set methods return a new instance, so fields are fixed once built, and
 * GetHashCode caches a hash derived from them. Equals narrows to eq, which compares address and
 * then database by string content.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.config;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.config
{
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OracleJdbcThinDatabaseServerDescriptor : ImmObject
    {
        
        private const int TYPE_HASH = -372628289;
        
        /// <summary>
        /// Cached hash; 0 means not computed yet.
        /// </summary>
        private int hash;
        
        private readonly string address;
        
        private readonly string database;
        
        private OracleJdbcThinDatabaseServerDescriptor([JavaFlags(16)] 
                string address, 
                [JavaFlags(16)] string database)
        {
            // Kept at 0 until GetHashCode first runs.
            hash = 0;
            this.address = address;
            this.database = database;
        }
        
        [JavaFlags(9)]
        public static OracleJdbcThinDatabaseServerDescriptor create(
                [JavaFlags(16)] string address, [JavaFlags(16)] string database)
        {
            // The null checks before construction happen here and in the set methods, not in the
            // constructor.
            SchemaException.ensure(address != null);
            SchemaException.ensure(database != null);
            OracleJdbcThinDatabaseServerDescriptor result = new OracleJdbcThinDatabaseServerDescriptor(
                    address, database);
            return result;
        }
        
        [JavaFlags(17)]
        public virtual string getAddress()
        {
            string result = address;
            return result;
        }
        
        [JavaFlags(17)]
        public virtual string getDatabase()
        {
            string result = database;
            return result;
        }
        
        /// <summary>
        /// Copy with the new address and the current database.
        /// </summary>
        [JavaFlags(17)]
        public virtual OracleJdbcThinDatabaseServerDescriptor setAddress(
                [JavaFlags(16)] string address)
        {
            SchemaException.ensure(address != null);
            OracleJdbcThinDatabaseServerDescriptor result = new OracleJdbcThinDatabaseServerDescriptor(
                    address, database);
            return result;
        }
        
        /// <summary>
        /// Copy with the current address and the new database.
        /// </summary>
        [JavaFlags(17)]
        public virtual OracleJdbcThinDatabaseServerDescriptor setDatabase(
                [JavaFlags(16)] string database)
        {
            SchemaException.ensure(database != null);
            OracleJdbcThinDatabaseServerDescriptor result = new OracleJdbcThinDatabaseServerDescriptor(
                    address, database);
            return result;
        }
        
        [JavaFlags(17)]
        public override bool Equals(object obj)
        {
            bool result = obj is OracleJdbcThinDatabaseServerDescriptor && eq((
                        OracleJdbcThinDatabaseServerDescriptor)obj);
            return result;
        }
        
        [JavaFlags(17)]
        public virtual bool eq(OracleJdbcThinDatabaseServerDescriptor obj)
        {
            bool result;
            if ((obj == null))
            {
                result = false;
            }
            else
            {
                // Same reference returns true at once.
                if ((this == obj))
                {
                    result = true;
                }
                else
                {
                    // Database is only compared if the addresses match.
                    result = OracleJdbcThinDatabaseServerDescriptor.eqAddress(this, 
                                    obj) && OracleJdbcThinDatabaseServerDescriptor.eqDatabase(
                                    this, obj);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Two null addresses are equal and one null is unequal; otherwise StringImpl.equals
        /// compares content.
        /// </summary>
        [JavaFlags(8)]
        private static bool eqAddress(OracleJdbcThinDatabaseServerDescriptor o1, 
                OracleJdbcThinDatabaseServerDescriptor o2)
        {
            string arg1 = o1.getAddress();
            string arg2 = o2.getAddress();
            bool result;
            if ((arg1 == null))
            {
                result = (arg2 == null);
            }
            else
            {
                if ((arg2 == null))
                {
                    result = false;
                }
                else
                {
                    result = StringImpl.equals(arg1, (object)arg2);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Same null rules as eqAddress, for the database names.
        /// </summary>
        [JavaFlags(8)]
        private static bool eqDatabase(
                OracleJdbcThinDatabaseServerDescriptor o1, 
                OracleJdbcThinDatabaseServerDescriptor o2)
        {
            string arg1 = o1.getDatabase();
            string arg2 = o2.getDatabase();
            bool result;
            if ((arg1 == null))
            {
                result = (arg2 == null);
            }
            else
            {
                if ((arg2 == null))
                {
                    result = false;
                }
                else
                {
                    result = StringImpl.equals(arg1, (object)arg2);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Produces text such as {address=a, database=d}, which the wrapping descriptor's ToString
        /// embeds as jdbcThin({address=a, database=d}).
        /// </summary>
        [JavaFlags(17)]
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("address=");
            sb.append(getAddress());
            sb.append(", ");
            sb.append("database=");
            sb.append(getDatabase());
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        [JavaFlags(17)]
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // Starts from this type's constant, so its seed differs from that of the OLE DB
                // type holding the same strings.
                int h = TYPE_HASH;
                // Per-field offsets keep address and database from entering the hash the same way.
                h = (h ^ (StringImpl.hashCode(address) + 743603364));
                h = (h ^ (StringImpl.hashCode(database) + 290080459));
                // A 0 result becomes TYPE_HASH so the cache is not left looking empty.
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
