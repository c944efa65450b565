/*
 * Declares conversions between grid and iter in both directions. Each conversion is paired with a
 * bool check that takes only the selection, while the conversions also take the report, line
 * pointers, carets and style.
 */
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf
{
	public interface GridVsIterManip
	{
		bool canChangeGridToIter(RSSel sel);
		bool canChangeIterToGrid(RSSel sel);
		ManipResult changeGridToIter(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, NewElemStyle style);
		ManipResult changeIterToGrid(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, NewElemStyle style);
	}
}
