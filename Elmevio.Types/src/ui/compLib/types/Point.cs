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
	 * <p>Point Immutable Object Type.</p>
	 * 
	 * <p>Represents a location given by x and y.</p>
	 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Point : ImmObject
	{
		/// <summary>
		/// Per-type seed for the hash, and the value stored instead when a computed hash comes out
		/// as zero.
		/// </summary>
		private const int TYPE_HASH = 77292912;
		private int hash;
		private readonly int x;
		private readonly int y;
		/**
		 * Initializes the object's attribute values.
		 */
		private Point(int x, int y) : base()
		{
			this.hash = 0;
			this.x = x;
			this.y = y;
		}

		/**
		 * Creates a new Point immutable object.
		 *
		 * @param x object's x location
		 * @param y object's y location
		 * @return new Point object
		 */
		public static Point create(int x, int y)
		{
			// There is no range check. Any int for x or y, negatives included, is accepted.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new Point(x, y);
		}

		/**
		 * Returns <alt>x</alt> attribute value.
		 *
		 * @return object's x location
		 */
		public virtual int getX()
		{
			return this.x;
		}
		/**
		 * Returns <alt>y</alt> attribute value.
		 *
		 * @return object's y location
		 */
		public virtual int getY()
		{
			return this.y;
		}

		/**
		 * Returns Point object that is assigned with the value of the given argument and 
		 * that keeps this object's values for the other attributes.
		 *
		 * @param x object's x location
		 * @return Point immutable object
		 */
		public virtual Point setX(int x)
		{
			SchemaException.ensure(true);
			return new Point(x, this.y);
		}

		/**
		 * Returns Point object that is assigned with the value of the given argument and 
		 * that keeps this object's values for the other attributes.
		 *
		 * @param y object's y location
		 * @return Point immutable object
		 */
		public virtual Point setY(int y)
		{
			SchemaException.ensure(true);
			return new Point(this.x, y);
		}

		/**
		 * Returns <code>true</code> if the given object is equal to this object.
		 *
		 * @param obj 
		 * @return true 
		 */
		public override bool Equals(object obj)
		{
			return ((obj is Point) && eq((Point) obj));
		}

		/**
		 * Returns <code>true</code> if the given Point object is equal to 
		 * this object value.
		 *
		 * @param obj 
		 * @return true 
		 */
		public virtual bool eq(Point obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			// x is compared before y, and a mismatch on x skips the y comparison.
			return Point.eqX(this, obj) && Point.eqY(this, obj);
		}

		private static bool eqX(Point o1, Point o2)
		{
			return o1.getX() == o2.getX();
		}
		private static bool eqY(Point o1, Point o2)
		{
			return o1.getY() == o2.getY();
		}
		/**
		 * Returns text that describes this object.
		 *
		 * @return text that describes this object
		 */
		public override string ToString()
		{
			// create(3, -4) prints {x=3, y=-4}.
			StringBuffer buffer = new StringBuffer();

			buffer.append("{");
			buffer.append("x=");
			buffer.append(this.getX());
			buffer.append(", ");
			buffer.append("y=");
			buffer.append(this.getY());
			buffer.append("}");
			return buffer.ToString();
		}

		/**
		 * Returns object's hash code.
		 *
		 * @return object's hash code
		 */
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;

				// The two offsets differ only in the lowest bit, so (0, 0) hashes to 77292912 ^ 1
				// = 77292913. For (1, 0) both terms are equal and cancel, leaving TYPE_HASH.
				// Additions wrap on overflow.
				h ^= this.x + -874699480;
				h ^= this.y + -874699479;
				// Zero is replaced so it stays free as the not-yet-computed marker.
				this.hash = ((h == 0) ? TYPE_HASH : h);
			}
			return this.hash;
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
