/*
 * Holds an immutable pairing of a Rect and an LToken, each checked for null on the way in. New
 * values come from create or from setRect and setToken, which build a fresh object and leave the
 * receiver untouched. Equality compares both fields through their eq methods. GetHashCode mixes
 * both fields' hashes and caches the result in hash.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;

namespace elmevio.sybelia.sybelia_doc
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DelimitingSign : ImmObject
    {
        /// <summary>
        /// Seed for GetHashCode, and also the fallback stored when the mixed result is zero.
        /// </summary>
        private const int TYPE_HASH = -1028693051;
        
        /// <summary>
        /// Cached hash code; zero means it has not been computed yet.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Checks both arguments through SchemaException.ensure before the private constructor
        /// runs.
        /// </summary>
        public static DelimitingSign create(Rect rect, LToken token)
        {
            DelimitingSign __return__;
            
            schema.runtime.err.SchemaException.ensure((rect != null?1:0) != 0);
            
            schema.runtime.err.SchemaException.ensure((token != null?1:0) != 0);
            
            __return__ = new DelimitingSign(rect, token);
            
            return __return__;
        }
        
        private readonly Rect rect;
        
        private readonly LToken token;
        
        private DelimitingSign(Rect rect, LToken token)
        {
            this.rect = rect;
            this.token = token;
        }
        
        public virtual Rect getRect()
        {
            Rect __return__;
            
            __return__ = rect;
            
            return __return__;
        }
        
        public virtual LToken getToken()
        {
            LToken __return__;
            
            __return__ = token;
            
            return __return__;
        }
        
        /// <summary>
        /// Returns a new instance with the given rect and the current token; the receiver keeps its
        /// old rect.
        /// </summary>
        public virtual DelimitingSign setRect(Rect rect)
        {
            DelimitingSign __return__;
            
            schema.runtime.err.SchemaException.ensure((rect != null?1:0) != 0);
            
            __return__ = new DelimitingSign(rect, token);
            
            return __return__;
        }
        
        /// <summary>
        /// Like setRect, but replaces the token and keeps the rect.
        /// </summary>
        public virtual DelimitingSign setToken(LToken token)
        {
            DelimitingSign __return__;
            
            schema.runtime.err.SchemaException.ensure((token != null?1:0) != 0);
            
            __return__ = new DelimitingSign(rect, token);
            
            return __return__;
        }
        
        public override bool Equals(object obj)
        {
            bool __return__;
            
            // The is test sends null or a different type to false without calling eq.
            __return__ = 0 != ((obj is DelimitingSign) && eq((DelimitingSign)obj)?1:0);
            
            return __return__;
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true at once; otherwise rect and token
        /// must both match.
        /// </summary>
        public virtual bool eq(DelimitingSign obj)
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
                    __return__ = 0 != ((eqRect(this, obj) && eqToken(this, obj))?1:0);
                }
            }
            
            return __return__;
        }
        
        private static bool eqRect(DelimitingSign o1, DelimitingSign o2)
        {
            bool __return__;
            
            Rect r1 = o1.getRect();
            
            Rect r2 = o2.getRect();
            
            // Two null rects count as equal and a null against a non-null as unequal; Rect.eq runs
            // only when both exist.
            __return__ = 0 != (((r1 == null)?((r2 == null)?1:0):((((r2 != null) && r1.eq(r2))?1:0))));
            
            return __return__;
        }
        
        private static bool eqToken(DelimitingSign o1, DelimitingSign o2)
        {
            bool __return__;
            
            LToken t1 = o1.getToken();
            
            LToken t2 = o2.getToken();
            
            // Same null-aware rule as eqRect, applied to the tokens.
            __return__ = 0 != (((t1 == null)?((t2 == null)?1:0):((((t2 != null) && t1.eq(t2))?1:0))));
            
            return __return__;
        }
        
        public override string ToString()
        {
            string __return__;
            
            // Output has the form {rect=..., token=...}, built from each field's own string form.
            StringBuffer buf = new StringBuffer();
            
            buf.append("{");
            
            buf.append("rect=");
            
            buf.append(getRect());
            
            buf.append(", ");
            
            buf.append("token=");
            
            buf.append(getToken());
            
            buf.append("}");
            
            __return__ = buf.ToString();
            
            return __return__;
        }
        
        public override int GetHashCode()
        {
            int __return__;
            
            // Computed only while the cache still reads zero, so later calls return the stored
            // value.
            if (hash == 0)
            {
                int result = TYPE_HASH;
                
                // Each field's hash gets its own offset before the XOR, so equal raw hashes of
                // rect and token do not cancel each other out.
                result ^= (rect.GetHashCode() + -605702348);
                
                result ^= (token.GetHashCode() + -1594751319);
                
                // If the XORs land on 0, TYPE_HASH is stored instead, because a stored 0 would
                // look like an empty cache and force recomputation on every call.
                hash = (result != 0?result:TYPE_HASH);
            }
            
            __return__ = hash;
            
            return __return__;
        }
        
        [JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            object __return__;
            
            // Clone path: ObjectImpl.clone runs on this first, then object.MemberwiseClone returns
            // a shallow copy that also carries the cached hash.
            ObjectImpl.clone(this);
            
            __return__ = base.MemberwiseClone();
            
            return __return__;
        }
    }
}
