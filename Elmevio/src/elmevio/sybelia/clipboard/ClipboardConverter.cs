/*
 * Entry points for clipboard and whole-report conversions: selected content goes to plain text or
 * HTML, a full report goes to an HTML page with its images and charts, and HTML is imported back
 * as report content. Each export first works out a context width, the horizontal space the content
 * occupies, and the converters size their output against that width. Import runs in two stages:
 * the raw HTML node array and its resources are reduced to a simplified node tree, which is then
 * turned into report content. Whenever the first stage yields null, the import yields null instead
 * of throwing.
 */
using System;
using System.Text;

using elmevio.convertschema;
using elmevio.sybelia.clipboard.html.exportHtml;
using elmevio.sybelia.clipboard.html.exportHtml.external;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent;
using elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml;
using elmevio.sybelia.clipboard.html.importHtml.helpers;
using elmevio.sybelia.clipboard.html.importHtml.types;
using elmevio.sybelia.clipboard.txt;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.types;
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.renderschema;

namespace elmevio.sybelia.clipboard
{
	public class ClipboardConverter
	{
		public static String convertSelContentToTxt(ReportSchema report, RSSel sel, RSClipboard clipboard, DataMode data, TextMetrics tm)
		{
			return RSClipboardToTxtConverter.convertRSClipboardToTxt(report, sel, clipboard, data, tm);
		}

		public static String convertSelContentToHtml(ReportSchema report, RSSel sel, RSClipboard clipboard, DataMode data, TextMetrics tm)
		{
			return RSClipboardToHtmlConverter.convertRSClipboardToHtml(clipboard, report, sel, data, tm);
		}

		/// <summary>
		/// Image links for this page are built as "&lt;imagesDir&gt;/&lt;imageName&gt;" by
		/// ImageDirLinkGenerator. The xhtml flag is passed through unchanged.
		/// </summary>
		public static HTMLPage convertReportToHtml(ReportSchema report, DataMode data, TextMetrics tm, String imagesDir, bool xhtml)
		{
			LinkGeneratorIntf linkGenerator = new ImageDirLinkGenerator(imagesDir);
			URIGenerator uriGen = URIGenerator.create(linkGenerator, report, data);
			return ClipboardConverter.convertReportToHtml(report, data, tm, uriGen, xhtml);
		}

		/// <summary>
		/// Same as the directory-based overload, but with a caller-supplied link generator and
		/// xhtml output always off.
		/// </summary>
		public static HTMLPage convertReportToHtml(ReportSchema report, DataMode data, TextMetrics tm, LinkGeneratorIntf linkGen)
		{
			URIGenerator uriGen = URIGenerator.create(linkGen, report, data);
			return ClipboardConverter.convertReportToHtml(report, data, tm, uriGen, false);
		}

		/// <summary>
		/// The width is the full page width minus the margins, and no data row is selected
		/// (DataRowPtr.EMPTY). The images and charts are read from uriGen only after the HTML text
		/// has been produced, because the generator collects them while the content is converted.
		/// </summary>
		private static HTMLPage convertReportToHtml(ReportSchema report, DataMode data, TextMetrics tm, URIGenerator uriGen, bool xhtml)
		{
			String htmlText = RSContentToHtmlConverter.convertRSContentToHtml(report.getContent(), ContextWidth.getContextWidth(report), report.getMargin(), DataRowPtr.EMPTY, tm, data, uriGen, xhtml);
			return HTMLPage.create(htmlText, uriGen.getImages(), uriGen.getCharts());
		}

		/// <summary>
		/// Sizes the imported content to the width available at the selection, so pasting into a
		/// table cell or grid column gets that column's width. A null conversion result is returned
		/// as null; otherwise the content is wrapped with empty entity and value tails.
		/// </summary>
		public static RSClipboard tryImportHtml(ReportSchema report, RSSel sel, HtmlData htmlData, TextMetrics tm)
		{
			Length contextWidth = ContextWidth.getContextWidth(report, sel);
			RSContent content = ClipboardConverter.tryImportHtml(htmlData, tm, contextWidth);
			return content == null ? null : RSClipboard.mkContent(ClipboardDataContext.create(EntityTails.EMPTY, ValueTails.EMPTY), content, false, null);
		}

		/// <summary>
		/// Imports into a fresh default report with a fixed 19 cm context width, since there is no
		/// existing report to measure against.
		/// </summary>
		public static ReportSchema tryImportHtml(HtmlData htmlData, TextMetrics tm)
		{
			Length contextWidth = LengthHelper.createCm(19);
			RSContent content = ClipboardConverter.tryImportHtml(htmlData, tm, contextWidth);
			return content == null ? null : Defaults.createInitReportSchema().setContent(content);
		}

		private static RSContent tryImportHtml(HtmlData htmlData, TextMetrics tm, Length contextWidth)
		{
			NodeArray nodeArray = htmlData.getNodeArray();
			Resources resources = htmlData.getResources();
			SimplifiedHTMLNode node = HTMLConverter.tryConvert(nodeArray, resources);
			// The simplified-HTML stage returns null when it cannot convert the input, and that
			// null is passed on to both public overloads.
			if (node == null)
				return null;
			RSContentConverter converter = new RSContentConverter(tm);
			RSContent content = converter.convert(node, contextWidth);
			return content;
		}

		/// <summary>
		/// Link generator that supports only image links; report links cannot be encoded or
		/// decoded.
		/// </summary>
		public class ImageDirLinkGenerator : LinkGeneratorIntf
		{
			public readonly String dsn;

			public virtual String invalidLink()
			{
				return "invalidLink";
			}

			public virtual LinkedReposedReport tryDecodeLinkParams(LinkParams @params)
			{
				// No link parameters are ever recognized, so every decode yields null.
				return null;
			}

			public virtual String encodeLinkParams(LinkedReposedReport link)
			{
				String invalid = this.invalidLink();
				return invalid;
			}

			public virtual String createImageLink(String imageName)
			{
				// Joins the directory and the image name with a slash, for example "img" and
				// "a.png" give "img/a.png".
				String imageLink = new StringBuilder().Append(new StringBuilder().Append(dsn).Append("/").ToString()).Append(imageName).ToString();
				return imageLink;
			}

			public ImageDirLinkGenerator(String imagesDir)
			{
				dsn = imagesDir;
			}
		}
	}
}
