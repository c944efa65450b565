/*
 * Immutable record of a chosen RGBColor plus an RGBColors value (userColors); MoreColorsResult
 * carries one as its choosed payload. create checks both parts for null, and each set method
 * returns a new record with one part replaced after the same check, so the getters return non-null
 * for instances built here. Equality compares both parts with their eq methods. The hash XORs
 * TYPE_HASH with each part's hash plus its own constant and is cached on first use.
 */
using System;

using com.ms.vjsharp.lang;
using elmevio.ui.compLib.types;
using schema.runtime.datatypes;
using ocean.common;
using SchemaException = schema.runtime.err.SchemaException;
namespace elmevio.ui.compLib.types
{
    public class MoreColorsAccept : ImmObject
	{
		
		private const int TYPE_HASH = - 486078803;

        /// <summary>
        /// Lazily filled hash cache; 0 means not yet computed.
        /// </summary>
        private int hash;

        private readonly RGBColor choosenColor;

        private readonly RGBColors userColors;

        /// <summary>
        /// Does no checks; create and both setters check for null before calling it.
        /// </summary>
        private MoreColorsAccept(RGBColor choosenColor, RGBColors userColors)
		{
			hash = 0;
			this.choosenColor = choosenColor;
			this.userColors = userColors;
		}
		
		public static MoreColorsAccept create(RGBColor choosenColor, RGBColors userColors)
		{
			SchemaException.ensure(choosenColor != null);
			SchemaException.ensure(userColors != null);
			return new MoreColorsAccept(choosenColor, userColors);
		}
		
		public virtual RGBColor getChoosenColor()
		{
			return choosenColor;
		}
		
		public virtual RGBColors getUserColors()
		{
			return userColors;
		}
		
		/// <summary>
		/// Returns a new record with the color replaced and the same userColors reference.
		/// </summary>
		public virtual MoreColorsAccept setChoosenColor(RGBColor choosenColor)
		{
			SchemaException.ensure(choosenColor != null);
			return new MoreColorsAccept(choosenColor, userColors);
		}
		
		/// <summary>
		/// Returns a new record with userColors replaced and the same chosen color.
		/// </summary>
		public virtual MoreColorsAccept setUserColors(RGBColors userColors)
		{
			SchemaException.ensure(userColors != null);
			return new MoreColorsAccept(choosenColor, userColors);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is MoreColorsAccept) && eq((MoreColorsAccept) obj);
		}
		
		public virtual bool eq(MoreColorsAccept obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (eqChoosenColor(this, obj) && eqUserColors(this, obj))
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Tolerates null on either side, though with create's checks both are non-null and
		/// RGBColor.eq decides.
		/// </summary>
		private static bool eqChoosenColor(MoreColorsAccept o1, MoreColorsAccept o2)
		{
            RGBColor o1v = o1.getChoosenColor();
            RGBColor o2v = o2.getChoosenColor();
            return (o1v == null) ? (o2v == null) : (o2v != null) && o1v.eq(o2v);
		}
		
		/// <summary>
		/// Same null rule as eqChoosenColor, with RGBColors.eq deciding.
		/// </summary>
		private static bool eqUserColors(MoreColorsAccept o1, MoreColorsAccept o2)
		{
            RGBColors o1v = o1.getUserColors();
            RGBColors o2v = o2.getUserColors();
            return (o1v == null) ? (o2v == null) : (o2v != null) && o1v.eq(o2v);
		}
		
		/// <summary>
		/// Output has the form "{choosenColor=&lt;color&gt;, userColors=&lt;colors&gt;}", using
		/// each part's own ToString.
		/// </summary>
		public override System.String ToString()
		{
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("choosenColor=");
			buf.Append(getChoosenColor());
			buf.Append(", ");
			buf.Append("userColors=");
			buf.Append(getUserColors());
			buf.Append("}");
			return buf.ToString();
		}
		
		/// <summary>
		/// Computes TYPE_HASH XOR (color hash + 1377544636) XOR (colors hash - 965184917). Both
		/// fields are read without null checks, relying on create. A zero result becomes TYPE_HASH
		/// so it is not taken as an empty cache.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int ch;
				ch = TYPE_HASH;
				ch ^= choosenColor.GetHashCode() + 1377544636;
				ch ^= userColors.GetHashCode() + - 965184917;
				hash = ch != 0?ch:TYPE_HASH;
			}
			return hash;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
            return base.MemberwiseClone();
		}

	}

}
