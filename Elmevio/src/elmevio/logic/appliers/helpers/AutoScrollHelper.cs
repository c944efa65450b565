/*
 * Moves the view while a drag is in progress so the dragged location stays at least a margin away
 * from the view's edges. updateAutoScroll turns the on-screen margin into logical units, adds the
 * gaps and the page offset to the location, then computes a new offset for each axis. The per-axis
 * result is clamped at zero from below.
 */
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.reportschema.@base;

namespace elmevio.logic.appliers.helpers
{
    
    
    public class AutoScrollHelper
    {
        
        private static int AUTO_SCROLL_MARGIN = 20; // not stated: pixels on screen from each view edge
        
        public static Viewport updateAutoScroll(AutoScroll autoScrool, Viewport v)
        {
            Viewport result;
            if (autoScrool.isNone())
            {
                result = v;
            }
            else if (autoScrool.isDragScroll())
            {
                // px2logpx converts the pixels at the render dpi and dividing by zoom makes the
                // margin smaller in logical units when zoomed in.
                long margin = (long) (LengthHelper.px2logpx(AUTO_SCROLL_MARGIN, v.getRenderView().getDim().getLogPxDpi()) / v.getZoom());
                Loc loc = autoScrool.asDragScroll();
                long x = loc.getX() + v.getLogXGap();
                v = v.setLogX(AutoScrollHelper.countAutoScroll(x, v.getLogW(), v.getLogX(), margin));
                long y = loc.getY() + v.getLogYGap();
                long pageHeight = v.getRenderView().getDim().getPageHeight();
                // The location's Y is within its page, so the page index times page height is
                // added to reach a document position.
                v = v.setLogY(AutoScrollHelper.countAutoScroll(y + loc.getPageIx() * pageHeight, v.getLogH(), v.getLogY(), margin));
                result = v;
            }
            else
            {
                throw ocean.common.Err.errM(autoScrool);
            }
            return result;
        }
        
        private static long countAutoScroll(long loc, long w, long @base, long scrl_mrg)
        {
            long pos = AutoScrollHelper.doCountAutoscroll(loc, w, @base, scrl_mrg);
            long result;
            if (pos < 0L)
            {
                result = 0L;
            }
            else
            {
                result = pos;
            }
            return result;
        }
        
        private static long doCountAutoscroll(long l, long w, long @base, long scrll_mrg)
        {
            // The margin is capped at a quarter of the view so both margins never cover the view.
            long margin = System.Math.Min(scrll_mrg, w / 4L);
            long offset = l - @base;
            long result;
            // Example: margin 20, base 100, location 110 gives offset 10, so the base becomes 90
            // and the location sits 20 from the top or left edge.
            if (offset < margin)
            {
                result = @base - margin + offset;
            }
            else if (offset > w - margin)
            {
                // Example: w 400, base 100, location 490 gives offset 390 over 380, so the base
                // becomes 110.
                result = @base + offset - w + margin;
            }
            else
            {
                result = @base;
            }
            return result;
        }
        
        public AutoScrollHelper()
        {
        }
    }
}
