/*
 * Declares the chart operations on a report schema. The queries take a selection and the report,
 * and return a bool, a ChartDesc or an environment. The edits take the report with its line
 * pointers and dual caret array, and return a ManipResult. A ChartDesc connects the two groups:
 * tryChartDesc and createChartDescFromGrid return one from a selection, and createChart, editChart
 * and changeGridIntoChart take one as input.
 */
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;

namespace elmevio.manip.intf
{
	public interface ChartManip
	{
		ManipResult createChart(ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn, ChartDesc chart);

		bool isInsideChart(RSSel sel, ReportSchema report);

		ManipResult editChart(ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema erSchema, UFNames ufNames, ChartDesc chart);

		ManipResult changeChartElemStyle(ReportSchema report, RSLinePtrs breaks, RSDualCaretArray carets, RSChartElemPlace chartElemPlace, ChartStyleModify chartModify);

		ManipResult deleteChartElem(ReportSchema report, RSLinePtrs breaks, RSDualCaretArray carets, RSChartElemPtr chartElemPtr);

		ChartDesc tryChartDesc(RSSel sel, ReportSchema report, ERSchema schema, UFNames ufn);

		ManipResult changeChartIntoGrid(ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets, NewElemStyle style);

		bool canChangeIntoChart(RSSel sel, ReportSchema report);

		/// <summary>
		/// Returns an ExtendedEnv for the given baseRef string, which is the same environment type
		/// that ExpressionManip's parse and print methods accept.
		/// </summary>
		ExtendedEnv getExprEnvForBaseRef(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn, string baseRef);

		ChartDesc createChartDescFromGrid(RSSel sel, ReportSchema report, ERSchema schema, UFNames ufn);

		ManipResult changeGridIntoChart(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema erschema, ChartDesc desc, UFNames ufn);

		bool isPointingSameChart(RSSel sel, RSChartElemPlace chartElemPtr);

		/// <summary>
		/// Both resizeChart and setChartIndent locate the chart by a container pointer plus an
		/// integer position, not by a selection or caret.
		/// </summary>
		ManipResult resizeChart(ReportSchema report, RSLinePtrs breaks, RSDualCaretArray carets, Size newSize, int pos, RSReportContPtr contPtr);

		ManipResult setChartIndent(ReportSchema report, RSLinePtrs breaks, RSDualCaretArray carets, Length indent, int pos, RSReportContPtr contPtr);

		bool isFontAvailable(RSSel sel, RSChartElemPtr ptr, ReportSchema report);
	}
}
