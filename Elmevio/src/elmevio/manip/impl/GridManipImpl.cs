#region

using elmevio.manip.impl.shape;
using elmevio.manip.impl.simple;
using elmevio.manip.impl.validator;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

#endregion

namespace elmevio.manip.impl {
    public class GridManipImpl : GridManip {
        /// <summary>
        /// Validation runs before the toggle, so an invalid selection or breaks are reported
        /// before the grid is touched.
        /// </summary>
        public virtual ManipResult toggleBreakRows(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets) {
            Validator.validate(report, breaks, sel);
            var res = GridAvoidBreakRows.toggleBreakRows(report, sel);
            return Validator.validate(ResultConverter.convert(res, breaks, carets));
        }
    }
}
