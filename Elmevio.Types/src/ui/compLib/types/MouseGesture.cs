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
	 * <p>MouseGesture Immutable Object Type.</p>
	 * 
	 * <p>Representes the gesture of the mouse pointer.</p>
	 *
	 * <p>
	 * Set of constant values and one value that holds a click count;
	 * the table is as follows: 
	 * <br>VARIANT 0:"move"
	 * <br>VARIANT 1:"leftClick"
	 * <br>VARIANT 2:"rightClick"
	 * <br>VARIANT 3:"doubleClick"
	 * <br>VARIANT 4:"multiclick"
	 * <br>VARIANT 5:"dragStart"
	 * <br>VARIANT 6:"dragMove"
	 * <br>VARIANT 7:"dragEnd"
	 * </p>
	 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MouseGesture : ImmObject
	{
		/// <summary>
		/// Variants 0 to 7 follow the table above. Only multiclick (4) carries a value; every other
		/// variant holds a null value and is returned as a shared constant.
		/// </summary>
		private const int TYPE_HASH = 2054977796;
		/// <summary>
		/// Lazily cached hash, where zero means not yet computed.
		/// </summary>
		private int hash;
		private static readonly MouseGesture CONST_MOVE = new MouseGesture(0);
		private static readonly MouseGesture CONST_LEFTCLICK = new MouseGesture(1);
		private static readonly MouseGesture CONST_RIGHTCLICK = new MouseGesture(2);
		private static readonly MouseGesture CONST_DOUBLECLICK = new MouseGesture(3);
		private static readonly MouseGesture CONST_DRAGSTART = new MouseGesture(5);
		private static readonly MouseGesture CONST_DRAGMOVE = new MouseGesture(6);
		private static readonly MouseGesture CONST_DRAGEND = new MouseGesture(7);
		private readonly int variant;
		private readonly object value;

		/**
		 * Initializes the object's attribute values.
		 */
		private MouseGesture(int variant) : base()
		{
			this.hash = 0;
			this.variant = variant;
			// Constant variants hold no value, and GetHashCode mixes in TYPE_HASH for them
			// instead.
			this.value = null;
		}

		/**
		 * Initializes the object's attribute values.
		 * Runtime exception is raised if the value is null.
		 */
		private MouseGesture(int variant, object value) : base()
		{
			this.hash = 0;
			// The check runs before any field is set, so a null value throws before the object can
			// be used.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		/**
		 * Creates a constant MouseGesture immutable object.
		 *
		 * @return new MouseGesture constant object
		 */
		public static MouseGesture createMove()
		{
			// Returns the same shared instance on every call, so two move gestures are also
			// reference-equal.
			return MouseGesture.CONST_MOVE;
		}

		/**
		 * Creates a constant MouseGesture immutable object.
		 *
		 * @return new MouseGesture constant object
		 */
		public static MouseGesture createLeftClick()
		{
			return MouseGesture.CONST_LEFTCLICK;
		}

		/**
		 * Creates a constant MouseGesture immutable object.
		 *
		 * @return new MouseGesture constant object
		 */
		public static MouseGesture createRightClick()
		{
			return MouseGesture.CONST_RIGHTCLICK;
		}

		/**
		 * Creates a constant MouseGesture immutable object.
		 *
		 * @return new MouseGesture constant object
		 */
		public static MouseGesture createDoubleClick()
		{
			return MouseGesture.CONST_DOUBLECLICK;
		}

		/**
		 * Creates MouseGesture object that stores the given int value.
		 *
		 * @param value 
		 * @return new MouseGesture object
		 */
		public static MouseGesture createMulticlick(int value)
		{
			// Any int is accepted, including zero and negative counts. Each call allocates a new
			// object, so comparisons must go through eq rather than reference equality.
			return new MouseGesture(4, new java.lang.Integer(value));
		}

		/**
		 * <p>
		 * Creates a constant MouseGesture immutable object.
		 * </p>
		 * 
		 *
		 * @return new MouseGesture constant object
		 */
		public static MouseGesture createDragStart()
		{
			return MouseGesture.CONST_DRAGSTART;
		}

		/**
		 * <p>
		 * Creates a constant MouseGesture immutable object.
		 * </p>
		 * 
		 *
		 * @return new MouseGesture constant object
		 */
		public static MouseGesture createDragMove()
		{
			return MouseGesture.CONST_DRAGMOVE;
		}

		/**
		 * <p>
		 * Creates a constant MouseGesture immutable object.
		 * </p>
		 * 
		 *
		 * @return new MouseGesture constant object
		 */
		public static MouseGesture createDragEnd()
		{
			return MouseGesture.CONST_DRAGEND;
		}

		/**
		 * Returns an indication whether <code>this</code> object is created 
		 * with <var>move</var>.
		 *
		 * @return an indication whether <code>this</code> is <var>move</var>
		 */
		public virtual bool isMove()
		{
			return this.variant == 0;
		}

		/**
		 * Returns an indication whether <code>this</code> object is created 
		 * with <var>leftClick</var>.
		 *
		 * @return an indication whether <code>this</code> is <var>leftClick</var>
		 */
		public virtual bool isLeftClick()
		{
			return this.variant == 1;
		}
		/**
		 * Returns an indication whether <code>this</code> object is created 
		 * with <var>rightClick</var>.
		 *
		 * @return an indication whether <code>this</code> is <var>rightClick</var>
		 */
		public virtual bool isRightClick()
		{
			return this.variant == 2;
		}
		/**
		 * Returns an indication whether <code>this</code> object is created 
		 * with <var>doubleClick</var>.
		 *
		 * @return an indication whether <code>this</code> is <var>doubleClick</var>
		 */
		public virtual bool isDoubleClick()
		{
			return this.variant == 3;
		}
		/**
		 * Returns an indication whether <code>this</code> object is created 
		 * with <var>multiclick</var>.
		 *
		 * @return an indication whether <code>this</code> is <var>multiclick</var>
		 */
		public virtual bool isMulticlick()
		{
			return this.variant == 4;
		}

		/**
		 * Returns the stored int value.
		 * Runtime exception is raised if this object is not created with <var>multiclick</var>.
		 *
		 * @return stored int value
		 */
		public virtual int asMulticlick()
		{
			// Checked before the cast, so calling this on a constant variant raises a
			// SchemaException instead of failing on the null value.
			SchemaException.ensure(this.isMulticlick());
			return ((java.lang.Integer) this.value).intValue();
		}

		/**
		 * <p>
		 * Returns an indication whether <code>this</code> object is created 
		 * with <var>dragStart</var>.
		 * </p>
		 * 
		 *
		 * @return an indication whether <code>this</code> is <var>dragStart</var>
		 */
		public virtual bool isDragStart()
		{
			return this.variant == 5;
		}
		/**
		 * <p>
		 * Returns an indication whether <code>this</code> object is created 
		 * with <var>dragMove</var>.
		 * </p>
		 * 
		 *
		 * @return an indication whether <code>this</code> is <var>dragMove</var>
		 */
		public virtual bool isDragMove()
		{
			return this.variant == 6;
		}
		/**
		 * <p>
		 * Returns an indication whether <code>this</code> object is created 
		 * with <var>dragEnd</var>.
		 * </p>
		 * 
		 *
		 * @return an indication whether <code>this</code> is <var>dragEnd</var>
		 */
		public virtual bool isDragEnd()
		{
			return this.variant == 7;
		}

		/**
		 * Performs pattern matching on this object.
		 */
		public virtual void match()
		{
			// Each known variant is accepted with no action. A variant outside 0 to 7 throws
			// through Err.errM.
			if (this.isMove())
			{
			}
			else if (this.isLeftClick())
			{
			}
			else if (this.isRightClick())
			{
			}
			else if (this.isDoubleClick())
			{
			}
			else if (this.isMulticlick())
			{
			}
			else if (this.isDragStart())
			{
			}
			else if (this.isDragMove())
			{
			}
			else if (this.isDragEnd())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/**
		 * Performs pattern matching on this object.
		 */
		public virtual void matchUnpack()
		{
			if (this.isMove())
			{
			}
			else if (this.isLeftClick())
			{
			}
			else if (this.isRightClick())
			{
			}
			else if (this.isDoubleClick())
			{
			}
			else if (this.isMulticlick())
			{
				// Unlike match, this reads the stored count, so the multiclick value must be an
				// Integer.
				this.asMulticlick();
			}
			else if (this.isDragStart())
			{
			}
			else if (this.isDragMove())
			{
			}
			else if (this.isDragEnd())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/**
		 * Returns text that describes this object.
		 *
		 * @return text that describes this object
		 */
		public override string ToString()
		{
			if (this.isMove())
			{
				return "move";
			}
			if (this.isLeftClick())
			{
				return "leftClick";
			}
			if (this.isRightClick())
			{
				return "rightClick";
			}
			if (this.isDoubleClick())
			{
				return "doubleClick";
			}
			if (this.isMulticlick())
			{
				// A count of 3 gives "multiclick(3)".
				return new StringBuffer().append(new StringBuffer().append("multiclick(").append(this.asMulticlick()).ToString()).append(")").ToString();
			}
			if (this.isDragStart())
			{
				return "dragStart";
			}
			if (this.isDragMove())
			{
				return "dragMove";
			}
			if (this.isDragEnd())
			{
				return "dragEnd";
			}
			// Reached only for a variant outside 0 to 7.
			throw SchemaException.err();
		}

		/**
		 * Returns <code>true</code> if the given MouseGesture object is equal to 
		 * this object value.
		 *
		 * @param obj 
		 * @return true 
		 */
		public virtual bool eq(MouseGesture obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			// Different variants are never equal, so a multiclick never equals a constant gesture,
			// whatever its count.
			if (this.variant != obj.variant)
			{
				return false;
			}
			// Values compare by Equals, so two multiclick gestures with the same count are equal
			// even though they are distinct objects.
			return (this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value));
		}

		/**
		 * Returns <code>true</code> if the given object is equal to this object.
		 *
		 * @param obj 
		 * @return true 
		 */
		public override bool Equals(object obj)
		{
			return ((obj is MouseGesture) && eq((MouseGesture) obj));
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
				// The seed differs per variant: variant 0 gives 1601, and variant 4 gives 4 * (4 -
				// 79) + 1601 = 1301.
				int h = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					object o = this.value;
					h ^= ((o is string) ? StringImpl.hashCode((string) o) : o.GetHashCode());
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// Zero is replaced so it stays free as the not-yet-computed marker.
				this.hash = ((h == 0) ? TYPE_HASH : h);
			}
			return this.hash;
		}

		/**
		 * Shallow clone this object.
		 *
		 * @return new object with field shallow-equal with this one
		 */
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// The shallow copy keeps the cached hash, which stays valid because variant and value
			// are copied with it.
			return base.MemberwiseClone();
		}
	}
}
