/*
 * Finds a data pointer either from a plain selection or, when a chart element pointer is given,
 * from the chart and element that pointer names.
 */
using elmevio.manip.impl.complex;
using elmevio.manip.impl.err;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl
{
    public class DataManipImpl : DataManip
    {
        public virtual DataPtr tryGetDataPtr(ReportSchema report, RSSel sel, RSChartElemPtr chartPtr)
        {
            DataPtr res;
            // A none chart pointer lets the selection decide. In the chart branch the selection is
            // not used, and any other pointer kind is a schema inconsistency.
            if (chartPtr.isNone())
            {
                res = DataWalk.tryGetDataPtr(report, sel);
            }
            else if (chartPtr.isChartElemPlace())
            {
                RSContentElemPtr content = chartPtr.asChartElemPlace().getChartPtr();
                ChartElemPtr elem = chartPtr.asChartElemPlace().getChartElemPtr();
                res = DataWalk.tryGetChartDataPtr(report, content, elem);
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }
    }
}
