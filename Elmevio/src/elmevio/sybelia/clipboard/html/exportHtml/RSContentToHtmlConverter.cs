/*
 * Turns report content into one complete HTML or XHTML document string. The static entry point
 * first descends from a page-level data context along the row pointer path, then builds a
 * converter instance around that context. The instance hands content, width, data, metrics, the
 * shared StyleFormatter and the URIGenerator to RSReportWalker to produce the body, and applies
 * the optional margin to the body. Only after that does it read the formatter's style-tag
 * definitions into the head's style block. It then wraps head and body in an html tag and
 * serializes it, with the XHTML flag deciding the namespace attribute and the output form.
 */
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.types;
using elmevio.sybelia.data.expr;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.data.formating;
using elmevio.sybelia.clipboard.html.exportHtml.external;
using elmevio.sybelia.clipboard.html.exportHtml.types;
using elmevio.sybelia.clipboard.html.exportHtml.helper;
using elmevio.sybelia.clipboard.html.exportHtml.walker;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.exportHtml
{
	public class RSContentToHtmlConverter
	{
		//tm needed for some conditions
		private readonly TextMetrics tm;
		private readonly Length contextWidth;
		/// <summary>
		/// Context that the walker evaluates expressions in, already narrowed to the row selected
		/// by the pointer path.
		/// </summary>
		private readonly DataContext data;
		/// <summary>
		/// A single formatter is shared by the walker and setBodyStyle, and getStyle later reads
		/// its style-tag definitions, so its use spans the whole conversion.
		/// </summary>
		private readonly StyleFormatter formatter;
		private readonly ContentSelAccessor contSelAccess;

		/// <summary>
		/// Null means the body gets no margin style at all.
		/// </summary>
		private readonly RSMargin marginOrNull;
		private readonly DataRowPtr sdc;

		private const string TITLE = "";
		private readonly bool xhtml;

		private RSContentToHtmlConverter(Length contextWidth, RSMargin marginOrNull, DataRowPtr sdc, DataContext data, TextMetrics tm, bool xhtml)
		{
			this.contextWidth = contextWidth;
			this.sdc = sdc;
			this.data = data;
			this.formatter = new StyleFormatter();
			this.tm = tm;
			this.contSelAccess = ContentSelAccessor.createEmpty();

			this.marginOrNull = marginOrNull;

			this.xhtml = xhtml;
		}

		/// <summary>
		/// Starts from a page context (page 1 of 1) and, for each step of the pointer path in
		/// order, picks the array named by the step's expression id and moves into the row it
		/// names, so each step resolves inside the previous one. For example, steps (A, row 3) then
		/// (B, row 0) give root.getArray(A).get(3).getArray(B).get(0). An empty path returns the
		/// page context itself.
		/// </summary>
		private static DataContext createActualDataContext(DataRowPtr sdc, DataMode dataMode)
		{
			DataContext data = DataContext.create(dataMode, ExprEnv.createPage(1, 1));

			for (int s = 0; s < sdc.size(); s++)
			{
				DataContextArray array;

				array = data.getArray(sdc.get(s).getExprId());
				data = array.get(sdc.get(s).getRowNo());
			}

			return data;
		}

		/// <summary>
		/// The uriGen instance is passed down to the walker, which reports images, charts and links
		/// to it, so the caller can read the collected images and charts from that same instance
		/// after this returns.
		/// </summary>
		public static string convertRSContentToHtml(RSContent content, Length contextWidth, RSMargin marginOrNull, DataRowPtr sdc, TextMetrics tm, DataMode dataMode, URIGenerator uriGen, bool xhtml /* true -> xhtml */)
		{
			//RichSelection on tables can refer to record columns - ExprDescs must be created in a data context
			DataContext actualData = createActualDataContext(sdc, dataMode);

			RSContentToHtmlConverter conv = new RSContentToHtmlConverter(contextWidth, marginOrNull, sdc, actualData, tm, xhtml);

			string htmlText = conv.RSContentToHTMLConverter(content, uriGen);
			return htmlText;
		}

		/// <summary>
		/// Content is generated before the style tag is built, because getStyle reads the formatter
		/// that the walk and setBodyStyle have just used. The head holds the two meta tags, then
		/// the title, then the style tag.
		/// </summary>
		private string RSContentToHTMLConverter(RSContent cont, URIGenerator imgAcc)
		{
			HTMLTag title = HTMLTagHelper.createTextHTMLTag("title", TITLE);
			HTMLTagArray meta = createMetaTag();

			HTMLTagArray content = generateContent(cont, imgAcc);
			HTMLTag body = HTMLTagHelper.createContentHTMLTag("body", content);
			body = setBodyStyle(body);
			StyleTagText style = getStyle();
			HTMLTag styleTag = HTMLTagHelper.createStyleTagTextHTMLTag("style", style);
			styleTag = HTMLTagHelper.addTextParam(styleTag, "type", "text/css");

			HTMLTag head = HTMLTagHelper.createContentHTMLTag("head", HTMLTagArray.EMPTY.concat(meta).add(title).add(styleTag));

			HTMLTag htmlTag = HTMLTagHelper.createContentHTMLTag("html", head, body);

			// The namespace attribute is added only in XHTML mode, and the same flag also selects
			// how the tree is serialized.
			if (xhtml)
			{
				htmlTag = HTMLTagHelper.addTextParam(htmlTag, "xmlns", "http://www.w3.org/1999/xhtml");
			}

			string html = HTMLTagConverter.convertToString(htmlTag, xhtml);

			return html;
		}

		private HTMLTag setBodyStyle(HTMLTag body)
		{
			if (marginOrNull == null) return body;

			CSSParams cssParams = asCSSParams(marginOrNull);
			body = formatter.addCSSParams(body, "style", cssParams);

			return body;
		}

		/// <summary>
		/// Converts each of the four margins through HTMLTagHelper.asCSS and adds them in the order
		/// left, right, top, bottom, each step returning a new parameter set.
		/// </summary>
		private static CSSParams asCSSParams(RSMargin m)
		{
			CSSParams createt = CSSParams.EMPTY;

			createt = addCSSParam(createt, "margin-left", m.getLeft());
			createt = addCSSParam(createt, "margin-right", m.getRight());
			createt = addCSSParam(createt, "margin-top", m.getTop());
			createt = addCSSParam(createt, "margin-bottom", m.getBottom());

			return createt;
		}

		private static CSSParams addCSSParam(CSSParams @params, string name, Length value)
		{
			CSSParams created = HTMLTagHelper.addCSSParam(@params, name, HTMLTagHelper.asCSS(value));
			return created;
		}

		/// <summary>
		/// Declares UTF-8 content type and a generator name as two separate meta tags created as
		/// begin tags with no content.
		/// </summary>
		private HTMLTagArray createMetaTag()
		{
			//moved for XHTML validity
			HTMLTag metaContent = HTMLTagHelper.createBeginHTMLTag("meta");
			metaContent = HTMLTagHelper.addTextParam(metaContent, "http-equiv", "Content-Type");
			metaContent = HTMLTagHelper.addTextParam(metaContent, "content", "text/html; charset=utf-8");

			HTMLTag metaGenerator = HTMLTagHelper.createBeginHTMLTag("meta");
			metaGenerator = HTMLTagHelper.addTextParam(metaGenerator, "name", "generator");
			metaGenerator = HTMLTagHelper.addTextParam(metaGenerator, "content", "ElmeVio");

			HTMLTagArray meta = HTMLTagArray.EMPTY.add(metaContent).add(metaGenerator);
			return meta;
		}

		private StyleTagText getStyle()
		{
			StyleTagText style = StyleTagText.create(formatter.getStyleTagDefs());

			return style;
		}

		private HTMLTagArray generateContent(RSContent content, URIGenerator imgAcc)
		{
			HTMLTagArray contenthtml = RSReportWalker.walk(content, contextWidth, data, tm, formatter, contSelAccess, imgAcc);
			return contenthtml;
		}
	}
}
