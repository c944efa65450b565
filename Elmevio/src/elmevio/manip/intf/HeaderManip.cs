/*
 * Declares header and footer edits in two parallel sets, one for grids and one for iters, with the
 * same four operations and parameters in each. Show and remove take an RSIterEdge to choose the
 * row. The first-page header and last-page footer toggles take no edge.
 */
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf
{
	public interface HeaderManip
	{
		ManipResult showGridHeader(ReportSchema report, RSSel sel, RSIterEdge row, RSLinePtrs breaks, RSDualCaretArray carets);
		ManipResult removeGridHeader(ReportSchema report, RSSel sel, RSIterEdge row, RSLinePtrs breaks, RSDualCaretArray carets);
		ManipResult showHideGridFirstPageHeader(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets);
		ManipResult showHideGridLastPageFooter(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets);

		ManipResult showIterHeader(ReportSchema report, RSSel sel, RSIterEdge row, RSLinePtrs breaks, RSDualCaretArray carets);
		ManipResult removeIterHeader(ReportSchema report, RSSel sel, RSIterEdge row, RSLinePtrs breaks, RSDualCaretArray carets);
		ManipResult showHideIterFirstPageHeader(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets);
		ManipResult showHideIterLastPageFooter(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets);
	}
}
