/// 
/// Represents a insideChecker object.
/// 

namespace elmevio.manip.impl.complex.cutandpaste
{
    /// <summary>
    /// Decides whether a place falls inside a selection, dispatching on the kind of place to the
    /// matching table, caret, grid or chart checker. Table crosses and table vertical lines share
    /// the same table checker. A second overload takes a caret directly and skips the dispatch.
    /// </summary>
    public class InsideChecker
    {
        /// 
        /// Method returns true if the place is inside selection, false otherwise.
        /// 
        public static bool isInside(elmevio.reportschema.selAndPtrs.RSPlace place, elmevio.reportschema.selAndPtrs.RSSel sel)
        {
            bool result;
            // The kind tests run in a fixed order; the first one that matches decides which
            // checker is used.
            if (place.isTableCross())
            {
                result = elmevio.manip.impl.complex.cutandpaste.inside.InsideTableChecker.isInsideTable(place.asTableCross(), sel);
            }
            else if (place.isTableVLine())
            {
                result = elmevio.manip.impl.complex.cutandpaste.inside.InsideTableChecker.isInsideTable(place.asTableVLine(), sel);
            }
            else if (place.isCaret())
            {
                result = elmevio.manip.impl.complex.cutandpaste.inside.InsideCaretChecker.isInsideCaret(place.asCaret(), sel);
            }
            else if (place.isGridVLine())
            {
                result = elmevio.manip.impl.complex.cutandpaste.inside.InsideGridChecker.isInsideGrid(place.asGridVLine(), sel);
            }
            else if (place.isChart())
            {
                result = elmevio.manip.impl.complex.cutandpaste.inside.InsideChartChecker.isInsideChart(place.asChart(), sel);
            }
            else
            {
                // A place of any other kind raises an internal error instead of returning false,
                // so each new kind of place needs its own branch here.
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            }
            return result;
        }

        /// 
        /// Method returns true if the caret is inside selection, false otherwise.
        /// 
        public static bool isInside(elmevio.reportschema.selAndPtrs.RSCaret caret, elmevio.reportschema.selAndPtrs.RSSel sel)
        {
            // This is the same check the caret branch above performs.
            bool result = elmevio.manip.impl.complex.cutandpaste.inside.InsideCaretChecker.isInsideCaret(caret, sel);
            return result;
        }

    }
}
