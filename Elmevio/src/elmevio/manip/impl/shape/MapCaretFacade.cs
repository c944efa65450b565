/*
 * Exposes three static entry points for moving a caret through a manipulation. Group-by and
 * ungroup forward to MapCaretHelper with the container pointer and position, plus the element
 * pointer for ungroup, while mapCaret hands a whole shape to ShapeApplier. The facade holds no
 * state and adds no logic; each result is the callee's return value.
 */
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.manip.impl.shape;
using elmevio.manip.impl.shape.impl;
namespace elmevio.manip.impl.shape
{
	public class MapCaretFacade
	{
        public static RSCaret mapCaretGroupBy(RSCaret caret,
                                             RSReportContPtr ptr,
                                             int pos)
        {
            RSCaret result = MapCaretHelper.mapCaretGroupBy(caret, ptr, pos);
            return result;
        }

        public static RSCaret mapCaretUngroup(RSCaret caret,
                                              RSReportContPtr ptr,
                                              int pos,
                                              RSContentElemPtr elemPtr)
        {
            RSCaret result = MapCaretHelper.mapCaretUngroup(caret, ptr, pos, elemPtr);
            return result;
        }

        public static RSCaret mapCaret(RSCaret caret, ManipShape shape)
        {
            RSCaret result = ShapeApplier.mapCarret(shape, caret);
            return result;
        }
	}
}
