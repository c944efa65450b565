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
	 * <p>PenStyle Immutable Object Type.</p>
	 * 
	 * <p>Represents the pencil style.</p>
	 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PenStyle : ImmObject
	{
		/// <summary>
		/// Per-type seed for the hash, and the value stored instead when a computed hash comes out
		/// as zero.
		/// </summary>
		private const int TYPE_HASH = 363898936;
		/// <summary>
		/// Lazily cached hash, where zero means not yet computed. Every setter's copy starts again
		/// at zero.
		/// </summary>
		private int hash;
		private readonly DashStyle dash;
		private readonly int thickness;
		private readonly Color color;
		/**
		 * Initializes the object's attribute values.
		 */
		private PenStyle(DashStyle dash, int thickness, Color color) : base()
		{
			this.hash = 0;
			this.dash = dash;
			this.thickness = thickness;
			this.color = color;
		}

		/**
		 * Creates a new PenStyle immutable object.
		 * Runtime exception is raised if dash or color is null.
		 *
		 * @param dash dash
		 * @param thickness thickness 
		 * @param color color
		 * @return new PenStyle object
		 */
		public static PenStyle create(DashStyle dash, int thickness, Color color)
		{
			// dash and color must be non-null. thickness has no range check, so zero and negative
			// values are accepted.
			SchemaException.ensure(dash != null);
			SchemaException.ensure(true);
			SchemaException.ensure(color != null);
			return new PenStyle(dash, thickness, color);
		}

		/**
		 * Returns <alt>dash</alt> immutable attribute value.
		 *
		 * @return dash
		 */
		public virtual DashStyle getDash()
		{
			return this.dash;
		}
		/**
		 * Returns <alt>thickness</alt> attribute value.
		 *
		 * @return thickness 
		 */
		public virtual int getThickness()
		{
			return this.thickness;
		}
		/**
		 * Returns <alt>color</alt> immutable attribute value.
		 *
		 * @return color
		 */
		public virtual Color getColor()
		{
			return this.color;
		}
		/**
		 * Returns PenStyle object that is assigned with the value of the given argument and 
		 * that keeps this object's values for the other attributes.
		 * Runtime exception is raised if the given argument is null.
		 *
		 * @param dash dash
		 * @return PenStyle immutable object
		 */
		public virtual PenStyle setDash(DashStyle dash)
		{
			SchemaException.ensure(dash != null);
			return new PenStyle(dash, this.thickness, this.color);
		}

		/**
		 * Returns PenStyle object that is assigned with the value of the given argument and 
		 * that keeps this object's values for the other attributes.
		 *
		 * @param thickness thickness 
		 * @return PenStyle immutable object
		 */
		public virtual PenStyle setThickness(int thickness)
		{
			SchemaException.ensure(true);
			// Any int thickness is accepted here as well.
			return new PenStyle(this.dash, thickness, this.color);
		}

		/**
		 * Returns PenStyle object that is assigned with the value of the given argument and 
		 * that keeps this object's values for the other attributes.
		 * Runtime exception is raised if the given argument is null.
		 *
		 * @param color color
		 * @return PenStyle immutable object
		 */
		public virtual PenStyle setColor(Color color)
		{
			SchemaException.ensure(color != null);
			return new PenStyle(this.dash, this.thickness, color);
		}

		/**
		 * Returns <code>true</code> if the given object is equal to this object.
		 *
		 * @param obj 
		 * @return true 
		 */
		public override bool Equals(object obj)
		{
			return ((obj is PenStyle) && eq((PenStyle) obj));
		}

		/**
		 * Returns <code>true</code> if the given PenStyle object is equal to 
		 * this object value.
		 *
		 * @param obj 
		 * @return true 
		 */
		public virtual bool eq(PenStyle obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			// Comparison runs dash, then thickness, then color, and stops at the first mismatch.
			return PenStyle.eqDash(this, obj) && PenStyle.eqThickness(this, obj) && PenStyle.eqColor(this, obj);
		}

		private static bool eqDash(PenStyle o1, PenStyle o2)
		{
			DashStyle dash1 = o1.getDash();
			DashStyle dash2 = o2.getDash();
			return dash1 == null ? dash2 == null : dash2 != null && dash1.eq(dash2);
		}
		private static bool eqThickness(PenStyle o1, PenStyle o2)
		{
			return o1.getThickness() == o2.getThickness();
		}
		private static bool eqColor(PenStyle o1, PenStyle o2)
		{
			Color color1 = o1.getColor();
			Color color2 = o2.getColor();
			return color1 == null ? color2 == null : color2 != null && color1.eq(color2);
		}
		/**
		 * Returns text that describes this object.
		 *
		 * @return text that describes this object
		 */
		public override string ToString()
		{
			StringBuffer buffer = new StringBuffer();

			buffer.append("{");
			buffer.append("dash=");
			buffer.append((object) this.getDash());
			buffer.append(", ");
			buffer.append("thickness=");
			buffer.append(this.getThickness());
			buffer.append(", ");
			buffer.append("color=");
			buffer.append((object) this.getColor());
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

				// dash and color hash through their own GetHashCode. These additions wrap silently
				// on overflow.
				h ^= this.dash.GetHashCode() + -606122782;
				// Thickness enters directly, so nearby thicknesses differ only in the low bits of
				// this term.
				h ^= this.thickness + -243831772;
				h ^= this.color.GetHashCode() + -1610449901;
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
