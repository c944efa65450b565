/*
 * Finds start carets for a report body, or for the headers or footers of a given page.
 */
namespace elmevio.manip.intf
{
	public interface CaretManip
	{
		elmevio.reportschema.selAndPtrs.RSCaret getStartCaret(elmevio.reportschema.document.ReportSchema report);
		elmevio.reportschema.selAndPtrs.RSCaret getStartHeadersCaret(elmevio.reportschema.document.ReportSchema rs, int pageNo, int pagesCount, elmevio.reportschema.selAndPtrs.HeaderOrFooter dest);
	}
}
