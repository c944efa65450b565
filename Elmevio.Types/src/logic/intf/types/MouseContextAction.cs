/*
 * Pairs a boolean status with a required MouseContextActionType as an immutable value. create and
 * setActionType check that the action type is non-null. Each set method returns a new instance
 * with the other field copied unchanged. Equality compares both fields, and the hash code is
 * computed once and cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MouseContextAction : ImmObject
	{
		private const  int TYPE_HASH = -1231715264;
		/// <summary>
		/// Cached hash code, which stays 0 until it is first computed.
		/// </summary>
		private        int hash;
		private readonly  bool status;
		private readonly  MouseContextActionType actionType;
		private   MouseContextAction( bool status,  MouseContextActionType actionType)
		  {
			this.hash = 0;
			this.status = status;
			this.actionType = actionType;
		}
		public static  MouseContextAction create( bool status,  MouseContextActionType actionType)
		  {
			SchemaException.ensure(true);
			SchemaException.ensure(actionType != null);
			MouseContextAction result = default(MouseContextAction);
			result =  new MouseContextAction(status, actionType);
			return result;
		}
		public virtual  bool getStatus()
		  {
			bool result = default(bool);
			result =  this.status;
			return result;
		}
		public virtual  MouseContextActionType getActionType()
		  {
			MouseContextActionType result = default(MouseContextActionType);
			result =  this.actionType;
			return result;
		}
		/// <summary>
		/// Returns a copy with the new status and the same action type; this instance is left
		/// unchanged.
		/// </summary>
		public virtual  MouseContextAction setStatus( bool status)
		  {
			SchemaException.ensure(true);
			MouseContextAction result = default(MouseContextAction);
			result =  new MouseContextAction(status, this.actionType);
			return result;
		}
		public virtual  MouseContextAction setActionType( MouseContextActionType actionType)
		  {
			SchemaException.ensure(actionType != null);
			MouseContextAction result = default(MouseContextAction);
			result =  new MouseContextAction(this.status, actionType);
			return result;
		}
		public override  bool Equals( object obj)
		  {
			bool result = (obj is MouseContextAction) && eq((MouseContextAction) obj);
			return result;
		}
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise status is compared first,
		/// and the action type is compared only when the statuses match.
		/// </summary>
		public virtual  bool eq( MouseContextAction obj)
		  {
			bool result = false;
			if (obj == null) {
				result =  false;
			} else if (this == obj) {
				result =  true;
			} else {
				result =  eqStatus(this, obj) && eqActionType(this, obj);
			}
			return result;
		}
		private static  bool eqStatus( MouseContextAction o1,  MouseContextAction o2)
		  {
			bool first = o1.getStatus();
			bool second = o2.getStatus();
			bool result = (first == second);
			return result;
		}
		/// <summary>
		/// Keeps a null-aware form, although construction rules out a null action type. Non-null
		/// values are compared with MouseContextActionType.eq.
		/// </summary>
		private static  bool eqActionType( MouseContextAction o1,  MouseContextAction o2)
		  {
			MouseContextActionType first = o1.getActionType();
			MouseContextActionType second = o2.getActionType();
			bool result;
			if (first == null) {
				result = (second == null);
			} else {
				result = (second != null) && first.eq(second);
			}
			return result;
		}
		public override  string ToString()
		  {
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{status=");
			buffer.append(getStatus());
			buffer.append(", actionType=");
			buffer.append(getActionType());
			buffer.append("}");
			string result = buffer.ToString();
			return result;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual  object MemberwiseClone()
		  {
			// Calls ObjectImpl.clone(this) and discards its result, then returns a shallow copy
			// that shares the action type and the cached hash.
			ObjectImpl.clone(this);
			object result = default(object);
			result =  base.MemberwiseClone();
			return result;
		}
		public override  int GetHashCode()
		  {
			// false and true each XOR in a different fixed constant. The action type's hash is
			// used directly, because construction rules out null. A computed 0 is replaced with
			// TYPE_HASH, so a 0 in the cache field keeps meaning not computed.
			if (this.hash == 0) {
				int code = default(int);
				code =  TYPE_HASH;
				code ^= !this.status ? -2078021955 : 2078021954;
				code ^= this.actionType.GetHashCode() + -242575392;
				this.hash =  (code != 0) ? code : TYPE_HASH;
			}
			int result = default(int);
			result =  this.hash;
			return result;
		}
	}}
