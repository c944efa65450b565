/*
 * Pairs a long x with a required Token as an immutable value. create and setToken reject a null
 * token, and setX and setToken return new instances with one field replaced. eq matches x first
 * and then compares the tokens through Token.eq. ToString prints the pair as {x=..., token=...}.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.sybelia.sybelia_doc
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PosToken
        : schema.runtime.datatypes.ImmObject
    {
        private static readonly int TYPE_HASH = 792907813;
        private int hash;
        /// <summary>64-bit int
        /// </summary>
        private readonly long x;
        /// <summary>
        /// Non-null for every instance made through create or setToken.
        /// </summary>
        private readonly sybelia.sybelia_doc.Token token;

        private PosToken(long x, sybelia.sybelia_doc.Token token)
        {
            this.hash = 0;
            this.x = x;
            this.token = token;
        }

        /// <summary>
        /// x may be any long, negatives included; only token is checked.
        /// </summary>
        public static sybelia.sybelia_doc.PosToken create(long x, sybelia.sybelia_doc.Token token)
        {
            schema.runtime.err.SchemaException.ensure(true);//x
            schema.runtime.err.SchemaException.ensure(token != null);
            return new sybelia.sybelia_doc.PosToken(x, token);
        }

        public virtual long getX()
        {
            return this.x;
        }

        public virtual sybelia.sybelia_doc.Token getToken()
        {
            return this.token;
        }

        /// <summary>
        /// Returns a new PosToken that shares the same Token object and leaves this one unchanged.
        /// </summary>
        public virtual sybelia.sybelia_doc.PosToken setX(long x)
        {
            schema.runtime.err.SchemaException.ensure(true);//x
            return new sybelia.sybelia_doc.PosToken(x, this.token);
        }

        public virtual sybelia.sybelia_doc.PosToken setToken(sybelia.sybelia_doc.Token token)
        {
            schema.runtime.err.SchemaException.ensure(token != null);
            return new sybelia.sybelia_doc.PosToken(this.x, token);
        }

        public override bool Equals(object obj)
        {
            return obj is sybelia.sybelia_doc.PosToken && this.eq((sybelia.sybelia_doc.PosToken)obj);
        }

        public virtual bool eq(sybelia.sybelia_doc.PosToken obj)
        {
            // Returns false for null and true for the same reference; otherwise x must match
            // before the tokens are compared.
            return obj != null && (this == obj || sybelia.sybelia_doc.PosToken.eqX(this, obj) && sybelia.sybelia_doc.PosToken.eqToken(this, obj));
        }

        private static bool eqX(sybelia.sybelia_doc.PosToken o1, sybelia.sybelia_doc.PosToken o2)
        {
            // 64-bit int
            long v1 = o1.getX();
            long v2 = o2.getX();
            return v1 == v2;
        }

        private static bool eqToken(sybelia.sybelia_doc.PosToken o1, sybelia.sybelia_doc.PosToken o2)
        {
            sybelia.sybelia_doc.Token v1 = o1.getToken();
            sybelia.sybelia_doc.Token v2 = o2.getToken();
            // The null checks guard the Token.eq call, even though construction keeps token
            // non-null.
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        public override string ToString()
        {
            return new java.lang.StringBuffer().append("{").append("x=").append(this.getX()).append(", ").append("token=").append(this.getToken()).append("}").ToString();
        }

        /// <summary>
        /// Shallow copy: the clone refers to the same Token; ObjectImpl.clone runs first and its
        /// result is not used.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
