/*
 * Holds an immutable pair of a string id and a DataType, each required to be non-null, with
 * value-based equality, hashing and a text form. create and the two setters are the only paths to
 * the private constructor. Each setter returns a new instance that keeps the other field from the
 * current one. Equality compares id through StringImpl.equals and type through DataType.eq. The
 * hash mixes both fields once and caches the result.
 */
using java.lang;
namespace elmevio.logic.intf.types
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using elmevio.odl.intf.types.datatypes;
    using elmevio.reportschema.selAndPtrs;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    /// <summary>Type RefFilterExpr represents immutable objects.</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RefFilterExpr : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -597236128;

        /// <summary>
        /// Cached hash code; 0 marks it as not yet computed.
        /// </summary>
        private int hash;

        private readonly System.String id;

        private readonly DataType type;

        private RefFilterExpr(System.String id, DataType type)
        {
            this.hash = 0;
            this.id = id;
            this.type = type;
        }

        /// <summary>
        /// Both ensure checks run before construction, so no instance built through this type holds
        /// a null id or type.
        /// </summary>
        public static RefFilterExpr create(System.String id, DataType type)
        {
            SchemaException.ensure(id != null);
            SchemaException.ensure(type != null);
            RefFilterExpr instance = new RefFilterExpr(id, type);
            return instance;
        }

        public virtual System.String getId()
        {
            System.String result = this.id;
            return result;
        }

        public virtual DataType getType()
        {
            DataType result = this.type;
            return result;
        }

        /// <summary>
        /// Builds a new instance with the given id and this instance's type; this object is not
        /// modified.
        /// </summary>
        public virtual RefFilterExpr setId(System.String id)
        {
            SchemaException.ensure(id != null);
            RefFilterExpr result = new RefFilterExpr(id, type);
            return result;
        }

        /// <summary>
        /// Builds a new instance with the given type and this instance's id; this object is not
        /// modified.
        /// </summary>
        public virtual RefFilterExpr setType(DataType type)
        {
            SchemaException.ensure(type != null);
            RefFilterExpr result = new RefFilterExpr(id, type);
            return result;
        }

        public override bool Equals(System.Object obj)
        {
            return (obj is RefFilterExpr && this.eq((RefFilterExpr)obj));
        }

        public virtual bool eq(RefFilterExpr obj)
        {
            // Both fields must match. Because of the short-circuit &&, eqType is skipped when the
            // ids already differ.
            bool result = obj != null && (this == obj || (RefFilterExpr.eqId(this, obj) && RefFilterExpr.eqType(this, obj)));
            return result;
        }

        private static bool eqId(RefFilterExpr o1, RefFilterExpr o2)
        {
            System.String v1 = o1.getId();
            System.String v2 = o2.getId();
            bool cmp = v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1, v2));
            return cmp;
        }

        private static bool eqType(RefFilterExpr o1, RefFilterExpr o2)
        {
            DataType v1 = o1.getType();
            DataType v2 = o2.getType();
            bool cmp = v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
            return cmp;
        }

        /// <summary>
        /// Output has the form {id=..., type=...}, with type rendered by its own text form.
        /// </summary>
        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("id=");
            buf.append(this.getId());
            buf.append(", ");
            buf.append("type=");
            buf.append(this.getType());
            buf.append("}");
            System.String result = buf.ToString();
            return result;
        }

        /// <summary>
        /// Each field's hash gets its own constant offset and is XORed into TYPE_HASH. The id is
        /// hashed with StringImpl.hashCode, the same helper family used for its comparison in eqId.
        /// The result is cached, and a 0 result is swapped for TYPE_HASH because 0 means the cache
        /// is still empty.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashTemp = TYPE_HASH;
                hashTemp ^= StringImpl.hashCode(id) - 0x50388195;
                hashTemp ^= type.GetHashCode() - 0x24191376;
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
