/*
 * Wraps a ListObjectArray as an immutable list of GCellRgn values. add checks the element, then
 * wraps the array returned by ListObjectArray.add in a new GCellRgns, so callers chain adds
 * starting from EMPTY or the public constructor. Equality and hashing both defer to the wrapped
 * array, which keeps the two consistent.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

namespace elmevio.sybelia.sybelia_doc
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GCellRgns : ImmObject
    {
        /// <summary>
        /// Shared empty list over ListObjectArray.ZERO, built the same way as new GCellRgns().
        /// </summary>
        public static readonly GCellRgns EMPTY = new GCellRgns();
        
        /// <summary>
        /// Backing array, set once in the constructor and never reassigned.
        /// </summary>
        private readonly ListObjectArray arr;
        
        private GCellRgns(ListObjectArray arr)
        {
            this.arr = arr;
        }
        
        public GCellRgns() : this(ListObjectArray.ZERO)
        {
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true; otherwise ListObjectArray.Equals
        /// decides on the two arrays.
        /// </summary>
        public virtual bool eq(GCellRgns obj)
        {
            bool __return__;
            
            if (((object)obj) == null)
            {
                __return__ = false;
            }
            else
            {
                if (((object)this) == ((object)obj))
                {
                    __return__ = true;
                }
                else
                {
                    __return__ = arr.Equals(obj.arr);
                }
            }
            
            return __return__;
        }
        
        public override bool Equals(object obj)
        {
            bool __return__;
            
            __return__ = 0 != ((obj is GCellRgns) && eq((GCellRgns)obj)?1:0);
            
            return __return__;
        }
        
        public virtual int size()
        {
            int __return__;
            
            __return__ = arr.size();
            
            return __return__;
        }
        
        /// <summary>
        /// The receiver keeps its own array reference, so the added element is reached only through
        /// the returned GCellRgns.
        /// </summary>
        public virtual GCellRgns add(GCellRgn elem)
        {
            GCellRgns __return__;
            
            schema.runtime.err.SchemaException.ensure((elem != null?1:0) != 0);
            
            __return__ = new GCellRgns(arr.add(elem));
            
            return __return__;
        }
        
        public virtual GCellRgn get(int ix)
        {
            GCellRgn __return__;
            
            // Index checking is left to ListObjectArray.get; the entry is cast to GCellRgn.
            __return__ = ((GCellRgn)(arr.get(ix)));
            
            return __return__;
        }
        
        public override string ToString()
        {
            string __return__;
            
            StringBuffer buf = new StringBuffer();
            
            buf.append("[");
            
            // The comma goes only between elements: an empty list prints [], and two elements a
            // and b print [a, b].
            for (int i = 0; i < size(); i++)
            {
                buf.append(get(i));
                
                if (i < (size() - 1))
                {
                    buf.append(", ");
                }
            }
            
            buf.append("]");
            
            __return__ = buf.ToString();
            
            return __return__;
        }
        
        public override int GetHashCode()
        {
            int __return__;
            
            // Defers to the array, so lists that eq accepts as equal hash alike.
            __return__ = arr.GetHashCode();
            
            return __return__;
        }
        
        [JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            object __return__;
            
            // ObjectImpl.clone runs on this, then object.MemberwiseClone returns a shallow copy
            // that shares arr.
            ObjectImpl.clone(this);
            
            __return__ = base.MemberwiseClone();
            
            return __return__;
        }
    }
}
