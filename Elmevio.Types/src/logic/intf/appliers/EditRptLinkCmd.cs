/*
 * Holds an immutable pair of a ContentSelPos and a LinkModifier as a value object. Instances come
 * from create, which rejects null for both fields. Each set method builds a new instance with one
 * field replaced and leaves the receiver unchanged. Equality compares both fields through their
 * own eq methods. GetHashCode computes a code once from the same fields and caches it in hash, so
 * equality and hashing agree as long as the fields' eq and GetHashCode agree.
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
    public class EditRptLinkCmd
       : ImmObject
    {
        private const int TYPE_HASH = 1220087252;
        /// <summary>
        /// Cached hash code. Zero means it has not been computed yet, which is why GetHashCode
        /// never stores zero.
        /// </summary>
        private int hash;
        
        private readonly ContentSelPos ptr;
        private readonly LinkModifier modifier;
        
        
        /// <summary>
        /// Private, so every instance has passed the null checks in create or in a set method.
        /// </summary>
        private EditRptLinkCmd(ContentSelPos ptr, LinkModifier modifier)
        {
            hash = 0;
            
            this.ptr = ptr;
            this.modifier = modifier;
        }
        
        public static EditRptLinkCmd create(ContentSelPos ptr, LinkModifier modifier)
        {
            SchemaException.ensure(ptr != null);
            SchemaException.ensure(modifier != null);
            
            EditRptLinkCmd result = new EditRptLinkCmd(ptr, modifier);
            return result;
        }
        
        
        public virtual ContentSelPos getPtr()
        {
            ContentSelPos result = ptr;
            return result;
        }
        
        public virtual LinkModifier getModifier()
        {
            LinkModifier result = modifier;
            return result;
        }
        
        /// <summary>
        /// Returns a copy with ptr replaced. The new instance starts with hash 0 and computes its
        /// own code when first asked.
        /// </summary>
        public virtual EditRptLinkCmd setPtr(ContentSelPos ptr)
        {
            SchemaException.ensure(ptr != null);
            
            EditRptLinkCmd result = new EditRptLinkCmd(ptr, modifier);
            return result;
        }
        
        public virtual EditRptLinkCmd setModifier(LinkModifier modifier)
        {
            SchemaException.ensure(modifier != null);
            
            EditRptLinkCmd result = new EditRptLinkCmd(ptr, modifier);
            return result;
        }
        
        
        
        /// <summary>
        /// Only an EditRptLinkCmd, or a subclass, can compare equal. Any other object, and null,
        /// fails the is test and gives false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            bool result = obj is EditRptLinkCmd 
                        && this.eq((EditRptLinkCmd)obj); 
            return result;
        }
        
        public virtual bool eq(EditRptLinkCmd obj) 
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
                // Fields are compared only for distinct non-null instances, because the reference
                // check above short-circuits self-comparison.
                result = eqPtr(this, obj) && eqModifier(this, obj);
            }
            return result;
        }
        
        private static bool eqPtr(EditRptLinkCmd o1, EditRptLinkCmd o2)
        {
            ContentSelPos v1 = o1.getPtr(); ContentSelPos v2 = o2.getPtr();
            // create and the setters reject null, so the null branches can't be reached that way,
            // but they keep the comparison defined for every input.
            bool result = v1 == null ?
                            v2 == null :
                            v2 != null && v1.eq(v2);
            return result;
        }
        private static bool eqModifier(EditRptLinkCmd o1, EditRptLinkCmd o2)
        {
            LinkModifier v1 = o1.getModifier(); LinkModifier v2 = o2.getModifier();
            bool result = v1 == null ?
                            v2 == null :
                            v2 != null && v1.eq(v2);
            return result;
        }
        
        
        public override String ToString()
        {
            StringBuffer sb = new StringBuffer();
            
            sb.append("{");
            sb.append("ptr=");
            sb.append(getPtr());
            sb.append(", ");
            sb.append("modifier=");
            sb.append(getModifier());
            sb.append("}");

            String result = sb.ToString();
            return result;
        }
        
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashh = TYPE_HASH;
                
                // Each field's hash gets its own offset before the XOR, so exchanging hash values
                // between the two fields generally changes the result. ptr is dereferenced
                // directly and must be non-null.
                hashh ^= ptr.GetHashCode() + 1227385758;
                hashh ^= modifier.GetHashCode() + -2114897881;
                
                // If the XOR happens to be zero, TYPE_HASH is stored instead, so the cache is not
                // recomputed on every call.
                this.hash = (hashh == 0) ? TYPE_HASH : hashh;
            }
            int result = hash;
            return result;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227076)]public virtual Object MemberwiseClone()
        {
// base.MemberwiseClone makes a shallow copy, so the clone shares the field references and carries
// over any cached hash.
ObjectImpl.clone((System.Object) this);Object result	=	 base.MemberwiseClone();
            return result;
        }
    }
}
