/*
 * Holds an ordered list of CSSParam values inside one ObjectArray. Each list operation returns a
 * new CSSParams instead of changing this one: add, put, insert, remove and move pass the call to
 * the array and wrap whatever array it returns. Reads (size, get, find) go straight to the array,
 * and get casts each element back to CSSParam. Equality and hashing are delegated to the array, so
 * two lists compare by their arrays, and ToString renders the elements between brackets.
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
    public class CSSParams : ImmObject
    {
        /// <summary>
        /// Shared empty list built over ObjectArray.ZERO, the same starting array the public
        /// constructor uses.
        /// </summary>
        public static readonly CSSParams EMPTY = new CSSParams();
        /// <summary>
        /// Never reassigned after construction; every "change" builds a fresh wrapper around the
        /// array returned by the matching ObjectArray call.
        /// </summary>
        private readonly ObjectArray arr;
        
        private CSSParams(ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public CSSParams() : 
                this(ObjectArray.ZERO)
        {
        }
        
        public virtual bool eq(CSSParams obj)
        {
            bool retval = this.arr.Equals(obj.arr);
            return retval;
        }
        
        public override bool Equals(System.Object obj)
        {
            // The type test runs before eq, so null or any non-CSSParams argument gives false
            // without touching obj.arr.
            bool retval = obj is CSSParams && this.eq((CSSParams)obj);
            return retval;
        }
        
        public virtual int size()
        {
            int retval = this.arr.size();
            return retval;
        }
        
        public virtual CSSParams add(CSSParam elem)
        {
            
// Null elements are rejected here, before the array is consulted, so a list built only through
// add, put and insert holds no nulls.
SchemaException.ensure(elem != null);
            CSSParams retval = new CSSParams(this.arr.add(elem));
            return retval;
        }
        
        public virtual CSSParams put(int i, CSSParam elem)
        {
            
SchemaException.ensure(elem != null);
            CSSParams retval = new CSSParams(this.arr.put(i, elem));
            return retval;
        }
        
        public virtual CSSParams insert(int pos, CSSParam elem)
        {
            
SchemaException.ensure(elem != null);
            CSSParams retval = new CSSParams(this.arr.insert(pos, elem));
            return retval;
        }
        
        public virtual CSSParams remove(int index)
        {
            CSSParams retval = new CSSParams(this.arr.remove(index));
            return retval;
        }
        
        public virtual CSSParams move(int oldpos, int newpos)
        {
            CSSParams retval = new CSSParams(this.arr.move(oldpos, newpos));
            return retval;
        }
        
        public virtual CSSParams concat(CSSParams obj)
        {
            // Each element of obj goes through add in order, so every step makes one intermediate
            // list and re-checks for null; an empty obj returns this very instance. Example: [a]
            // concat [b, c] adds b and then c, giving [a, b, c].
            CSSParams res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            
            return res;
        }
        
        public virtual CSSParam get(int ix)
        {
            CSSParam retval = (CSSParam)this.arr.get(ix);
            return retval;
        }
        
        public virtual int find(CSSParam elem)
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
                buf.append(this.get(i));
                // The separator goes only between elements: two elements render as "[x, y]" and an
                // empty list as "[]".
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
        
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // Any result of ObjectImpl.clone is ignored; the copy handed back comes from
            // base.MemberwiseClone, a shallow copy that shares arr with this instance.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
