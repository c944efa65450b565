/*
 * Holds an immutable triple: a required entity string, a required StringArray of attributes, and
 * an optional parameter name that may be null. create, setEntity and setAttrs reject null for the
 * required fields, while setParamName accepts null. Each setter returns a new instance and leaves
 * the receiver as it was. eq compares all three fields, the strings with StringImpl.equals and the
 * array with its own eq. GetHashCode folds the same three fields into a cached value, so equal
 * instances hash alike.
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
    public class EntityWithAttrs
       : ImmObject
    {
        private const int TYPE_HASH = 456520377;
        /// <summary>
        /// Lazily filled hash cache, where 0 means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly String entity;
        private readonly StringArray attrs;
        /// <summary>
        /// Optional, and null is a legal value here. Two instances that both hold null compare
        /// equal on this field.
        /// </summary>
        private readonly String paramName;
        
        
        private EntityWithAttrs(String entity, StringArray attrs, String paramName)
        {
            hash = 0;
            
            this.entity = entity;
            this.attrs = attrs;
            this.paramName = paramName;
        }
        
        /// <summary>
        /// paramNameOrNull is passed through unchecked; only entity and attrs must be non-null.
        /// </summary>
        public static EntityWithAttrs create(String entity, StringArray attrs, String paramNameOrNull)
        {
            SchemaException.ensure(entity != null);
            SchemaException.ensure(attrs != null);
            
            EntityWithAttrs result = new EntityWithAttrs(entity, attrs, paramNameOrNull);
            return result;
        }
        
        
        public virtual String getEntity()
        {
            String result = entity;
            return result;
        }
        
        public virtual StringArray getAttrs()
        {
            StringArray result = attrs;
            return result;
        }
        
        /// <summary>
        /// May return null, so callers must check before using the result.
        /// </summary>
        public virtual String tryGetParamName()
        {
            String result = paramName;
            return result;
        }
        
        public virtual EntityWithAttrs setEntity(String entity)
        {
            SchemaException.ensure(entity != null);
            
            EntityWithAttrs result = new EntityWithAttrs(entity, attrs, paramName);
            return result;
        }
        
        public virtual EntityWithAttrs setAttrs(StringArray attrs)
        {
            SchemaException.ensure(attrs != null);
            
            EntityWithAttrs result = new EntityWithAttrs(entity, attrs, paramName);
            return result;
        }
        
        /// <summary>
        /// Unlike the other setters, this does no check, so passing null clears the name.
        /// </summary>
        public virtual EntityWithAttrs setParamName(String paramNameOrNull)
        {
            EntityWithAttrs result = new EntityWithAttrs(entity, attrs, paramNameOrNull);
            return result;
        }
        
        
        
        public override bool Equals(Object obj)
        {
            bool result = obj is EntityWithAttrs 
                        && this.eq((EntityWithAttrs)obj); 
            return result;
        }
        
        public virtual bool eq(EntityWithAttrs obj) 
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
                // Fields are compared in declaration order, and the comparison stops at the first
                // mismatch.
                result = eqEntity(this, obj) && eqAttrs(this, obj) && eqParamName(this, obj);
            }
            return result;
        }
        
        private static bool eqEntity(EntityWithAttrs o1, EntityWithAttrs o2)
        {
            String v1 = o1.getEntity(); String v2 = o2.getEntity();
            bool result = v1 == null ?
                            v2 == null :
                            v2 != null && StringImpl.equals(v1, v2);
            return result;
        }
        private static bool eqAttrs(EntityWithAttrs o1, EntityWithAttrs o2)
        {
            StringArray v1 = o1.getAttrs(); StringArray v2 = o2.getAttrs();
            bool result = v1 == null ?
                            v2 == null :
                            v2 != null && v1.eq(v2);
            return result;
        }
        private static bool eqParamName(EntityWithAttrs o1, EntityWithAttrs o2)
        {
            String v1 = o1.tryGetParamName(); String v2 = o2.tryGetParamName();
            // Null on both sides counts as equal and null on one side as unequal. This branch is
            // reachable because paramName may legitimately be null.
            bool result = v1 == null ?
                            v2 == null :
                            v2 != null && StringImpl.equals(v1, v2);
            return result;
        }
        
        
        public override String ToString()
        {
            StringBuffer sb = new StringBuffer();
            
            sb.append("{");
            sb.append("entity=");
            sb.append(getEntity());
            sb.append(", ");
            sb.append("attrs=");
            sb.append(getAttrs());
            sb.append(", ");
            sb.append("paramName=");
            sb.append(tryGetParamName());
            sb.append("}");

            String result = sb.ToString();
            return result;
        }
        
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashh = TYPE_HASH;
                
                // entity and attrs are dereferenced without a null test, relying on create and the
                // setters having rejected null for them.
                hashh ^= StringImpl.hashCode(entity) + 1672228147;
                hashh ^= attrs.GetHashCode() + -1612140206;
                // A null name adds only the bare offset -1577489048, the same term as a name whose
                // StringImpl hash is 0. eq still tells the two apart.
                hashh ^= (paramName != null) ? (StringImpl.hashCode(paramName) + -1577489048) : -1577489048;
                
                // A zero XOR is replaced by TYPE_HASH, so the cached value is never the zero that
                // marks "not computed".
                this.hash = (hashh == 0) ? TYPE_HASH : hashh;
            }
            int result = hash;
            return result;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227076)]public virtual Object MemberwiseClone()
        {
// The shallow copy keeps the same entity, attrs and paramName references and any hash already
// cached.
ObjectImpl.clone((System.Object) this);Object result	=	 base.MemberwiseClone();
            return result;
        }
    }
}
