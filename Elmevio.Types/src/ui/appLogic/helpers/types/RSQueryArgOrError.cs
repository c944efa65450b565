namespace elmevio.ui.appLogic.helpers.types
{
	using System;
	
	/// <summary>
	/// Class <code>RSQueryArgOrError</code> models <code>RSQueryArgOrError</code> algebraic data type
	/// of Elmevio schema.
	/// 
	/// <p>Its values are constructed using
	/// the following algebraic construction operations:
	/// <pre>
	/// RSQueryArgOrError: (arg RSQueryArg | error STRING)
	/// </pre>
	/// 
	/// </summary>
	public class RSQueryArgOrError : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Used for a null slot and in place of a zero hash, so the cached value is never zero.
		/// </summary>
		private	const int TYPE_HASH = 2058508566;
		
		/// <summary>
		/// Cached hash code. Zero means not yet computed.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// 0 is arg and 1 is error.
		/// </summary>
		private readonly int variant;
		
		private readonly System.Object value;
		
		/// <returns>				* @private.
		/// 
		/// </returns>
		private RSQueryArgOrError(int variant, System.Object value)
		{
			hash = 0;
			// Both variants need content. A null RSQueryArg or a null error text is rejected here,
			// so createArg(null) and createError(null) fail.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary> * Create a value of the type <code>RSQueryArgOrError</code>
		/// * of the variant <code>arg</code>.
		/// 
		/// </summary>
		/// <returns>		A pack constructed from the given value.
		/// </returns>
		public static RSQueryArgOrError createArg(elmevio.odl.intf.types.query.RSQueryArg value)
		{
			RSQueryArgOrError result = new RSQueryArgOrError(0, value);
			return result;
		}
		
		/// <summary> * Create a value of the type <code>RSQueryArgOrError</code>
		/// * of the variant <code>error</code>.
		/// 
		/// </summary>
		/// <returns>		A pack constructed from the given value.
		/// </returns>
		public static RSQueryArgOrError createError(System.String value)
		{
			RSQueryArgOrError result = new RSQueryArgOrError(1, value);
			return result;
		}
		
		/// <returns>				a boolean, true if and only if the value is created by the
		/// * variant constructor <code>arg</code>.
		/// 
		/// </returns>
		public virtual bool isArg()
		{
			bool result = this.variant == 0;
			return result;
		}
		
		/// <returns>				the content of the value; this value should have been created
		/// * by the variant constructor <code>arg</code>.
		/// 
		/// </returns>
		public virtual elmevio.odl.intf.types.query.RSQueryArg asArg()
		{
			schema.runtime.err.SchemaException.ensure(isArg());
			// Variant 0 is built only by createArg, with an RSQueryArg, so this cast holds once
			// the check above has passed.
			elmevio.odl.intf.types.query.RSQueryArg result = (elmevio.odl.intf.types.query.RSQueryArg) value;
			return result;
		}
		
		/// <returns>				a boolean, true if and only if the value is created by the
		/// * variant constructor <code>error</code>.
		/// 
		/// </returns>
		public virtual bool isError()
		{
			bool result = this.variant == 1;
			return result;
		}
		
		/// <returns>				the content of the value; this value should have been created
		/// * by the variant constructor <code>error</code>.
		/// 
		/// </returns>
		public virtual System.String asError()
		{
			schema.runtime.err.SchemaException.ensure(isError());
			System.String result = (System.String) value;
			return result;
		}
		
		public virtual void  match()
		{
			if (isArg())
			{
			}
			else if (isError())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual void  matchUnpack()
		{
			if (isArg())
			{
				elmevio.odl.intf.types.query.RSQueryArg argVal = asArg();
			}
			else if (isError())
			{
				System.String errorVal = asError();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <returns>* @public.
		/// 
		/// </returns>
		public override System.String ToString()
		{
			System.String result;
			if (isArg())
			{
				// The nested argument prints through its own ToString inside arg(...).
				result = "arg(" + asArg().ToString() + ")";
			}
			else if (isError())
			{
				result = "error(" + asError() + ")";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			return result;
		}
		
		/// <param name="obj">		A value to compare for equality with <code>RSQueryArgOrError</code> object.
		/// </param>
		public virtual bool eq(RSQueryArgOrError obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (System.Object.ReferenceEquals(this, obj))
			{
				result = true;
			}
			else
			{
				// An arg is compared with RSQueryArg's Equals. Whether two wrappers are equal
				// therefore depends on that type.
				result = this.variant == obj.variant && (this.value != null?this.value.Equals(obj.value):obj.value == null);
			}
			return result;
		}
		
		/// <param name="obj">		The reference object with which to compare.
		/// </param>
		/// <returns>				<strong>true</strong> if obj is an RSQueryArgOrError instance and <br>
		/// * all the slots of <code>obj</code> are "equal" to the corresponding slots of 
		/// * this <code>RSQueryArgOrError</code> instance; <strong>false</strong> otherwise.
		/// 
		/// </returns>
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is RSQueryArgOrError && eq((RSQueryArgOrError) obj);
			return result;
		}
		
		/// <returns>* @return	a hash code value for this <code>RSQueryArgOrError</code> object.
		/// 
		/// </returns>
		public override int GetHashCode()
		{
			int theHash = hash;
			if (theHash == 0)
			{
				theHash = variant * (variant - 0x4f) + 0x641;
				if (value != null)
				{
					// Uses the content's GetHashCode so that the hash follows the same
					// Equals-based comparison as eq.
					theHash ^= (value is System.String?((System.String) value).GetHashCode():value.GetHashCode());
				}
				else
				{
					theHash ^= TYPE_HASH;
				}
				// A computed zero would look like an empty cache, so it is replaced by TYPE_HASH.
				hash = theHash == 0 ? TYPE_HASH:theHash;
			}
			return hash;
		}
		
	}
}
