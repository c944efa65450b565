/*
 * Wraps a single non-null user id string in an immutable command value. It has content-based
 * equality, a cached hash and a {userId=...} text form. Its members match RemoveFooterCmd's field
 * for field. Only TYPE_HASH and the type test in Equals tell the two apart.
 */
using java.lang;
namespace elmevio.logic.intf.types
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using elmevio.reportschema.selAndPtrs;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    /// <summary>Type RemoveHeaderCmd represents immutable objects.</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RemoveHeaderCmd : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 901264169;

        /// <summary>
        /// Cached hash code; 0 marks it as not yet computed.
        /// </summary>
        private int hash;

        private readonly System.String userId;

        private RemoveHeaderCmd(System.String userId)
        {
            this.hash = 0;
            this.userId = userId;
        }

        /// <summary>
        /// A null userId fails the ensure check here, so every instance built through this type
        /// holds a user id.
        /// </summary>
        public static RemoveHeaderCmd create(System.String userId)
        {
            SchemaException.ensure(userId != null);
            RemoveHeaderCmd instance = new RemoveHeaderCmd(userId);
            return instance;
        }

        public virtual System.String getUserId()
        {
            System.String result = this.userId;
            return result;
        }

        /// <summary>
        /// Produces a new command with the given user id; the current instance is left as it was.
        /// </summary>
        public virtual RemoveHeaderCmd setUserId(System.String userId)
        {
            SchemaException.ensure(userId != null);
            RemoveHeaderCmd result = new RemoveHeaderCmd(userId);
            return result;
        }

        public override bool Equals(System.Object obj)
        {
            // The type test means a footer removal command with the same user id never equals this
            // one, even though both compare only userId.
            return (obj is RemoveHeaderCmd && this.eq((RemoveHeaderCmd)obj));
        }

        /// <summary>
        /// Equal when both are the same object or their user ids match through StringImpl.equals.
        /// </summary>
        public virtual bool eq(RemoveHeaderCmd obj)
        {
            bool result = obj != null && (this == obj || RemoveHeaderCmd.eqUserId(this, obj));
            return result;
        }

        private static bool eqUserId(RemoveHeaderCmd o1, RemoveHeaderCmd o2)
        {
            System.String v1 = o1.getUserId();
            System.String v2 = o2.getUserId();
            bool cmp = v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1, v2));
            return cmp;
        }

        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("userId=");
            buf.append(this.getUserId());
            buf.append("}");
            System.String result = buf.ToString();
            return result;
        }

        /// <summary>
        /// The same user id gets the same 0x7F397796 offset as in RemoveFooterCmd, and the
        /// differing TYPE_HASH keeps the two results apart. A 0 result is replaced by TYPE_HASH
        /// because 0 means the cache is still empty.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashTemp = TYPE_HASH;
                hashTemp ^= StringImpl.hashCode(userId) + 0x7F397796;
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
