/*
 * Gathers the fixed strings the HTML import compares against or writes out. These are uppercase
 * element names, lowercase HTML attribute and CSS property names with their keyword values,
 * sixteen named colors, two font family names and the lowercase Roman numeral letters. Nearly
 * every member is a compile-time const, so the only state the class carries is its two shared char
 * arrays. Clone and ToString route through the runtime's ObjectImpl, as in EntityResources.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace elmevio.sybelia.clipboard.html.importHtml.helpers
{
	
	public class StringResources
	{
		public StringResources()
		{
			
		}
		
		/// <summary>
		/// Font family names kept as plain strings. Because they are const, each value is copied
		/// into every calling assembly at compile time, so changing one means rebuilding those
		/// callers.
		/// </summary>
		public const System.String TIMES_NEW_ROMAN = "Times New Roman";
		public const System.String COURIER_NEW = "Courier New";
		
		/// <summary>
		/// Lowercase Roman numeral letters indexed by decimal place: ONES[k] stands for 10^k and
		/// FIVES[k] for 5·10^k. For example, ONES[1] is 'x' (10) and FIVES[1] is 'l' (50). The
		/// readonly keyword fixes only the array reference, so the elements are shared by all users
		/// and must be left unchanged.
		/// </summary>
		public static readonly char[] ONES = new char[] { 'i', 'x', 'c', 'm' };
		/// <summary>
		/// Holds three entries against four in ONES, because 'm' (1000) has no five-thousand
		/// letter. Only places 0 to 2 have a fives letter, and FIVES[3] would throw
		/// IndexOutOfRangeException.
		/// </summary>
		public static readonly char[] FIVES = new char[] { 'v', 'l', 'd' };
		
		/* elements */
		public const System.String BODY = "BODY";
		/// <summary>
		/// Element names are uppercase, while the attribute and value names below are lowercase. An
		/// ordinal string compare against these succeeds only when the case matches exactly.
		/// </summary>
		public const System.String HTML = "HTML";
		public const System.String DT = "DT";
		public const System.String DD = "DD";
		public const System.String TR = "TR";
		public const System.String TBODY = "TBODY";
		public const System.String TFOOT = "TFOOT";
		public const System.String THEAD = "THEAD";
		public const System.String TD = "TD";
		public const System.String TH = "TH";
		public const System.String DIV = "DIV";
		public const System.String P = "P";
		public const System.String H1 = "H1";
		public const System.String H2 = "H2";
		public const System.String H3 = "H3";
		public const System.String H4 = "H4";
		public const System.String H5 = "H5";
		public const System.String H6 = "H6";
		public const System.String OL = "OL";
		public const System.String UL = "UL";
		public const System.String LI = "LI";
		public const System.String BR = "BR";
		public const System.String TABLE = "TABLE";
		public const System.String BIG = "BIG";
		public const System.String DL = "DL";
		public const System.String B = "B";
		public const System.String STRONG = "STRONG";
		public const System.String CITE = "CITE";
		public const System.String I = "I";
		public const System.String EM = "EM";
		public const System.String VAR = "VAR";
		public const System.String DFN = "DFN";
		public const System.String BASEFONT = "BASEFONT";
		public const System.String STRIKE = "STRIKE";
		public const System.String S = "S";
		public const System.String DEL = "DEL";
		public const System.String U = "U";
		public const System.String INS = "INS";
		public const System.String CODE = "CODE";
		public const System.String SAMP = "SAMP";
		public const System.String KBD = "KBD";
		public const System.String SPAN = "SPAN";
		public const System.String A = "A";
		public const System.String IMG = "IMG";
		public const System.String SCRIPT = "SCRIPT";
		public const System.String NOSCRIPT = "NOSCRIPT";
		public const System.String HR = "HR";
		public const System.String OPTION = "OPTION";
		public const System.String PRE = "PRE";
		/// <summary>
		/// PX holds the CSS pixel unit in uppercase, like the element names around it, so only an
		/// uppercase "PX" matches it in an ordinal compare.
		/// </summary>
		public const System.String PX = "PX";
		public const System.String COLGROUP = "COLGROUP";
		public const System.String COL = "COL";
		public const System.String BLOCKQUOTE = "BLOCKQUOTE";
		/// <summary>
		/// The _TAG suffix keeps these element names apart from same-spelled lowercase constants
		/// further down: SMALL is "small", CENTER is "center", SUB is "sub" and FONT is "font".
		/// </summary>
		public const System.String SMALL_TAG = "SMALL";
		public const System.String CENTER_TAG = "CENTER";
		public const System.String FONT_TAG = "FONT";
		public const System.String SUB_TAG = "SUB";
		/// <summary>
		/// SUP_TAG has no lowercase twin. The CSS vertical-align keyword for superscript is SUPER
		/// ("super").
		/// </summary>
		public const System.String SUP_TAG = "SUP";

		/* attributes */
		public const System.String SRC = "src";
		/// <summary>
		/// From here on the names are lowercase. They mix HTML attribute names (bgcolor, colspan),
		/// CSS property names (text-align, font-size) and CSS keyword values (bold, dotted, rtl) in
		/// a single set of constants.
		/// </summary>
		public const System.String WIDTH = "width";
		public const System.String HEIGHT = "height";
		public const System.String ALIGN = "align";
		public const System.String STYLE = "style";
		public const System.String COLOR = "color";
		public const System.String TYPE = "type";
		public const System.String VALUE = "value";
		/// <summary>
		/// Border names follow the CSS shorthand layout: border plus one name per side, then style,
		/// color and width, each as a shorthand plus four per-side longhands. That makes twenty
		/// constants, and every group lists its sides as top, right, bottom, left.
		/// </summary>
		public const System.String BORDER = "border";
		public const System.String BORDER_TOP = "border-top";
		public const System.String BORDER_RIGHT = "border-right";
		public const System.String BORDER_BOTTOM = "border-bottom";
		public const System.String BORDER_LEFT = "border-left";
		public const System.String BORDER_STYLE = "border-style";
		public const System.String BORDER_TOP_STYLE = "border-top-style";
		public const System.String BORDER_RIGHT_STYLE = "border-right-style";
		public const System.String BORDER_BOTTOM_STYLE = "border-bottom-style";
		public const System.String BORDER_LEFT_STYLE = "border-left-style";
		public const System.String BORDER_COLOR = "border-color";
		public const System.String BORDER_TOP_COLOR = "border-top-color";
		public const System.String BORDER_RIGHT_COLOR = "border-right-color";
		public const System.String BORDER_BOTTOM_COLOR = "border-bottom-color";
		public const System.String BORDER_LEFT_COLOR = "border-left-color";
		public const System.String BORDER_WIDTH = "border-width";
		public const System.String BORDER_TOP_WIDTH = "border-top-width";
		public const System.String BORDER_RIGHT_WIDTH = "border-right-width";
		public const System.String BORDER_BOTTOM_WIDTH = "border-bottom-width";
		public const System.String BORDER_LEFT_WIDTH = "border-left-width";
		/// <summary>
		/// The list-style shorthand and its three longhands. Their keyword values are DECIMAL
		/// through DISC and OUTSIDE/INSIDE further down.
		/// </summary>
		public const System.String LIST_STYLE_POSITION = "list-style-position";
		public const System.String LIST_STYLE_IMAGE = "list-style-image";
		public const System.String LIST_STYLE_TYPE = "list-style-type";
		public const System.String LIST_STYLE = "list-style";
		public const System.String BACKGROUND = "background";
		public const System.String BACKGROUND_COLOR = "background-color";
		public const System.String TEXT_ALIGN = "text-align";
		public const System.String MARGIN_LEFT = "margin-left";
		public const System.String MARGIN_RIGHT = "margin-right";
		/// <summary>
		/// bgcolor and bordercolor are the unhyphenated HTML attribute spellings, distinct strings
		/// from the CSS background-color and border-color above.
		/// </summary>
		public const System.String BGCOLOR = "bgcolor";
		public const System.String BORDERCOLOR = "bordercolor";
		public const System.String VALIGN = "valign";
		/// <summary>
		/// TOP and MIDDLE, together with TEXT_TOP, SUPER, BOTTOM, TEXT_BOTTOM and SUB below, make
		/// up the vertical-align keywords.
		/// </summary>
		public const System.String TOP = "top";
		public const System.String MIDDLE = "middle";
		public const System.String DIRECTION = "direction";
		public const System.String MARGIN = "margin";
		public const System.String MARGIN_TOP = "margin-top";
		public const System.String MARGIN_BOTTOM = "margin-bottom";
		public const System.String LINE_HEIGHT = "line-height";
		public const System.String UNDERLINE = "underline";
		public const System.String LINE_THROUGH = "line-through";
		public const System.String JUSTIFY = "justify";
		public const System.String FONT_FAMILY = "font-family";
		public const System.String FONT_SIZE = "font-size";
		public const System.String FONT_STYLE = "font-style";
		public const System.String FONT_VARIANT = "font-variant";
		public const System.String FONT_WEIGHT = "font-weight";
		public const System.String FONT = "font";
		public const System.String VERTICAL_ALIGN = "vertical-align";
		public const System.String TEXT_TOP = "text-top";
		public const System.String SUPER = "super";
		public const System.String BOTTOM = "bottom";
		public const System.String TEXT_BOTTOM = "text-bottom";
		public const System.String SUB = "sub";
		public const System.String NORMAL = "normal";
		public const System.String ITALIC = "italic";
		public const System.String OBLIQUE = "oblique";
		public const System.String SMALL_CAPS = "small-caps";
		/// <summary>
		/// Named font-weight keywords; together with NORMAL they cover the named weights. Numeric
		/// weights such as 700 have no constant here.
		/// </summary>
		public const System.String LIGHTER = "lighter";
		public const System.String BOLD = "bold";
		public const System.String BOLDER = "bolder";
		/// <summary>
		/// The six CSS system-font keywords, which may stand alone as the whole value of the font
		/// shorthand in place of a size and family.
		/// </summary>
		public const System.String CAPTION = "caption";
		public const System.String ICON = "icon";
		public const System.String MENU = "menu";
		public const System.String MESSAGE_BOX = "message-box";
		public const System.String SMALL_CAPTION = "small-caption";
		public const System.String STATUS_BAR = "status-bar";
		/// <summary>
		/// Relative font-size keywords, the counterparts to the seven absolute sizes XX_SMALL
		/// through XX_LARGE.
		/// </summary>
		public const System.String LARGER = "larger";
		public const System.String SMALLER = "smaller";
		public const System.String SIZE = "size";
		public const System.String SELECTED = "selected";
		public const System.String TEXT_DECORATION = "text-decoration";
		public const System.String TEXT_SHADOW = "text-shadow";
		public const System.String LETTER_SPACING = "letter-spacing";
		public const System.String TEXT_INDENT = "text-indent";
		/// <summary>
		/// link and text are body attribute names. So are the four margin names and
		/// marginheight/marginwidth that follow.
		/// </summary>
		public const System.String LINK = "link";
		public const System.String TEXT = "text";
		public const System.String BOTTOMMARGIN = "bottommargin";
		public const System.String LEFTMARGIN = "leftmargin";
		public const System.String RIGHTMARGIN = "rightmargin";
		public const System.String TOPMARGIN = "topmargin";
		public const System.String MARGINHEIGHT = "marginheight";
		public const System.String MARGINWIDTH = "marginwidth";
		public const System.String FACE = "face";
		public const System.String TEXT_TRANSFORM = "text-transform";
		public const System.String LOWERCASE = "lowercase";
		public const System.String UPPERCASE = "uppercase";
		public const System.String CAPITALIZE = "capitalize";
		public const System.String INHERIT = "inherit";
		/// <summary>
		/// The ten CSS border-style keywords, from none through double.
		/// </summary>
		public const System.String NONE = "none";
		public const System.String HIDDEN = "hidden";
		public const System.String DOTTED = "dotted";
		public const System.String DASHED = "dashed";
		public const System.String SOLID = "solid";
		public const System.String GROOVE = "groove";
		public const System.String RIDGE = "ridge";
		public const System.String INSET = "inset";
		public const System.String OUTSET = "outset";
		public const System.String DOUBLE = "double";
		/// <summary>
		/// TRANSPARENT is a color keyword. THIN and THICK are border-width keywords, and MEDIUM
		/// further down is the third width keyword.
		/// </summary>
		public const System.String TRANSPARENT = "transparent";
		public const System.String THIN = "thin";
		public const System.String THICK = "thick";
		public const System.String LEFT = "left";
		public const System.String RIGHT = "right";
		public const System.String CENTER = "center";
		/// <summary>
		/// Vendor-prefixed CSS keywords; their leading hyphen is why the constant names start with
		/// an underscore.
		/// </summary>
		public const System.String _MOZ_BG_INSET = "-moz-bg-inset";
		public const System.String _MOZ_BG_OUTSET = "-moz-bg-outset";
		public const System.String _MOZ_USE_TEXT_COLOR = "-moz-use-text-color";
		/// <summary>
		/// DIR is the HTML attribute name and RTL/LTR are its values. RIGHTTOLEFT is a separate
		/// single-word spelling and never equals "rtl" in a string compare.
		/// </summary>
		public const System.String DIR = "dir";
		public const System.String RTL = "rtl";
		public const System.String LTR = "ltr";
		public const System.String COMPACT = "compact";
		/// <summary>
		/// List marker keywords: first the numbered styles, then the three bullet shapes. START is
		/// the ordered-list start attribute name, not a marker type.
		/// </summary>
		public const System.String DECIMAL = "decimal";
		public const System.String LOWER_ALPHA = "lower-alpha";
		public const System.String UPPER_ALPHA = "upper-alpha";
		public const System.String LOWER_ROMAN = "lower-roman";
		public const System.String UPPER_ROMAN = "upper-roman"; 
		public const System.String CIRCLE = "circle";
		public const System.String SQUARE = "square";
		public const System.String DISC = "disc";
		public const System.String START = "start";
		public const System.String OUTSIDE = "outside";
		public const System.String INSIDE = "inside";
		/// <summary>
		/// The seven absolute font-size keywords in ascending order, from xx-small to xx-large,
		/// with MEDIUM in the middle.
		/// </summary>
		public const System.String XX_SMALL = "xx-small";
		public const System.String X_SMALL = "x-small";
		public const System.String SMALL = "small";
		public const System.String MEDIUM = "medium";
		public const System.String LARGE = "large";
		public const System.String X_LARGE = "x-large";
		public const System.String XX_LARGE = "xx-large";
		public const System.String RIGHTTOLEFT = "righttoleft";
		/// <summary>
		/// Attribute names for table cells that span several columns or rows.
		/// </summary>
		public const System.String COLSPAN = "colspan";
		public const System.String ROWSPAN = "rowspan";

		/* color types */
		public const System.String BLACK = "black";
		/// <summary>
		/// Together with BLACK, these are the sixteen basic HTML color names. No other named color
		/// has a constant here.
		/// </summary>
		public const System.String SILVER = "silver";
		public const System.String GRAY = "gray";
		public const System.String WHITE = "white";
		public const System.String MAROON = "maroon";
		public const System.String RED = "red";
		public const System.String PURPLE = "purple";
		public const System.String FUCHSIA = "fuchsia";
		public const System.String GREEN = "green";
		public const System.String LIME = "lime";
		public const System.String OLIVE = "olive";
		public const System.String YELLOW = "yellow";
		public const System.String NAVY = "navy";
		public const System.String BLUE = "blue";
		public const System.String TEAL = "teal";
		public const System.String AQUA = "aqua";

		
		/// <summary>
		/// Runs ObjectImpl.clone(this) and then returns the shallow field copy from
		/// base.MemberwiseClone. Because it is declared public virtual, it hides the protected
		/// object method rather than overriding it.
		/// </summary>
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Returns ObjectImpl.jloToString's text in place of the default type-name string.
		/// </summary>
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
