/*
 * Represents one of four text transform choices as an integer code from 0 to 3: lowercase,
 * uppercase, capitalize and none. The private constructor is used for the four shared static
 * instances, and the create methods hand those out, so an instance obtained from them has exactly
 * one is test that returns true. ToString gives the choice's lowercase name, and eq compares
 * codes. The hash is recomputed from the code on each call instead of being cached.
 */
namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types
{
    using ocean.common;
    using schema.runtime.err;
    using java.lang;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TransformText : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1273437868;
        /// <summary>
        /// Shared instances: code 0 is lowercase, 1 is uppercase, 2 is capitalize and 3 is none.
        /// </summary>
        private static readonly TransformText CONST_LOWERCASE = new TransformText(0);
        private static readonly TransformText CONST_UPPERCASE = new TransformText(1);
        private static readonly TransformText CONST_CAPITALIZE = new TransformText(2);
        private static readonly TransformText CONST_NONE = new TransformText(3);
        /// <summary>
        /// The only state of an instance. eq, the is tests and the hash all read this code and
        /// nothing else.
        /// </summary>
        private readonly int variant;

        private TransformText(int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// Returns the shared instance rather than a new object, so repeated calls give the same
        /// reference. The other create methods behave the same way.
        /// </summary>
        public static TransformText createLowercase()
        {
            TransformText r = TransformText.CONST_LOWERCASE;
            return r;
        }

        public static TransformText createUppercase()
        {
            TransformText r = TransformText.CONST_UPPERCASE;
            return r;
        }

        public static TransformText createCapitalize()
        {
            TransformText r = TransformText.CONST_CAPITALIZE;
            return r;
        }

        public static TransformText createNone()
        {
            TransformText r = TransformText.CONST_NONE;
            return r;
        }

        /// <summary>
        /// Checks the cases in order, with empty branches. It throws through Err.errM only for a
        /// code outside 0 to 3, which none of the four shared instances has.
        /// </summary>
        public virtual void match()
        {
            if ((this.isLowercase() != false))
            {
            }
            else
            {
                if ((this.isUppercase() != false))
                {
                }
                else if ((this.isCapitalize() != false))
                {
                }
                else if ((this.isNone() != false))
                {
                }
                else
                {
                    throw Err.errM(this);
                }
            }
        }

        public virtual bool isLowercase()
        {
            bool r = (this.variant == 0);
            return r;
        }

        public virtual bool isUppercase()
        {
            bool r = (this.variant == 1);
            return r;
        }

        public virtual bool isCapitalize()
        {
            bool r = (this.variant == 2);
            return r;
        }

        public virtual bool isNone()
        {
            bool r = (this.variant == 3);
            return r;
        }

        public override string ToString()
        {
            string r;
            if ((this.isLowercase() != false))
            {
                r = "lowercase";
            }
            else
            {
                if ((this.isUppercase() != false))
                {
                    r = "uppercase";
                }
                else if ((this.isCapitalize() != false))
                {
                    r = "capitalize";
                }
                else if ((this.isNone() != false))
                {
                    r = "none";
                }
                else
                {
                    // This branch is reached only for a code outside 0 to 3.
                    throw SchemaException.err();
                }
            }
            
            return r;
        }

        /// <summary>
        /// Compares codes only, and null gives false. Instances that are equal under eq also share
        /// a hash, since both depend only on the code.
        /// </summary>
        public virtual bool eq(TransformText obj)
        {
            bool r;
            if ((obj == null))
            {
                r = false;
            }
            else
            {
                r = (this.variant == obj.variant);
            }
            
            return r;
        }

        public override bool Equals(object obj)
        {
            bool r = ((obj is TransformText) && this.eq((TransformText)obj));
            return r;
        }

        public override int GetHashCode()
        {
            // Values before the XOR: code 0 gives 0*(-79)+1601 = 1601, code 1 gives 1*(-78)+1601 =
            // 1523, code 2 gives 2*(-77)+1601 = 1447, and code 3 gives 3*(-76)+1601 = 1373. These
            // four differ, so the four instances hash differently after the XOR with TYPE_HASH.
            int r = ((this.variant * (this.variant - 79) + 1601) ^ TransformText.TYPE_HASH);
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
