/*
 * Represents one entry of a paragraph line list as a two-case tagged value. Variant 0 is a page
 * break that carries no value, and variant 1 is a line that carries a non-null Tokens. All page
 * breaks share the single CONST_PAGEBR instance, while createLine allocates a new object on each
 * call. Callers test the case with isPagebr or isLine before unpacking with asLine. Equality
 * compares variant and then value, and GetHashCode caches its result in the hash field.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

namespace elmevio.sybelia.sybelia_doc
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParLine
        : schema.runtime.datatypes.ImmObject
    {
        private static readonly int TYPE_HASH = 870528021;
        private int hash;
        /// <summary>
        /// Shared page-break instance; because createPagebr always returns it, eq on two page
        /// breaks succeeds at the reference check.
        /// </summary>
        private static readonly sybelia.sybelia_doc.ParLine CONST_PAGEBR = new sybelia.sybelia_doc.ParLine(0);
        private readonly int variant;
        private readonly object value;

        private ParLine(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Used only for cases that carry data; a null value fails the ensure, so createLine(null)
        /// is rejected.
        /// </summary>
        private ParLine(int variant, object value)
        {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static sybelia.sybelia_doc.ParLine createPagebr()
        {
            return sybelia.sybelia_doc.ParLine.CONST_PAGEBR;
        }

        public static sybelia.sybelia_doc.ParLine createLine(sybelia.sybelia_doc.Tokens value)
        {
            return new sybelia.sybelia_doc.ParLine(1, value);
        }

        public virtual bool isPagebr()
        {
            return this.variant == 0;
        }

        public virtual bool isLine()
        {
            return this.variant == 1;
        }

        public virtual sybelia.sybelia_doc.Tokens asLine()
        {
            // On a page break this fails the ensure instead of returning null.
            schema.runtime.err.SchemaException.ensure(this.isLine());
            return (sybelia.sybelia_doc.Tokens)this.value;
        }

        public virtual void match()
        {
            if (this.isPagebr())
            {
            }
            else if (this.isLine())
            {
            }
            else
            {
                // The private constructors are reached only through createPagebr and createLine,
                // which use variants 0 and 1, so instances they build never land here.
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            if (this.isPagebr())
            {
            }
            else if (this.isLine())
            {
                // Called only for the ensure inside asLine; the unpacked Tokens is not kept.
                this.asLine();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public override string ToString()
        {
            return this.isPagebr() ? "pagebr" : this.isLine() ? new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("line(").append(this.asLine()).ToString()).append(")").ToString() : throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(sybelia.sybelia_doc.ParLine obj)
        {
            return obj != null && (this == obj || this.variant == obj.variant && (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value))));
        }

        public override bool Equals(object obj)
        {
            return obj is sybelia.sybelia_doc.ParLine && this.eq((sybelia.sybelia_doc.ParLine)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // The seed depends on the variant: 0 gives 0*(0-79)+1601 = 1601, and 1 gives
                // 1*(1-79)+1601 = 1523.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    object o = this.value;
                    // Strings hash through StringImpl.hashCode instead of their .NET GetHashCode.
                    h = h ^ (!(o is string) ? o.GetHashCode() : StringImpl.hashCode((string)o));
                }
                else
                    h = h ^ sybelia.sybelia_doc.ParLine.TYPE_HASH;
                // Zero means the hash has not been computed yet, so a computed zero is stored as
                // TYPE_HASH to keep the cache from recomputing on every call.
                this.hash = h == 0 ? sybelia.sybelia_doc.ParLine.TYPE_HASH : h;
            }
            return this.hash;
        }

        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
