/*
 * Wraps a single non-null user id string in an immutable command value. It has content-based
 * equality, a cached hash and a {userId=...} text form. create and setUserId both check for null
 * before the private constructor runs. setUserId returns a new instance rather than changing this
 * one.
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
    
    /// <summary>Type RemoveFooterCmd represents immutable objects.</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RemoveFooterCmd : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 467656027;

        /// <summary>
        /// Cached hash code; 0 marks it as not yet computed.
        /// </summary>
        private int hash;

        private readonly System.String userId;

        private RemoveFooterCmd(System.String userId)
        {
            this.hash = 0;
            this.userId = userId;
        }

        /// <summary>
        /// A null userId fails the ensure check here, so getUserId never returns null for instances
        /// built through this type.
        /// </summary>
        public static RemoveFooterCmd create(System.String userId)
        {
            SchemaException.ensure(userId != null);
            RemoveFooterCmd instance = new RemoveFooterCmd(userId);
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
        public virtual RemoveFooterCmd setUserId(System.String userId)
        {
            SchemaException.ensure(userId != null);
            RemoveFooterCmd result = new RemoveFooterCmd(userId);
            return result;
        }

        public override bool Equals(System.Object obj)
        {
            // The type test means a header removal command with the same user id never equals this
            // one.
            return (obj is RemoveFooterCmd && this.eq((RemoveFooterCmd)obj));
        }

        /// <summary>
        /// Equal when both are the same object or their user ids match through StringImpl.equals.
        /// </summary>
        public virtual bool eq(RemoveFooterCmd obj)
        {
            bool result = obj != null && (this == obj || RemoveFooterCmd.eqUserId(this, obj));
            return result;
        }

        private static bool eqUserId(RemoveFooterCmd o1, RemoveFooterCmd o2)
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
        /// The user id hash is offset by 0x7F397796 and XORed into TYPE_HASH. A 0 result is
        /// replaced by TYPE_HASH, since 0 means the cache is still empty.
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

        [JavaFlags(0x408004)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }
    }
}
