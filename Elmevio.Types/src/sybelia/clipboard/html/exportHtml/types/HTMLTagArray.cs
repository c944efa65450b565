/*
 * An ordered list of HTMLTag values held in one ObjectArray. add, put, insert, remove and move
 * return a new HTMLTagArray that wraps the array the matching ObjectArray call returns, while
 * size, get and find read through to the array. Equality and GetHashCode come straight from the
 * array, and ToString prints each tag in brackets.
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
    public class HTMLTagArray : ImmObject
    {
        /// <summary>
        /// Shared empty list; new HTMLTagArray() also starts from ObjectArray.ZERO.
        /// </summary>
        public static readonly HTMLTagArray EMPTY = new HTMLTagArray();
        /// <summary>
        /// Readonly, so an HTMLTagArray never points at a different array after construction.
        /// </summary>
        private readonly ObjectArray arr;
        
        private HTMLTagArray(ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public HTMLTagArray() : 
                this(ObjectArray.ZERO)
        {
        }
        
        public virtual bool eq(HTMLTagArray obj)
        {
            // eq reads obj.arr directly, so it needs a non-null argument; Equals does the null and
            // type check first.
            bool retval = this.arr.Equals(obj.arr);
            return retval;
        }
        
        public override bool Equals(System.Object obj)
        {
            bool retval = obj is HTMLTagArray && this.eq((HTMLTagArray)obj);
            return retval;
        }
        
        public virtual int size()
        {
            int retval = this.arr.size();
            return retval;
        }
        
        public virtual HTMLTagArray add(HTMLTag elem)
        {
            
// Nulls are refused before the array call, so lists built through add, put and insert contain no
// null tags.
SchemaException.ensure(elem != null);
            HTMLTagArray retval = new HTMLTagArray(this.arr.add(elem));
            return retval;
        }
        
        public virtual HTMLTagArray put(int i, HTMLTag elem)
        {
            
SchemaException.ensure(elem != null);
            HTMLTagArray retval = new HTMLTagArray(this.arr.put(i, elem));
            return retval;
        }
        
        public virtual HTMLTagArray insert(int pos, HTMLTag elem)
        {
            
SchemaException.ensure(elem != null);
            HTMLTagArray retval = new HTMLTagArray(this.arr.insert(pos, elem));
            return retval;
        }
        
        public virtual HTMLTagArray remove(int index)
        {
            // remove and move take no element, so no null check applies; handling of the index is
            // left entirely to ObjectArray.
            HTMLTagArray retval = new HTMLTagArray(this.arr.remove(index));
            return retval;
        }
        
        public virtual HTMLTagArray move(int oldpos, int newpos)
        {
            HTMLTagArray retval = new HTMLTagArray(this.arr.move(oldpos, newpos));
            return retval;
        }
        
        public virtual HTMLTagArray concat(HTMLTagArray obj)
        {
            // Starts from this and appends obj's tags one at a time via add, so the result keeps
            // this list's order followed by obj's; with an empty obj the same instance comes back.
            HTMLTagArray res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            
            return res;
        }
        
        public virtual HTMLTag get(int ix)
        {
            // The cast to HTMLTag holds for elements stored through this class, since add, put and
            // insert accept only HTMLTag.
            HTMLTag retval = (HTMLTag)this.arr.get(ix);
            return retval;
        }
        
        public virtual int find(HTMLTag elem)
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
                // Each tag is appended by its own ToString, so a single tag shows as [{name=...,
                // params=..., kind=...}].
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
            int retval = this.arr.GetHashCode();
            return retval;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual System.Object MemberwiseClone()
        {
            // Any result of ObjectImpl.clone is ignored; the returned copy comes from
            // base.MemberwiseClone and shares arr with this instance.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
