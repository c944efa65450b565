/*
 * Wraps a single required Rect in an immutable value. create and setRect both check the rect and
 * build a new instance, so setRect amounts to making a fresh sign from another rect. Equality is a
 * null-aware comparison of the rects through Rect.eq. GetHashCode caches a rect-derived value in
 * hash after its first call.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;

namespace elmevio.sybelia.sybelia_doc
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GridColSign : ImmObject
    {
        /// <summary>
        /// Seed for GetHashCode, and also the fallback stored when the XOR result is zero.
        /// </summary>
        private const int TYPE_HASH = 334343447;
        
        /// <summary>
        /// Cached hash code; zero marks it as not yet computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Checks the rect through SchemaException.ensure before building the instance.
        /// </summary>
        public static GridColSign create(Rect rect)
        {
            GridColSign __return__;
            
            schema.runtime.err.SchemaException.ensure((rect != null?1:0) != 0);
            
            __return__ = new GridColSign(rect);
            
            return __return__;
        }
        
        private readonly Rect rect;
        
        private GridColSign(Rect rect)
        {
            this.rect = rect;
        }
        
        public virtual Rect getRect()
        {
            Rect __return__;
            
            __return__ = rect;
            
            return __return__;
        }
        
        /// <summary>
        /// Builds a new sign from the given rect alone; since rect is the only field, nothing of
        /// the receiver carries over.
        /// </summary>
        public virtual GridColSign setRect(Rect rect)
        {
            GridColSign __return__;
            
            schema.runtime.err.SchemaException.ensure((rect != null?1:0) != 0);
            
            __return__ = new GridColSign(rect);
            
            return __return__;
        }
        
        public override bool Equals(object obj)
        {
            bool __return__;
            
            // Null or another type fails the is test and yields false without calling eq.
            __return__ = 0 != ((obj is GridColSign) && eq((GridColSign)obj)?1:0);
            
            return __return__;
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true; otherwise the rects are compared by
        /// eqRect.
        /// </summary>
        public virtual bool eq(GridColSign obj)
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
                    __return__ = eqRect(this, obj);
                }
            }
            
            return __return__;
        }
        
        private static bool eqRect(GridColSign o1, GridColSign o2)
        {
            bool __return__;
            
            Rect r1 = o1.getRect();
            
            Rect r2 = o2.getRect();
            
            // Both null counts as equal and one null as unequal; Rect.eq runs only when both rects
            // exist.
            __return__ = 0 != (((r1 == null)?((r2 == null)?1:0):((((r2 != null) && r1.eq(r2))?1:0))));
            
            return __return__;
        }
        
        public override string ToString()
        {
            string __return__;
            
            // Output has the form {rect=...}.
            StringBuffer buf = new StringBuffer();
            
            buf.append("{");
            
            buf.append("rect=");
            
            buf.append(getRect());
            
            buf.append("}");
            
            __return__ = buf.ToString();
            
            return __return__;
        }
        
        public override int GetHashCode()
        {
            int __return__;
            
            // Computed only while the cache reads zero; afterwards the stored value is returned
            // directly.
            if (hash == 0)
            {
                int result = TYPE_HASH;
                
                result ^= (rect.GetHashCode() + -605702348);
                
                // A zero result is swapped for TYPE_HASH so the cache never holds 0, which would
                // look uncomputed and trigger recomputation on each call.
                hash = (result != 0?result:TYPE_HASH);
            }
            
            __return__ = hash;
            
            return __return__;
        }
        
        [JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            object __return__;
            
            // ObjectImpl.clone runs on this, then object.MemberwiseClone returns a shallow copy
            // that includes the cached hash.
            ObjectImpl.clone(this);
            
            __return__ = base.MemberwiseClone();
            
            return __return__;
        }
    }
}
