/*
 * Represents one of two text variant choices, smallcaps or normal, as an integer code 0 or 1 held
 * by two shared static instances. The create methods return those instances, and the is tests and
 * match read the code. ToString names the choice, while eq, Equals and GetHashCode depend on the
 * code alone.
 */
namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types
{
    using ocean.common;
    using schema.runtime.err;
    using java.lang;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VariantText : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 733815308;
        /// <summary>
        /// Code 0 is smallcaps and code 1 is normal.
        /// </summary>
        private static readonly VariantText CONST_SMALLCAPS = new VariantText(0);
        private static readonly VariantText CONST_NORMAL = new VariantText(1);
        private readonly int variant;

        private VariantText(int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// Returns the shared instance, so every call yields the same reference. createNormal
        /// behaves the same way.
        /// </summary>
        public static VariantText createSmallcaps()
        {
            VariantText r = VariantText.CONST_SMALLCAPS;
            return r;
        }

        public static VariantText createNormal()
        {
            VariantText r = VariantText.CONST_NORMAL;
            return r;
        }

        /// <summary>
        /// Throws through Err.errM only for a code other than 0 or 1, which neither shared instance
        /// has.
        /// </summary>
        public virtual void match()
        {
            if ((this.isSmallcaps() != false))
            {
            }
            else
            {
                if ((this.isNormal() != false))
                {
                }
                else
                {
                    throw Err.errM(this);
                }
            }
        }

        public virtual bool isSmallcaps()
        {
            bool r = (this.variant == 0);
            return r;
        }

        public virtual bool isNormal()
        {
            bool r = (this.variant == 1);
            return r;
        }

        public override string ToString()
        {
            string r;
            if ((this.isSmallcaps() != false))
            {
                r = "smallcaps";
            }
            else
            {
                if ((this.isNormal() != false))
                {
                    r = "normal";
                }
                else
                {
                    throw SchemaException.err();
                }
            }
            
            return r;
        }

        public virtual bool eq(VariantText obj)
        {
            bool r;
            if ((obj == null))
            {
                r = false;
            }
            else
            {
                // Compares codes only, and null gives false.
                r = (this.variant == obj.variant);
            }
            
            return r;
        }

        public override bool Equals(object obj)
        {
            bool r = ((obj is VariantText) && this.eq((VariantText)obj));
            return r;
        }

        public override int GetHashCode()
        {
            // Code 0 gives 1601 and code 1 gives 1*(-78)+1601 = 1523 before the XOR with
            // TYPE_HASH, so the two instances hash differently.
            int r = ((this.variant * (this.variant - 79) + 1601) ^ VariantText.TYPE_HASH);
            return r;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
