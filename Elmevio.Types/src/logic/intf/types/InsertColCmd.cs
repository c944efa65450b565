/*
 * Wraps a single user id as a value object: create and setUserId null-check it through
 * SchemaException.ensure and each returns a new instance. Equality, ToString and the cached hash
 * all rest on that one string.
 */
using System;
using System.Runtime.Remoting;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.types
{
    using elmevio;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InsertColCmd : ImmObject
    {
        /// <summary>
        /// Seed of the hash, and the fallback when the combination is zero.
        /// </summary>
        private const int TYPE_HASH = 455502803;

        /// <summary>
        /// Cached hash, 0 until first computed.
        /// </summary>
        private int hash;

        private readonly string userId;

        private InsertColCmd(string userId)
        {
            hash = 0;
            this.userId = userId;
        }

        public static InsertColCmd create(string userId)
        {
            SchemaException.ensure(userId != null);
            InsertColCmd a_insertcolcmd = new InsertColCmd(userId);

            return a_insertcolcmd;
        }

        public virtual string getUserId()
        {
            string a_str = userId;

            return a_str;
        }

        /// <summary>
        /// Returns a new command with the given user id; nothing of the receiver is carried over,
        /// since it has no other field.
        /// </summary>
        public virtual InsertColCmd setUserId(string userId)
        {
            SchemaException.ensure(userId != null);
            InsertColCmd a_insertcolcmd = new InsertColCmd(userId);

            return a_insertcolcmd;
        }

        public override bool Equals(object obj)
        {
            bool result = ((obj is InsertColCmd) && eq((InsertColCmd)obj));

            return result;
        }

        public virtual bool eq(InsertColCmd obj)
        {
            bool result;

            if (obj == null)
            {
                result = false;
            }
            else if (this == obj)
            {
                result = true;
            }
            else
            {
                // With userId as the only field, equality reduces to ordinal string comparison of
                // the two ids.
                result = eqUserId(this, obj);
            }

            return result;
        }

        private static bool eqUserId(InsertColCmd o1, InsertColCmd o2)
        {
            string a_str = o1.getUserId();
            string a_str2 = o2.getUserId();
            bool result = ((a_str == null) ? ((a_str2 == null)) : ((a_str2 != null) && a_str.
                Equals(a_str2)));

            return result;
        }

        public override string ToString()
        {
            java.lang.StringBuffer a_stringbuffer = new java.lang.StringBuffer();

            (a_stringbuffer.append("{")).append("userId=");
            (a_stringbuffer.append(getUserId())).append("}");
            string result = a_stringbuffer.ToString();

            return result;
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int n = TYPE_HASH;

                n ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
                // If hashCode(userId) + 2134472598 equalled 455502803, the XOR would be 0 and
                // 455502803 is stored instead, so the cache never stays 0 after a call.
                hash = ((n != 0) ? n : TYPE_HASH);
            }

            int result = hash;

            return result;
        }
    }
}
