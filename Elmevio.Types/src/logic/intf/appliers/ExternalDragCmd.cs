/*
 * Records a drag as an immutable value made of a location (Loc), an RSClipboard and a realExternal
 * flag. create requires non-null loc and clipboard; the flag is a bool and has no null case. Each
 * setter returns a new instance with one field replaced and the rest copied. eq compares the
 * location, then the clipboard, then the flag. GetHashCode combines the same three into a cached
 * value, with true and false contributing different constants.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.reportschema.clipboard;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.logic.intf.appliers
{
    using elmevio.logic.intf.appliers;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExternalDragCmd
       : ImmObject
    {
        private const int TYPE_HASH = 1343848699;
        /// <summary>
        /// Zero until GetHashCode first runs, then it holds the cached code.
        /// </summary>
        private int hash;
        
        private readonly Loc loc;
        private readonly RSClipboard clipboard;
        /// <summary>
        /// A plain bool, so unlike the other fields it needs no null handling in eq or GetHashCode.
        /// </summary>
        private readonly bool realExternal;
        
        
        private ExternalDragCmd(Loc loc, RSClipboard clipboard, bool realExternal)
        {
            hash = 0;
            
            this.loc = loc;
            this.clipboard = clipboard;
            this.realExternal = realExternal;
        }
        
        /// <summary>
        /// loc and clipboard must be non-null; realExternal may take either value.
        /// </summary>
        public static ExternalDragCmd create(Loc loc, RSClipboard clipboard, bool realExternal)
        {
            SchemaException.ensure(loc != null);
            SchemaException.ensure(clipboard != null);
            SchemaException.ensure(true);
            
            ExternalDragCmd result = new ExternalDragCmd(loc, clipboard, realExternal);
            return result;
        }
        
        
        public virtual Loc getLoc()
        {
            Loc result = loc;
            return result;
        }
        
        public virtual RSClipboard getClipboard()
        {
            RSClipboard result = clipboard;
            return result;
        }
        
        public virtual bool getRealExternal()
        {
            bool result = realExternal;
            return result;
        }
        
        public virtual ExternalDragCmd setLoc(Loc loc)
        {
            SchemaException.ensure(loc != null);
            
            ExternalDragCmd result = new ExternalDragCmd(loc, clipboard, realExternal);
            return result;
        }
        
        public virtual ExternalDragCmd setClipboard(RSClipboard clipboard)
        {
            SchemaException.ensure(clipboard != null);
            
            ExternalDragCmd result = new ExternalDragCmd(loc, clipboard, realExternal);
            return result;
        }
        
        /// <summary>
        /// Returns a copy that differs only in the flag, while the loc and clipboard references
        /// carry over unchanged.
        /// </summary>
        public virtual ExternalDragCmd setRealExternal(bool realExternal)
        {
            SchemaException.ensure(true);
            
            ExternalDragCmd result = new ExternalDragCmd(loc, clipboard, realExternal);
            return result;
        }
        
        
        
        public override bool Equals(Object obj)
        {
            bool result = obj is ExternalDragCmd 
                        && this.eq((ExternalDragCmd)obj); 
            return result;
        }
        
        public virtual bool eq(ExternalDragCmd obj) 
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
                // The flag is compared last, by value, after both object fields have matched.
                result = eqLoc(this, obj) && eqClipboard(this, obj) && eqRealExternal(this, obj);
            }
            return result;
        }
        
        private static bool eqLoc(ExternalDragCmd o1, ExternalDragCmd o2)
        {
            Loc v1 = o1.getLoc(); Loc v2 = o2.getLoc();
            bool result = v1 == null ?
                            v2 == null :
                            v2 != null && v1.eq(v2);
            return result;
        }
        private static bool eqClipboard(ExternalDragCmd o1, ExternalDragCmd o2)
        {
            RSClipboard v1 = o1.getClipboard(); RSClipboard v2 = o2.getClipboard();
            bool result = v1 == null ?
                            v2 == null :
                            v2 != null && v1.eq(v2);
            return result;
        }
        /// <summary>
        /// There are no null branches here because a bool always has a value.
        /// </summary>
        private static bool eqRealExternal(ExternalDragCmd o1, ExternalDragCmd o2)
        {
            bool v1 = o1.getRealExternal(); bool v2 = o2.getRealExternal();
            bool result = v1 == v2;
            return result;
        }
        
        
        public override String ToString()
        {
            StringBuffer sb = new StringBuffer();
            
            sb.append("{");
            sb.append("loc=");
            sb.append(getLoc());
            sb.append(", ");
            sb.append("clipboard=");
            sb.append(getClipboard());
            sb.append(", ");
            sb.append("realExternal=");
            sb.append(getRealExternal());
            sb.append("}");

            String result = sb.ToString();
            return result;
        }
        
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashh = TYPE_HASH;
                
                // loc and clipboard are dereferenced with no null test; create and the setters
                // guarantee both are set.
                hashh ^= loc.GetHashCode() + 1227381744;
                hashh ^= clipboard.GetHashCode() + -836677050;
                // true and false add different constants, so two instances that differ only in the
                // flag get different hash codes.
                hashh ^= realExternal ? 1019392217 : -1019392218;
                
                // When the XOR comes out as 0, TYPE_HASH is cached instead, so a zero result does
                // not force a recomputation on every call.
                this.hash = (hashh == 0) ? TYPE_HASH : hashh;
            }
            int result = hash;
            return result;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227076)]public virtual Object MemberwiseClone()
        {
// The shallow copy shares loc and clipboard with the original and copies the flag and any cached
// hash.
ObjectImpl.clone((System.Object) this);Object result	=	 base.MemberwiseClone();
            return result;
        }
    }
}
