/*
 * Pairs an optional VariantText with an optional TransformText in an immutable value object. Both
 * set methods return a new instance with one side replaced. Equality treats matching nulls as
 * equal and otherwise uses each side's eq, which compares variant codes. The hash is computed once
 * from both sides and then cached.
 */
namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types
{
    using ocean.common;
    using java.lang;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TextTransform : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 2126510239;
        /// <summary>
        /// Cached hash, which stays 0 until GetHashCode first runs.
        /// </summary>
        private int hash;
        private readonly VariantText variantText;
        private readonly TransformText transformText;

        private TextTransform(VariantText  variantText,
          TransformText transformText)
        {
            this.hash = 0;
            this.variantText = variantText;
            this.transformText = transformText;
        }

        /// <summary>
        /// Either argument may be null. create(null, null) gives a transform with both parts
        /// absent, and it equals any other transform built from two nulls.
        /// </summary>
        public static TextTransform create(VariantText variantTextOrNull,
            TransformText transformTextOrNull)
        {
            TextTransform obj = new TextTransform(variantTextOrNull, transformTextOrNull);
            return obj;
        }

        public virtual VariantText tryGetVariantText()
        {
            VariantText r = this.variantText;
            return r;
        }

        public virtual TransformText tryGetTransformText()
        {
            TransformText r = this.transformText;
            return r;
        }

        /// <summary>
        /// Returns a new transform with the variant part replaced, leaving this one unchanged.
        /// setTransformText does the same for the other part.
        /// </summary>
        public virtual TextTransform setVariantText(VariantText variantTextOrNull)
        {
            TextTransform r = new TextTransform(variantTextOrNull, this.transformText);
            return r;
        }

        public virtual TextTransform setTransformText(TransformText transformTextOrNull)
        {
            TextTransform r = new TextTransform(this.variantText, transformTextOrNull);
            return r;
        }

        public override bool Equals(object obj)
        {
            bool r = ((obj is TextTransform) && this.eq((TextTransform)obj));
            return r;
        }

        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise both parts must match, and
        /// the variant part is checked first.
        /// </summary>
        public virtual bool eq(TextTransform obj)
        {
            bool r;
            if ((obj == null))
            {
                r = false;
            }
            else
            {
                if ((object)(this) == (object)(obj))
                {
                    r = true;
                }
                else
                {
                    r = (TextTransform.eqVariantText(this, obj) 
                                && TextTransform.eqTransformText(this, obj));
                }
            }
            
            return r;
        }

        private static bool eqVariantText(TextTransform o1, TextTransform o2)
        {
            VariantText v1 = o1.tryGetVariantText();
            VariantText v2 = o2.tryGetVariantText();
            // Both null is equal, one null is unequal, and otherwise the part's eq compares the
            // codes.
            bool r = ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
            return r;
        }

        private static bool eqTransformText(TextTransform o1, TextTransform o2)
        {
            TransformText v1 = o1.tryGetTransformText();
            TransformText v2 = o2.tryGetTransformText();
            bool r = ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
            return r;
        }

        public override string ToString()
        {
            StringBuffer v1 = new StringBuffer();
            v1.append("{");
            v1.append("variantText=");
            // Each part prints through its own ToString, or as "null" when missing. For example,
            // the output can be {variantText=smallcaps, transformText=uppercase}.
            v1.append(this.tryGetVariantText());
            v1.append(", ");
            v1.append("transformText=");
            v1.append(this.tryGetTransformText());
            v1.append("}");
            string r = v1.ToString();
            return r;
        }

        public override int GetHashCode()
        {
            // The hash is computed once, and a null part contributes only its constant. A zero
            // result is replaced by TYPE_HASH, so 0 stays the "not computed" marker.
            if ((this.hash == 0))
            {
                int val = TextTransform.TYPE_HASH;
                val = (val ^ ((this.variantText != null) ? (this.variantText.GetHashCode() 
                            + -2104883198) : -2104883198));
                val = (val ^ ((this.transformText != null) ? (this.transformText.GetHashCode()
                            + -385471639) : -385471639));
                this.hash = ((val != 0) ? val : TextTransform.TYPE_HASH);
            }
            
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // The value from ObjectImpl.clone is not used. The returned object comes from
            // base.MemberwiseClone.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
