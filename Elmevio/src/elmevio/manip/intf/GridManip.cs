/*
 * Declares one edit that toggles break rows for the selected grid and returns a ManipResult.
 */
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf
{
	public interface GridManip
	{
		ManipResult toggleBreakRows(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets);
	}
}
