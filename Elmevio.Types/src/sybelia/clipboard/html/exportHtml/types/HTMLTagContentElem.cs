/*
 * A tagged union for one piece of tag content, kept as an int variant plus one object value:
 * variant 0 holds a string of text, 1 a StyleTagText and 2 a nested HTMLTag. The create functions
 * fix the variant, the mk helpers first build the StyleTagText or HTMLTag from its parts, and the
 * constructor refuses a null value. Callers test the case with isText, isStyleTagText or isTag and
 * then read it with the matching as method, which checks the variant again. Equality needs the
 * same variant and equal values, and the hash mixes both and is cached.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;

namespace elmevio.sybelia.clipboard.html.exportHtml.types
{
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using ocean.common;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HTMLTagContentElem : ImmObject
    {
        /// <summary>
        /// Stored when the computed hash is 0; it is also the mix-in for a null value, which the
        /// constructor does not allow here.
        /// </summary>
        private const int TYPE_HASH = 668850233;
        /// <summary>
        /// Filled on first use by GetHashCode; 0 means not yet computed.
        /// </summary>
        private int hash;
        /// <summary>
        /// 0 = text, 1 = StyleTagText, 2 = HTMLTag; each is/as pair and each branch of match,
        /// ToString and eq keys off this number.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        
        private HTMLTagContentElem(int variant, object value)
        {
            this.hash = 0;
            
// Every variant must carry a payload, so createText(null) fails here rather than later in asText.
SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static HTMLTagContentElem createText(string value)
        {
            HTMLTagContentElem retval = new HTMLTagContentElem(0, value);
            return retval;
        }
        
        public static HTMLTagContentElem createStyleTagText(StyleTagText value)
        {
            HTMLTagContentElem retval = new HTMLTagContentElem(1, value);
            return retval;
        }
        
        public static HTMLTagContentElem createTag(HTMLTag value)
        {
            HTMLTagContentElem retval = new HTMLTagContentElem(2, value);
            return retval;
        }
        
        /// <summary>
        /// Builds the StyleTagText from defs through StyleTagText.create, then wraps it as variant
        /// 1.
        /// </summary>
        public static HTMLTagContentElem mkStyleTagText(StyleTagDefs defs)
        {
            HTMLTagContentElem retval = HTMLTagContentElem.createStyleTagText(StyleTagText.create(defs));
            return retval;
        }
        
        /// <summary>
        /// Builds the HTMLTag with HTMLTag.create, whose null checks on name, params and kind run
        /// before the tag is wrapped as variant 2.
        /// </summary>
        public static HTMLTagContentElem mkTag(string name, HTMLTagParams @params, HTMLTagKind kind)
        {
            HTMLTagContentElem retval = HTMLTagContentElem.createTag(HTMLTag.create(name, @params, kind));
            return retval;
        }
        
        public virtual bool isText()
        {
            bool retval = this.variant == 0;
            return retval;
        }
        
        public virtual string asText()
        {
            
// Reading the wrong case fails this check instead of reaching the cast, for example asText on an
// element made by createTag.
SchemaException.ensure(this.isText());
            string retval = (string)this.value;
            return retval;
        }
        
        public virtual bool isStyleTagText()
        {
            bool retval = this.variant == 1;
            return retval;
        }
        
        public virtual StyleTagText asStyleTagText()
        {
            
SchemaException.ensure(this.isStyleTagText());
            StyleTagText retval = (StyleTagText)this.value;
            return retval;
        }
        
        public virtual bool isTag()
        {
            bool retval = this.variant == 2;
            return retval;
        }
        
        public virtual HTMLTag asTag()
        {
            
SchemaException.ensure(this.isTag());
            HTMLTag retval = (HTMLTag)this.value;
            return retval;
        }
        
        /// <summary>
        /// The branches are empty, so the only effect is the Err.errM throw when the variant is
        /// outside 0 to 2.
        /// </summary>
        public virtual void match()
        {
            if (this.isText())
            {
                
            }
            else if (this.isStyleTagText())
            {
                
            }
            else if (this.isTag())
            {
                
            }
            else
            {
                throw Err.errM(this);
            }
            
        }
        
        /// <summary>
        /// Each as call re-checks the variant and its result is dropped; the method only confirms
        /// that the payload can be read for the current case.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isText())
            {
                this.asText();
            }
            else if (this.isStyleTagText())
            {
                this.asStyleTagText();
            }
            else if (this.isTag())
            {
                this.asTag();
            }
            else
            {
                throw Err.errM(this);
            }
            
        }
        
        public override string ToString()
        {
            string retval;
            if (this.isText())
            {
                // Builds text(...), styleTagText(...) or tag(...) around the payload's own text;
                // createText("hi") prints as text(hi).
                retval = new StringBuffer().append(new StringBuffer().append("text(").append(this.asText()).ToString()).append(")").ToString();
            }
            else if (this.isStyleTagText())
            {
                retval = new StringBuffer().append(new StringBuffer().append("styleTagText(").append(this.asStyleTagText()).ToString()).append(")").ToString();
            }
            else if (this.isTag())
            {
                retval = new StringBuffer().append(new StringBuffer().append("tag(").append(this.asTag()).ToString()).append(")").ToString();
            }
            else
            {
                throw SchemaException.err();
            }
            
            return retval;
        }
        
        public virtual bool eq(HTMLTagContentElem obj)
        {
            if (obj == null)
            {
                bool retval = false;
                return retval;
            }
            else if (object.ReferenceEquals(this, obj))
            {
                bool retval = true;
                return retval;
            }
            else
            {
                // Both the variant and the payload must match: createText("a") equals another
                // createText("a") by string equality, while a text element and a tag element never
                // compare equal.
                bool retval = this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
                return retval;
            }
            
        }
        
        public override bool Equals(System.Object obj)
        {
            bool retval = obj is HTMLTagContentElem && this.eq((HTMLTagContentElem)obj);
            return retval;
        }
        
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // The base depends only on the variant: 0 gives 1601, 1 gives 1*(1-79)+1601 =
                // 1523, and 2 gives 2*(2-79)+1601 = 1447, so equal payloads in different variants
                // still tend to hash differently.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    System.Object o = this.value;
                    // Strings hash through StringImpl.hashCode rather than the .NET string hash;
                    // other payloads use their own GetHashCode.
                    h ^= (!(o is string)?o.GetHashCode():StringImpl.hashCode((string)o));
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                
                // Zero is kept as the "not computed" marker, so a zero result is replaced by
                // TYPE_HASH.
                this.hash = h != 0?h:TYPE_HASH;
            }
            
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual System.Object MemberwiseClone()
        {
            // Any result of ObjectImpl.clone is ignored; the copy comes from base.MemberwiseClone
            // and shares the same payload object.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
