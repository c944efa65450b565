/*
 * An ordered list of HTMLTagContent lists, one level above HTMLTagContent, stored in a single
 * ObjectArray. Every operation that alters the list (add, put, insert, remove, move, concat)
 * returns a new HTMLTagContents around the array returned by the ObjectArray call and leaves this
 * one as it was, and size, get and find read through. Equals, eq and GetHashCode all defer to the
 * array, and ToString joins each inner list's own bracketed text.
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
    public class HTMLTagContents : ImmObject
    {
        /// <summary>
        /// Shared empty instance over ObjectArray.ZERO, matching what new HTMLTagContents() builds.
        /// </summary>
        public static readonly HTMLTagContents EMPTY = new HTMLTagContents();
        private readonly ObjectArray arr;
        
        private HTMLTagContents(ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public HTMLTagContents() : 
                this(ObjectArray.ZERO)
        {
        }
        
        public virtual bool eq(HTMLTagContents obj)
        {
            // Compares the wrapped arrays only; obj must not be null here, while Equals screens
            // out null and other types.
            bool retval = this.arr.Equals(obj.arr);
            return retval;
        }
        
        public override bool Equals(System.Object obj)
        {
            bool retval = obj is HTMLTagContents && this.eq((HTMLTagContents)obj);
            return retval;
        }
        
        public virtual int size()
        {
            int retval = this.arr.size();
            return retval;
        }
        
        public virtual HTMLTagContents add(HTMLTagContent elem)
        {
            
// Null inner lists are refused before the array call, though an empty HTMLTagContent is accepted
// as an element.
SchemaException.ensure(elem != null);
            HTMLTagContents retval = new HTMLTagContents(this.arr.add(elem));
            return retval;
        }
        
        public virtual HTMLTagContents put(int i, HTMLTagContent elem)
        {
            
SchemaException.ensure(elem != null);
            // The index goes unchanged to ObjectArray.put, so its range rules are that class's.
            HTMLTagContents retval = new HTMLTagContents(this.arr.put(i, elem));
            return retval;
        }
        
        public virtual HTMLTagContents insert(int pos, HTMLTagContent elem)
        {
            
SchemaException.ensure(elem != null);
            HTMLTagContents retval = new HTMLTagContents(this.arr.insert(pos, elem));
            return retval;
        }
        
        public virtual HTMLTagContents remove(int index)
        {
            HTMLTagContents retval = new HTMLTagContents(this.arr.remove(index));
            return retval;
        }
        
        public virtual HTMLTagContents move(int oldpos, int newpos)
        {
            HTMLTagContents retval = new HTMLTagContents(this.arr.move(oldpos, newpos));
            return retval;
        }
        
        public virtual HTMLTagContents concat(HTMLTagContents obj)
        {
            // Folds obj into this through add, one inner list per step, each step producing a new
            // instance; an empty obj returns this instance.
            HTMLTagContents res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            
            return res;
        }
        
        public virtual HTMLTagContent get(int ix)
        {
            // The cast holds for anything stored through add, put or insert, which accept only
            // HTMLTagContent.
            HTMLTagContent retval = (HTMLTagContent)this.arr.get(ix);
            return retval;
        }
        
        public virtual int find(HTMLTagContent elem)
        {
            int retval = this.arr.find(elem);
            return retval;
        }
        
        public override string ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                // Output nests brackets: one inner list holding text(a) prints as [[text(a)]].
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
            // Hashing the array matches eq, which also compares only the arrays.
            int retval = this.arr.GetHashCode();
            return retval;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // Any result of ObjectImpl.clone is ignored; base.MemberwiseClone returns a shallow
            // copy sharing arr.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
