/*
 * Tagged union for a fill: a plain color string, an AlphaColor, a Gradient, or transparent.
 * variant holds the case number, 0 to 3 in that order, and value holds the payload, which is null
 * only for transparent. Callers test the case with an is method and then read it with the matching
 * as method, which fails through SchemaException.ensure if the case differs. Equality and hashing
 * combine variant with the payload, and the hash is cached in hash.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace elmevio.sybelia.chart.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FillColor : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 862086016;

        private int hash;

        /// <summary>
        /// Transparent carries no payload, so every createTransparent call returns this single
        /// shared instance.
        /// </summary>
        private static readonly FillColor CONST_TRANSPARENT = new FillColor(3);

        private readonly int variant;

        private readonly object value;

        /// <summary>
        /// Used only for the payload-free transparent case; value stays null.
        /// </summary>
        private FillColor(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Rejects a null payload, so createColor(null), createAlphaColor(null) and
        /// createGradient(null) all fail here.
        /// </summary>
        private FillColor(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static FillColor createColor(string value)
        {
            FillColor newObj = new FillColor(0, (object)value);
            return newObj;
        }

        public static FillColor createAlphaColor(AlphaColor value)
        {
            FillColor newObj = new FillColor(1, (object)value);
            return newObj;
        }

        public static FillColor createGradient(Gradient value)
        {
            FillColor newObj = new FillColor(2, (object)value);
            return newObj;
        }

        public static FillColor createTransparent()
        {
            FillColor retVal = CONST_TRANSPARENT;
            return retVal;
        }

        /// <summary>
        /// Builds the AlphaColor first and wraps it as variant 1.
        /// </summary>
        public static FillColor mkAlphaColor(string color, int alpha)
        {
            FillColor retVal = FillColor.createAlphaColor(AlphaColor.create(color, alpha));
            return retVal;
        }

        /// <summary>
        /// Gradient.create rejects a null color or rect before the result is wrapped as variant 2.
        /// </summary>
        public static FillColor mkGradient(string color1, string color2, Rect rect)
        {
            FillColor retVal = FillColor.createGradient(Gradient.create(color1, color2, rect));
            return retVal;
        }

        public virtual bool isColor()
        {
            bool retVal = this.variant == 0;
            return retVal;
        }

        public virtual string asColor()
        {
            // Reading the payload of the wrong case fails here rather than with a cast error.
            SchemaException.ensure(this.isColor());
            string retVal = (string)this.value;
            return retVal;
        }

        public virtual bool isAlphaColor()
        {
            bool retVal = this.variant == 1;
            return retVal;
        }

        public virtual AlphaColor asAlphaColor()
        {
            SchemaException.ensure(this.isAlphaColor());
            AlphaColor retVal = (AlphaColor)this.value;
            return retVal;
        }

        public virtual bool isGradient()
        {
            bool retVal = this.variant == 2;
            return retVal;
        }

        public virtual Gradient asGradient()
        {
            SchemaException.ensure(this.isGradient());
            Gradient retVal = (Gradient)this.value;
            return retVal;
        }

        public virtual bool isTransparent()
        {
            bool retVal = this.variant == 3;
            return retVal;
        }

        /// <summary>
        /// Returns normally for each of the four known variants and throws through Err.errM for any
        /// other value; the private constructors are only called with 0 to 3.
        /// </summary>
        public virtual void match()
        {
            if (this.isColor())
            {
                return;
            }
            else if (this.isAlphaColor())
            {
                return;
            }
            else if (this.isGradient())
            {
                return;
            }
            else if (this.isTransparent())
            {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Like match, but it also calls the accessor for each payload case, so the variant check
        /// inside each as method runs. The unpacked values are discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isColor())
            {
                this.asColor();
            }
            else if (this.isAlphaColor())
            {
                this.asAlphaColor();
            }
            else if (this.isGradient())
            {
                this.asGradient();
            }
            else if (this.isTransparent())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public override string ToString()
        {
            string retVal;
            if (this.isColor())
            {
                // For example, createColor("red") prints as color(red); the alphaColor and
                // gradient cases wrap the payload's ToString the same way.
                retVal = new StringBuffer().append(new StringBuffer().append("color(").append(this.asColor()).ToString()).append(")").ToString();
            }
            else if (this.isAlphaColor())
            {
                retVal = new StringBuffer().append(new StringBuffer().append("alphaColor(").append((object)this.asAlphaColor()).ToString()).append(")").ToString();
            }
            else if (this.isGradient())
            {
                retVal = new StringBuffer().append(new StringBuffer().append("gradient(").append((object)this.asGradient()).ToString()).append(")").ToString();
            }
            else if (this.isTransparent())
            {
                retVal = "transparent";
            }
            else
            {
                throw SchemaException.err();
            }
            return retVal;
        }

        public virtual bool eq(FillColor obj)
        {
            bool retVal;
            if (obj == null)
            {
                return false;
            }
            else if (this == obj)
            {
                return true;
            }
            // Values are equal only if both the case and the payload match. Payloads use their own
            // Equals, and two transparent values match through the null branch.
            retVal = this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals((object)obj.value));
            return retVal;
        }

        public override bool Equals(object obj)
        {
            bool retVal = obj is FillColor && this.eq((FillColor)obj);
            return retVal;
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Gives each case a distinct seed: 1601 for color, 1523 for alphaColor, 1447 for
                // gradient and 1373 for transparent.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    int prev = h;
                    object val = this.value;
                    // Strings are hashed with StringImpl.hashCode and other payloads with their
                    // own GetHashCode, then XORed into the seed.
                    h = prev ^ (!(val is string) ? val.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string)val));
                }
                else
                {
                    // Transparent has no payload, so the seed is mixed with TYPE_HASH instead,
                    // giving 1373 ^ TYPE_HASH.
                    h ^= TYPE_HASH;
                }
                // A zero result is replaced by TYPE_HASH so that the cache sentinel still means
                // uncomputed.
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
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
