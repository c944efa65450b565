/*
 * Holds an immutable record for one entity parameter: a name, an old name, a value and an optional
 * display expression. create requires name, value and oldName to be non-null and lets the display
 * expression be null. Each set method checks the same rule and returns a new instance with one
 * field replaced, so callers must keep the returned object. Equality and hashing cover all four
 * fields: the two names are compared as strings, and the value and display expression through
 * their own eq.
 */
using System;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace elmevio.logic.intf.types
{
 	[com.ms.vjsharp.cor.JavaInterfaces ("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityParamChanges : ImmObject
    {
 		private const int TYPE_HASH = 1556467993;
 		/// <summary>
 		/// Cached hash, where 0 means not yet computed.
 		/// </summary>
 		private int hash;
 		private readonly String name;
 		private readonly RSEntityParam value;
 		private readonly ValueExpr displExpr;
 		/// <summary>
 		/// Required, like name and value; only displExpr may be null.
 		/// </summary>
 		private readonly String oldName;
 
 		/// <summary>
 		/// Stores the values unchecked. Its only callers are create and the set methods, which
 		/// enforce the null rules.
 		/// </summary>
 		private EntityParamChanges(String name, RSEntityParam value, ValueExpr displExpr, String oldName)
 		{
        		hash = 0;
        		this.name = name;
        		this.value = value;
        		this.displExpr = displExpr;
        		this.oldName = oldName;
    	}
 
 		/// <summary>
 		/// Fails through SchemaException.ensure when name, value or oldName is null. The checks run
 		/// in that order, so the first null found triggers the failure.
 		/// </summary>
 		public static EntityParamChanges create(String name, RSEntityParam value, ValueExpr displExprOrNull, String oldName)
 		{
             SchemaException.ensure(name != null);
             SchemaException.ensure(value != null);
             SchemaException.ensure(oldName != null);
   			{
   				EntityParamChanges newVar;
   				newVar = new EntityParamChanges(name, value, displExprOrNull, oldName);
       			return newVar;
   			}
 		}
 
 		public virtual String getName()
 		{
   			String result;
   			result = name;
       		return result;
 		}
 
 		public virtual RSEntityParam getValue()
 		{
   			RSEntityParam result;
   			result = value;
       		return result;
 		}
 
 		public virtual ValueExpr tryGetDisplExpr()
 		{
   			ValueExpr result;
   			result = displExpr;
       		return result;
 		}
 
 		public virtual String getOldName()
 		{
   			String result;
   			result = oldName;
       		return result;
 		}
 
 		public virtual EntityParamChanges setName(String name)
 		{
             SchemaException.ensure(name != null);
   			{
   				EntityParamChanges newVar;
   				newVar = new EntityParamChanges(name, value, displExpr, oldName);
       			return newVar;
   			}
 		}
 
 		public virtual EntityParamChanges setValue(RSEntityParam value)
 		{
             SchemaException.ensure(value != null);
   			{
   				EntityParamChanges newVar;
   				newVar = new EntityParamChanges(name, value, displExpr, oldName);
       			return newVar;
   			}
 		}
 
 		/// <summary>
 		/// The only setter without a check, because passing null clears the display expression. For
 		/// example, c2 = c1.setDisplExpr(null) keeps the name, value and oldName of c1 and leaves
 		/// c1 unchanged.
 		/// </summary>
 		public virtual EntityParamChanges setDisplExpr(ValueExpr displExprOrNull)
 		{
   			EntityParamChanges newVar;
   			newVar = new EntityParamChanges(name, value, displExprOrNull, oldName);
       		return newVar;
 		}
 
 		public virtual EntityParamChanges setOldName(String oldName)
 		{
             SchemaException.ensure(oldName != null);
   			{
   				EntityParamChanges newVar;
   				newVar = new EntityParamChanges(name, value, displExpr, oldName);
       			return newVar;
   			}
 		}
 
 		public override bool Equals(Object obj)
 		{
   			return((obj is EntityParamChanges) && eq((EntityParamChanges)(obj)));
 		}
 
 		/// <summary>
 		/// Null gives false and the same instance gives true. Otherwise it checks name, value,
 		/// displExpr and oldName in that order and stops at the first mismatch.
 		/// </summary>
 		public virtual bool eq(EntityParamChanges obj)
 		{
   			bool result;
   			if (obj == null) result = false;
   			else if (this == obj) result = true;
   			else
     			result = eqName(this, obj) && // Field cannot be null
       				eqValue(this, obj) && // Field cannot be null
       				eqDisplExpr(this, obj) &&
       				eqOldName(this, obj); // Field cannot be null
   			return result; 
  		}
 
 		/// <summary>
 		/// Names are compared with String.Equals, an ordinal, case-sensitive comparison, so "Id"
 		/// and "id" differ.
 		/// </summary>
 		private static bool eqName(EntityParamChanges o1, EntityParamChanges o2)
 		{
   			bool result;
   			{
   				String fld;
   				String fld2;
   				fld = o1.getName();
   				fld2 = o2.getName();
   				result = fld == null? fld2 == null : fld.Equals(fld2); // Field cannot be null
 		};
   			return result;
 		}
 
 		private static bool eqValue(EntityParamChanges o1, EntityParamChanges o2)
 		{
   			bool result;
   			{
   				RSEntityParam fld;
   				RSEntityParam fld2;
   				fld = o1.getValue();
   				fld2 = o2.getValue();
   				result = fld == null? fld2 == null : fld.eq(fld2); // Field cannot be null
 		};
   			return result;
 		}
 
 		/// <summary>
 		/// For the only nullable field, two nulls match and a null first value against a non-null
 		/// second does not; otherwise ValueExpr's eq decides.
 		/// </summary>
 		private static bool eqDisplExpr(EntityParamChanges o1, EntityParamChanges o2)
 		{
   			bool result;
   			{
   				ValueExpr fld;
   				ValueExpr fld2;
   				fld = o1.tryGetDisplExpr();
   				fld2 = o2.tryGetDisplExpr();
   				result = fld == null? fld2 == null : fld.eq(fld2);
 		};
   			return result;
 		}
 
 		private static bool eqOldName(EntityParamChanges o1, EntityParamChanges o2)
 		{
   			bool result;
   			{
   				String fld;
   				String fld2;
   				fld = o1.getOldName();
   				fld2 = o2.getOldName();
   				result = fld == null? fld2 == null : fld.Equals(fld2); // Field cannot be null
 		};
   			return result;
 		}
 
 		/// <summary>
 		/// Produces {name=..., value=..., displExpr=..., oldName=...}, where an absent display
 		/// expression prints as null.
 		/// </summary>
 		public override String ToString()
 		{
   			String result;
   			{
   				StringBuffer sb;
   				sb = new StringBuffer();
   				sb.append("{");
   				sb.append("name=");
   				sb.append(getName());
   				sb.append(", ");
   				sb.append("value=");
   				sb.append(getValue());
   				sb.append(", ");
   				sb.append("displExpr=");
   				sb.append(tryGetDisplExpr());
   				sb.append(", ");
   				sb.append("oldName=");
   				sb.append(getOldName());
   				sb.append("}");
   				result = sb.ToString();
 		};
   			return result;
 		}
 
 		/// <summary>
 		/// Strings are hashed with the runtime library's string hash function rather than
 		/// String.GetHashCode. The result is cached, and a zero result is replaced by TYPE_HASH so
 		/// it is not recomputed on every call.
 		/// </summary>
 		public override int GetHashCode()
 		{
   			int result;
   			if (hash == 0)
     			{
         			int h;
         			h = TYPE_HASH;
         			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) - 605825061;
         			h ^= value.GetHashCode() - 1593319903;
         			// A null display expression still contributes its constant, so clearing it
         			// changes the hash.
         			h ^= displExpr != null? displExpr.GetHashCode() + 1010480335 : 1010480335;
         			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(oldName) + 511709698;
         			hash = h != 0? h : TYPE_HASH;
     			}
   			result = (int)hash;
   			return result;
 		}
 
		 /// <summary>
		 /// Shallow copy that shares all four field objects and the cached hash.
		 /// </summary>
		 [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		 [com.ms.vjsharp.cor.JavaFlags(4227076)] public new virtual Object MemberwiseClone()
		 {
		   Object cloneResult = com.ms.vjsharp.lang.ObjectImpl.clone(this);
		   return base.MemberwiseClone();
		 }
	}
}
