/*
 * Decides whether a change of view state needs the page painted again.
 */
using elmevio.ui.elmevioCompLib.types;

namespace elmevio.ui.elmevioCompLib.dotnet.helpers {
    public class PainterFunc {
        /// <summary>
        /// Going from no view to a view repaints, no view to no view does not, and a view to no
        /// view always repaints; view to view compares fields. Any other variant on either side
        /// throws through Err.errM.
        /// </summary>
        public static bool needRepaint(ViewOption lastView, ViewOption newView) {
            if (lastView.isNone()) {
                return newView.isView();
            } else if (lastView.isView()) {
                if (newView.isNone()) {
                    return true;
                } else if (newView.isView()) {
                    return doNeedRepaint(lastView.asView(), newView.asView());
                } else {
                    throw ocean.common.Err.errM(newView);
                }
            } else {
                throw ocean.common.Err.errM(lastView);
            }
        }

        private static bool doNeedRepaint(types.View lastView, types.View newView) {
            // The same object cannot differ, so the field comparison is skipped. Otherwise any one
            // differing field, from caret and pages to zoom, DPI and rewind, forces a repaint.
            if (lastView == newView) return false;

            return
                !lastView.getCaret().eq(newView.getCaret()) ||
                lastView.getPageHeight() != newView.getPageHeight() ||
                lastView.getPageNo() != newView.getPageNo() ||
                lastView.getPageWidth() != newView.getPageWidth() ||
                !lastView.getPages().eq(newView.getPages()) ||
                lastView.getX() != newView.getX() ||
                lastView.getY() != newView.getY() ||
                lastView.getXGap() != newView.getXGap() ||
                lastView.getYGap() != newView.getYGap() ||
                lastView.getZoom() != newView.getZoom() ||
                lastView.getDpi() != newView.getDpi() ||
                lastView.tryGetRewind() != newView.tryGetRewind();
        }
    }
}
