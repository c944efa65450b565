/*
 * Holds an immutable set of eleven optional font settings: fontName, fontSize, density, color,
 * bgColor, bold, italic, strike, subSup, underline and shade, each of which may be null. create
 * builds an instance, the tryGet methods read values back, and the set methods return modified
 * copies while leaving the original untouched. eq checks each field with a null-aware helper, and
 * Equals reaches eq only after a type check. GetHashCode mixes the same eleven fields and caches
 * the result in hash, the only field assigned after construction.
 */
using System;
namespace elmevio.manip.intf.types
{
	
	
	/// <summary>
	/// Declares ImmObject as the implemented interface for the runtime's Java-style type metadata;
	/// in C# the class also derives from it directly.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipFontStyle : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode, and also the fallback stored when the combined hash is zero, so a
		/// cached 0 always means "not yet computed".
		/// </summary>
		private const int TYPE_HASH = - 1432382527;
		/// <summary>
		/// Hash cache, left at 0 until GetHashCode first runs; copies made by the set methods start
		/// again at 0 and compute their own value.
		/// </summary>
		private int hash;
		/// <summary>
		/// Plain string compared with StringImpl.equals and hashed with StringImpl.hashCode, so two
		/// distinct string objects with the same characters count as the same font name.
		/// </summary>
		private readonly System.String fontName;
		private readonly elmevio.reportschema.@base.Length fontSize;
		private readonly elmevio.reportschema.@base.Length density;
		private readonly elmevio.reportschema.@base.Color color;
		private readonly elmevio.reportschema.@base.Color bgColor;
		/// <summary>
		/// Boolean objects rather than bool, so bold and italic each have three states: true,
		/// false, or null for unset.
		/// </summary>
		private readonly java.lang.Boolean bold;
		private readonly java.lang.Boolean italic;
		private readonly elmevio.reportschema.@base.Strike strike;
		private readonly elmevio.reportschema.@base.SubSup subSup;
		private readonly elmevio.reportschema.@base.Underline underline;
		private readonly elmevio.reportschema.@base.Shade shade;
		/// <summary>
		/// Private, so create and the set methods are the only ways to build an instance; every
		/// value is stored as passed, with no checks and no defaults.
		/// </summary>
		private ManipFontStyle(System.String fontName, elmevio.reportschema.@base.Length fontSize, elmevio.reportschema.@base.Length density, elmevio.reportschema.@base.Color color, elmevio.reportschema.@base.Color bgColor, java.lang.Boolean bold, java.lang.Boolean italic, elmevio.reportschema.@base.Strike strike, elmevio.reportschema.@base.SubSup subSup, elmevio.reportschema.@base.Underline underline, elmevio.reportschema.@base.Shade shade)
		{
			hash = 0;
			this.fontName = fontName;
			this.fontSize = fontSize;
			this.density = density;
			this.color = color;
			this.bgColor = bgColor;
			this.bold = bold;
			this.italic = italic;
			this.strike = strike;
			this.subSup = subSup;
			this.underline = underline;
			this.shade = shade;
		}
		
		/// <summary>
		/// Public factory in which every argument may be null; any setting left null simply stays
		/// unset.
		/// </summary>
		public static elmevio.manip.intf.types.ManipFontStyle create(System.String fontNameOrNull, elmevio.reportschema.@base.Length fontSizeOrNull, elmevio.reportschema.@base.Length densityOrNull, elmevio.reportschema.@base.Color colorOrNull, elmevio.reportschema.@base.Color bgColorOrNull, java.lang.Boolean boldOrNull, java.lang.Boolean italicOrNull, elmevio.reportschema.@base.Strike strikeOrNull, elmevio.reportschema.@base.SubSup subSupOrNull, elmevio.reportschema.@base.Underline underlineOrNull, elmevio.reportschema.@base.Shade shadeOrNull)
		{
			return new elmevio.manip.intf.types.ManipFontStyle(fontNameOrNull, fontSizeOrNull, densityOrNull, colorOrNull, bgColorOrNull, boldOrNull, italicOrNull, strikeOrNull, subSupOrNull, underlineOrNull, shadeOrNull);
		}
		
		/// <summary>
		/// Like the other tryGet accessors, returns the stored value or null when the setting is
		/// unset; nothing here substitutes a default.
		/// </summary>
		public virtual System.String tryGetFontName()
		{
			return fontName;
		}
		
		public virtual elmevio.reportschema.@base.Length tryGetFontSize()
		{
			return fontSize;
		}
		
		public virtual elmevio.reportschema.@base.Length tryGetDensity()
		{
			return density;
		}
		
		public virtual elmevio.reportschema.@base.Color tryGetColor()
		{
			return color;
		}
		
		public virtual elmevio.reportschema.@base.Color tryGetBgColor()
		{
			return bgColor;
		}
		/// <summary>
		/// Returns the Boolean object itself: null means bold is unset, which is different from an
		/// explicit false.
		/// </summary>
		public virtual java.lang.Boolean tryGetBold()
		{
			return bold;
		}
		public virtual java.lang.Boolean tryGetItalic()
		{
			return italic;
		}
		
		public virtual elmevio.reportschema.@base.Strike tryGetStrike()
		{
			return strike;
		}
		
		public virtual elmevio.reportschema.@base.SubSup tryGetSubSup()
		{
			return subSup;
		}
		
		public virtual elmevio.reportschema.@base.Underline tryGetUnderline()
		{
			return underline;
		}
		
		public virtual elmevio.reportschema.@base.Shade tryGetShade()
		{
			return shade;
		}
		
		/// <summary>
		/// Each set method builds a new instance that copies the ten other fields and replaces only
		/// one, so the caller must keep the returned object; the receiver and its cached hash are
		/// unchanged.
		/// </summary>
		public virtual elmevio.manip.intf.types.ManipFontStyle setFontName(System.String fontNameOrNull)
		{
			return new elmevio.manip.intf.types.ManipFontStyle(fontNameOrNull, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual elmevio.manip.intf.types.ManipFontStyle setFontSize(elmevio.reportschema.@base.Length fontSizeOrNull)
		{
			return new elmevio.manip.intf.types.ManipFontStyle(fontName, fontSizeOrNull, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual elmevio.manip.intf.types.ManipFontStyle setDensity(elmevio.reportschema.@base.Length densityOrNull)
		{
			return new elmevio.manip.intf.types.ManipFontStyle(fontName, fontSize, densityOrNull, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual elmevio.manip.intf.types.ManipFontStyle setColor(elmevio.reportschema.@base.Color colorOrNull)
		{
			return new elmevio.manip.intf.types.ManipFontStyle(fontName, fontSize, density, colorOrNull, bgColor, bold, italic, strike, subSup, underline, shade);
		}
		
		public virtual elmevio.manip.intf.types.ManipFontStyle setBgColor(elmevio.reportschema.@base.Color bgColorOrNull)
		{
			return new elmevio.manip.intf.types.ManipFontStyle(fontName, fontSize, density, color, bgColorOrNull, bold, italic, strike, subSup, underline, shade);
		}
		/// <summary>
		/// Passing null clears the bold setting in the copy rather than setting it to false.
		/// </summary>
		public virtual elmevio.manip.intf.types.ManipFontStyle setBold(java.lang.Boolean boldOrNull)
		{
			return new elmevio.manip.intf.types.ManipFontStyle(fontName, fontSize, density, color, bgColor, boldOrNull, italic, strike, subSup, underline, shade);
		}
		public virtual elmevio.manip.intf.types.ManipFontStyle setItalic(java.lang.Boolean italicOrNull)
		{
			return new elmevio.manip.intf.types.ManipFontStyle(fontName, fontSize, density, color, bgColor, bold, italicOrNull, strike, subSup, underline, shade);
		}
		
		public virtual elmevio.manip.intf.types.ManipFontStyle setStrike(elmevio.reportschema.@base.Strike strikeOrNull)
		{
			return new elmevio.manip.intf.types.ManipFontStyle(fontName, fontSize, density, color, bgColor, bold, italic, strikeOrNull, subSup, underline, shade);
		}
		
		public virtual elmevio.manip.intf.types.ManipFontStyle setSubSup(elmevio.reportschema.@base.SubSup subSupOrNull)
		{
			return new elmevio.manip.intf.types.ManipFontStyle(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSupOrNull, underline, shade);
		}
		
		public virtual elmevio.manip.intf.types.ManipFontStyle setUnderline(elmevio.reportschema.@base.Underline underlineOrNull)
		{
			return new elmevio.manip.intf.types.ManipFontStyle(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underlineOrNull, shade);
		}
		
		public virtual elmevio.manip.intf.types.ManipFontStyle setShade(elmevio.reportschema.@base.Shade shadeOrNull)
		{
			return new elmevio.manip.intf.types.ManipFontStyle(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shadeOrNull);
		}
		
		/// <summary>
		/// Only ManipFontStyle instances reach eq; any other type, and null, fail the is check and
		/// give false.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return ((obj is ManipFontStyle) && eq((ManipFontStyle) obj));
		}
		
		/// <summary>
		/// Typed equality: null is never equal and the same reference is always equal; otherwise
		/// all eleven fields must match.
		/// </summary>
		public virtual bool eq(elmevio.manip.intf.types.ManipFontStyle obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			// The && chain stops at the first differing field, so for two styles whose font names
			// differ none of the later helpers run.
			return (eqFontName(this, obj) && (eqFontSize(this, obj) && (eqDensity(this, obj) && (eqColor(this, obj) && (eqBgColor(this, obj) && (eqBold(this, obj) && (eqItalic(this, obj) && (eqStrike(this, obj) && (eqSubSup(this, obj) && (eqUnderline(this, obj) && (eqShade(this, obj))))))))))));
		}
		
		/// <summary>
		/// Two null names match, exactly one null does not, and two non-null names are compared by
		/// content through StringImpl.equals rather than by reference.
		/// </summary>
		private static bool eqFontName(elmevio.manip.intf.types.ManipFontStyle o1, elmevio.manip.intf.types.ManipFontStyle o2)
		{
			System.String key = o1.tryGetFontName();
			System.String otherKey = o2.tryGetFontName();
			return (key == null?otherKey == null:(otherKey != null && com.ms.vjsharp.lang.StringImpl.equals(key, otherKey)));
		}
		
		/// <summary>
		/// Same null-aware rule as the other helpers: both null match, one null fails, and
		/// otherwise the Length type's own eq decides.
		/// </summary>
		private static bool eqFontSize(elmevio.manip.intf.types.ManipFontStyle o1, elmevio.manip.intf.types.ManipFontStyle o2)
		{
			elmevio.reportschema.@base.Length key = o1.tryGetFontSize();
			elmevio.reportschema.@base.Length otherKey = o2.tryGetFontSize();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		private static bool eqDensity(elmevio.manip.intf.types.ManipFontStyle o1, elmevio.manip.intf.types.ManipFontStyle o2)
		{
			elmevio.reportschema.@base.Length key = o1.tryGetDensity();
			elmevio.reportschema.@base.Length otherKey = o2.tryGetDensity();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		private static bool eqColor(elmevio.manip.intf.types.ManipFontStyle o1, elmevio.manip.intf.types.ManipFontStyle o2)
		{
			elmevio.reportschema.@base.Color key = o1.tryGetColor();
			elmevio.reportschema.@base.Color otherKey = o2.tryGetColor();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		private static bool eqBgColor(elmevio.manip.intf.types.ManipFontStyle o1, elmevio.manip.intf.types.ManipFontStyle o2)
		{
			elmevio.reportschema.@base.Color key = o1.tryGetBgColor();
			elmevio.reportschema.@base.Color otherKey = o2.tryGetBgColor();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		/// <summary>
		/// Boolean values are compared with Equals, so two separate Boolean objects that both hold
		/// true match, while true against null does not.
		/// </summary>
		private static bool eqBold(elmevio.manip.intf.types.ManipFontStyle o1, elmevio.manip.intf.types.ManipFontStyle o2)
		{
			java.lang.Boolean key = o1.tryGetBold();
			java.lang.Boolean otherKey = o2.tryGetBold();
			return (key == null?otherKey == null:(otherKey != null && key.Equals((System.Object) otherKey)));
		}
		
		private static bool eqItalic(elmevio.manip.intf.types.ManipFontStyle o1, elmevio.manip.intf.types.ManipFontStyle o2)
		{
			java.lang.Boolean key = o1.tryGetItalic();
			java.lang.Boolean otherKey = o2.tryGetItalic();
			return (key == null?otherKey == null:(otherKey != null && key.Equals((System.Object) otherKey)));
		}
		
		private static bool eqStrike(elmevio.manip.intf.types.ManipFontStyle o1, elmevio.manip.intf.types.ManipFontStyle o2)
		{
			elmevio.reportschema.@base.Strike key = o1.tryGetStrike();
			elmevio.reportschema.@base.Strike otherKey = o2.tryGetStrike();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		private static bool eqSubSup(elmevio.manip.intf.types.ManipFontStyle o1, elmevio.manip.intf.types.ManipFontStyle o2)
		{
			elmevio.reportschema.@base.SubSup key = o1.tryGetSubSup();
			elmevio.reportschema.@base.SubSup otherKey = o2.tryGetSubSup();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		private static bool eqUnderline(elmevio.manip.intf.types.ManipFontStyle o1, elmevio.manip.intf.types.ManipFontStyle o2)
		{
			elmevio.reportschema.@base.Underline key = o1.tryGetUnderline();
			elmevio.reportschema.@base.Underline otherKey = o2.tryGetUnderline();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		private static bool eqShade(elmevio.manip.intf.types.ManipFontStyle o1, elmevio.manip.intf.types.ManipFontStyle o2)
		{
			elmevio.reportschema.@base.Shade key = o1.tryGetShade();
			elmevio.reportschema.@base.Shade otherKey = o2.tryGetShade();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		/// <summary>
		/// Lists the eleven fields in constructor order, as in {fontName=..., fontSize=..., ...,
		/// shade=...}, for display and debugging.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("fontName=");
			// fontName goes through the string append overload, while the other fields are
			// appended as objects and rely on their ToString.
			buf.append(tryGetFontName());
			buf.append(", ");
			buf.append("fontSize=");
			buf.append((System.Object) tryGetFontSize());
			buf.append(", ");
			buf.append("density=");
			buf.append((System.Object) tryGetDensity());
			buf.append(", ");
			buf.append("color=");
			buf.append((System.Object) tryGetColor());
			buf.append(", ");
			buf.append("bgColor=");
			buf.append((System.Object) tryGetBgColor());
			buf.append(", ");
			buf.append("bold=");
			buf.append((System.Object) tryGetBold());
			buf.append(", ");
			buf.append("italic=");
			buf.append((System.Object) tryGetItalic());
			buf.append(", ");
			buf.append("strike=");
			buf.append((System.Object) tryGetStrike());
			buf.append(", ");
			buf.append("subSup=");
			buf.append((System.Object) tryGetSubSup());
			buf.append(", ");
			buf.append("underline=");
			buf.append((System.Object) tryGetUnderline());
			buf.append(", ");
			buf.append("shade=");
			buf.append((System.Object) tryGetShade());
			buf.append("}");
			return buf.ToString();
		}
		
		/// <summary>
		/// Computes the hash once and then returns the cached value. Each field XORs in its own
		/// constant when null, or its hash plus that constant when set. The per-field constants
		/// make an unset fontSize and an unset density change the result differently even though
		/// both are null. The fields match those compared in eq, so equal styles hash equally as
		/// long as each field type's hash agrees with its eq.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hashTmp = TYPE_HASH;
				// Uses StringImpl.hashCode, matching the StringImpl.equals comparison in
				// eqFontName, so names equal by content give the same contribution.
				hashTmp = hashTmp ^ (fontName == null ? - 1133940534 : com.ms.vjsharp.lang.StringImpl.hashCode(fontName) + - 1133940534);
				hashTmp = hashTmp ^ (fontSize == null ? - 1133783488 : fontSize.GetHashCode() + - 1133783488);
				hashTmp = hashTmp ^ (density == null ? - 850954856 : density.GetHashCode() + - 850954856);
				// This constant is the same one ManipBorderStyle uses for its color field; hashes
				// of the two types still differ through their TYPE_HASH seeds.
				hashTmp = hashTmp ^ (color == null ? - 1610449901 : color.GetHashCode() + - 1610449901);
				hashTmp = hashTmp ^ (bgColor == null ? 1686435534 : bgColor.GetHashCode() + 1686435534);
				hashTmp = hashTmp ^ (bold == null ? - 606169131 : bold.GetHashCode() + - 606169131);
				hashTmp = hashTmp ^ (italic == null ? 1791722368 : italic.GetHashCode() + 1791722368);
				hashTmp = hashTmp ^ (strike == null ? 2078517506 : strike.GetHashCode() + 2078517506);
				hashTmp = hashTmp ^ (subSup == null ? 2078943550 : subSup.GetHashCode() + 2078943550);
				hashTmp = hashTmp ^ (underline == null ? - 263242884 : underline.GetHashCode() + - 263242884);
				hashTmp = hashTmp ^ (shade == null ? - 1595893027 : shade.GetHashCode() + - 1595893027);
				// A result of exactly 0 is replaced by TYPE_HASH, since storing 0 would leave the
				// cache looking empty and force recomputation on every call.
				this.hash = (hashTmp != 0?hashTmp:TYPE_HASH);
			}
			return hash;
		}
		
		/// <summary>
		/// Declared as able to throw CloneNotSupportedException; it calls the runtime's clone
		/// support on this first, then returns the shallow copy from base.MemberwiseClone, which
		/// shares all field references and the cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
