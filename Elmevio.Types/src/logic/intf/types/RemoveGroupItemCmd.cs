/*
 * Pairs a non-null user id with a non-null ERSchema in an immutable command value. It has value
 * equality, a cached hash and a text form. create and both setters run null checks before the
 * private constructor. Each setter returns a new instance and copies the untouched field from this
 * one. Equality compares the user id through StringImpl.equals and the schema through ERSchema.eq.
 */
using java.lang;
namespace elmevio.logic.intf.types
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using elmevio.odl.intf.types.erschema;
    using elmevio.reportschema.selAndPtrs;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    /// <summary>Type RemoveGroupItemCmd represents immutable objects.</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RemoveGroupItemCmd : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1946409068;

        /// <summary>
        /// Cached hash code; 0 marks it as not yet computed.
        /// </summary>
        private int hash;

        private readonly System.String userId;

        private readonly ERSchema erschema;

        private RemoveGroupItemCmd(System.String userId, ERSchema erschema)
        {
            this.hash = 0;
            this.userId = userId;
            this.erschema = erschema;
        }

        /// <summary>
        /// Both ensure checks run before construction, so every instance made here has a non-null
        /// userId and erschema.
        /// </summary>
        public static RemoveGroupItemCmd create(System.String userId, ERSchema erschema)
        {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(erschema != null);
            RemoveGroupItemCmd instance = new RemoveGroupItemCmd(userId, erschema);
            return instance;
        }

        public virtual System.String getUserId()
        {
            System.String result = this.userId;
            return result;
        }

        public virtual ERSchema getErschema()
        {
            ERSchema result = this.erschema;
            return result;
        }

        /// <summary>
        /// Returns a new command with the given user id and this instance's schema.
        /// </summary>
        public virtual RemoveGroupItemCmd setUserId(System.String userId)
        {
            SchemaException.ensure(userId != null);
            RemoveGroupItemCmd result = new RemoveGroupItemCmd(userId, erschema);
            return result;
        }

        /// <summary>
        /// Returns a new command with the given schema and this instance's user id.
        /// </summary>
        public virtual RemoveGroupItemCmd setErschema(ERSchema erschema)
        {
            SchemaException.ensure(erschema != null);
            RemoveGroupItemCmd result = new RemoveGroupItemCmd(userId, erschema);
            return result;
        }

        public override bool Equals(System.Object obj)
        {
            return (obj is RemoveGroupItemCmd && this.eq((RemoveGroupItemCmd)obj));
        }

        public virtual bool eq(RemoveGroupItemCmd obj)
        {
            // The schema comparison through ERSchema.eq runs only when the user ids already match,
            // because && short-circuits.
            bool result = obj != null && (this == obj || (RemoveGroupItemCmd.eqUserId(this, obj) && RemoveGroupItemCmd.eqErschema(this, obj)));
            return result;
        }

        private static bool eqUserId(RemoveGroupItemCmd o1, RemoveGroupItemCmd o2)
        {
            System.String v1 = o1.getUserId();
            System.String v2 = o2.getUserId();
            bool cmp = v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1, v2));
            return cmp;
        }

        private static bool eqErschema(RemoveGroupItemCmd o1, RemoveGroupItemCmd o2)
        {
            ERSchema v1 = o1.getErschema();
            ERSchema v2 = o2.getErschema();
            bool cmp = v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
            return cmp;
        }

        /// <summary>
        /// Output has the form {userId=..., erschema=...}, with the schema rendered by its own text
        /// form.
        /// </summary>
        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("userId=");
            buf.append(this.getUserId());
            buf.append(", ");
            buf.append("erschema=");
            buf.append(this.getErschema());
            buf.append("}");
            System.String result = buf.ToString();
            return result;
        }

        /// <summary>
        /// The userId term uses the same 0x7F397796 offset as the header and footer removal
        /// commands, so TYPE_HASH and the schema term are what separate their hashes. The result is
        /// cached, and a 0 result is swapped for TYPE_HASH so the cache is never left looking
        /// empty.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashTemp = TYPE_HASH;
                hashTemp ^= StringImpl.hashCode(userId) + 0x7F397796;
                hashTemp ^= erschema.GetHashCode() - 0x5207E22;
                this.hash = hashTemp == 0 ? TYPE_HASH : hashTemp;
            }
            int result = this.hash;
            return result;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(0x408004)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }
    }
}
