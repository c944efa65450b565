/*
 * Holds an immutable provider and datasource string pair describing an OLE DB Oracle server, with
 * value equality and a cached hash. create and the two set methods each pass a non-null check on
 * their incoming string to SchemaException.ensure. The private constructor then copies both values
 * without checking. The set methods return a fresh instance and keep the other field, so an
 * instance's fields never change after construction, which GetHashCode relies on when it caches
 * its result. Equals narrows to eq, which compares provider then datasource through
 * StringImpl.equals.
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
    public class OracleDotnetOleDbDatabaseServerDescriptor : ImmObject
    {
        
        private const int TYPE_HASH = 1522628545;
        
        /// <summary>
        /// Cached hash; 0 means not computed yet.
        /// </summary>
        private int hash;
        
        private readonly string provider;
        
        private readonly string datasource;
        
        private OracleDotnetOleDbDatabaseServerDescriptor(
                [JavaFlags(16)] string provider, [JavaFlags(16)] string datasource)
        {
            // Left at 0 so GetHashCode fills it on its first call.
            hash = 0;
            this.provider = provider;
            this.datasource = datasource;
        }
        
        [JavaFlags(9)]
        public static OracleDotnetOleDbDatabaseServerDescriptor create(
                [JavaFlags(16)] string provider, [JavaFlags(16)] string datasource)
        {
            // Neither string may be null. The constructor performs no checks, so any new caller of
            // it must check first.
            SchemaException.ensure(provider != null);
            SchemaException.ensure(datasource != null);
            OracleDotnetOleDbDatabaseServerDescriptor result = new OracleDotnetOleDbDatabaseServerDescriptor(
                    provider, datasource);
            return result;
        }
        
        [JavaFlags(17)]
        public virtual string getProvider()
        {
            string result = provider;
            return result;
        }
        
        [JavaFlags(17)]
        public virtual string getDatasource()
        {
            string result = datasource;
            return result;
        }
        
        /// <summary>
        /// Returns a copy carrying the new provider and this instance's datasource.
        /// </summary>
        [JavaFlags(17)]
        public virtual OracleDotnetOleDbDatabaseServerDescriptor setProvider(
                [JavaFlags(16)] string provider)
        {
            SchemaException.ensure(provider != null);
            OracleDotnetOleDbDatabaseServerDescriptor result = new OracleDotnetOleDbDatabaseServerDescriptor(
                    provider, datasource);
            return result;
        }
        
        /// <summary>
        /// Returns a copy carrying this instance's provider and the new datasource.
        /// </summary>
        [JavaFlags(17)]
        public virtual OracleDotnetOleDbDatabaseServerDescriptor setDatasource(
                [JavaFlags(16)] string datasource)
        {
            SchemaException.ensure(datasource != null);
            OracleDotnetOleDbDatabaseServerDescriptor result = new OracleDotnetOleDbDatabaseServerDescriptor(
                    provider, datasource);
            return result;
        }
        
        [JavaFlags(17)]
        public override bool Equals(object obj)
        {
            bool result = obj is OracleDotnetOleDbDatabaseServerDescriptor && eq((
                        OracleDotnetOleDbDatabaseServerDescriptor)obj);
            return result;
        }
        
        [JavaFlags(17)]
        public virtual bool eq(OracleDotnetOleDbDatabaseServerDescriptor obj)
        {
            bool result;
            if ((obj == null))
            {
                result = false;
            }
            else
            {
                // Same reference is equal without comparing fields.
                if ((this == obj))
                {
                    result = true;
                }
                else
                {
                    // Provider is compared first, and the datasource only when the providers
                    // match.
                    result = OracleDotnetOleDbDatabaseServerDescriptor.eqProvider(
                                    this, obj) && OracleDotnetOleDbDatabaseServerDescriptor.eqDatasource(
                                    this, obj);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Two null providers count as equal and one null as unequal; otherwise StringImpl.equals
        /// compares content.
        /// </summary>
        [JavaFlags(8)]
        private static bool eqProvider(OracleDotnetOleDbDatabaseServerDescriptor o1, 
                OracleDotnetOleDbDatabaseServerDescriptor o2)
        {
            string arg1 = o1.getProvider();
            string arg2 = o2.getProvider();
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
        /// Same null rules as eqProvider, applied to the datasource strings.
        /// </summary>
        [JavaFlags(8)]
        private static bool eqDatasource(
                OracleDotnetOleDbDatabaseServerDescriptor o1, 
                OracleDotnetOleDbDatabaseServerDescriptor o2)
        {
            string arg1 = o1.getDatasource();
            string arg2 = o2.getDatasource();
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
        /// Produces text such as {provider=p, datasource=d}, which the wrapping descriptor's
        /// ToString embeds as dotnetOleDb({provider=p, datasource=d}).
        /// </summary>
        [JavaFlags(17)]
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("provider=");
            sb.append(getProvider());
            sb.append(", ");
            sb.append("datasource=");
            sb.append(getDatasource());
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        [JavaFlags(17)]
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // Starts from this type's own constant, so its seed differs from that of the JDBC
                // thin type holding the same strings.
                int h = TYPE_HASH;
                // Each string's hash is shifted by a per-field constant before the XOR, so
                // provider and datasource do not enter the hash the same way.
                h = (h ^ (StringImpl.hashCode(provider) + 1808087873));
                h = (h ^ (StringImpl.hashCode(datasource) + 94146965));
                // A result of 0 becomes TYPE_HASH so the stored value is never mistaken for an
                // empty cache.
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
