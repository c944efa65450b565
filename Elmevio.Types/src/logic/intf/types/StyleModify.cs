/* WARNING: generated file - DO NOT EDIT! */
using System;

using com.ms.vjsharp.cor;
namespace elmevio.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StyleModify : schema.runtime.datatypes.ImmObject
	{
		private static readonly int TYPE_HASH = 1196057003;

		private int hash;

		private /*final*/ java.lang.Boolean bold;
		private /*final*/ java.lang.Boolean italic;
		private /*final*/ elmevio.reportschema.@base.SubSup subSub;
		private /*final*/ elmevio.reportschema.@base.Underline underline;
		private /*final*/ elmevio.reportschema.@base.Strike strike;
		private /*final*/ System.String fontName;
		private /*final*/ elmevio.reportschema.@base.Length fontSize;
		private /*final*/ elmevio.reportschema.@base.Length density;
		private /*final*/ elmevio.reportschema.@base.Color color;
		private /*final*/ elmevio.reportschema.@base.Color bgColor;
		private /*final*/ elmevio.reportschema.@base.Shade shade;

		private StyleModify(java.lang.Boolean bold, java.lang.Boolean italic, elmevio.reportschema.@base.SubSup subSub, elmevio.reportschema.@base.Underline underline, elmevio.reportschema.@base.Strike strike, System.String fontName, elmevio.reportschema.@base.Length fontSize, elmevio.reportschema.@base.Length density, elmevio.reportschema.@base.Color color, elmevio.reportschema.@base.Color bgColor, elmevio.reportschema.@base.Shade shade)
		{
			this.hash = 0;

			this.bold = bold;
			this.italic = italic;
			this.subSub = subSub;
			this.underline = underline;
			this.strike = strike;
			this.fontName = fontName;
			this.fontSize = fontSize;
			this.density = density;
			this.color = color;
			this.bgColor = bgColor;
			this.shade = shade;
		} //StyleModify

		public static StyleModify create(java.lang.Boolean boldOrNull, java.lang.Boolean italicOrNull, elmevio.reportschema.@base.SubSup subSubOrNull, elmevio.reportschema.@base.Underline underlineOrNull, elmevio.reportschema.@base.Strike strikeOrNull, System.String fontNameOrNull, elmevio.reportschema.@base.Length fontSizeOrNull, elmevio.reportschema.@base.Length densityOrNull, elmevio.reportschema.@base.Color colorOrNull, elmevio.reportschema.@base.Color bgColorOrNull, elmevio.reportschema.@base.Shade shadeOrNull)
		{
			StyleModify obj = new StyleModify(boldOrNull, italicOrNull, subSubOrNull, underlineOrNull, strikeOrNull, fontNameOrNull, fontSizeOrNull, densityOrNull, colorOrNull, bgColorOrNull, shadeOrNull);

			return obj;
		} //create

		public virtual java.lang.Boolean tryGetBold()
		{
			return this.bold;
		} //tryGetBold

		public virtual java.lang.Boolean tryGetItalic()
		{
			return this.italic;
		} //tryGetItalic

		public virtual elmevio.reportschema.@base.SubSup tryGetSubSub()
		{
			return this.subSub;
		} //tryGetSubSub

		public virtual elmevio.reportschema.@base.Underline tryGetUnderline()
		{
			return this.underline;
		} //tryGetUnderline

		public virtual elmevio.reportschema.@base.Strike tryGetStrike()
		{
			return this.strike;
		} //tryGetStrike

		public virtual System.String tryGetFontName()
		{
			return this.fontName;
		} //tryGetFontName

		public virtual elmevio.reportschema.@base.Length tryGetFontSize()
		{
			return this.fontSize;
		} //tryGetFontSize

		public virtual elmevio.reportschema.@base.Length tryGetDensity()
		{
			return this.density;
		} //tryGetDensity

		public virtual elmevio.reportschema.@base.Color tryGetColor()
		{
			return this.color;
		} //tryGetColor

		public virtual elmevio.reportschema.@base.Color tryGetBgColor()
		{
			return this.bgColor;
		} //tryGetBgColor

		public virtual elmevio.reportschema.@base.Shade tryGetShade()
		{
			return this.shade;
		} //tryGetShade

		public virtual StyleModify setBold(java.lang.Boolean boldOrNull)
		{
			return new StyleModify(boldOrNull, this.italic, this.subSub, this.underline, this.strike, this.fontName, this.fontSize, this.density, this.color, this.bgColor, this.shade);
		} //setBold

		public virtual StyleModify setItalic(java.lang.Boolean italicOrNull)
		{
			return new StyleModify(this.bold, italicOrNull, this.subSub, this.underline, this.strike, this.fontName, this.fontSize, this.density, this.color, this.bgColor, this.shade);
		} //setItalic

		public virtual StyleModify setSubSub(elmevio.reportschema.@base.SubSup subSubOrNull)
		{
			return new StyleModify(this.bold, this.italic, subSubOrNull, this.underline, this.strike, this.fontName, this.fontSize, this.density, this.color, this.bgColor, this.shade);
		} //setSubSub

		public virtual StyleModify setUnderline(elmevio.reportschema.@base.Underline underlineOrNull)
		{
			return new StyleModify(this.bold, this.italic, this.subSub, underlineOrNull, this.strike, this.fontName, this.fontSize, this.density, this.color, this.bgColor, this.shade);
		} //setUnderline

		public virtual StyleModify setStrike(elmevio.reportschema.@base.Strike strikeOrNull)
		{
			return new StyleModify(this.bold, this.italic, this.subSub, this.underline, strikeOrNull, this.fontName, this.fontSize, this.density, this.color, this.bgColor, this.shade);
		} //setStrike

		public virtual StyleModify setFontName(System.String fontNameOrNull)
		{
			return new StyleModify(this.bold, this.italic, this.subSub, this.underline, this.strike, fontNameOrNull, this.fontSize, this.density, this.color, this.bgColor, this.shade);
		} //setFontName

		public virtual StyleModify setFontSize(elmevio.reportschema.@base.Length fontSizeOrNull)
		{
			return new StyleModify(this.bold, this.italic, this.subSub, this.underline, this.strike, this.fontName, fontSizeOrNull, this.density, this.color, this.bgColor, this.shade);
		} //setFontSize

		public virtual StyleModify setDensity(elmevio.reportschema.@base.Length densityOrNull)
		{
			return new StyleModify(this.bold, this.italic, this.subSub, this.underline, this.strike, this.fontName, this.fontSize, densityOrNull, this.color, this.bgColor, this.shade);
		} //setDensity

		public virtual StyleModify setColor(elmevio.reportschema.@base.Color colorOrNull)
		{
			return new StyleModify(this.bold, this.italic, this.subSub, this.underline, this.strike, this.fontName, this.fontSize, this.density, colorOrNull, this.bgColor, this.shade);
		} //setColor

		public virtual StyleModify setBgColor(elmevio.reportschema.@base.Color bgColorOrNull)
		{
			return new StyleModify(this.bold, this.italic, this.subSub, this.underline, this.strike, this.fontName, this.fontSize, this.density, this.color, bgColorOrNull, this.shade);
		} //setBgColor

		public virtual StyleModify setShade(elmevio.reportschema.@base.Shade shadeOrNull)
		{
			return new StyleModify(this.bold, this.italic, this.subSub, this.underline, this.strike, this.fontName, this.fontSize, this.density, this.color, this.bgColor, shadeOrNull);
		} //setShade

		public override bool Equals(System.Object obj)
		{
			if (!(obj is StyleModify) || !this.eq((StyleModify) obj))
			{
				return false;
			}
			return true;
		} //Equals

		public virtual bool eq(StyleModify obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}
			if (!eqBold(this, obj) || !eqItalic(this, obj) || !eqSubSub(this, obj) || !eqUnderline(this, obj) || !eqStrike(this, obj) || !eqFontName(this, obj) || !eqFontSize(this, obj) || !eqDensity(this, obj) || !eqColor(this, obj) || !eqBgColor(this, obj) || !eqShade(this, obj))
			{
				return false;
			}
			return true;
		} //eq

		private static bool eqBold(StyleModify o1, StyleModify o2)
		{
			{
				java.lang.Boolean v1 = o1.tryGetBold();
				java.lang.Boolean v2 = o2.tryGetBold();
				if (v1 == null)
				{
					if (v2 != null)
					{
						return false;
					}
				}
				else if (v2 == null || !v1.Equals(v2))
				{
					return false;
				}

				return true;
			}
		} //eqBold

		private static bool eqItalic(StyleModify o1, StyleModify o2)
		{
			{
				java.lang.Boolean v1 = o1.tryGetItalic();
				java.lang.Boolean v2 = o2.tryGetItalic();
				if (v1 == null)
				{
					if (v2 != null)
					{
						return false;
					}
				}
				else if (v2 == null || !v1.Equals(v2))
				{
					return false;
				}

				return true;
			}
		} //eqItalic

		private static bool eqSubSub(StyleModify o1, StyleModify o2)
		{
			{
				elmevio.reportschema.@base.SubSup v1 = o1.tryGetSubSub();
				elmevio.reportschema.@base.SubSup v2 = o2.tryGetSubSub();
				if (v1 == null)
				{
					if (v2 != null)
					{
						return false;
					}
				}
				else if (v2 == null || !v1.eq(v2))
				{
					return false;
				}

				return true;
			}
		} //eqSubSub

		private static bool eqUnderline(StyleModify o1, StyleModify o2)
		{
			{
				elmevio.reportschema.@base.Underline v1 = o1.tryGetUnderline();
				elmevio.reportschema.@base.Underline v2 = o2.tryGetUnderline();
				if (v1 == null)
				{
					if (v2 != null)
					{
						return false;
					}
				}
				else if (v2 == null || !v1.eq(v2))
				{
					return false;
				}

				return true;
			}
		} //eqUnderline

		private static bool eqStrike(StyleModify o1, StyleModify o2)
		{
			{
				elmevio.reportschema.@base.Strike v1 = o1.tryGetStrike();
				elmevio.reportschema.@base.Strike v2 = o2.tryGetStrike();
				if (v1 == null)
				{
					if (v2 != null)
					{
						return false;
					}
				}
				else if (v2 == null || !v1.eq(v2))
				{
					return false;
				}

				return true;
			}
		} //eqStrike

		private static bool eqFontName(StyleModify o1, StyleModify o2)
		{
			{
				System.String v1 = o1.tryGetFontName();
				System.String v2 = o2.tryGetFontName();
				if (v1 == null)
				{
					if (v2 != null)
					{
						return false;
					}
				}
				else if (v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, v2))
				{
					return false;
				}

				return true;
			}
		} //eqFontName

		private static bool eqFontSize(StyleModify o1, StyleModify o2)
		{
			{
				elmevio.reportschema.@base.Length v1 = o1.tryGetFontSize();
				elmevio.reportschema.@base.Length v2 = o2.tryGetFontSize();
				if (v1 == null)
				{
					if (v2 != null)
					{
						return false;
					}
				}
				else if (v2 == null || !v1.eq(v2))
				{
					return false;
				}

				return true;
			}
		} //eqFontSize

		private static bool eqDensity(StyleModify o1, StyleModify o2)
		{
			{
				elmevio.reportschema.@base.Length v1 = o1.tryGetDensity();
				elmevio.reportschema.@base.Length v2 = o2.tryGetDensity();
				if (v1 == null)
				{
					if (v2 != null)
					{
						return false;
					}
				}
				else if (v2 == null || !v1.eq(v2))
				{
					return false;
				}

				return true;
			}
		} //eqDensity

		private static bool eqColor(StyleModify o1, StyleModify o2)
		{
			{
				elmevio.reportschema.@base.Color v1 = o1.tryGetColor();
				elmevio.reportschema.@base.Color v2 = o2.tryGetColor();
				if (v1 == null)
				{
					if (v2 != null)
					{
						return false;
					}
				}
				else if (v2 == null || !v1.eq(v2))
				{
					return false;
				}

				return true;
			}
		} //eqColor

		private static bool eqBgColor(StyleModify o1, StyleModify o2)
		{
			{
				elmevio.reportschema.@base.Color v1 = o1.tryGetBgColor();
				elmevio.reportschema.@base.Color v2 = o2.tryGetBgColor();
				if (v1 == null)
				{
					if (v2 != null)
					{
						return false;
					}
				}
				else if (v2 == null || !v1.eq(v2))
				{
					return false;
				}

				return true;
			}
		} //eqBgColor

		private static bool eqShade(StyleModify o1, StyleModify o2)
		{
			{
				elmevio.reportschema.@base.Shade v1 = o1.tryGetShade();
				elmevio.reportschema.@base.Shade v2 = o2.tryGetShade();
				if (v1 == null)
				{
					if (v2 != null)
					{
						return false;
					}
				}
				else if (v2 == null || !v1.eq(v2))
				{
					return false;
				}

				return true;
			}
		} //eqShade

		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("bold=");
			buf.append(this.tryGetBold());
			buf.append(", ");
			buf.append("italic=");
			buf.append(this.tryGetItalic());
			buf.append(", ");
			buf.append("subSub=");
			buf.append(this.tryGetSubSub());
			buf.append(", ");
			buf.append("underline=");
			buf.append(this.tryGetUnderline());
			buf.append(", ");
			buf.append("strike=");
			buf.append(this.tryGetStrike());
			buf.append(", ");
			buf.append("fontName=");
			buf.append(this.tryGetFontName());
			buf.append(", ");
			buf.append("fontSize=");
			buf.append(this.tryGetFontSize());
			buf.append(", ");
			buf.append("density=");
			buf.append(this.tryGetDensity());
			buf.append(", ");
			buf.append("color=");
			buf.append(this.tryGetColor());
			buf.append(", ");
			buf.append("bgColor=");
			buf.append(this.tryGetBgColor());
			buf.append(", ");
			buf.append("shade=");
			buf.append(this.tryGetShade());
			buf.append("}");
			return buf.ToString();
		} //ToString

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				{
					h ^= (this.bold != null) ? this.bold.GetHashCode() + -606169131 : -606169131;
					h ^= (this.italic != null) ? this.italic.GetHashCode() + 1791722368 : 1791722368;
					h ^= (this.subSub != null) ? this.subSub.GetHashCode() + 2078943536 : 2078943536;
					h ^= (this.underline != null) ? this.underline.GetHashCode() + -263242884 : -263242884;
					h ^= (this.strike != null) ? this.strike.GetHashCode() + 2078517506 : 2078517506;
					h ^= (this.fontName != null) ? com.ms.vjsharp.lang.StringImpl.hashCode(this.fontName) + -1133940534 : -1133940534;
					h ^= (this.fontSize != null) ? this.fontSize.GetHashCode() + -1133783488 : -1133783488;
					h ^= (this.density != null) ? this.density.GetHashCode() + -850954856 : -850954856;
					h ^= (this.color != null) ? this.color.GetHashCode() + -1610449901 : -1610449901;
					h ^= (this.bgColor != null) ? this.bgColor.GetHashCode() + 1686435534 : 1686435534;
					h ^= (this.shade != null) ? this.shade.GetHashCode() + -1595893027 : -1595893027;
					this.hash = (h != 0) ? h : TYPE_HASH;
				}
			}

			return this.hash;
		} //GetHashCode

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual new System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		} //MemberwiseClone

	} //StyleModify

} //elmevio.logic.intf.types
