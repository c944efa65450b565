/*
 * An ordered list of HTMLTagContentElem items (text, style text or nested tags) stored in one
 * ObjectArray; HTMLTagKind.createContent takes one of these as the body of a tag. Changing
 * operations (add, put, insert, remove, move, concat) leave this list as it is and return a new
 * HTMLTagContent around the array the ObjectArray call returns, and size, get and find read
 * through. Equality and hashing are those of the array, and ToString lists each item's own
 * ToString between brackets.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;

namespace elmevio.sybelia.clipboard.html.exportHtml.types
{
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HTMLTagContent : ImmObject
    {
        /// <summary>
        /// Shared empty content list, wrapping ObjectArray.ZERO just as the public constructor
        /// does.
        /// </summary>
        public static readonly HTMLTagContent EMPTY = new HTMLTagContent();
        private readonly ObjectArray arr;
        
        private HTMLTagContent(ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public HTMLTagContent() : 
                this(ObjectArray.ZERO)
        {
        }
        
        public virtual bool eq(HTMLTagContent obj)
        {
            // Compares only the wrapped arrays, so obj must be non-null; Equals screens out null
            // and other types before calling this.
            bool retval = this.arr.Equals(obj.arr);
            return retval;
        }
        
        public override bool Equals(System.Object obj)
        {
            bool retval = obj is HTMLTagContent && this.eq((HTMLTagContent)obj);
            return retval;
        }
        
        public virtual int size()
        {
            int retval = this.arr.size();
            return retval;
        }
        
        public virtual HTMLTagContent add(HTMLTagContentElem elem)
        {
            
// Null items are refused here; an item also cannot carry a null payload, since the
// HTMLTagContentElem constructor checks that.
SchemaException.ensure(elem != null);
            HTMLTagContent retval = new HTMLTagContent(this.arr.add(elem));
            return retval;
        }
        
        public virtual HTMLTagContent put(int i, HTMLTagContentElem elem)
        {
            
SchemaException.ensure(elem != null);
            HTMLTagContent retval = new HTMLTagContent(this.arr.put(i, elem));
            return retval;
        }
        
        public virtual HTMLTagContent insert(int pos, HTMLTagContentElem elem)
        {
            
SchemaException.ensure(elem != null);
            // The position is passed unchanged to ObjectArray.insert, so its valid range is
            // whatever that class accepts.
            HTMLTagContent retval = new HTMLTagContent(this.arr.insert(pos, elem));
            return retval;
        }
        
        public virtual HTMLTagContent remove(int index)
        {
            HTMLTagContent retval = new HTMLTagContent(this.arr.remove(index));
            return retval;
        }
        
        public virtual HTMLTagContent move(int oldpos, int newpos)
        {
            HTMLTagContent retval = new HTMLTagContent(this.arr.move(oldpos, newpos));
            return retval;
        }
        
        public virtual HTMLTagContent concat(HTMLTagContent obj)
        {
            // Appends obj's items one by one through add; for example, [text(a)] concat [text(b)]
            // yields [text(a), text(b)], and an empty obj returns this instance unchanged.
            HTMLTagContent res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            
            return res;
        }
        
        public virtual HTMLTagContentElem get(int ix)
        {
            // The cast holds for items stored via add, put or insert, which accept only
            // HTMLTagContentElem.
            HTMLTagContentElem retval = (HTMLTagContentElem)this.arr.get(ix);
            return retval;
        }
        
        public virtual int find(HTMLTagContentElem elem)
        {
            // Lookup is left to ObjectArray.find, including what it returns when elem is absent.
            int retval = this.arr.find(elem);
            return retval;
        }
        
        public override string ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                // Items print as their own ToString, so a list with one text item reads
                // [text(hello)].
                buf.append(this.get(i));
                if (i < this.size() - 1)
                {
                    buf.append(", ");
                }
            }
            
            buf.append("]");
            string retval = buf.ToString();
            return retval;
        }
        
        public override int GetHashCode()
        {
            // Hashing the array keeps GetHashCode in step with eq, which also compares the arrays.
            int retval = this.arr.GetHashCode();
            return retval;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // Any result of ObjectImpl.clone is ignored; base.MemberwiseClone supplies a shallow
            // copy that shares arr.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
