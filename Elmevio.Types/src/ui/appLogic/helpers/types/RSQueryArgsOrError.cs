namespace elmevio.ui.appLogic.helpers.types
{
	using System;
	using elmevio.odl.intf.types.query;
	
	/// <summary>
	/// Class <code>RSQueryArgsOrError</code> models <code>RSQueryArgsOrError</code> algebraic data type
	/// of Elmevio schema.
	/// 
	/// <p>Its values are constructed using
	/// the following algebraic construction operations:
	/// <pre>
	/// RSQueryArgsOrError: (args RSQueryArgs | error STRING | notFound VOID)
	/// </pre>
	/// 
	/// </summary>
	public class RSQueryArgsOrError : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed in for the contentless notFound variant and used in place of a computed zero hash.
		/// </summary>
		private	const int TYPE_HASH = -2045182783;
		
		/// <summary>
		/// Cached hash code. Zero means not yet computed.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Shared notFound value. It carries no content, so one instance serves every caller of
		/// createNotFound.
		/// </summary>
		private static readonly RSQueryArgsOrError CONST_NOTFOUND = new RSQueryArgsOrError(2);
		
		/// <summary>
		/// 0 is args, 1 is error and 2 is notFound.
		/// </summary>
		private readonly int variant;
		
		private readonly System.Object value;
		
		/// <returns>				* @private.
		/// 
		/// </returns>
		private RSQueryArgsOrError(int variant)
		{
			// Used only for notFound. The slot is left null on purpose, and eq and GetHashCode
			// both handle that case.
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <returns>				* @private.
		/// 
		/// </returns>
		private RSQueryArgsOrError(int variant, System.Object value)
		{
			hash = 0;
			// args and error must carry content. A null RSQueryArgs or a null error text is
			// rejected here.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary> * Create a value of the type <code>RSQueryArgsOrError</code>
		/// * of the variant <code>args</code>.
		/// 
		/// </summary>
		/// <returns>		A pack constructed from the given value.
		/// </returns>
		public static RSQueryArgsOrError createArgs(RSQueryArgs value)
		{
			RSQueryArgsOrError result = new RSQueryArgsOrError(0, value);
			return result;
		}
		
		/// <summary> * Create a value of the type <code>RSQueryArgsOrError</code>
		/// * of the variant <code>error</code>.
		/// 
		/// </summary>
		/// <returns>		A pack constructed from the given value.
		/// </returns>
		public static RSQueryArgsOrError createError(System.String value)
		{
			RSQueryArgsOrError result = new RSQueryArgsOrError(1, value);
			return result;
		}
		
		/// <summary> * Create a value of the type <code>RSQueryArgsOrError</code>
		/// * of the variant <code>notFound</code>.
		/// 
		/// </summary>
		/// <returns>		A pack constructed from the given value.
		/// </returns>
		public static RSQueryArgsOrError createNotFound()
		{
			RSQueryArgsOrError result = CONST_NOTFOUND;
			return result;
		}
		
		/// <returns>				a boolean, true if and only if the value is created by the
		/// * variant constructor <code>args</code>.
		/// 
		/// </returns>
		public virtual bool isArgs()
		{
			bool result = this.variant == 0;
			return result;
		}
		
		/// <returns>				the content of the value; this value should have been created
		/// * by the variant constructor <code>args</code>.
		/// 
		/// </returns>
		public virtual RSQueryArgs asArgs()
		{
			schema.runtime.err.SchemaException.ensure(isArgs());
			// Only createArgs builds variant 0, and always with an RSQueryArgs, so this cast holds
			// after the check above.
			RSQueryArgs result = (RSQueryArgs) value;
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
		
		/// <returns>				a boolean, true if and only if the value is created by the
		/// * variant constructor <code>notFound</code>.
		/// 
		/// </returns>
		public virtual bool isNotFound()
		{
			bool result = this.variant == 2;
			return result;
		}
		
		public virtual void  match()
		{
			if (isArgs())
			{
			}
			else if (isError())
			{
			}
			else if (isNotFound())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual void  matchUnpack()
		{
			if (isArgs())
			{
				RSQueryArgs argsVal = asArgs();
			}
			else if (isError())
			{
				System.String errorVal = asError();
			}
			else if (isNotFound())
			{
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
			if (isArgs())
			{
				result = "args(" + asArgs().ToString() + ")";
			}
			else if (isError())
			{
				result = "error(" + asError() + ")";
			}
			else if (isNotFound())
			{
				// notFound carries nothing, so it prints as a bare word.
				result = "notFound";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			return result;
		}
		
		/// <param name="obj">		A value to compare for equality with <code>RSQueryArgsOrError</code> object.
		/// </param>
		public virtual bool eq(RSQueryArgsOrError obj)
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
				// Two notFound values always compare equal here, since both slots are null. args
				// are compared with RSQueryArgs' own Equals.
				result = this.variant == obj.variant && (this.value != null?this.value.Equals(obj.value):obj.value == null);
			}
			return result;
		}
		
		/// <param name="obj">		The reference object with which to compare.
		/// </param>
		/// <returns>				<strong>true</strong> if obj is an RSQueryArgsOrError instance and <br>
		/// * all the slots of <code>obj</code> are "equal" to the corresponding slots of 
		/// * this <code>RSQueryArgsOrError</code> instance; <strong>false</strong> otherwise.
		/// 
		/// </returns>
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is RSQueryArgsOrError && eq((RSQueryArgsOrError) obj);
			return result;
		}
		
		/// <returns>* @return	a hash code value for this <code>RSQueryArgsOrError</code> object.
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
					// Uses the content's GetHashCode so the hash agrees with the Equals-based
					// comparison in eq.
					theHash ^= (value is System.String?((System.String) value).GetHashCode():value.GetHashCode());
				}
				else
				{
					// Only notFound reaches this branch, with seed 2*(2-79)+1601 = 1447.
					theHash ^= TYPE_HASH;
				}
				// A computed zero would be indistinguishable from an empty cache, so it is stored
				// as TYPE_HASH.
				hash = theHash == 0 ? TYPE_HASH:theHash;
			}
			return hash;
		}
		
	}
}
