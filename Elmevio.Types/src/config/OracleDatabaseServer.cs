/*
 * Holds an immutable pairing of an Oracle server descriptor with a user name, and gives it value
 * semantics. Instances come only from create or from the setDescriptor/setUser copy methods. Each
 * of these passes a non-null check on the incoming value to SchemaException.ensure before calling
 * the private constructor. Equals narrows to eq, which compares the descriptor through its own eq
 * and the user string through StringImpl.equals. GetHashCode computes once from both fields and
 * caches the result in the hash field, so the fields it reads must stay fixed after construction.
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
    public class OracleDatabaseServer : ImmObject
    {
        
        private const int TYPE_HASH = 1862757852;
        
        /// <summary>
        /// Cached hash; 0 means not computed yet, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        
        private readonly OracleDatabaseServerDescriptor descriptor;
        
        private readonly string user;
        
        private OracleDatabaseServer(OracleDatabaseServerDescriptor descriptor, 
                [JavaFlags(16)] string user)
        {
            // Starts at 0 so the first GetHashCode call computes and stores the value.
            hash = 0;
            this.descriptor = descriptor;
            this.user = user;
        }
        
        [JavaFlags(9)]
        public static OracleDatabaseServer create(
                [JavaFlags(16)] OracleDatabaseServerDescriptor descriptor, 
                [JavaFlags(16)] string user)
        {
            // Both fields are checked here. The private constructor does no checks of its own, so
            // any new path to it must repeat them.
            SchemaException.ensure(descriptor != null);
            SchemaException.ensure(user != null);
            OracleDatabaseServer result = new OracleDatabaseServer(descriptor, 
                    user);
            return result;
        }
        
        [JavaFlags(17)]
        public virtual OracleDatabaseServerDescriptor getDescriptor()
        {
            OracleDatabaseServerDescriptor result = descriptor;
            return result;
        }
        
        [JavaFlags(17)]
        public virtual string getUser()
        {
            string result = user;
            return result;
        }
        
        /// <summary>
        /// Returns a new instance with the given descriptor and this instance's user. This instance
        /// is left as it is, since both fields are readonly.
        /// </summary>
        [JavaFlags(17)]
        public virtual OracleDatabaseServer setDescriptor(
                [JavaFlags(16)] OracleDatabaseServerDescriptor descriptor)
        {
            SchemaException.ensure(descriptor != null);
            OracleDatabaseServer result = new OracleDatabaseServer(descriptor, 
                    user);
            return result;
        }
        
        /// <summary>
        /// Same copy pattern as setDescriptor, keeping the current descriptor and taking the new
        /// user.
        /// </summary>
        [JavaFlags(17)]
        public virtual OracleDatabaseServer setUser([JavaFlags(16)] string user)
        {
            SchemaException.ensure(user != null);
            OracleDatabaseServer result = new OracleDatabaseServer(descriptor, 
                    user);
            return result;
        }
        
        [JavaFlags(17)]
        public override bool Equals(object obj)
        {
            bool result = obj is OracleDatabaseServer && eq((OracleDatabaseServer)
                        obj);
            return result;
        }
        
        [JavaFlags(17)]
        public virtual bool eq(OracleDatabaseServer obj)
        {
            bool result;
            if ((obj == null))
            {
                result = false;
            }
            else
            {
                // Same reference short-circuits the field comparisons.
                if ((this == obj))
                {
                    result = true;
                }
                else
                {
                    // Descriptor is compared first, and && skips the user check when the
                    // descriptors differ.
                    result = OracleDatabaseServer.eqDescriptor(this, obj) && OracleDatabaseServer.eqUser(this, 
                                    obj);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Null-tolerant comparison: two nulls count as equal and one null as unequal; otherwise
        /// the descriptors' own eq decides.
        /// </summary>
        [JavaFlags(8)]
        private static bool eqDescriptor(OracleDatabaseServer o1, 
                OracleDatabaseServer o2)
        {
            OracleDatabaseServerDescriptor arg1 = o1.getDescriptor();
            OracleDatabaseServerDescriptor arg2 = o2.getDescriptor();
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
                    result = arg1.eq(arg2);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Same null handling as eqDescriptor, with StringImpl.equals comparing the two user
        /// strings by content.
        /// </summary>
        [JavaFlags(8)]
        private static bool eqUser(OracleDatabaseServer o1, 
                OracleDatabaseServer o2)
        {
            string arg1 = o1.getUser();
            string arg2 = o2.getUser();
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
        /// Yields text such as {descriptor=jdbcThin({address=a, database=d}), user=u}, the
        /// descriptor part coming from its own ToString.
        /// </summary>
        [JavaFlags(17)]
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("descriptor=");
            sb.append((object)getDescriptor());
            sb.append(", ");
            sb.append("user=");
            sb.append(getUser());
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        [JavaFlags(17)]
        public override int GetHashCode()
        {
            // Zero marks an empty cache, so the hash is computed on first use only.
            if ((this.hash == 0))
            {
                int h = TYPE_HASH;
                // Each field's hash is offset by its own constant before being XORed in, so the
                // two fields do not contribute identically.
                h = (h ^ (descriptor.GetHashCode() + 1452143807));
                h = (h ^ (StringImpl.hashCode(user) + -605599461));
                // A computed 0 is replaced by TYPE_HASH; storing 0 would leave the cache looking
                // empty and force a recompute on every call.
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
