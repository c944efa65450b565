/*
 * Turns a NewManipResult into a ManipResult by replaying its shape over the existing page breaks
 * and dual carets. The ShapeApplier is built from those inputs and must run map before its breaks
 * and carets are read; the report and the single caret are taken from res as they are.
 */
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using elmevio.manip.impl;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.shape;
using elmevio.manip.impl.shape.impl;
using elmevio.manip.impl.types;
namespace elmevio.manip.impl.shape
{
    public class ResultConverter
    {
        public static ManipResult convert(NewManipResult res,
                                          RSLinePtrs breaks,
                                          RSDualCaretArray carets)
        {
            ShapeApplier applier = new ShapeApplier(breaks, carets);
            applier.map(res.getShape());
            ManipResult result = ManipResult.create(res.getReport(),
                                                    applier.getBreaks(),
                                                    res.getCaret(),
                                                    applier.getCarets());
            return result;
        }
    }
}
