/*
 * Applies new horizontal dimensions to the table at contentPos inside container ptr, validating
 * the report and breaks before the change and the converted result after it.
 */
using elmevio.manip.impl.validator;
using elmevio.manip.impl.simple;
using elmevio.manip.impl.shape;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl
{
    public class ColumnWidthManipImpl : ColumnWidthManip
    {
        public virtual ManipResult setColumnWidth(ReportSchema report, RSReportContPtr ptr, int contentPos, TableHDims newHDims, RSLinePtrs breaks, RSDualCaretArray carets)
        {
            // No caret or selection is involved, so only the report and breaks are checked first.
            Validator.validate(report, breaks);
            ManipResult res = Validator.validate(ResultConverter.convert(ColumnWidth.setColumnWidth(report, ptr, contentPos, newHDims), breaks, carets));
            return res;
        }
    }
}
