/*
 * Holds a two-way tagged value, text or other, each carrying one int boxed as java.lang.Integer.
 * Instances are built only through createText or createOther. isText and isOther test the tag, and
 * asText and asOther read the int back, failing through SchemaException.ensure when the tag does
 * not match. Nothing changes after construction except a lazily cached hash, so equality and
 * hashing depend only on the tag and the int.
 */
using System;

namespace elmevio.reportschema
{
	
	using Integer = java.lang.Integer;
	
	using SchemaException = schema.runtime.err.SchemaException;
	
	public class ParLineElemPtr : schema.runtime.datatypes.ImmObject
	{
		// -- BEGIN fields & constructors ----------------------------------
		
		private const int TYPE_HASH = 2037277450;
		
		// Fields:
		private int hash;
		/// <summary>
		/// Tag of the case, 0 for text and 1 for other, which every test, accessor and the hash
		/// read.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
		
		// Constructors:
		private ParLineElemPtr(int variant, System.Object value)
		{
			this.hash = 0;
			// Both factories pass a freshly boxed Integer, so this check rejects only a null
			// passed by some other route.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		// -- END   fields & constructors ----------------------------------
		
		// -- CREATE ---------------------------------------------------------
		public static ParLineElemPtr createText(int value)
		{
			ParLineElemPtr result = new ParLineElemPtr(0, new Integer(value));
			return result;
		}
		
		public static ParLineElemPtr createOther(int value)
		{
			ParLineElemPtr result = new ParLineElemPtr(1, new Integer(value));
			return result;
		}
		
		// -- TEST -----------------------------------------------------------
		public virtual bool isText()
		{
			bool result = (variant == 0);
			return result;
		}
		
		public virtual bool isOther()
		{
			bool result = (variant == 1);
			return result;
		}
		
		// -- PACK/UNPACK ----------------------------------------------------
		public virtual int asText()
		{
			SchemaException.ensure(isText());
			// The cast unboxes the payload, which for tags 0 and 1 is always the Integer stored by
			// the two factories.
			int result = ((Integer) value).intValue();
			return result;
		}
		
		public virtual int asOther()
		{
			SchemaException.ensure(isOther());
			int result = ((Integer) value).intValue();
			return result;
		}
		
		public virtual void  match()
		{
			if (isText())
				;
			else if (isOther())
				;
			else 
				throw ocean.common.Err.errM(this);
		}
		
		/// <summary>
		/// Runs the accessor for the active case and discards its result, so both the tag check and
		/// the cast run; an unknown tag throws the error built by Err.errM.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isText())
				this.asText();
			else if (isOther())
				this.asOther();
			else 
				throw ocean.common.Err.errM(this);
		}
		
		// -- OUTPUT ---------------------------------------------------------
		public override System.String ToString()
		{
			System.String result;
			if (isText())
			{
				// For createText(5) this yields "text(5)".
				result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("text(").Append(this.asText()).ToString()).Append(")").ToString();
			}
			else if (isOther())
			{
				result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("other(").Append(this.asOther()).ToString()).Append(")").ToString();
			}
			else 
				throw SchemaException.err();
			return result;
		}
		
		// -- COMPARE --------------------------------------------------------
		public virtual bool eq(ParLineElemPtr obj)
		{
			// Two values are equal when their tags match and the boxed ints are equal through
			// Equals, so createText(5) equals another createText(5) but not createOther(5).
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
			bool result = obj is ParLineElemPtr && eq(((ParLineElemPtr) obj));
			return result;
		}

        public override int GetHashCode()
        {
            // A stored 0 means the hash is not computed yet; because a computed 0 is replaced by
            // TYPE_HASH, the cache is filled on the first call and reused after that.
            if (this.hash == 0)
            {
                // Mixes the tag into a base: tag 0 gives 1601 and tag 1 gives 1*(1-79)+1601 =
                // 1523, and the payload's hash is then XORed onto it, with Integer payloads taking
                // the GetHashCode branch.
                int tmp = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                    tmp ^= (this.value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)this.value) : this.value.GetHashCode();
                else
                    tmp ^= TYPE_HASH;
                this.hash = (tmp != 0 ? tmp : TYPE_HASH);
            }
            return this.hash;
        }

        #region Java-Compatibility

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual System.Object MemberwiseClone()
        {
            // The result of ObjectImpl.clone is discarded; the copy returned is the one from
            // base.MemberwiseClone.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        #endregion Java-Compatibility

    }
	
}
