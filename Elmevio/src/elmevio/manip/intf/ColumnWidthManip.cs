/*
 * Declares a single edit that applies TableHDims to a column found by container pointer and
 * position, and returns a ManipResult.
 */
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf
{
	public interface ColumnWidthManip
	{

		ManipResult setColumnWidth(ReportSchema rs, RSReportContPtr ptr, int pos, TableHDims hDims, RSLinePtrs breaks, RSDualCaretArray carets);


	}
}
