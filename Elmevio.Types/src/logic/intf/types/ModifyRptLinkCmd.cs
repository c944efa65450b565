/*
 * Bundles a user id, a link modifier, an ER schema and a UFNames value into one immutable command
 * object, and all four fields are required. create and every set method check their argument with
 * SchemaException.ensure before building a new instance. The set methods copy the other three
 * fields, so the original is left unchanged. Equality compares the user id by string content and
 * the other fields through their own eq methods, in field order. The hash is computed lazily from
 * the same fields and then cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ModifyRptLinkCmd : ImmObject
	{
		private const  int TYPE_HASH = -343346044;
		/// <summary>
		/// Cached hash code, which stays 0 until the first GetHashCode call.
		/// </summary>
		private        int hash;
		private readonly  string userId;
		private readonly  elmevio.manip.intf.types.ManipLinkModifier modifier;
		private readonly  elmevio.odl.intf.types.erschema.ERSchema schema;
		private readonly  elmevio.ufn.intf.types.UFNames ufn;
		/// <summary>
		/// Private and does no checks itself. The non-null rule depends on create and the set
		/// methods being the only callers.
		/// </summary>
		private   ModifyRptLinkCmd( string userId,  elmevio.manip.intf.types.ManipLinkModifier modifier,  elmevio.odl.intf.types.erschema.ERSchema schema,  elmevio.ufn.intf.types.UFNames ufn)
		  {
			this.hash = 0;
			this.userId = userId;
			this.modifier = modifier;
			this.schema = schema;
			this.ufn = ufn;
		}
		public static  ModifyRptLinkCmd create( string userId,  elmevio.manip.intf.types.ManipLinkModifier modifier,  elmevio.odl.intf.types.erschema.ERSchema schema,  elmevio.ufn.intf.types.UFNames ufn)
		  {
			// All four arguments must be non-null. The checks run in order and finish before any
			// object is created.
			SchemaException.ensure(userId != null);
			SchemaException.ensure(modifier != null);
			SchemaException.ensure(schema != null);
			SchemaException.ensure(ufn != null);
			ModifyRptLinkCmd result = default(ModifyRptLinkCmd);
			result =  new ModifyRptLinkCmd(userId, modifier, schema, ufn);
			return result;
		}
		public virtual  string getUserId()
		  {
			string result = default(string);
			result =  this.userId;
			return result;
		}
		public virtual  elmevio.manip.intf.types.ManipLinkModifier getModifier()
		  {
			elmevio.manip.intf.types.ManipLinkModifier result = default(elmevio.manip.intf.types.ManipLinkModifier);
			result =  this.modifier;
			return result;
		}
		public virtual  elmevio.odl.intf.types.erschema.ERSchema getSchema()
		  {
			elmevio.odl.intf.types.erschema.ERSchema result = default(elmevio.odl.intf.types.erschema.ERSchema);
			result =  this.schema;
			return result;
		}
		public virtual  elmevio.ufn.intf.types.UFNames getUfn()
		  {
			elmevio.ufn.intf.types.UFNames result = default(elmevio.ufn.intf.types.UFNames);
			result =  this.ufn;
			return result;
		}
		/// <summary>
		/// Checks only the replaced field, because the other three come from this instance and were
		/// checked when it was built. The other set methods follow the same pattern.
		/// </summary>
		public virtual  ModifyRptLinkCmd setUserId( string userId)
		  {
			SchemaException.ensure(userId != null);
			ModifyRptLinkCmd result = default(ModifyRptLinkCmd);
			result =  new ModifyRptLinkCmd(userId, this.modifier, this.schema, this.ufn);
			return result;
		}
		public virtual  ModifyRptLinkCmd setModifier( elmevio.manip.intf.types.ManipLinkModifier modifier)
		  {
			SchemaException.ensure(modifier != null);
			ModifyRptLinkCmd result = default(ModifyRptLinkCmd);
			result =  new ModifyRptLinkCmd(this.userId, modifier, this.schema, this.ufn);
			return result;
		}
		public virtual  ModifyRptLinkCmd setSchema( elmevio.odl.intf.types.erschema.ERSchema schema)
		  {
			SchemaException.ensure(schema != null);
			ModifyRptLinkCmd result = default(ModifyRptLinkCmd);
			result =  new ModifyRptLinkCmd(this.userId, this.modifier, schema, this.ufn);
			return result;
		}
		public virtual  ModifyRptLinkCmd setUfn( elmevio.ufn.intf.types.UFNames ufn)
		  {
			SchemaException.ensure(ufn != null);
			ModifyRptLinkCmd result = default(ModifyRptLinkCmd);
			result =  new ModifyRptLinkCmd(this.userId, this.modifier, this.schema, ufn);
			return result;
		}
		public override  bool Equals( object obj)
		  {
			bool result = (obj is ModifyRptLinkCmd) && eq((ModifyRptLinkCmd) obj);
			return result;
		}
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise userId, modifier, schema
		/// and ufn are compared in that order, and evaluation stops at the first mismatch.
		/// </summary>
		public virtual  bool eq( ModifyRptLinkCmd obj)
		  {
			bool result = false;
			if (obj == null) {
				result =  false;
			} else if (this == obj) {
				result =  true;
			} else {
				result =  eqUserId(this, obj) && eqModifier(this, obj) && eqSchema(this, obj) && eqUfn(this, obj);
			}
			return result;
		}
		/// <summary>
		/// Compares user ids by content with StringImpl.equals. The null branches still handle null
		/// ids, even though create and setUserId reject them.
		/// </summary>
		private static  bool eqUserId( ModifyRptLinkCmd o1,  ModifyRptLinkCmd o2)
		  {
			string first = o1.getUserId();
			string second = o2.getUserId();
			bool result;
			if (first == null) {
				result = (second == null);
			} else {
				result = (second != null) && StringImpl.equals(first, second);
			}
			return result;
		}
		/// <summary>
		/// Uses the same null-aware pattern as the user id but defers to ManipLinkModifier.eq. The
		/// schema and ufn helpers below do the same with their own types' eq.
		/// </summary>
		private static  bool eqModifier( ModifyRptLinkCmd o1,  ModifyRptLinkCmd o2)
		  {
			elmevio.manip.intf.types.ManipLinkModifier first = o1.getModifier();
			elmevio.manip.intf.types.ManipLinkModifier second = o2.getModifier();
			bool result;
			if (first == null) {
				result = (second == null);
			} else {
				result = (second != null) && first.eq(second);
			}
			return result;
		}
		private static  bool eqSchema( ModifyRptLinkCmd o1,  ModifyRptLinkCmd o2)
		  {
			elmevio.odl.intf.types.erschema.ERSchema first = o1.getSchema();
			elmevio.odl.intf.types.erschema.ERSchema second = o2.getSchema();
			bool result;
			if (first == null) {
				result = (second == null);
			} else {
				result = (second != null) && first.eq(second);
			}
			return result;
		}
		private static  bool eqUfn( ModifyRptLinkCmd o1,  ModifyRptLinkCmd o2)
		  {
			elmevio.ufn.intf.types.UFNames first = o1.getUfn();
			elmevio.ufn.intf.types.UFNames second = o2.getUfn();
			bool result;
			if (first == null) {
				result = (second == null);
			} else {
				result = (second != null) && first.eq(second);
			}
			return result;
		}
		/// <summary>
		/// Produces {userId=..., modifier=..., schema=..., ufn=...} from each field's own string
		/// form.
		/// </summary>
		public override  string ToString()
		  {
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{userId=");
			buffer.append(getUserId());
			buffer.append(", modifier=");
			buffer.append(getModifier());
			buffer.append(", schema=");
			buffer.append(getSchema());
			buffer.append(", ufn=");
			buffer.append(getUfn());
			buffer.append("}");
			string result = buffer.ToString();
			return result;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual  object MemberwiseClone()
		  {
			// Calls ObjectImpl.clone(this) and discards its result, then returns a shallow copy
			// that shares all four field references and the cached hash.
			ObjectImpl.clone(this);
			object result = default(object);
			result =  base.MemberwiseClone();
			return result;
		}
		public override  int GetHashCode()
		  {
			// No null checks are needed here, because every field is non-null by construction.
			// Each field's hash is taken directly, offset by its own constant, and then XORed in,
			// with the user id hashed through StringImpl.hashCode.
			if (this.hash == 0) {
				int code = default(int);
				code =  TYPE_HASH;
				code ^= StringImpl.hashCode(this.userId) + 2134472598;
				code ^= this.modifier.GetHashCode() + -2114897881;
				code ^= this.schema.GetHashCode() + 2062515953;
				code ^= this.ufn.GetHashCode() + 1227390125;
				// Stores TYPE_HASH instead of a computed 0, so the cache field never looks unset
				// after the code has been worked out.
				this.hash =  (code != 0) ? code : TYPE_HASH;
			}
			int result = default(int);
			result =  this.hash;
			return result;
		}
	}}
