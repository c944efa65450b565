/*
 * Holds an immutable command record made of a user id string, an RSSel selection and two integers,
 * ix and ixx, with value equality, hashing and a text form. create and each of the four setters
 * check any reference argument for null before calling the private constructor. So userId and sel
 * are non-null in every instance, while ix and ixx take any int. Each setter returns a new
 * instance that carries the other three fields over from this one. eq compares all four fields and
 * stops at the first mismatch. GetHashCode mixes the same four fields and caches the result.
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
    
    /// <summary>Type RemoveCondSelCmd represents immutable objects.</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RemoveCondSelCmd : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1382140922;

        /// <summary>
        /// Cached hash code; 0 marks it as not yet computed.
        /// </summary>
        private int hash;

        private readonly System.String userId;

        private readonly RSSel sel;

        /// <summary>
        /// Compared by value in eq and mixed into the hash. No range is imposed, so negative values
        /// are kept as given.
        /// </summary>
        private readonly int ix;

        private readonly int ixx;

        private RemoveCondSelCmd(System.String userId, RSSel sel, int ix, int ixx)
        {
            this.hash = 0;
            this.userId = userId;
            this.sel = sel;
            this.ix = ix;
            this.ixx = ixx;
        }

        /// <summary>
        /// userId and sel must be non-null. ix and ixx are stored exactly as passed.
        /// </summary>
        public static RemoveCondSelCmd create(System.String userId, RSSel sel, int ix, int ixx)
        {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(sel != null);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            RemoveCondSelCmd instance = new RemoveCondSelCmd(userId, sel, ix, ixx);
            return instance;
        }

        public virtual System.String getUserId()
        {
            System.String result = this.userId;
            return result;
        }

        public virtual RSSel getSel()
        {
            RSSel result = this.sel;
            return result;
        }

        public virtual int getIx()
        {
            int result = this.ix;
            return result;
        }

        public virtual int getIxx()
        {
            int result = this.ixx;
            return result;
        }

        /// <summary>
        /// Returns a copy with only userId replaced; sel, ix and ixx come from this instance.
        /// </summary>
        public virtual RemoveCondSelCmd setUserId(System.String userId)
        {
            SchemaException.ensure(userId != null);
            RemoveCondSelCmd result = new RemoveCondSelCmd(userId, sel, ix, ixx);
            return result;
        }

        /// <summary>
        /// Returns a copy with only sel replaced; the null check keeps the non-null rule for sel in
        /// the new instance.
        /// </summary>
        public virtual RemoveCondSelCmd setSel(RSSel sel)
        {
            SchemaException.ensure(sel != null);
            RemoveCondSelCmd result = new RemoveCondSelCmd(userId, sel, ix, ixx);
            return result;
        }

        /// <summary>
        /// Any int is accepted; the result takes userId, sel and ixx from this instance.
        /// </summary>
        public virtual RemoveCondSelCmd setIx(int ix)
        {
            SchemaException.ensure(true);
            RemoveCondSelCmd result = new RemoveCondSelCmd(userId, sel, ix, ixx);
            return result;
        }

        /// <summary>
        /// Any int is accepted; the result takes userId, sel and ix from this instance.
        /// </summary>
        public virtual RemoveCondSelCmd setIxx(int ixx)
        {
            SchemaException.ensure(true);
            RemoveCondSelCmd result = new RemoveCondSelCmd(userId, sel, ix, ixx);
            return result;
        }

        public override bool Equals(System.Object obj)
        {
            return (obj is RemoveCondSelCmd && this.eq((RemoveCondSelCmd)obj));
        }

        public virtual bool eq(RemoveCondSelCmd obj)
        {
            // Fields are compared in the order userId, sel, ix, ixx with short-circuit &&. A
            // differing userId therefore skips the RSSel.eq call entirely.
            bool result = obj != null && (this == obj || (RemoveCondSelCmd.eqUserId(this, obj) && RemoveCondSelCmd.eqSel(this, obj) && RemoveCondSelCmd.eqIx(this, obj) && RemoveCondSelCmd.eqIxx(this, obj)));
            return result;
        }

        private static bool eqUserId(RemoveCondSelCmd o1, RemoveCondSelCmd o2)
        {
            System.String v1 = o1.getUserId();
            System.String v2 = o2.getUserId();
            bool cmp = v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1, v2));
            return cmp;
        }

        private static bool eqSel(RemoveCondSelCmd o1, RemoveCondSelCmd o2)
        {
            RSSel v1 = o1.getSel();
            RSSel v2 = o2.getSel();
            bool cmp = v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
            return cmp;
        }

        private static bool eqIx(RemoveCondSelCmd o1, RemoveCondSelCmd o2)
        {
            int v1 = o1.getIx();
            int v2 = o2.getIx();
            bool cmp = (v1 == v2);
            return cmp;
        }

        private static bool eqIxx(RemoveCondSelCmd o1, RemoveCondSelCmd o2)
        {
            int v1 = o1.getIxx();
            int v2 = o2.getIxx();
            bool cmp = (v1 == v2);
            return cmp;
        }

        /// <summary>
        /// Output has the form {userId=..., sel=..., ix=..., ixx=...}, with sel rendered by its own
        /// text form.
        /// </summary>
        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("userId=");
            buf.append(this.getUserId());
            buf.append(", ");
            buf.append("sel=");
            buf.append(this.getSel());
            buf.append(", ");
            buf.append("ix=");
            buf.append(this.getIx());
            buf.append(", ");
            buf.append("ixx=");
            buf.append(this.getIxx());
            buf.append("}");
            System.String result = buf.ToString();
            return result;
        }

        /// <summary>
        /// Each field gets its own constant offset before being XORed in. For example, ix = 5
        /// contributes 5 - 0x50388181 = -0x5038817C. C# int arithmetic is unchecked by default, so
        /// a sum past the int range wraps around instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashTemp = TYPE_HASH;
                hashTemp ^= StringImpl.hashCode(userId) + 0x7F397796;
                hashTemp ^= sel.GetHashCode() + 0x4928750A;
                hashTemp ^= ix - 0x50388181;
                hashTemp ^= ixx + 0x492851D9;
                // A zero result is stored as TYPE_HASH, so the cache never looks empty once it has
                // been filled.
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
