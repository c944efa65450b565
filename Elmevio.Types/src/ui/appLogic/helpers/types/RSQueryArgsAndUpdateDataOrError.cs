namespace elmevio.ui.appLogic.helpers.types
{
	using System;
	using elmevio.odl.intf.types.query;
	using elmevio.logic.intf.types;
	
	/// <summary>
	/// Class <code>RSQueryArgsAndUpdateDataOrError</code> models <code>RSQueryArgsAndUpdateDataOrError</code> algebraic data type
	/// of Elmevio schema.
	/// 
	/// <p>Its values are constructed using
	/// the following algebraic construction operations:
	/// <pre>
	/// RSQueryArgsAndUpdateDataOrError: (args RSQueryArgsAndUpdateData | error STRING | notFound VOID)
	/// </pre>
	/// 
	/// </summary>
	public class RSQueryArgsAndUpdateDataOrError : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Used for notFound, whose slot is null, and in place of a computed zero hash.
		/// </summary>
		private	const int TYPE_HASH = -1020901409;
		
		private int hash;
		
		/// <summary>
		/// The single notFound instance, and createNotFound always returns it. It is built through
		/// the one-argument constructor so that its slot stays null.
		/// </summary>
		private static readonly RSQueryArgsAndUpdateDataOrError CONST_NOTFOUND = new RSQueryArgsAndUpdateDataOrError(2);
		
		private readonly int variant;
		
		private readonly System.Object value;
		
		/// <returns>				* @private.
		/// 
		/// </returns>
		private RSQueryArgsAndUpdateDataOrError(int variant)
		{
			// Only notFound uses this constructor. It has no content, so the null check of the
			// other constructor does not apply.
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <returns>				* @private.
		/// 
		/// </returns>
		private RSQueryArgsAndUpdateDataOrError(int variant, System.Object value)
		{
			hash = 0;
			// The args and error variants must carry content. A null record or a null error text
			// is rejected here.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary> * Create a value of the type <code>RSQueryArgsAndUpdateDataOrError</code>
		/// * of the variant <code>args</code>.
		/// 
		/// </summary>
		/// <returns>		A pack constructed from the given value.
		/// </returns>
		public static RSQueryArgsAndUpdateDataOrError createArgs(RSQueryArgsAndUpdateData value)
		{
			RSQueryArgsAndUpdateDataOrError result = new RSQueryArgsAndUpdateDataOrError(0, value);
			return result;
		}
		
		/// <summary> * Create a value of the type <code>RSQueryArgsAndUpdateDataOrError</code>
		/// * of the variant <code>error</code>.
		/// 
		/// </summary>
		/// <returns>		A pack constructed from the given value.
		/// </returns>
		public static RSQueryArgsAndUpdateDataOrError createError(System.String value)
		{
			RSQueryArgsAndUpdateDataOrError result = new RSQueryArgsAndUpdateDataOrError(1, value);
			return result;
		}
		
		/// <summary> * Create a value of the type <code>RSQueryArgsAndUpdateDataOrError</code>
		/// * of the variant <code>notFound</code>.
		/// 
		/// </summary>
		/// <returns>		A pack constructed from the given value.
		/// </returns>
		public static RSQueryArgsAndUpdateDataOrError createNotFound()
		{
			RSQueryArgsAndUpdateDataOrError result = CONST_NOTFOUND;
			return result;
		}
		
		/// <summary>
		/// Builds the record and wraps it in one step. create rejects a null args or a null
		/// argsNotToUpdate before anything is wrapped.
		/// </summary>
		public static RSQueryArgsAndUpdateDataOrError mkArgs(RSQueryArgs args, ArgNamesDict argsNotToUpdate)
		{
			RSQueryArgsAndUpdateDataOrError result = createArgs(RSQueryArgsAndUpdateData.create(args, argsNotToUpdate));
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
		public virtual RSQueryArgsAndUpdateData asArgs()
		{
			schema.runtime.err.SchemaException.ensure(isArgs());
			// Variant 0 is built only by createArgs and mkArgs, always with a record, so this cast
			// holds once the check above has passed.
			RSQueryArgsAndUpdateData result = (RSQueryArgsAndUpdateData) value;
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
				RSQueryArgsAndUpdateData argsVal = asArgs();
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
				// notFound has no content, so it prints without parentheses.
				result = "notFound";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			return result;
		}
		
		/// <param name="obj">		A value to compare for equality with <code>RSQueryArgsAndUpdateDataOrError</code> object.
		/// </param>
		public virtual bool eq(RSQueryArgsAndUpdateDataOrError obj)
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
				// For notFound both slots are null and the codes match, so any two notFound values
				// are equal. Records are compared with RSQueryArgsAndUpdateData.Equals.
				result = this.variant == obj.variant && (this.value != null?this.value.Equals(obj.value):obj.value == null);
			}
			return result;
		}
		
		/// <param name="obj">		The reference object with which to compare.
		/// </param>
		/// <returns>				<strong>true</strong> if obj is an RSQueryArgsAndUpdateDataOrError instance and <br>
		/// * all the slots of <code>obj</code> are "equal" to the corresponding slots of 
		/// * this <code>RSQueryArgsAndUpdateDataOrError</code> instance; <strong>false</strong> otherwise.
		/// 
		/// </returns>
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is RSQueryArgsAndUpdateDataOrError && eq((RSQueryArgsAndUpdateDataOrError) obj);
			return result;
		}
		
		/// <returns>* @return	a hash code value for this <code>RSQueryArgsAndUpdateDataOrError</code> object.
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
					theHash ^= (value is System.String?((System.String) value).GetHashCode():value.GetHashCode());
				}
				else
				{
					// Only notFound reaches this branch. Its seed is 2*(2-79)+1601 = 1447, which
					// is then XORed with TYPE_HASH.
					theHash ^= TYPE_HASH;
				}
				// Zero marks the cache as empty, so a computed zero is stored as TYPE_HASH.
				hash = theHash == 0 ? TYPE_HASH:theHash;
			}
			return hash;
		}
		
	}
}
