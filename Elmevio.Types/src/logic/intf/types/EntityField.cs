/*
 * Wraps one required entity reference as an immutable value with value-based equality, a readable
 * ToString and a cached hash. Both create and setType reject a null reference through
 * SchemaException.ensure, and setType returns a new wrapper instead of changing this one.
 */
using System;
using elmevio.odl.intf.types.erschema;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace elmevio.logic.intf.types
{
 	[com.ms.vjsharp.cor.JavaInterfaces ("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityField : ImmObject
    {
 		private const int TYPE_HASH = -1368823113;
 		/// <summary>
 		/// Cached hash, where 0 means not yet computed.
 		/// </summary>
 		private int hash;
 		private readonly EntityRef type;
 
 		private EntityField(EntityRef type)
 		{
        		hash = 0;
        		this.type = type;
    	}
 
 		public static EntityField create(EntityRef type)
 		{
             SchemaException.ensure(type != null);
   			{
   				EntityField newVar;
   				newVar = new EntityField(type);
       			return newVar;
   			}
 		}
 
 		public virtual EntityRef getType()
 		{
   			EntityRef result;
   			result = type;
       		return result;
 		}
 
 		/// <summary>
 		/// The reference is the only field, so the result does not depend on this instance; it is
 		/// the same as calling EntityField.create(type).
 		/// </summary>
 		public virtual EntityField setType(EntityRef type)
 		{
             SchemaException.ensure(type != null);
   			{
   				EntityField newVar;
   				newVar = new EntityField(type);
       			return newVar;
   			}
 		}
 
 		public override bool Equals(Object obj)
 		{
   			return((obj is EntityField) && eq((EntityField)(obj)));
 		}
 
 		/// <summary>
 		/// Null gives false and the same instance gives true; otherwise the two references are
 		/// compared with EntityRef's eq.
 		/// </summary>
 		public virtual bool eq(EntityField obj)
 		{
   			bool result;
   			if (obj == null) result = false;
   			else if (this == obj) result = true;
   			else result = eqType(this, obj);
   			return result; 
  		}
 
 		private static bool eqType(EntityField o1, EntityField o2)
 		{
   			bool result;
   			{
   				EntityRef fld;
   				EntityRef fld2;
   				fld = o1.getType();
   				fld2 = o2.getType();
   				result = fld == null? fld2 == null : fld.eq(fld2); // Field cannot be null
 		};
   			return result;
 		}
 
 		/// <summary>
 		/// Produces {type=...} using the reference's own text.
 		/// </summary>
 		public override String ToString()
 		{
   			String result;
   			{
   				StringBuffer sb;
   				sb = new StringBuffer();
   				sb.append("{");
   				sb.append("type=");
   				sb.append(getType());
   				sb.append("}");
   				result = sb.ToString();
 		};
   			return result;
 		}
 
 		/// <summary>
 		/// XORs TYPE_HASH with the reference's hash shifted by a constant and computes it only
 		/// once. A result of zero is stored as TYPE_HASH so the cache check still treats it as
 		/// computed.
 		/// </summary>
 		public override int GetHashCode()
 		{
   			int result;
   			if (hash == 0)
     			{
         			int h;
         			h = TYPE_HASH;
         			h ^= type.GetHashCode() - 605623158;
         			hash = h != 0? h : TYPE_HASH;
     			}
   			result = (int)hash;
   			return result;
 		}
 
		 /// <summary>
		 /// Shallow copy that shares the same EntityRef and the cached hash.
		 /// </summary>
		 [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		 [com.ms.vjsharp.cor.JavaFlags(4227076)] public new virtual Object MemberwiseClone()
		 {
		   Object cloneResult = com.ms.vjsharp.lang.ObjectImpl.clone(this);
		   return base.MemberwiseClone();
		 }
	}
}
