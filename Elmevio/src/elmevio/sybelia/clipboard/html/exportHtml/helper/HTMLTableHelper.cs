using elmevio.sybelia.clipboard.html.exportHtml.types;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using elmevio.sybelia.common;
using ocean.common;

namespace elmevio.sybelia.clipboard.html.exportHtml.helper
{
	
	/// <summary>
	/// Builds the table markup used by the HTML export: zero spacing and padding, collapsed
	/// borders, an optional indent and a wrapping div that carries the horizontal alignment.
	/// </summary>
	public class HTMLTableHelper
	{
		private const System.String CELL_SPACING = "0";
		private const System.String CELL_PADDING = "0";
		
		public static HTMLTag getStandardTableTag(StyleFormatter formatter, HTMLTagArray raws, RSHAlign halign, Length indent)
		{
			HTMLTag tag = HTMLTagHelper.createContentHTMLTag("table", raws);
			tag = HTMLTagHelper.addTextParam(tag, "cellspacing", CELL_SPACING);
			tag = HTMLTagHelper.addTextParam(tag, "cellpadding", CELL_PADDING);
			// Collapsing and removing the table border leaves borders to the per-cell CSS.
			CSSParams @params = (CSSParams.EMPTY).add(CSSParam.create("border-collapse", (Values.EMPTY).add("collapse")));
			@params = @params.add(CSSParam.create("border", (Values.EMPTY).add("none")));
			
			// An indent of zero logical pixels adds no margin. Otherwise the indent becomes a
			// margin on the aligned side, center alignment ignores it, and any other alignment
			// throws.
			if (LengthHelper.calcLogPx(indent) != 0)
			{
				if (halign.isLeft())
				{
					@params = @params.add(CSSParam.create("margin-left", (Values.EMPTY).add(HTMLTagHelper.asCSS(indent))));
				}
				else if (halign.isRight())
				{
					@params = @params.add(CSSParam.create("margin-right", (Values.EMPTY).add(HTMLTagHelper.asCSS(indent))));
				}
				else
				{
					if (!halign.isCenter())
					{
						throw Err.err();
					}
				}
			}
			
			// The CSS list is written into the style attribute through the given formatter.
			tag = formatter.addCSSParams(tag, "style", @params);
			HTMLTag results = addDivHAlign(halign, tag);
			return results;
		}
		
		/// <summary>
		/// Wraps the tag in a div whose align attribute matches the alignment. An unknown alignment
		/// throws.
		/// </summary>
		public static HTMLTag addDivHAlign(RSHAlign halign, HTMLTag tag)
		{
			tag = HTMLTagHelper.createContentHTMLTag("div", tag);
			if (halign.isLeft())
			{
				tag = HTMLTagHelper.addTextParam(tag, "align", "left");
			}
			else if (halign.isCenter())
			{
				tag = HTMLTagHelper.addTextParam(tag, "align", "center");
			}
			else if (halign.isRight())
			{
				tag = HTMLTagHelper.addTextParam(tag, "align", "right");
			}
			else
			{
				throw SybeliaErr.errM(halign);
			}
			
			HTMLTag results = tag;
			return results;
		}
		
		/// <summary>
		/// Without an explicit width, each column gets the whole width divided by the column count.
		/// The chosen width is then passed with the whole width to LengthHelper.calcRelative.
		/// </summary>
		public static Length getColWidth(Length wholeWidth, int cols, Length colWidthOrNull)
		{
			if (colWidthOrNull == null)
			{
				colWidthOrNull = LengthHelper.div(wholeWidth, cols);
			}
			
			Length results = LengthHelper.calcRelative(colWidthOrNull, wholeWidth);
			return results;
		}
	}
}
