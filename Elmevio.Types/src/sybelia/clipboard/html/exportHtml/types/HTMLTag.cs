/*
 * Describes one HTML tag as a value made of a name, an HTMLTagParams and an HTMLTagKind, and all
 * three are checked for null when a tag is made. create is the entry point; setName, setParams and
 * setKind each copy the other two fields into a new tag, so an existing tag keeps its fields.
 * Equality compares the three fields in turn, and the hash code is computed once from them and
 * cached in the only non-readonly field. A content kind holds HTMLTagContentElem items, which can
 * themselves hold tags, so tags nest into a tree.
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
    public class HTMLTag : ImmObject
    {
        /// <summary>
        /// Seed for GetHashCode, and the value stored instead when the mixed hash comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 1954063343;
        /// <summary>
        /// Cached hash code; zero means not computed yet, which is why GetHashCode never stores
        /// zero.
        /// </summary>
        private int hash;
        private readonly string name;
        private readonly HTMLTagParams @params;
        private readonly HTMLTagKind kind;
        
        /// <summary>
        /// Private, so every tag comes from create or a setter, all of which reject null; as a
        /// result name, params and kind are non-null on every instance.
        /// </summary>
        private HTMLTag(string name, HTMLTagParams @params, HTMLTagKind kind)
        {
            this.hash = 0;
            this.name = name;
            this.@params = @params;
            this.kind = kind;
        }
        
        public static HTMLTag create(string name, HTMLTagParams @params, HTMLTagKind kind)
        {
            
SchemaException.ensure(name != null);
            
SchemaException.ensure(@params != null);
            
SchemaException.ensure(kind != null);
            HTMLTag retval = new HTMLTag(name, @params, kind);
            return retval;
        }
        
        public virtual string getName()
        {
            string retval = this.name;
            return retval;
        }
        
        public virtual HTMLTagParams getParams()
        {
            HTMLTagParams retval = this.@params;
            return retval;
        }
        
        public virtual HTMLTagKind getKind()
        {
            HTMLTagKind retval = this.kind;
            return retval;
        }
        
        /// <summary>
        /// Returns a new tag sharing this tag's params and kind; this tag keeps its name, and the
        /// new one starts with hash 0, so its hash is computed afresh.
        /// </summary>
        public virtual HTMLTag setName(string name)
        {
            
SchemaException.ensure(name != null);
            HTMLTag retval = new HTMLTag(name, this.@params, this.kind);
            return retval;
        }
        
        public virtual HTMLTag setParams(HTMLTagParams @params)
        {
            
SchemaException.ensure(@params != null);
            HTMLTag retval = new HTMLTag(this.name, @params, this.kind);
            return retval;
        }
        
        public virtual HTMLTag setKind(HTMLTagKind kind)
        {
            
SchemaException.ensure(kind != null);
            HTMLTag retval = new HTMLTag(this.name, this.@params, kind);
            return retval;
        }
        
        public override bool Equals(System.Object obj)
        {
            bool retval = obj is HTMLTag && this.eq((HTMLTag)obj);
            return retval;
        }
        
        public virtual bool eq(HTMLTag obj)
        {
            if (obj == null)
            {
                bool retval = false;
                return retval;
            }
            else
            {
                if (object.ReferenceEquals(this, obj))
                {
                    bool retval = true;
                    return retval;
                }
                else
                {
                    // Fields are checked in the order name, params, kind, and && stops at the
                    // first mismatch.
                    bool retval = HTMLTag.eqName(this, obj) && HTMLTag.eqParams(this, obj) && HTMLTag.eqKind(this, obj);
                    return retval;
                }
                
            }
            
        }
        
        private static bool eqName(HTMLTag o1, HTMLTag o2)
        {
            string val1 = o1.getName();
            string val2 = o2.getName();
            // Names compare by string content through StringImpl.equals, not by reference; the
            // null branches allow for null names, though create never lets one through.
            bool retval = val1 == null ? val2 == null : val2 != null && StringImpl.equals(val1, val2);
            return retval;
        }
        
        private static bool eqParams(HTMLTag o1, HTMLTag o2)
        {
            HTMLTagParams val1 = o1.getParams();
            HTMLTagParams val2 = o2.getParams();
            // Params are compared with HTMLTagParams.eq, so whether two tags match on params is
            // decided by that type.
            bool retval = val1 == null ? val2 == null : val2 != null && val1.eq(val2);
            return retval;
        }
        
        private static bool eqKind(HTMLTag o1, HTMLTag o2)
        {
            HTMLTagKind val1 = o1.getKind();
            HTMLTagKind val2 = o2.getKind();
            bool retval = val1 == null ? val2 == null : val2 != null && val1.eq(val2);
            return retval;
        }
        
        public override string ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("name=");
            // Output looks like {name=p, params=..., kind=begin}, with params and kind rendered by
            // their own ToString.
            buf.append(this.getName());
            buf.append(", ");
            buf.append("params=");
            buf.append(this.getParams());
            buf.append(", ");
            buf.append("kind=");
            buf.append(this.getKind());
            buf.append("}");
            string retval = buf.ToString();
            return retval;
        }
        
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Each field's hash, shifted by a fixed offset, is XORed into TYPE_HASH; the calls
                // on params and kind rely on both being non-null, which create and the setters
                // ensure.
                int h = TYPE_HASH;
                h ^= StringImpl.hashCode(this.name) + -605825061;
                h ^= this.@params.GetHashCode() + 1975075542;
                h ^= this.kind.GetHashCode() + -605906716;
                // A result of 0 would look uncomputed and be redone on every call, so TYPE_HASH is
                // stored instead.
                this.hash = h != 0?h:TYPE_HASH;
            }
            
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual System.Object MemberwiseClone()
        {
            // Any result of ObjectImpl.clone is ignored; the returned copy is the shallow one from
            // base.MemberwiseClone, which shares name, params and kind and also copies the cached
            // hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
