/*
 * Says what kind of tag an HTMLTag is, as a two-case union: variant 0 wraps an HTMLTagContent, the
 * list of items inside the tag, and variant 1, begin, carries nothing. createContent makes a new
 * value each time, while createBegin hands back the single CONST_BEGIN instance. Callers use
 * isContent and isBegin to pick the case and asContent to reach the list. eq, GetHashCode and
 * ToString follow the same variant-and-value layout as HTMLTagContentElem.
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
    public class HTMLTagKind : ImmObject
    {
        private const int TYPE_HASH = 2126169123;
        private int hash;
        /// <summary>
        /// The only begin instance: the one-argument constructor is used nowhere else, so every
        /// begin kind is this object and compares true through the reference check in eq.
        /// </summary>
        private static readonly HTMLTagKind CONST_BEGIN = new HTMLTagKind(1);
        private readonly int variant;
        /// <summary>
        /// Holds the HTMLTagContent for variant 0 and stays null for begin.
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// Used only for CONST_BEGIN; it skips the non-null check because begin has no payload.
        /// </summary>
        private HTMLTagKind(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        private HTMLTagKind(int variant, object value)
        {
            this.hash = 0;
            
// Content kinds must carry a list, so createContent(null) fails here, while
// createContent(HTMLTagContent.EMPTY) passes, since only null is refused.
SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static HTMLTagKind createContent(HTMLTagContent value)
        {
            HTMLTagKind retval = new HTMLTagKind(0, value);
            return retval;
        }
        
        public static HTMLTagKind createBegin()
        {
            HTMLTagKind retval = HTMLTagKind.CONST_BEGIN;
            return retval;
        }
        
        public virtual bool isContent()
        {
            bool retval = this.variant == 0;
            return retval;
        }
        
        public virtual HTMLTagContent asContent()
        {
            
// asContent on begin fails this check; begin has no as method because it has nothing to return.
SchemaException.ensure(this.isContent());
            HTMLTagContent retval = (HTMLTagContent)this.value;
            return retval;
        }
        
        public virtual bool isBegin()
        {
            bool retval = this.variant == 1;
            return retval;
        }
        
        /// <summary>
        /// The branches are empty; only a variant other than 0 or 1 has an effect, the Err.errM
        /// throw.
        /// </summary>
        public virtual void match()
        {
            if (this.isContent())
            {
                
            }
            else if (this.isBegin())
            {
                
            }
            else
            {
                throw Err.errM(this);
            }
            
        }
        
        public virtual void matchUnpack()
        {
            if (this.isContent())
            {
                // The content list is read, which re-checks the variant, and then dropped; begin
                // has no payload, so its branch does nothing.
                this.asContent();
            }
            else if (this.isBegin())
            {
                
            }
            else
            {
                throw Err.errM(this);
            }
            
        }
        
        public override string ToString()
        {
            string retval;
            if (this.isContent())
            {
                // Content renders as content(...) around the list's bracketed text, e.g.
                // content([text(a)]), while begin is just the word begin.
                retval = new StringBuffer().append(new StringBuffer().append("content(").append(this.asContent()).ToString()).append(")").ToString();
            }
            else if (this.isBegin())
            {
                retval = "begin";
            }
            else
            {
                throw SchemaException.err();
            }
            
            return retval;
        }
        
        public virtual bool eq(HTMLTagKind obj)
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
                // Two begin kinds have null values and the same variant, so they are equal; two
                // content kinds are equal when their HTMLTagContent lists are Equals.
                bool retval = this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
                return retval;
            }
            
        }
        
        public override bool Equals(System.Object obj)
        {
            bool retval = obj is HTMLTagKind && this.eq((HTMLTagKind)obj);
            return retval;
        }
        
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Begin has variant 1, so its base is 1*(1-79)+1601 = 1523, which is then XORed
                // with TYPE_HASH because its value is null; content starts at 1601 and XORs in the
                // list's hash.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    System.Object o = this.value;
                    h ^= (!(o is string)?o.GetHashCode():StringImpl.hashCode((string)o));
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                
                // 0 is reserved to mean not yet computed, so TYPE_HASH replaces a zero result.
                this.hash = h != 0?h:TYPE_HASH;
            }
            
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual System.Object MemberwiseClone()
        {
            // Any result of ObjectImpl.clone is ignored; base.MemberwiseClone gives a shallow copy
            // that shares the content list.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
