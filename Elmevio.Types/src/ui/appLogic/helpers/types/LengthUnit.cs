namespace elmevio.ui.appLogic.helpers.types
{
	using System;
	
	/// <summary>
	/// Class <code>LengthUnit</code> models <code>lengthUnit</code> algebraic data type
	/// of Elmevio schema.
	/// 
	/// <p>Its values are constructed using
	/// the following algebraic construction operations:
	/// <pre>
	/// lengthUnit: (milimeter VOID | centimiter VOID | meter VOID | pixel VOID | point VOID)
	/// </pre>
	/// 
	/// </summary>
	public class LengthUnit : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// XORed into every unit's seed, so a variant code hashes differently here than in other
		/// types that use the same seed formula.
		/// </summary>
		private	const int TYPE_HASH = -1140555350;
		
		/// <summary>
		/// One shared instance per unit, and the create methods return these. Values of the same
		/// unit are therefore also the same reference. The constructor is private and only these
		/// five fields call it, so variant is always 0 to 4.
		/// </summary>
		private static readonly LengthUnit CONST_MILIMETER = new LengthUnit(0);
		
		private static readonly LengthUnit CONST_CENTIMITER = new LengthUnit(1);
		
		private static readonly LengthUnit CONST_METER = new LengthUnit(2);
		
		private static readonly LengthUnit CONST_PIXEL = new LengthUnit(3);
		
		private static readonly LengthUnit CONST_POINT = new LengthUnit(4);
		
		/// <summary>
		/// 0 milimeter, 1 centimiter, 2 meter, 3 pixel, 4 point. ToString and the is- methods
		/// depend on this mapping.
		/// </summary>
		private readonly int variant;
		
		/// <returns>				* @private.
		/// 
		/// </returns>
		private LengthUnit(int variant)
		{
			this.variant = variant;
		}
		
		/// <summary> * Create a value of the type <code>lengthUnit</code>
		/// * of the variant <code>milimeter</code>.
		/// 
		/// </summary>
		/// <returns>		A pack constructed from the given value.
		/// </returns>
		public static LengthUnit createMilimeter()
		{
			LengthUnit result = CONST_MILIMETER;
			return result;
		}
		
		/// <summary> * Create a value of the type <code>lengthUnit</code>
		/// * of the variant <code>centimiter</code>.
		/// 
		/// </summary>
		/// <returns>		A pack constructed from the given value.
		/// </returns>
		public static LengthUnit createCentimiter()
		{
			LengthUnit result = CONST_CENTIMITER;
			return result;
		}
		
		/// <summary> * Create a value of the type <code>lengthUnit</code>
		/// * of the variant <code>meter</code>.
		/// 
		/// </summary>
		/// <returns>		A pack constructed from the given value.
		/// </returns>
		public static LengthUnit createMeter()
		{
			LengthUnit result = CONST_METER;
			return result;
		}
		
		/// <summary> * Create a value of the type <code>lengthUnit</code>
		/// * of the variant <code>pixel</code>.
		/// 
		/// </summary>
		/// <returns>		A pack constructed from the given value.
		/// </returns>
		public static LengthUnit createPixel()
		{
			LengthUnit result = CONST_PIXEL;
			return result;
		}
		
		/// <summary> * Create a value of the type <code>lengthUnit</code>
		/// * of the variant <code>point</code>.
		/// 
		/// </summary>
		/// <returns>		A pack constructed from the given value.
		/// </returns>
		public static LengthUnit createPoint()
		{
			LengthUnit result = CONST_POINT;
			return result;
		}
		
		/// <summary>
		/// Throws through Err.errM only for a variant code outside 0 to 4.
		/// </summary>
		public virtual void  match()
		{
			if (isMilimeter())
			{
			}
			else if (isCentimiter())
			{
			}
			else if (isMeter())
			{
			}
			else if (isPixel())
			{
			}
			else if (isPoint())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <returns>				a boolean, true if and only if the value is created by the
		/// * variant constructor <code>milimeter</code>.
		/// 
		/// </returns>
		public virtual bool isMilimeter()
		{
			bool result = this.variant == 0;
			return result;
		}
		
		/// <returns>				a boolean, true if and only if the value is created by the
		/// * variant constructor <code>centimiter</code>.
		/// 
		/// </returns>
		public virtual bool isCentimiter()
		{
			bool result = this.variant == 1;
			return result;
		}
		
		/// <returns>				a boolean, true if and only if the value is created by the
		/// * variant constructor <code>meter</code>.
		/// 
		/// </returns>
		public virtual bool isMeter()
		{
			bool result = this.variant == 2;
			return result;
		}
		
		/// <returns>				a boolean, true if and only if the value is created by the
		/// * variant constructor <code>pixel</code>.
		/// 
		/// </returns>
		public virtual bool isPixel()
		{
			bool result = this.variant == 3;
			return result;
		}
		
		/// <returns>				a boolean, true if and only if the value is created by the
		/// * variant constructor <code>point</code>.
		/// 
		/// </returns>
		public virtual bool isPoint()
		{
			bool result = this.variant == 4;
			return result;
		}
		
		/// <returns>* @public.
		/// 
		/// </returns>
		public override System.String ToString()
		{
			System.String result;
			if (isMilimeter())
			{
				result = "milimeter";
			}
			else if (isCentimiter())
			{
				result = "centimiter";
			}
			else if (isMeter())
			{
				result = "meter";
			}
			else if (isPixel())
			{
				result = "pixel";
			}
			else if (isPoint())
			{
				result = "point";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			return result;
		}
		
		/// <param name="obj">		A value to compare for equality with <code>LengthUnit</code> object.
		/// </param>
		public virtual bool eq(LengthUnit obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				// Equality is by variant code alone. No reference shortcut is taken, even though
				// the shared instances would make one hold.
				result = this.variant == obj.variant;
			}
			return result;
		}
		
		/// <param name="obj">		The reference object with which to compare.
		/// </param>
		/// <returns>				<strong>true</strong> if obj is an LengthUnit instance and <br>
		/// * all the slots of <code>obj</code> are "equal" to the corresponding slots of 
		/// * this <code>LengthUnit</code> instance; <strong>false</strong> otherwise.
		/// 
		/// </returns>
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is LengthUnit && eq((LengthUnit) obj);
			return result;
		}
		
		/// <returns>* @return	a hash code value for this <code>LengthUnit</code> object.
		/// 
		/// </returns>
		public override int GetHashCode()
		{
			// Not cached; this is computed on each call. The + binds tighter than the ^, so the
			// result is the seed XOR TYPE_HASH. For meter the seed is 2*(2-79)+1601 = 1447. The
			// five seeds 1601, 1523, 1447, 1373 and 1301 differ, so the five units hash apart.
			int theHash = variant * (variant - 0x4f) + 0x641 ^ TYPE_HASH;
			return theHash;
		}
		
	}
}
