/*
 * Declares one query that looks up a DataPtr for a selection and a chart element pointer.
 */
using elmevio.manip.intf.types;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf
{
	public interface DataManip
	{
		DataPtr tryGetDataPtr(ReportSchema report, RSSel sel, RSChartElemPtr ptr);
	}
}
