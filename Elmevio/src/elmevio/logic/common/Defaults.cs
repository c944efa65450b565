/*
 * Holds the shared default formatting values for report text, borders and margins as static
 * readonly fields, and returns them through static getters. The fields are built once, when the
 * class is initialized, and every getter except getDefaultDirection returns the same shared
 * instance on each call. Several defaults are built from other fields: DEFAULT_BORDER_LINE copies
 * its parts from DEFAULT_LINE, the two margins reuse single length fields, and DEFAULT_FONT
 * combines the font name, size, colours and the none-valued decorations. C# runs static
 * initializers in textual order, so a field must stay below every field it reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace elmevio.logic.common{
using RSBorderLine=elmevio.reportschema.@base.RSBorderLine;
using RSMargin=elmevio.reportschema.document.RSMargin;
using RSParBorder=elmevio.reportschema.document.RSParBorder;
using BorderLine=elmevio.logic.intf.types.BorderLine;
using ELStyle=elmevio.logic.intf.types.ELStyle;
using Length=elmevio.reportschema.@base.Length;
using Color=elmevio.reportschema.@base.Color;
using Underline=elmevio.reportschema.@base.Underline;
using Strike=elmevio.reportschema.@base.Strike;
using SubSup=elmevio.reportschema.@base.SubSup;
using Shade=elmevio.reportschema.@base.Shade;
using RSTextAlign=elmevio.reportschema.document.RSTextAlign;
using RSHTabPosArray=elmevio.reportschema.document.RSHTabPosArray;
using RSLineSpacing=elmevio.reportschema.document.RSLineSpacing;
using RSTextIndent=elmevio.reportschema.document.RSTextIndent;
using FontOption=elmevio.logic.intf.types.FontOption;
using Boolean=java.lang.Boolean;
using RSDirection=elmevio.reportschema.document.RSDirection;
using LengthHelper=elmevio.reportschema.@base.LengthHelper;
using LineStyle=elmevio.reportschema.@base.LineStyle;
using MarginModify=elmevio.logic.intf.types.MarginModify;

/// <summary>
/// Shared default formatting values for report text, borders and margins.
/// </summary>
public class Defaults{
    /// <summary>
    /// ZERO_LENGTH and MARGIN_LENGTH are separate fields with the same zero value.
    /// DEFAULT_TEXT_MARGIN reads only MARGIN_LENGTH, so changing it changes text margins but leaves
    /// getDefaultZeroLength unchanged.
    /// </summary>
    private static readonly Length ZERO_LENGTH = LengthHelper.createZero();
    private static readonly Length ZERO_COMA_ONE_LENGTH = LengthHelper.createCm(0.1); // the 0.1 cm of CreateHelper's cell margins
    /// <summary>
    /// NO_LINE fills all four sides of DEFAULT_BORDER and is also what getDefaultEmptyBorderLine
    /// returns. A paragraph therefore gets no border unless it sets one, and DEFAULT_LINE is used
    /// only where a visible line is asked for.
    /// </summary>
    private static readonly RSBorderLine NO_LINE = RSBorderLine.createDefault();
    private static readonly RSBorderLine DEFAULT_LINE = RSBorderLine.create(LineStyle.createSolid(), LengthHelper.createCm(0.05), Color.createColor("#000000")); // CreateHelper's default table border
    /// <summary>
    /// This reads DEFAULT_LINE, so it must stay below that field. Otherwise DEFAULT_LINE would
    /// still be null while this initializer runs, and the getters would throw. It holds the same
    /// style, thickness and colour in the logic-side BorderLine type.
    /// </summary>
    private static readonly BorderLine DEFAULT_BORDER_LINE = BorderLine.create(DEFAULT_LINE.getLineStyle(), DEFAULT_LINE.getThickness(), DEFAULT_LINE.getColor());
    /// <summary>
    /// Every slot is null here, including all eleven FontOption values and the four MarginModify
    /// values, so this ELStyle carries no formatting value at all.
    /// </summary>
    private static readonly ELStyle EMPTY = ELStyle.create(FontOption.create(null, null, null, null, null, null, null, null, null, null, null), null, null, null, null, null, MarginModify.create(null, null, null, null), null, null, null, null);
    private const string DEFAULT_FONTNAME="Times New Roman";
    private static readonly Length DEFAULT_FONTLENGTH = LengthHelper.createPt(12); // 12 pt Times New Roman, black on transparent, as the HTML import's baseline font
    private static readonly Length DEFAULT_DENSITY = LengthHelper.createPt(0);
    private static readonly Color DEFAULT_FONTCOLOR = Color.createColor("#000000");
    private static readonly Color DEFAULT_BGCOLOR = Color.createTransparent();
    private static readonly Underline DEFAULT_UNDERLINE = Underline.createNone();
    private static readonly Strike DEFAULT_STRIKE = Strike.createNone();
    private static readonly SubSup DEFAULT_SUBSUP = SubSup.createNone();
    private static readonly Shade DEFAULT_SHADE = Shade.createNone();
    /// <summary>
    /// All four sides take the same 0.1 cm length, so a default cell margin is 0.1 cm on each side.
    /// </summary>
    private static readonly RSMargin DEFAULT_CELL_MARGIN = RSMargin.create(ZERO_COMA_ONE_LENGTH, ZERO_COMA_ONE_LENGTH, ZERO_COMA_ONE_LENGTH, ZERO_COMA_ONE_LENGTH);
    private static readonly Length MARGIN_LENGTH = LengthHelper.createZero(); // not stated anywhere: paragraphs get no margin
    private static readonly RSMargin DEFAULT_TEXT_MARGIN = RSMargin.create(MARGIN_LENGTH, MARGIN_LENGTH, MARGIN_LENGTH, MARGIN_LENGTH);
    private static readonly RSParBorder DEFAULT_BORDER = RSParBorder.create(NO_LINE, NO_LINE, NO_LINE, NO_LINE);
    private static readonly RSTextAlign DEFAULT_ALIGN = RSTextAlign.createLeft();
    private static readonly RSHTabPosArray DEFAULT_HTABPOS = RSHTabPosArray.EMPTY;
    private const bool DEFAULT_BORDER_THICKNESS=true;
    /// <summary>
    /// A multiple of 1.0 means plain single line spacing.
    /// </summary>
    private static readonly RSLineSpacing DEFAULT_LINESPACING = RSLineSpacing.createMultiple(1.0);
    private static readonly RSTextIndent DEFAULT_TEXTINDENT = RSTextIndent.createNone();
    /// <summary>
    /// This is a boxed java.lang.Boolean, not a C# bool. It is passed for both flag arguments of
    /// DEFAULT_FONT.
    /// </summary>
    private static readonly Boolean False = Boolean.FALSE;
    /// <summary>
    /// The arguments are positional: name, size, density, font colour, background colour, the two
    /// False flags, strike, sub/sup, underline, shade. Each field it reads is declared above, as
    /// the textual initializer order requires.
    /// </summary>
    private static readonly FontOption DEFAULT_FONT = FontOption.create(DEFAULT_FONTNAME, DEFAULT_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, False, False, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);
	/// <summary>
	/// Like the other field-backed getters, this returns the shared field itself, so repeated calls
	/// give the same object.
	/// </summary>
	public static RSTextAlign getDefaultTextAlign(){
        RSTextAlign res=Defaults.DEFAULT_ALIGN;
        return res;
    }

	public static RSParBorder getDefaultParBorder(){
        RSParBorder res=Defaults.DEFAULT_BORDER;
        return res;
    }

	public static RSBorderLine getDefaultLine(){
        RSBorderLine res=Defaults.DEFAULT_LINE;
        return res;
    }

	public static BorderLine getBorderDefaultLine(){
        BorderLine res=Defaults.DEFAULT_BORDER_LINE;
        return res;
    }

	public static RSMargin getDefaultCellMargin(){
        RSMargin res=Defaults.DEFAULT_CELL_MARGIN;
        return res;
    }

	public static RSMargin getDefaultTextMargin(){
        RSMargin res=Defaults.DEFAULT_TEXT_MARGIN;
        return res;
    }

	public static Strike getDefaultStrike(){
        Strike res=Defaults.DEFAULT_STRIKE;
        return res;
    }

	public static Underline getDefaultUnderline(){
        Underline res=Defaults.DEFAULT_UNDERLINE;
        return res;
    }

	public static Color getDefaultBgColor(){
        Color res=Defaults.DEFAULT_BGCOLOR;
        return res;
    }

	public static Color getDefaultFontColor(){
        Color res=Defaults.DEFAULT_FONTCOLOR;
        return res;
    }

	public static Length getDefaultFontLength(){
        Length res=Defaults.DEFAULT_FONTLENGTH;
        return res;
    }

	public static Length getDefaultDensity(){
        Length res=Defaults.DEFAULT_DENSITY;
        return res;
    }

	public static FontOption getDefaultFont(){
        FontOption res=Defaults.DEFAULT_FONT;
        return res;
    }

	/// <summary>
	/// Returns the literal name rather than reading DEFAULT_FONTNAME; the two must be changed
	/// together.
	/// </summary>
	public static string getDefaultFontName(){
        string res="Times New Roman";
        return res;
    }

	public static Length getDefaultZeroLength(){
        Length res=Defaults.ZERO_LENGTH;
        return res;
    }

	public static RSBorderLine getDefaultEmptyBorderLine(){
        RSBorderLine res=Defaults.NO_LINE;
        return res;
    }

	public static RSHTabPosArray getDefaultHTabPos(){
        RSHTabPosArray res=Defaults.DEFAULT_HTABPOS;
        return res;
    }

	/// <summary>
	/// This returns the shared EMPTY style, whose slots are all null, and not the filled-in
	/// DEFAULT_FONT.
	/// </summary>
	public static ELStyle getEmptyELStyle(){
        ELStyle res=Defaults.EMPTY;
        return res;
    }

	public static SubSup getDefaultSubSup(){
        SubSup res=Defaults.DEFAULT_SUBSUP;
        return res;
    }

	public static Shade getDefaultShade(){
        Shade res=Defaults.DEFAULT_SHADE;
        return res;
    }
	/// <summary>
	/// A new left-to-right value is created on every call instead of being cached in a field.
	/// </summary>
	public static RSDirection getDefaultDirection(){
        RSDirection res=RSDirection.createLeftToRight();
        return res;
    }

	public static RSLineSpacing getDefaultLineSpacing(){
        RSLineSpacing res=Defaults.DEFAULT_LINESPACING;
        return res;
    }

	public static RSTextIndent getDefaultTextIndent(){
        RSTextIndent res=Defaults.DEFAULT_TEXTINDENT;
        return res;
    }

	/// <summary>
	/// Returns a literal true and does not read DEFAULT_BORDER_THICKNESS; keep the two in step.
	/// </summary>
	public static bool getDefaultAddBorderThickness(){
        bool res=true;
        return res;
    }
}
}
