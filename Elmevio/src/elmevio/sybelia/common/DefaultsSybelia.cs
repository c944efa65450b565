/*
 * Builds one set of formatting defaults for report fonts and paragraphs in the static constructor
 * and hands them out through static getters. The composite defaults (the font, the margin and the
 * paragraph border) are assembled from the simpler values, so the constructor must create those
 * first. Every getter except the text-direction one returns a field set once, so all callers of
 * that getter share one instance. The font name and the border-thickness flag come from constants.
 */
using System;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;

namespace elmevio.sybelia.common
{
	/// <summary>
	/// Supplies default formatting values. The getters return the shared static instances, so
	/// callers receive the same object on every call.
	/// </summary>
	public class DefaultsSybelia : System.Object
	{
		
		private static readonly Length ZERO_LENGTH;
		private static readonly RSBorderLine NO_LINE;
		/// <summary>
		/// The default font name is returned directly by getDefaultFontName.
		/// </summary>
		private const string DEFAULT_FONTNAME = "Arial";
		private static readonly Length DEFAULT_FONTLENGTH;
		private static readonly Length DEFAULT_DENSITY;
		private static readonly Color DEFAULT_FONTCOLOR;
		private static readonly Color DEFAULT_BGCOLOR;
		private static readonly Underline DEFAULT_UNDERLINE;
		private static readonly Strike DEFAULT_STRIKE;
		private static readonly SubSup DEFAULT_SUBSUP;
		private static readonly Shade DEFAULT_SHADE;
		/// <summary>
		/// Returned by getDefaultAddBorderThickness.
		/// </summary>
		private const bool DEFAULT_BORDER_THICKNESS = true;
		private static readonly RSFont DEFAULT_RSFONT;
		private static readonly java.lang.Boolean False;
		private static readonly RSMargin DEFAULT_MARGIN;
		private static readonly RSParBorder DEFAULT_BORDER;
		private static readonly RSTextAlign DEFAULT_ALIGN;
		private static readonly RSLineSpacing DEFAULT_LINESPACING;
		private static readonly RSTextIndent DEFAULT_TEXTINDENT;
		
		/// <summary>
		/// Runs once, before any getter is first used. The static fields stay null until they are
		/// assigned here, so each value must be built before a later line reads it: DEFAULT_RSFONT
		/// comes after the font length, density, colors and effect values it takes.
		/// </summary>
		static DefaultsSybelia()
		{
			ZERO_LENGTH = Length.create(0, "pt");
			NO_LINE = RSBorderLine.createDefault();
			DEFAULT_FONTLENGTH = Length.create(10, "pt"); // nothing sets the size: a plain 10pt text font
			// This zero-point Length is a separate object from ZERO_LENGTH and is passed as the
			// font's third argument.
			DEFAULT_DENSITY = Length.create(0, "pt");
			DEFAULT_FONTCOLOR = Color.createColor("#000000");
			DEFAULT_BGCOLOR = Color.createTransparent();
			DEFAULT_UNDERLINE = Underline.NONE;
			DEFAULT_STRIKE = Strike.NONE;
			DEFAULT_SUBSUP = SubSup.createNone();
			DEFAULT_SHADE = Shade.createNone();
			False = java.lang.Boolean.FALSE;
			// The two literal false arguments sit between the background color and the strike
			// value. Moving this line above any font field it reads would pass null for that
			// field.
			DEFAULT_RSFONT = RSFont.create(DEFAULT_FONTNAME, DEFAULT_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);
			// All four sides receive the same ZERO_LENGTH instance, which getDefaultZeroLength
			// also returns.
			DEFAULT_MARGIN = RSMargin.create(ZERO_LENGTH, ZERO_LENGTH, ZERO_LENGTH, ZERO_LENGTH);
			// All four sides receive the same NO_LINE instance, which getDefaultEmptyBorderLine
			// also returns.
			DEFAULT_BORDER = RSParBorder.create(NO_LINE, NO_LINE, NO_LINE, NO_LINE);
			DEFAULT_ALIGN = RSTextAlign.createLeft();
			// The spacing is given as a multiple, here 1.0, rather than as a fixed Length.
			DEFAULT_LINESPACING = RSLineSpacing.createMultiple(1.0);
			DEFAULT_TEXTINDENT = RSTextIndent.createNone();
		}
		
		
		public static RSLineSpacing getDefaultLineSpacing()
		{
			RSLineSpacing spacing = DEFAULT_LINESPACING;
			return spacing;
		}
		
		public static RSTextIndent getDefaultTextIndent()
		{
			RSTextIndent indent = DEFAULT_TEXTINDENT;
			return indent;
		}
		
		public static RSMargin getDefaultMargin()
		{
			RSMargin margin = DEFAULT_MARGIN;
			return margin;
		}
		
		public static RSTextAlign getDefaultTextAlign()
		{
			RSTextAlign align = DEFAULT_ALIGN;
			return align;
		}
		
		public static RSParBorder getDefaultParBorder()
		{
			RSParBorder border = DEFAULT_BORDER;
			return border;
		}
		
		public static Strike getDefaultStrike()
		{
			Strike strike = DEFAULT_STRIKE;
			return strike;
		}
		
		public static Underline getDefaultUnderline()
		{
			Underline under = DEFAULT_UNDERLINE;
			return under;
		}
		
		public static Color getDefaultBgColor()
		{
			Color color = DEFAULT_BGCOLOR;
			return color;
		}
		
		public static Color getDefaultFontColor()
		{
			Color fontColor = DEFAULT_FONTCOLOR;
			return fontColor;
		}
		
		public static Length getDefaultFontLength()
		{
			// Returns the same 10pt Length object that DEFAULT_RSFONT was built with.
			Length fontLeng = DEFAULT_FONTLENGTH;
			return fontLeng;
		}
		
		public static RSFont getDefaultRSFont()
		{
			RSFont rsFont = DEFAULT_RSFONT;
			return rsFont;
		}
		
		public static System.String getDefaultFontName()
		{
			// Returns the same name that DEFAULT_RSFONT was built with, so the two stay in step.
			System.String fontName = DEFAULT_FONTNAME;
			return fontName;
		}
		
		public static Length getDefaultZeroLength()
		{
			Length zeroLength = ZERO_LENGTH;
			return zeroLength;
		}
		
		public static RSBorderLine getDefaultEmptyBorderLine()
		{
			RSBorderLine border = NO_LINE;
			return border;
		}
		
		public static SubSup getDefaultSubSup()
		{
			SubSup subsup = DEFAULT_SUBSUP;
			return subsup;
		}
		
		/// <summary>
		/// Unlike the other getters, this one creates a new left-to-right direction on every call
		/// instead of returning a shared field.
		/// </summary>
		public static RSDirection getDefaultTextDirection()
		{
			RSDirection dir = RSDirection.createLeftToRight();
			return dir;
		}
		
		public static bool getDefaultAddBorderThickness()
		{
			// Returns the compile-time constant true, so changing DEFAULT_BORDER_THICKNESS changes
			// the result for every caller.
			bool th = DEFAULT_BORDER_THICKNESS;
			return th;
		}
	}
}
