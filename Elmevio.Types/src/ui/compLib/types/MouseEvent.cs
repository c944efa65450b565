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
	 * <p>MouseEvent Immutable Object Type.</p>
	 * 
	 * <p>Represents the mouse event.</p>
	 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MouseEvent : ImmObject
	{
		/// <summary>
		/// Per-type seed for the hash, and the value stored instead when a computed hash comes out
		/// as zero.
		/// </summary>
		private const int TYPE_HASH = -1317650155;
		/// <summary>
		/// Lazily cached hash, where zero means not yet computed. Each setter builds a new object
		/// whose cache starts again at zero.
		/// </summary>
		private int hash;
		private readonly bool alt;
		private readonly bool ctrl;
		private readonly bool shift;
		private readonly MouseGesture gesture;
		private readonly Point loc;
		/**
		 * Initializes the object's attribute values.
		 */
		private MouseEvent(bool alt, bool ctrl, bool shift, MouseGesture gesture, Point loc) : base()
		{
			this.hash = 0;
			this.alt = alt;
			this.ctrl = ctrl;
			this.shift = shift;
			this.gesture = gesture;
			this.loc = loc;
		}

		/**
		 * Creates a new MouseEvent immutable object.
		 * Runtime exception is raised if gesture or loc is null.
		 *
		 * @param alt alt 
		 * @param ctrl ctrl 
		 * @param shift shift 
		 * @param gesture gesture 
		 * @param loc loc 
		 * @return new MouseEvent object
		 */
		public static MouseEvent create(bool alt, bool ctrl, bool shift, MouseGesture gesture, Point loc)
		{
			// The three booleans carry no constraint, so their checks always pass. Only a null
			// gesture or loc is rejected.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(gesture != null);
			SchemaException.ensure(loc != null);
			return new MouseEvent(alt, ctrl, shift, gesture, loc);
		}

		/**
		 * Returns <alt>alt</alt> attribute value.
		 *
		 * @return alt 
		 */
		public virtual bool getAlt()
		{
			return this.alt;
		}
		/**
		 * Returns <ctrl>ctrl</ctrl> attribute value.
		 *
		 * @return ctrl 
		 */
		public virtual bool getCtrl()
		{
			return this.ctrl;
		}
		/**
		 * Returns <shift>shift</shift> attribute value.
		 *
		 * @return shift 
		 */
		public virtual bool getShift()
		{
			return this.shift;
		}
		/**
		 * Returns <gesture>gesture</gesture> immutable attribute value.
		 *
		 * @return gesture
		 */
		public virtual MouseGesture getGesture()
		{
			return this.gesture;
		}
		/**
		 * Returns <loc>loc</loc> immutable attribute value.
		 *
		 * @return loc
		 */
		public virtual Point getLoc()
		{
			return this.loc;
		}
		/**
		 * Returns MouseEvent object that is assigned with the value of the given argument and 
		 * that keeps this object's values for the other attributes.
		 *
		 * @param alt alt 
		 * @return MouseEvent immutable object
		 */
		public virtual MouseEvent setAlt(bool alt)
		{
			SchemaException.ensure(true);
			return new MouseEvent(alt, this.ctrl, this.shift, this.gesture, this.loc);
		}

		/**
		 * Returns MouseEvent object that is assigned with the value of the given argument and 
		 * that keeps this object's values for the other attributes.
		 *
		 * @param ctrl ctrl 
		 * @return MouseEvent immutable object
		 */
		public virtual MouseEvent setCtrl(bool ctrl)
		{
			SchemaException.ensure(true);
			return new MouseEvent(this.alt, ctrl, this.shift, this.gesture, this.loc);
		}

		/**
		 * Returns MouseEvent object that is assigned with the value of the given argument and 
		 * that keeps this object's values for the other attributes.
		 *
		 * @param shift shift 
		 * @return MouseEvent immutable object
		 */
		public virtual MouseEvent setShift(bool shift)
		{
			SchemaException.ensure(true);
			return new MouseEvent(this.alt, this.ctrl, shift, this.gesture, this.loc);
		}

		/**
		 * Returns MouseEvent object that is assigned with the value of the given argument and 
		 * that keeps this object's values for the other attributes.
		 * Runtime exception is raised if the given argument is null.
		 *
		 * @param gesture gesture
		 * @return MouseEvent immutable object
		 */
		public virtual MouseEvent setGesture(MouseGesture gesture)
		{
			SchemaException.ensure(gesture != null);
			return new MouseEvent(this.alt, this.ctrl, this.shift, gesture, this.loc);
		}

		/**
		 * Returns MouseEvent object that is assigned with the value of the given argument and 
		 * that keeps this object's values for the other attributes.
		 * Runtime exception is raised if the given argument is null.
		 *
		 * @param loc loc
		 * @return MouseEvent immutable object
		 */
		public virtual MouseEvent setLoc(Point loc)
		{
			SchemaException.ensure(loc != null);
			return new MouseEvent(this.alt, this.ctrl, this.shift, this.gesture, loc);
		}

		/**
		 * Returns <code>true</code> if the given object is equal to this object.
		 *
		 * @param obj 
		 * @return true 
		 */
		public override bool Equals(object obj)
		{
			// Any object that is not a MouseEvent, null included, compares unequal.
			return ((obj is MouseEvent) && eq((MouseEvent) obj));
		}

		/**
		 * Returns <code>true</code> if the given MouseEvent object is equal to 
		 * this object value.
		 *
		 * @param obj 
		 * @return true 
		 */
		public virtual bool eq(MouseEvent obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			// Fields compare in declaration order, and the first mismatch stops the comparison.
			return MouseEvent.eqAlt(this, obj) && MouseEvent.eqCtrl(this, obj) && MouseEvent.eqShift(this, obj) && MouseEvent.eqGesture(this, obj) && MouseEvent.eqLoc(this, obj);
		}

		private static bool eqAlt(MouseEvent o1, MouseEvent o2)
		{
			return o1.getAlt() == o2.getAlt();
		}
		private static bool eqCtrl(MouseEvent o1, MouseEvent o2)
		{
			return o1.getCtrl() == o2.getCtrl();
		}
		private static bool eqShift(MouseEvent o1, MouseEvent o2)
		{
			return o1.getShift() == o2.getShift();
		}
		private static bool eqGesture(MouseEvent o1, MouseEvent o2)
		{
			MouseGesture gesture1 = o1.getGesture();
			MouseGesture gesture2 = o2.getGesture();
			// Gestures compare by their own eq, so two equal multiclick gestures built separately
			// still match.
			return gesture1 == null ? gesture2 == null : gesture2 != null && gesture1.eq(gesture2);
		}
		private static bool eqLoc(MouseEvent o1, MouseEvent o2)
		{
			Point loc1 = o1.getLoc();
			Point loc2 = o2.getLoc();
			// Points compare by value through eq, not by reference.
			return loc1 == null ? loc2 == null : loc2 != null && loc1.eq(loc2);
		}
		/**
		 * Returns text that describes this object.
		 *
		 * @return text that describes this object
		 */
		public override string ToString()
		{
			// Booleans print as true or false, and gesture and loc print through their own
			// ToString, e.g. {alt=false, ctrl=true, shift=false, gesture=leftClick, loc={x=3,
			// y=4}}.
			StringBuffer buffer = new StringBuffer();

			buffer.append("{");
			buffer.append("alt=");
			buffer.append(this.getAlt());
			buffer.append(", ");
			buffer.append("ctrl=");
			buffer.append(this.getCtrl());
			buffer.append(", ");
			buffer.append("shift=");
			buffer.append(this.getShift());
			buffer.append(", ");
			buffer.append("gesture=");
			buffer.append((object) this.getGesture());
			buffer.append(", ");
			buffer.append("loc=");
			buffer.append((object) this.getLoc());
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

				// Each flag contributes a constant or its bitwise complement (~1227371097 is
				// -1227371098), so flipping one flag flips every bit of its share.
				h ^= ((this.alt) ? 1227371097 : -1227371098);
				h ^= ((this.ctrl) ? -606134341 : 606134340);
				h ^= ((this.shift) ? -1595885262 : 1595885261);
				// These additions wrap silently on overflow in the default unchecked context.
				h ^= this.gesture.GetHashCode() + 1816215033;
				h ^= this.loc.GetHashCode() + 1227381744;
				// Zero is replaced so it stays free as the not-yet-computed marker; otherwise a
				// zero result would be recomputed on every call.
				this.hash = ((h == 0) ? TYPE_HASH : h);
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// The shallow copy keeps every field, including the cached hash, which stays valid
			// because the other fields are identical.
			return base.MemberwiseClone();
		}
	}
}
