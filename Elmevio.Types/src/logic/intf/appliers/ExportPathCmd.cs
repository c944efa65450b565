/*
 * Wraps a single non-null FSPath in an immutable value object. create and setPath both reject
 * null, and setPath returns a fresh instance rather than changing this one. Equality delegates to
 * FSPath.eq. GetHashCode derives a code from the path's own hash code and caches it.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using elmevio.logic.intf.appliers;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.logic.intf.appliers
{
    using elmevio.logic.intf.appliers;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExportPathCmd
       : ImmObject
    {
        private const int TYPE_HASH = 1091164257;
        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly FSPath path;
        
        
        private ExportPathCmd(FSPath path)
        {
            hash = 0;
            
            this.path = path;
        }
        
        public static ExportPathCmd create(FSPath path)
        {
            SchemaException.ensure(path != null);
            
            ExportPathCmd result = new ExportPathCmd(path);
            return result;
        }
        
        
        public virtual FSPath getPath()
        {
            FSPath result = path;
            return result;
        }
        
        /// <summary>
        /// There are no other fields to carry over, so the result is simply a new wrapper around
        /// the given path.
        /// </summary>
        public virtual ExportPathCmd setPath(FSPath path)
        {
            SchemaException.ensure(path != null);
            
            ExportPathCmd result = new ExportPathCmd(path);
            return result;
        }
        
        
        
        public override bool Equals(Object obj)
        {
            bool result = obj is ExportPathCmd 
                        && this.eq((ExportPathCmd)obj); 
            return result;
        }
        
        public virtual bool eq(ExportPathCmd obj) 
        {
            bool result;
            
            if (obj == null)
            {
                result = false;
            }
            else if (this == obj)
            {
                result = true;
            }
            else 
            {
                result = eqPath(this, obj);
            }
            return result;
        }
        
        private static bool eqPath(ExportPathCmd o1, ExportPathCmd o2)
        {
            FSPath v1 = o1.getPath(); FSPath v2 = o2.getPath();
            // The null branches keep the comparison symmetric, although create and setPath never
            // let a null path in.
            bool result = v1 == null ?
                            v2 == null :
                            v2 != null && v1.eq(v2);
            return result;
        }
        
        
        public override String ToString()
        {
            StringBuffer sb = new StringBuffer();
            
            sb.append("{");
            sb.append("path=");
            sb.append(getPath());
            sb.append("}");

            String result = sb.ToString();
            return result;
        }
        
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashh = TYPE_HASH;
                
                // Example: a path hash of 1696929516 plus -605765259 gives 1091164257, which
                // equals TYPE_HASH, so the XOR yields 0.
                hashh ^= path.GetHashCode() + -605765259;
                
                // In that case TYPE_HASH is stored instead, keeping 0 free as the marker for "not
                // computed".
                this.hash = (hashh == 0) ? TYPE_HASH : hashh;
            }
            int result = hash;
            return result;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227076)]public virtual Object MemberwiseClone()
        {
ObjectImpl.clone((System.Object) this);Object result	=	 base.MemberwiseClone();
            return result;
        }
    }
}
