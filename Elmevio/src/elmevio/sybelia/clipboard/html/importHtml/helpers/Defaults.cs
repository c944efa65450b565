/*
 * Builds an empty report schema with fixed default page settings. The page is 21 by 29.7 cm in
 * portrait orientation, with 1 cm margins on all four sides and a 1.25 cm tab size. The schema has
 * no content elements, links or modifiers, no entity or query parameters, and header and footer
 * spaces of 1.5 cm. Identifier generation is seeded with a fixed prefix and a starting number.
 */
using elmevio.sybelia;
using elmevio.sybelia.clipboard.html;
using elmevio.sybelia.clipboard.html.exportHtml;
using elmevio.sybelia.clipboard.html.exportHtml.walker;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links.types;
using elmevio.sybelia.clipboard.html.importHtml;
using elmevio.sybelia.clipboard.html.importHtml.helpers;
using elmevio.sybelia.common;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;

namespace elmevio.sybelia.clipboard.html.importHtml.helpers
{
	public class Defaults
	{
		public static ReportSchema createInitReportSchema()
		{
			// Every Defaults size is in centimetres and is turned into a Length before use.
			elmevio.reportschema.@base.Length pageW = elmevio.reportschema.@base.LengthHelper.createCm(PAGE_CM_WIDTH);
			elmevio.reportschema.@base.Length pageH = elmevio.reportschema.@base.LengthHelper.createCm(PAGE_CM_HEIGHT);
			PageDim pageDim = PageDim.create(pageW, pageH, PAGE_ORIENT);
			elmevio.reportschema.@base.Length pageMargin = elmevio.reportschema.@base.LengthHelper.createCm(PAGE_CM_MARGIN);
			elmevio.reportschema.@base.Length htabSize = elmevio.reportschema.@base.LengthHelper.createCm(HTAB_SIZE_CM);
			RSMargin margin = RSMargin.create(pageMargin, pageMargin, pageMargin, pageMargin);
			ReportSchema rschema = ReportSchema.create(pageDim, margin, createEmptyContent
				(), createInitReportHeaders(), RSEntityParams.EMPTY, IdentGenSeed.create(DEFAULT_UNIQUE_PREFIX
				, 10000), htabSize, RSQueryValueParams.EMPTY);
			// begin from 10K which is reserved for template based initial numbering
			return rschema;
		}

		/// <summary>
		/// The prefix handed to the identifier seed together with the starting number 10000.
		/// </summary>
		private const string DEFAULT_UNIQUE_PREFIX = "unique";

		/// <summary>
		/// Each call creates a new empty content with no modifiers, links or elements.
		/// </summary>
		private static RSContent createEmptyContent()
		{
			RSContent content = RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks
				.EMPTY, RSContentElems.EMPTY);
			return content;
		}

		private static RSReportHeaders createInitReportHeaders()
		{
			elmevio.reportschema.@base.Length headerSpace = elmevio.reportschema.@base.LengthHelper.createCm(HEADER_SPACE_CM);
			elmevio.reportschema.@base.Length footerSpace = elmevio.reportschema.@base.LengthHelper.createCm(FOOTER_SPACE_CM);
			RSContent emptyContent = createEmptyContent();
			// The first two header/footer slots are left null. The third is created from one empty
			// content instance passed for both of its parts.
			RSReportHeaders headers = RSReportHeaders.create(headerSpace, footerSpace, (HeaderFooter) null
				, (HeaderFooter) null, HeaderFooter.create(emptyContent, emptyContent));
			return headers;
		}

		public const double PAGE_CM_WIDTH = 21;

		public const double PAGE_CM_HEIGHT = 29.7;

		public const double PAGE_CM_MARGIN = 1;

		public const double HTAB_SIZE_CM = 1.25;

		public const double HEADER_SPACE_CM = 1.5;

		public const double FOOTER_SPACE_CM = 1.5;

		public static readonly elmevio.reportschema.document.RSPageOrient PAGE_ORIENT = elmevio.reportschema.document.RSPageOrient.PORTRAIT;
	}
}
