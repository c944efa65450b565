using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

using java.lang;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System.Runtime.CompilerServices;

namespace elmevio.ui.compLib.types
{
	/**
	 * <p>Orientation Immutable Object Type.</p>
	 * 
	 * <p>Represents the orientation of the divider.</p>
	 *
	 * <p>
	 * Set of two constant values 
	 * "vertical", "horizontal" are introduced or sum 
	 * the table is as follows: 
	 * <br>VARIANT 0:"vertical"
	 * <br>VARIANT 1:"horizontal"
	 * </p>
	 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Orientation : ImmObject
	{
		/// <summary>
		/// There is no hash cache. GetHashCode recomputes on each call, and only the variant feeds
		/// it.
		/// </summary>
		private const int TYPE_HASH = 228367792;
		private static readonly Orientation CONST_VERTICAL = new Orientation(0);
		private static readonly Orientation CONST_HORIZONTAL = new Orientation(1);
		private readonly int variant;

		/**
		 * Initializes the object's attribute values.
		 */
		private Orientation(int variant) : base()
		{
			// The factories create only variant 0 (vertical) and variant 1 (horizontal).
			this.variant = variant;
		}

		/**
		 * Creates a constant Orientation immutable object.
		 *
		 * @return new Orientation constant object
		 */
		public static Orientation createVertical()
		{
			// Returns the same shared instance on every call.
			return Orientation.CONST_VERTICAL;
		}

		/**
		 * Creates a constant Orientation immutable object.
		 *
		 * @return new Orientation constant object
		 */
		public static Orientation createHorizontal()
		{
			return Orientation.CONST_HORIZONTAL;
		}

		/**
		 * Performs pattern matching on this object.
		 */
		public virtual void match()
		{
			if (this.isVertical())
			{
			}
			else if (this.isHorizontal())
			{
			}
			else
			{
				// Any variant other than 0 or 1 throws through Err.errM.
				throw Err.errM(this);
			}
		}

		/**
		 * Returns an indication whether <code>this</code> object is created 
		 * with <var>vertical</var>.
		 *
		 * @return an indication whether <code>this</code> is <var>vertical</var>
		 */
		public virtual bool isVertical()
		{
			return this.variant == 0;
		}

		/**
		 * Returns an indication whether <code>this</code> object is created 
		 * with <var>horizontal</var>.
		 *
		 * @return an indication whether <code>this</code> is <var>horizontal</var>
		 */
		public virtual bool isHorizontal()
		{
			return this.variant == 1;
		}

		/**
		 * Returns text that describes this object.
		 *
		 * @return text that describes this object
		 */
		public override string ToString()
		{
			if (this.isVertical())
			{
				return "vertical";
			}
			if (this.isHorizontal())
			{
				return "horizontal";
			}
			throw SchemaException.err();
		}

		/**
		 * Returns <code>true</code> if the given Orientation object is equal to 
		 * this object value.
		 *
		 * @param obj 
		 * @return true 
		 */
		public virtual bool eq(Orientation obj)
		{
			if (obj == null)
			{
				return false;
			}
			// There is no reference shortcut. Two orientations are equal exactly when their
			// variants match.
			return this.variant == obj.variant;
		}

		/**
		 * Returns <code>true</code> if the given object is equal to this object.
		 *
		 * @param obj 
		 * @return true 
		 */
		public override bool Equals(object obj)
		{
			return ((obj is Orientation) && eq((Orientation) obj));
		}

		/**
		 * Returns object's hash code.
		 *
		 * @return object's hash code
		 */
		public override int GetHashCode()
		{
			// The XOR binds looser than + and *, so the variant seed is computed first: vertical
			// gives 1601 ^ TYPE_HASH, and horizontal gives 1 * (1 - 79) + 1601 = 1523 ^ TYPE_HASH.
			int h = this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
			return h;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
