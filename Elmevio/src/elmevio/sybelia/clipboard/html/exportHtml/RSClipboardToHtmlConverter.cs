/*
 * Converts clipboard content to HTML sized for the selection it came from. The width comes from
 * ContextWidth and the data row from GridContext. Only content clipboards produce markup; empty,
 * entity-part and value clipboards produce an empty string, and any other kind throws.
 */
using System;

using elmevio.sybelia.clipboard.html.exportHtml.external;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.types;
using elmevio.sybelia.intf.types;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.sybelia.clipboard.html.exportHtml
{
	public class RSClipboardToHtmlConverter
	{
		public static String convertRSClipboardToHtml(RSClipboard clipboard, ReportSchema report, RSSel sel, DataMode dataMode, TextMetrics tm)
		{
			elmevio.reportschema.@base.Length contextWidth = ContextWidth.getContextWidth(report, sel);
			// Row pointer for the grid context of the selection, passed to the content converter
			// along with the width.
			DataRowPtr ptr = GridContext.getGridContext(report, sel);
			String htmlText;
			if (clipboard.isEmpty() || clipboard.isEntityPart() || clipboard.isValue())
				htmlText = "";
			else if (clipboard.isContent())
			{
				URIGenerator uriGen = URIGenerator.create(RSClipboardToHtmlConverter.createImgUriGen());
				// The margin is passed as null here, while whole-report export passes the report's
				// margins. Image links come from the placeholder generator.
				htmlText = RSContentToHtmlConverter.convertRSContentToHtml(clipboard.asContent().getContent(), contextWidth, null, ptr, tm, dataMode, uriGen, false);
			}
			else
				throw SybeliaErr.err("inconsistent schema");
			return htmlText;
		}

		private static ImageURIGenerator createImgUriGen()
		{
			PlaceholderImageURIGenerator generator = new PlaceholderImageURIGenerator();

			return generator;
		}
		

		public class PlaceholderImageURIGenerator : ImageURIGenerator
		{
			public virtual String createLink(String imageName)
			{
				String link = "TODO";
				return link;
			}
		}
	}
}
