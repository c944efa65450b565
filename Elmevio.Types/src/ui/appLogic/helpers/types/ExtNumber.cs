namespace elmevio.ui.appLogic.helpers.types
{
	using System;
	
	/// <summary>
	/// Class <code>ExtNumber</code> models <code>extNumber</code> algebraic data type
	/// of Elmevio schema.
	/// 
	/// <p>Its values are constructed using
	/// the following algebraic construction operations:
	/// <pre>
	/// extNumber: (number INTEGER | nan STRING)
	/// </pre>
	/// 
	/// </summary>
	public class ExtNumber : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Used when the slot is null and in place of a computed hash of zero, so the cache below
		/// never holds zero.
		/// </summary>
		private	const int TYPE_HASH = 739218602;
		
		/// <summary>
		/// Cached hash code. Zero means it has not been computed yet.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// 0 is number and 1 is nan. The is-, as- and ToString methods branch on these codes.
		/// </summary>
		private readonly int variant;
		
		private readonly System.Object value;
		
		/// <returns>				* @private.
		/// 
		/// </returns>
		private ExtNumber(int variant, System.Object value)
		{
			hash = 0;
			// Both variants carry content, so a null value is rejected through
			// SchemaException.ensure. This lets asNan, asNumber and ToString rely on a value being
			// present.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary> * Create a value of the type <code>extNumber</code>
		/// * of the variant <code>number</code>.
		/// 
		/// </summary>
		/// <returns>		A pack constructed from the given value.
		/// </returns>
		public static ExtNumber createNumber(int value)
		{
			// The slot must hold a boxed Int32. asNumber unboxes it with that exact cast, and eq
			// compares two boxes by value, so two separate number(5) values are equal.
			ExtNumber result = new ExtNumber(0, (System.Object) System.Int32.Parse(System.Convert.ToString(value)));
			return result;
		}
		
		/// <summary> * Create a value of the type <code>extNumber</code>
		/// * of the variant <code>nan</code>.
		/// 
		/// </summary>
		/// <returns>		A pack constructed from the given value.
		/// </returns>
		public static ExtNumber createNan(System.String value)
		{
			ExtNumber result = new ExtNumber(1, value);
			return result;
		}
		
		/// <returns>				a boolean, true if and only if the value is created by the
		/// * variant constructor <code>number</code>.
		/// 
		/// </returns>
		public virtual bool isNumber()
		{
			bool result = this.variant == 0;
			return result;
		}
		
		/// <returns>				the content of the value; this value should have been created
		/// * by the variant constructor <code>number</code>.
		/// 
		/// </returns>
		public virtual int asNumber()
		{
			// Calling this on a nan value fails at this check instead of at the unboxing cast
			// below.
			schema.runtime.err.SchemaException.ensure(isNumber());
			int result = (System.Int32) value;
			return result;
		}
		
		/// <returns>				a boolean, true if and only if the value is created by the
		/// * variant constructor <code>nan</code>.
		/// 
		/// </returns>
		public virtual bool isNan()
		{
			bool result = this.variant == 1;
			return result;
		}
		
		/// <returns>				the content of the value; this value should have been created
		/// * by the variant constructor <code>nan</code>.
		/// 
		/// </returns>
		public virtual System.String asNan()
		{
			schema.runtime.err.SchemaException.ensure(isNan());
			System.String result = (System.String) value;
			return result;
		}
		
		public virtual void  match()
		{
			if (isNumber())
			{
			}
			else if (isNan())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual void  matchUnpack()
		{
			if (isNumber())
			{
				System.Int32 numberVal = asNumber();
			}
			else if (isNan())
			{
				System.String nanVal = asNan();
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
			if (isNumber())
			{
				result = "number(" + asNumber().ToString() + ")";
			}
			else if (isNan())
			{
				result = "nan(" + asNan() + ")";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			return result;
		}
		
		/// <param name="obj">		A value to compare for equality with <code>ExtNumber</code> object.
		/// </param>
		public virtual bool eq(ExtNumber obj)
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
				// Content is compared with its own Equals: an Int32 box by number, a string by
				// ordinal content.
				result = this.variant == obj.variant && (this.value != null?this.value.Equals(obj.value):obj.value == null);
			}
			return result;
		}
		
		/// <param name="obj">		The reference object with which to compare.
		/// </param>
		/// <returns>				<strong>true</strong> if obj is an ExtNumber instance and <br>
		/// * all the slots of <code>obj</code> are "equal" to the corresponding slots of 
		/// * this <code>ExtNumber</code> instance; <strong>false</strong> otherwise.
		/// 
		/// </returns>
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is ExtNumber && eq((ExtNumber) obj);
			return result;
		}
		
		/// <returns>* @return	a hash code value for this <code>ExtNumber</code> object.
		/// 
		/// </returns>
		public override int GetHashCode()
		{
			int theHash = hash;
			if (theHash == 0)
			{
				// Seed per variant. Variant 0 gives 0x641 (1601); variant 1 gives 1*(1-79)+1601 =
				// 1523.
				theHash = variant * (variant - 0x4f) + 0x641;
				if (value != null)
				{
					theHash ^= (value is System.String?((System.String) value).GetHashCode():value.GetHashCode());
				}
				else
				{
					theHash ^= TYPE_HASH;
				}
				// Zero marks the cache as empty. A computed zero is replaced by TYPE_HASH so it is
				// not recomputed on every call.
				hash = theHash == 0 ? TYPE_HASH:theHash;
			}
			return hash;
		}
		
	}
}
