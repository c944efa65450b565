/*
 * Wraps one non-null SybeliaProgressivePrintDoc in an immutable value object whose equality, hash
 * and text form all follow the wrapped document. Instances come only from create or setDoc. Both
 * check the argument for null before calling the private constructor. setDoc builds a new wrapper
 * instead of changing this one. The hash is computed on first use and then kept in the hash field,
 * so later calls reuse it.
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
    
    /// <summary>Type ProgressivePrintDoc represents immutable objects.</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ProgressivePrintDoc : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 745028566;

        /// <summary>
        /// Cached hash code, where 0 means "not yet computed"; GetHashCode therefore never stores
        /// 0.
        /// </summary>
        private int hash;

        private readonly elmevio.sybelia.intf.types.SybeliaProgressivePrintDoc doc;

        private ProgressivePrintDoc(elmevio.sybelia.intf.types.SybeliaProgressivePrintDoc doc)
        {
            this.hash = 0;
            this.doc = doc;
        }

        /// <summary>
        /// Entry point for building an instance; the ensure check rejects a null doc before
        /// construction, so the doc field is non-null in every instance made here.
        /// </summary>
        public static ProgressivePrintDoc create(elmevio.sybelia.intf.types.SybeliaProgressivePrintDoc doc)
        {
            SchemaException.ensure(doc != null);
            ProgressivePrintDoc instance = new ProgressivePrintDoc(doc);
            return instance;
        }

        public virtual elmevio.sybelia.intf.types.SybeliaProgressivePrintDoc getDoc()
        {
            elmevio.sybelia.intf.types.SybeliaProgressivePrintDoc result = this.doc;
            return result;
        }

        /// <summary>
        /// Returns a fresh wrapper around the given doc and leaves this instance as it was, so
        /// callers must use the return value.
        /// </summary>
        public virtual ProgressivePrintDoc setDoc(elmevio.sybelia.intf.types.SybeliaProgressivePrintDoc doc)
        {
            SchemaException.ensure(doc != null);
            ProgressivePrintDoc result = new ProgressivePrintDoc(doc);
            return result;
        }

        public override bool Equals(System.Object obj)
        {
            // The type test keeps wrappers from matching objects of other types before eq compares
            // the docs.
            return (obj is ProgressivePrintDoc && this.eq((ProgressivePrintDoc)obj));
        }

        /// <summary>
        /// The reference check short-circuits; otherwise two wrappers are equal when their docs are
        /// equal under the doc type's own eq method.
        /// </summary>
        public virtual bool eq(ProgressivePrintDoc obj)
        {
            bool result = obj != null && (this == obj || ProgressivePrintDoc.eqDoc(this, obj));
            return result;
        }

        private static bool eqDoc(ProgressivePrintDoc o1, ProgressivePrintDoc o2)
        {
            elmevio.sybelia.intf.types.SybeliaProgressivePrintDoc v1 = o1.getDoc();
            elmevio.sybelia.intf.types.SybeliaProgressivePrintDoc v2 = o2.getDoc();
            bool cmp = v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
            return cmp;
        }

        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("doc=");
            buf.append(this.getDoc());
            buf.append("}");
            System.String result = buf.ToString();
            return result;
        }

        /// <summary>
        /// Lazily computes and caches the hash from the doc's GetHashCode, offset by a constant and
        /// XORed into TYPE_HASH. A computed 0 is replaced by TYPE_HASH, because 0 would leave the
        /// cache looking empty and force a recomputation on every call.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashTemp = TYPE_HASH;
                hashTemp ^= doc.GetHashCode() + 0x49283DE8;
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
