/*
 * Tags how a reference is resolved, using one of four cases: varRef, baseRef, value carrying a
 * DataType, and param carrying a String. The two payload-free cases are shared instances held in
 * static fields, so createVarRef and createBaseRef always return the same object, while
 * createValue and createParam build a new one on each call. The is methods test the tag, asValue
 * and asParam unpack after an ensure check, and equality and hashing use the tag plus the payload.
 */
using System;

namespace elmevio.reportschema
{
	
	
	using DataType = elmevio.odl.intf.types.datatypes.DataType;
	
	using SchemaException = schema.runtime.err.SchemaException;
	
	public class RefKind : schema.runtime.datatypes.ImmObject
	{
		// -- BEGIN fields & constructors ----------------------------------
		
		private const int TYPE_HASH = -1546027353;
		/// <summary>
		/// Singletons for the payload-free cases; because eq checks reference identity first,
		/// comparing two varRef results is settled at that step.
		/// </summary>
		private static readonly RefKind CONST_VARREF = new RefKind(0);
		private static readonly RefKind CONST_BASEREF = new RefKind(1);
		
		// Fields:
		private int hash;
		private readonly int variant;
		private readonly System.Object value;
		
		// Constructors:
		private RefKind(int variant)
		{
			// Payload-free variants keep value null, which is why eq and GetHashCode test
			// for null.
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		private RefKind(int variant, System.Object value)
		{
			this.hash = 0;
			// Only the payload cases use this constructor, so value is non-null for exactly tags 2
			// and 3.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		// -- END   fields & constructors ----------------------------------
		
		// -- CREATE ---------------------------------------------------------
		public static RefKind createVarRef()
		{
			RefKind result = CONST_VARREF;
			return result;
		}
		
		public static RefKind createBaseRef()
		{
			RefKind result = CONST_BASEREF;
			return result;
		}
		
		public static RefKind createValue(DataType value)
		{
			RefKind result = new RefKind(2, value);
			return result;
		}
		
		public static RefKind createParam(System.String value)
		{
			RefKind result = new RefKind(3, value);
			return result;
		}
		
		// -- TEST -----------------------------------------------------------
		public virtual bool isVarRef()
		{
			bool result = (variant == 0);
			return result;
		}
		
		public virtual bool isBaseRef()
		{
			bool result = (variant == 1);
			return result;
		}
		
		public virtual bool isValue()
		{
			bool result = (variant == 2);
			return result;
		}
		
		public virtual bool isParam()
		{
			bool result = (variant == 3);
			return result;
		}
		
		// -- PACK/UNPACK ----------------------------------------------------
		public virtual DataType asValue()
		{
			SchemaException.ensure(isValue());
			// The cast cannot fail for instances from createValue, whose parameter is already
			// typed DataType.
			DataType result = (DataType) value;
			return result;
		}
		
		public virtual System.String asParam()
		{
			SchemaException.ensure(isParam());
			System.String result = (System.String) value;
			return result;
		}
		
		public virtual void  match()
		{
			if (isVarRef())
				;
			else if (isBaseRef())
				;
			else if (isValue())
				;
			else if (isParam())
				;
			else 
				throw ocean.common.Err.errM(this);
		}
		
		/// <summary>
		/// Only the payload cases have an accessor to run, so the two payload-free cases do nothing
		/// here.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isVarRef())
				;
			else if (isBaseRef())
				;
			else if (isValue())
				this.asValue();
			else if (isParam())
				this.asParam();
			else 
				throw ocean.common.Err.errM(this);
		}
		
		// -- OUTPUT ---------------------------------------------------------
		public override System.String ToString()
		{
			System.String result;
			if (isVarRef())
			{
				result = "varRef";
			}
			else if (isBaseRef())
			{
				result = "baseRef";
			}
			else if (isValue())
			{
				// The DataType is appended through its own ToString and wrapped as value(...);
				// likewise createParam("x") prints as param(x).
				result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("value(").Append(this.asValue()).ToString()).Append(")").ToString();
			}
			else if (isParam())
			{
				result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("param(").Append(this.asParam()).ToString()).Append(")").ToString();
			}
			else 
				throw SchemaException.err();
			return result;
		}
		
		// -- COMPARE --------------------------------------------------------
		public virtual bool eq(RefKind obj)
		{
			// When both payloads are null, as for varRef and baseRef, equality rests on the tag
			// alone; otherwise the payloads are compared through Equals.
			bool result;
			if (obj == null)
				result = false;
			else if ((System.Object) this == (System.Object) obj)
				result = true;
			else 
				result = (this.variant == obj.variant && (this.value == null?obj.value == null:this.value.Equals(obj.value)));
			return result;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is RefKind && eq(((RefKind) obj));
			return result;
		}

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // The base per tag is 1601 for 0, 1523 for 1, 1447 for 2 and 1373 for 3. A String
                // payload from createParam is hashed through StringImpl.hashCode rather than
                // String.GetHashCode, a DataType through its own GetHashCode, and the payload-free
                // cases XOR in TYPE_HASH instead.
                int tmp = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                    tmp ^= (this.value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)this.value) : this.value.GetHashCode();
                else
                    tmp ^= TYPE_HASH;
                // Because 0 is reserved to mean not yet cached, a zero result is stored as
                // TYPE_HASH.
                this.hash = (tmp != 0 ? tmp : TYPE_HASH);
            }
            return this.hash;
        }

        #region Java-Compatibility

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        #endregion Java-Compatibility

	}
	
}
