/*
 * Declares page header and footer edits: setting special headers for a page count, and inserting a
 * page number, each returning a ManipResult. changeHeaderFooterStyle differs from these because it
 * returns a ReportSchema and takes no line pointers or carets.
 */
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf
{
	public interface PageHeadresManip
	{
		ManipResult setSpecialHeaders(ManipSpecialHeadersPresence headersPresence, int pagesCount, RSReportContPtr context, ReportSchema report, RSLinePtrs pageBreaks, RSDualCaretArray carets);
		ReportSchema changeHeaderFooterStyle(ManipHeaderFooterStyle style, ReportSchema report);
		ManipResult insertPageNumber(PageNumberPlace headerOrFooterPlace, FirstLastInsertPgNr nr, int pageCount, RSCaret caret, RSReportContPtr context, ReportSchema report, RSDualCaretArray caretsArray, RSLinePtrs pageBreaks, ERSchema schema, NewElemStyle style);
	}
}
