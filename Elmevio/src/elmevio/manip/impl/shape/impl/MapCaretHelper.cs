/*
 * Maps a single caret through a group-by or ungroup edit by building a fresh MapperGroupBy or
 * MapperUngroup from the container pointer and position, plus the element pointer for ungroup, and
 * calling its map once. A new mapper is made per call, so nothing is kept between calls;
 * MapCaretFacade forwards here.
 */
using elmevio.reportschema;
using elmevio.manip.impl;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.manip.impl.err;
using elmevio.manip.impl.shape;
using elmevio.manip.impl.shape.impl;
using elmevio.manip.impl.shape.mappers;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.types;
namespace elmevio.manip.impl.shape.impl
{
    public class MapCaretHelper
    {
        public static RSCaret mapCaretGroupBy(RSCaret caret,
                                             RSReportContPtr ptr,
                                             int pos)
        {
            MapperGroupBy mapper = new MapperGroupBy(ptr, pos);
            RSCaret result = mapper.map(caret);
            return result;
        }

        public static RSCaret mapCaretUngroup(RSCaret caret,
                                                RSReportContPtr ptr,
                                                int pos,
                                                RSContentElemPtr elemPtr)
        {
            MapperUngroup mapper = new MapperUngroup(ptr, pos, elemPtr);
            RSCaret result = mapper.map(caret);
            return result;

        }

    }
}
