/*
 * Computes the horizontal and vertical space the viewport leaves around the page. Page-width mode
 * uses the fixed X minimum and all-page mode the fixed Y minimum; the Y gap is otherwise always
 * the minimum too. The normal X gap depends on how the view's width compares with the page width,
 * and is never below the X minimum.
 */
using elmevio.logic.intf.appliers;

namespace elmevio.logic.appliers.helpers
{
    
    
    public class MarginHelper
    {
        
        public static long getXGap(Viewport view)
        {
            ZoomVariant variant = view.getZoomVariant();
            long result;
            if (variant.isNormal() || variant.isAllPage())
            {
                result = MarginHelper.getNormalXGap(view);
            }
            else if (variant.isPageWidth())
            {
                result = Config.MIN_VIEWPORT_MARGIN_X;
            }
            else
            {
                throw ocean.common.Err.errM(variant);
            }
            return result;
        }
        
        public static long getYGap(Viewport view)
        {
            ZoomVariant variant = view.getZoomVariant();
            long result;
            if (variant.isNormal() || variant.isPageWidth())
            {
                result = MarginHelper.getNormalYGap(view);
            }
            else if (variant.isAllPage())
            {
                result = Config.MIN_VIEWPORT_MARGIN_Y;
            }
            else
            {
                throw ocean.common.Err.errM(variant);
            }
            return result;
        }
        
        private static long getNormalXGap(Viewport view)
        {
            long pageWidth = view.getRenderView().getDim().getPageWidth();
            long width = view.getLogW();
            long gap;
            // With page width 800: width 1000 gives (1000 - 800) / 2 = 100, centring one page;
            // width 2000 gives (2400 - 2000) / 2 = 200; both middle formulas give 400 at width
            // 1600, so the gap does not jump there.
            if (width > pageWidth * 3L)
            {
                // A view wider than three pages falls through to the minimum below, as does a view
                // narrower than one page.
                gap = 0L;
            }
            else if (width > pageWidth * 2L)
            {
                gap = (-width + 3L * pageWidth) / 2L;
            }
            else if (width > pageWidth)
            {
                gap = (width - pageWidth) / 2L;
            }
            else
            {
                gap = 0L;
            }
            if (gap < Config.MIN_VIEWPORT_MARGIN_X)
            {
                gap = Config.MIN_VIEWPORT_MARGIN_X;
            }
            return gap;
        }
        
        private static long getNormalYGap(Viewport view)
        {
            long gap = Config.MIN_VIEWPORT_MARGIN_Y;
            return gap;
        }
        
        public MarginHelper()
        {
        }
    }
}
