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

/// <summary>
/// Shared default formatting values for report text, borders and margins.
/// </summary>
public class Defaults{
    /// <summary>
    /// These static readonly fields get no initializer here, so the getters return whatever the
    /// static state holds when they are called.
    /// </summary>
    private static readonly Length ZERO_LENGTH;
    private static readonly Length ZERO_COMA_ONE_LENGTH;
    private static readonly RSBorderLine NO_LINE;
    private static readonly RSBorderLine DEFAULT_LINE;
    private static readonly BorderLine DEFAULT_BORDER_LINE;
    private static readonly ELStyle EMPTY;
    private const string DEFAULT_FONTNAME="Times New Roman";
    private static readonly Length DEFAULT_FONTLENGTH;
    private static readonly Length DEFAULT_DENSITY;
    private static readonly Color DEFAULT_FONTCOLOR;
    private static readonly Color DEFAULT_BGCOLOR;
    private static readonly Underline DEFAULT_UNDERLINE;
    private static readonly Strike DEFAULT_STRIKE;
    private static readonly SubSup DEFAULT_SUBSUP;
    private static readonly Shade DEFAULT_SHADE;
    private static readonly RSMargin DEFAULT_CELL_MARGIN;
    private static readonly Length MARGIN_LENGTH;
    private static readonly RSMargin DEFAULT_TEXT_MARGIN;
    private static readonly RSParBorder DEFAULT_BORDER;
    private static readonly RSTextAlign DEFAULT_ALIGN;
    private static readonly RSHTabPosArray DEFAULT_HTABPOS;
    private const bool DEFAULT_BORDER_THICKNESS=true;
    private static readonly RSLineSpacing DEFAULT_LINESPACING;
    private static readonly RSTextIndent DEFAULT_TEXTINDENT;
    private static readonly Boolean False;
    private static readonly FontOption DEFAULT_FONT;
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
