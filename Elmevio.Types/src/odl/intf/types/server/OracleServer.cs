/*
 * OracleServer is an immutable Oracle connection record holding a descriptor, a user name and a
 * password. New instances come only from create or from the three copy-with-one-field setters, and
 * each of these checks its arguments for null before calling the private constructor. Equality is
 * structural: Equals narrows to eq, which compares the descriptor through its own eq and the two
 * strings through StringImpl.equals. GetHashCode folds the same three fields into a value cached
 * on first use, so instances that are equal under eq hash alike. Server wraps instances of this
 * type as its oracle variant.
 */
#pragma warning disable 108,162,279
using com.ms.vjsharp.lang;
using elmevio.odl.intf.types.server;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.odl.intf.types.server
{
    /// <summary>
    /// <p>OracleServer description:
    /// <pre>
    /// type oracleServer (
    ///   descriptor: OracleServerDescriptor,
    ///   user      : string, // login user
    ///   password  : string  // password
    /// );
    /// </pre>
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class OracleServer : ImmObject
    {
        /// <summary>
        /// Fixed seed for GetHashCode. The mix starts from it, and it also replaces a computed
        /// result of zero.
        /// </summary>
        private const int TYPE_HASH = -651176319;

        /// <summary>
        /// Lazily cached hash, where 0 means not computed yet. It is the only field that changes
        /// after construction, and since the inputs are read-only every computation writes the same
        /// value.
        /// </summary>
        private int hash = 0;
        private readonly OracleServerDescriptor descriptor;
        private readonly string user;
        private readonly string password;

        /// <summary>
        /// Stores the arguments without checking them. Every caller validates first or passes
        /// existing fields, so all three fields are always non-null.
        /// </summary>
        private OracleServer(OracleServerDescriptor descriptor, string user, string password)
        {
            this.descriptor = descriptor;
            this.user = user;
            this.password = password;
        }

        /// <summary>
        /// SchemaException.ensure rejects each null argument in turn, so create(d, u, null) fails
        /// on the third check and no instance is built.
        /// </summary>
        public static OracleServer create(OracleServerDescriptor descriptor, string user, string password)
        {
            SchemaException.ensure(descriptor != null);
            SchemaException.ensure(user != null);
            SchemaException.ensure(password != null);
            return new OracleServer(descriptor, user, password);
        }

        public virtual OracleServerDescriptor getDescriptor()
        {
            return descriptor;
        }

        public virtual string getUser()
        {
            return user;
        }

        public virtual string getPassword()
        {
            return password;
        }

        /// <returns>New <c>oracleServer</c> with specified field value</returns>
        public virtual OracleServer setDescriptor(OracleServerDescriptor descriptor)
        {
            SchemaException.ensure(descriptor != null);
            // Returns a copy with only the descriptor replaced and leaves this instance unchanged.
            // Like the copies from setUser and setPassword, it starts with hash 0 and computes its
            // own hash later.
            return new OracleServer(descriptor, this.user, this.password);
        }

        /// <returns>New <c>oracleServer</c> with specified field value</returns>
        public virtual OracleServer setUser(string user)
        {
            SchemaException.ensure(user != null);
            return new OracleServer(this.descriptor, user, this.password);
        }

        /// <returns>New <c>oracleServer</c> with specified field value</returns>
        public virtual OracleServer setPassword(string password)
        {
            SchemaException.ensure(password != null);
            return new OracleServer(this.descriptor, this.user, password);
        }

        public override bool Equals(object obj)
        {
            return obj is OracleServer && eq((OracleServer) obj);
        }

        /// <summary>
        /// A null argument gives false, and the same reference gives true without reading any
        /// field. Otherwise the descriptor, user and password must all match, checked in that
        /// order, and the check stops at the first mismatch.
        /// </summary>
        public virtual bool eq(OracleServer obj)
        {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqDescriptor(this, obj) && eqUser(this, obj) && eqPassword(this, obj);
        }

        /// <summary>
        /// Two null descriptors count as equal and a single null does not. Two non-null descriptors
        /// are compared with OracleServerDescriptor.eq, which matches variant and wrapped value.
        /// eqUser and eqPassword follow the same pattern but use StringImpl.equals.
        /// </summary>
        private static bool eqDescriptor(OracleServer o1, OracleServer o2)
        {
            OracleServerDescriptor obj1 = o1.getDescriptor();
            OracleServerDescriptor obj2 = o2.getDescriptor();
            if (obj1 == null) {
                if (obj2 != null) {
                    return false;
                }
            }
            else if (obj2 == null || !obj1.eq(obj2)) {
                return false;
            }
            return true;
        }

        private static bool eqUser(OracleServer o1, OracleServer o2)
        {
            string obj1 = o1.getUser();
            string obj2 = o2.getUser();
            if (obj1 == null) {
                if (obj2 != null) {
                    return false;
                }
            }
            else if (obj2 == null || !StringImpl.equals(obj1, obj2)) {
                return false;
            }
            return true;
        }

        private static bool eqPassword(OracleServer o1, OracleServer o2)
        {
            string obj1 = o1.getPassword();
            string obj2 = o2.getPassword();
            if (obj1 == null) {
                if (obj2 != null) {
                    return false;
                }
            }
            else if (obj2 == null || !StringImpl.equals(obj1, obj2)) {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            // Builds text of the form {descriptor=..., user=..., password=...}. The descriptor
            // part comes from its own ToString, for example jdbcThin(...), and the password is
            // written out as stored.
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("descriptor=");
            buffer.append(this.getDescriptor());
            buffer.append(", ");
            buffer.append("user=");
            buffer.append(this.getUser());
            buffer.append(", ");
            buffer.append("password=");
            buffer.append(this.getPassword());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            // The hash is computed only on the first call. The fields never change, so the cached
            // value stays valid.
            if (hash == 0) {
                int h = TYPE_HASH;
                // Each field adds its own hash plus a per-field constant, folded in with XOR. The
                // descriptor needs no null check because construction never stores null. Equal
                // fields give equal terms, which keeps this consistent with eq.
                h ^= descriptor.GetHashCode() + 1452143807;
                h ^= StringImpl.hashCode(user) + -605599461;
                h ^= StringImpl.hashCode(password) + -282398741;
                // If the XOR cancels to 0, TYPE_HASH is stored instead, so that 0 keeps meaning
                // not yet computed and later calls skip the work.
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)] [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] public virtual object MemberwiseClone()
        {
            // ObjectImpl.clone is called before the copy is made, and the attributes declare
            // CloneNotSupportedException for the Java side. base.MemberwiseClone then makes a
            // shallow copy that shares the descriptor and strings and carries over the cached
            // hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
