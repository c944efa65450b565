/*
 * Holds the HTML and CSS vocabulary for the HTML export as string and char constants: element
 * names, markup punctuation, entity escapes, CSS units and two DOCTYPE declarations. Nested
 * classes group names by element, pairing attribute or CSS property names (_Pars, STYLE_Args) with
 * their allowed values (_Vals). The only work done here is building the DOCTYPE strings once at
 * type initialization. Other exporter code writes some of the same names as literals, such as
 * "td", "style" and "class", so editing a constant here does not change those places.
 */
using System.Linq;
using System.Text;

namespace elmevio.sybelia.clipboard.html.exportHtml.helper
{
// Class: Resources
public class Resources 
{
	/// <summary>
	/// Windows line ending (carriage return plus line feed). Because it is const, its value is
	/// compiled into the code that uses it, so that code must be rebuilt after a change.
	/// </summary>
	public const string END_OF_LINE = "\r\n";
	
	/// <summary>
	/// Built once at type initialization from the XHTML 1.0 Transitional public and system
	/// identifiers. It closes with '&gt;' and a CRLF written as a literal rather than through
	/// END_OF_LINE.
	/// </summary>
	public readonly static string XHTML_DOCTYPE = new System.Text.StringBuilder().Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" ").Append("\"").Append("http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd").Append("\">").Append("\r\n").ToString();
	
	/// <summary>
	/// Same shape as XHTML_DOCTYPE, differing only in the HTML 4.01 Transitional public identifier
	/// and the loose DTD location.
	/// </summary>
	public readonly static string HTML_DOCTYPE = new System.Text.StringBuilder().Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\" \"").Append("http://www.w3.org/TR/1999/REC-html401-19991224/loose.dtd").Append("\">").Append("\r\n").ToString();
	
	public const string HTML = "html";
	
	public const string HEAD = "head";
	
	public const string TITLE = "title";
	
	public const string BODY = "body";
	
	public const string P = "p";
	
	public const string STYLE = "style";
	
	public const string CLASS = "class";
	
	public const char LT = '<';
	
	public const char EQ = '=';
	
	public const char GT = '>';
	
	public const char SLASH = '/';
	
	public const char AMP = '&';
	
	public const char SPACE = ' ';
	
	public const char APOSTR = '\'';
	
	public const char QUOTE = '"';
	
	public const char COLON = ':';
	
	public const char SEMI_COLON = ';';
	
	/// <summary>
	/// The no-break space character itself (U+00A0), not the &amp;nbsp; entity text.
	/// </summary>
	public const char NBSP = '\u00A0';

	public const string COMMA_AND_SPACE = ", ";
	
	public const char OPEN_BRACKET = '{';
	
	public const char CLOSED_BRACKET = '}';
	
	/// <summary>
	/// Escaped forms of LT, GT and AMP. When replacing characters in text, AMP has to be handled
	/// first, or the ampersands in the other two escapes would be escaped again.
	/// </summary>
	public const string HTML_LT = "&lt;";
	
	public const string HTML_GT = "&gt;";
	
	public const string HTML_AMP = "&amp;";
	
	public const string B = "b";
	
	public const string I = "i";
	
	public const string U = "u";
	
	public const string S = "s";
	
	public const string SUP = "sup";
	
	public const string SUB = "sub";
	
	public const string BR = "br";
	
	/// <summary>
	/// Despite its name, HTAB is a single space; the real tab character is TAB.
	/// </summary>
	public const string HTAB = " ";
	
	public const string HR = "hr";
	
	public const string FONT = "font";
	
	public const string IMG = "img";
	
	public const string ALT = "alt";
	
	public const string IMG_SRC = "src";
	
	public const string LINK = "a";
	
	public const string LINK_URI = "href";
    
	public const string DIV = "div";
	
	public const string TABLE = "table";
	
	public const string TR = "tr";
	
	public const string TD = "td";
	
	public const string SPAN = "span";

    //css
    public const string POINT = "pt";
    
	/// <summary>
	/// PIXEL and PERCENTAGE join POINT as length unit suffixes, e.g. 12 with PIXEL gives "12px".
	/// </summary>
	public const string PIXEL = "px";
	
	public const string PERCENTAGE = "%";
	public const string TAB = "\t";
	public class P_Pars 
	{
		public const string STYLE = "style";
		
		public class STYLE_Args 
		{
			public const string FONT = "font";
			
			public const string WIDTH = "width";
			
			public const string HEIGHT = "height";
			
			public const string TEXT_ALIGN = "text-align";
			
			public const string LINE_HEIGHT = "line-height";
			
			public const string TEXT_INDENT = "text-indent";
			
			public class TEXT_ALIGN_Vals 
			{
				public const string LEFT = "left";
				public const string CENTER = "center";
				public const string RIGHT = "right";
				public const string JUSTIFY = "justify";
			}
		}

	}
	
	public class FONT_Pars 
	{
		public const string SIZE = "size";
        public const string BGCOLOR = "bgcolor";
        public const string COLOR = "color";
	}
	
	/// <summary>
	/// These are values for the HTML align attribute and lack justify, unlike the text-align values
	/// for p.
	/// </summary>
	public class DIV_Pars 
	{
		public const string ALIGN = "align";
		public class ALIGN_Vals 
		{
			public const string LEFT = "left";
			public const string CENTER = "center";
			public const string RIGHT = "right";
		}

	}
	
	/// <summary>
	/// CELLSPACING and CELLPADDING are HTML attributes, while the STYLE_Args names go inside the
	/// style value. In CSS, border none with border-collapse collapse gives a table with no border
	/// of its own, whose cell borders meet.
	/// </summary>
	public class TABLE_Pars 
	{
        public const string STYLE = "style";

        public const string CELLSPACING = "cellspacing";
		public const string CELLPADDING = "cellpadding";
		public class STYLE_Args 
		{
			public const string BORDER = "border";
			public const string BORDER_COLLAPSE = "border-collapse";
			public const string WIDTH = "width";
			public const string MARGIN_LEFT = "margin-left";
			public const string MARGIN_RIGHT = "margin-right";
			public class BORDER_Vals 
			{
				public const string NONE = "none";
            }
			public class BORDER_COLLAPSE_Vals 
			{
				public const string COLLAPSE = "collapse";
			}

		}

	}
	
	/// <summary>
	/// VALIGN and WIDTH are written as td attributes, and STYLE_Args as CSS properties. Each border
	/// side shorthand takes a width, a BORDER_STYLE_Vals keyword and a color.
	/// </summary>
	public class TD_Pars 
	{
		public const string VALIGN = "valign";
		public const string WIDTH = "width";
		public const string STYLE = "style";
		public class VALIGN_Vals 
		{
			public const string TOP = "top";
			
			public const string BOTTOM = "bottom";
			
			public const string MIDDLE = "middle";
		}

		public class STYLE_Args 
		{
			public const string BG_COLOR = "background-color";
			
			public const string BORDER_TOP = "border-top";
			
			public const string BORDER_RIGHT = "border-right";
			
			public const string BORDER_BOTTOM = "border-bottom";
			
			public const string BORDER_LEFT = "border-left";
			
			public const string PADDING = "padding";
			
			public const string WIDTH = "width";
			
			public class BORDER_STYLE_Vals 
			{
				public const string SOLID = "solid";
				public const string DOTTED = "dotted";
				public const string DASHED = "dashed";
				/// <summary>
				/// Unlike its siblings, this is static readonly and assigned in the static
				/// constructor. It is read at run time and cannot appear where a constant is
				/// required, such as a switch case label.
				/// </summary>
				public readonly static string DOTDASH;
				
				static BORDER_STYLE_Vals()
				{
					DOTDASH = "dotdash";
				}
			}

		}

	}

	public class SPAN_Pars 
	{
		public const string STYLE = "style";
		
		public class STYLE_Args 
		{
			public const string FONT = "font";
			
			public const string FONT_FAMILY = "font-family";
			
			public const string FONT_SIZE = "font-size";
			
			public const string COLOR = "color";
			public const string BACKGROUND = "background";
			
			public const string LETTER_SPACING = "letter-spacing";
		}

	}
	
    /// <summary>
    /// Names for writing stylesheet rules rather than per-tag parameters. PAGE_WIDTH is the plain
    /// width property.
    /// </summary>
    public class CSS_DEF
	{
		
		public const string MARGIN = "margin";
		
		public const string PAGE_BREAK_BEFORE = "page-break-before";
		
		public const string ALWAYS = "always";
		
        public const string STYLE = "style";

        public const string FONT_SIZE = "font-size";
		
		public const string FONT_FAMILY = "font-family";
		
		public const string MARGIN_TOP = "margin-top";
		
		public const string MARGIN_BOTTOM = "margin-bottom";
		
		public const string MARGIN_LEFT = "margin-left";
		
		public const string MARGIN_RIGHT = "margin-right";
		
		public const string PAGE_WIDTH = "width";
		
		public const string TEXT_DECORATION = "text-decoration";
		
		public const string NONE = "none";
		
		public const string UNDERLINE = "underline";
		
		/// <summary>
		/// Link selectors: the bare a element and its :visited, :active, :hover and :link
		/// pseudo-classes.
		/// </summary>
		public const string LINK = "a";
		
		public const string LINK_VISITED = "a:visited";
		
		public const string LINK_ACTIVE = "a:active";
		
		public const string LINK_HOVER = "a:hover";
		
		public const string LINK_LINK = "a:link";
	}

}
}
