/*
 * Converts four border line descriptions into CSS border-top, border-right, border-bottom and
 * border-left declarations and appends them to a CSS parameter list. Each side becomes a value
 * list of style, color and thickness. A transparent color or a "none" style yields an empty list,
 * and an empty list adds no declaration for that side. Results of add are reassigned, so callers
 * must use the returned list.
 */
using System;
using elmevio.sybelia.clipboard.html.exportHtml.types;
using elmevio.reportschema.@base;
using elmevio.sybelia.common;

namespace elmevio.sybelia.clipboard.html.exportHtml.helper
{
	
	public class BorderLinesHelper
	{
		public static CSSParams addBorderLines(RSBorderLine topLine, RSBorderLine rightLine, RSBorderLine bottomLine, RSBorderLine leftLine, CSSParams @params)
		{
			// Declarations are appended in top, right, bottom, left order, which is their order in
			// the output.
			@params = addIfNotEmpty(@params, RSBorderLineToHtmlBorderStyle(topLine), "border-top");
			@params = addIfNotEmpty(@params, RSBorderLineToHtmlBorderStyle(rightLine), "border-right");
			@params = addIfNotEmpty(@params, RSBorderLineToHtmlBorderStyle(bottomLine), "border-bottom");
			@params = addIfNotEmpty(@params, RSBorderLineToHtmlBorderStyle(leftLine), "border-left");
			return @params;
		}
		
		private static CSSParams addIfNotEmpty(CSSParams @params, Values topStyle, System.String styleName)
		{
			// Skipping empty lists avoids emitting a declaration with a name and no values.
			if (topStyle.size() > 0)
			{
				@params = @params.add(CSSParam.create(styleName, topStyle));
			}
			
			return @params;
		}
		
		/// <summary>
		/// Returns null for the "none" style so the caller drops that side. An unrecognised style
		/// throws.
		/// </summary>
		private static System.String tryLineStyleToHtmlBorderStyle(LineStyle ls)
		{
			System.String htmlLineStyle;
			
			if (ls.isNone())
			{
				htmlLineStyle = null;
			}
			else if (ls.isSolid())
			{
				htmlLineStyle = "solid";
			}
			else if (ls.isDashed())
			{
				htmlLineStyle = "dashed";
			}
			else if (ls.isDotted())
			{
				htmlLineStyle = "dotted";
			}
			else if (ls.isDotdash())
			{
				htmlLineStyle = Resources.TD_Pars.STYLE_Args.BORDER_STYLE_Vals.DOTDASH;
			}
			else
			{
				throw SybeliaErr.err("inconsistent schema");
			}
			
			return htmlLineStyle;
		}
		
		/// <summary>
		/// A colored solid line gives the values "solid", its CSS color and its CSS thickness, in
		/// that order. A color that is neither transparent nor a color throws.
		/// </summary>
		private static Values RSBorderLineToHtmlBorderStyle(RSBorderLine line)
		{
			Values htmlLine = Values.EMPTY;
			Color color = line.getColor();
			Values results;
			
			if (color.isTransparent())
			{
				results = htmlLine;
			}
			else if (color.isColor())
			{
				System.String htmlLineStyle = tryLineStyleToHtmlBorderStyle(line.getLineStyle());
				
				if (htmlLineStyle == null)
				{
					results = htmlLine;
				}
				else
				{
					htmlLine = htmlLine.add(htmlLineStyle);
					htmlLine = htmlLine.add(HTMLTagHelper.asCSSColor(color.asColor()));
					htmlLine = htmlLine.add(HTMLTagHelper.asCSS(line.getThickness()));
					results = htmlLine;
				}
			}
			else
			{
				throw ocean.common.Err.errM(color);
			}
			
			return results;
		}
	}
}
