/*
 * Chooses horizontal and vertical margins for a print preview viewport from its zoom variant, the
 * viewport's logical width and the document's page width. Unknown zoom variants throw.
 */
using elmevio.logic.intf.appliers;
using elmevio.renderschema;
using ocean.common;

namespace elmevio.ui.appLogic.helpers
{
   public class MarginHelper
   {
      public static readonly System.Int64 MIN_VIEWPORT_MARGIN_X = 40L;
      public static readonly System.Int64 MIN_VIEWPORT_MARGIN_Y = 20L;


      public static System.Int64 getXGap(Previewport view,
                                         PrintDoc doc)
      {
         ZoomVariant zoom = view.getZoomVariant();
         if (zoom.isNormal() || zoom.isAllPage())
         {
            return getNormalXGap(view, doc);
         }

         if (zoom.isPageWidth())
         {
            return MIN_VIEWPORT_MARGIN_X;
         }
         
         throw Err.errM(zoom);
      }

      /// <summary>
      /// Every handled zoom variant ends at MIN_VIEWPORT_MARGIN_Y, because getNormalYGap ignores
      /// the viewport.
      /// </summary>
      public static System.Int64 getYGap(Previewport view)
      {
         ZoomVariant zoom = view.getZoomVariant();
         if (zoom.isNormal() || zoom.isPageWidth())
         {
            return getNormalYGap(view);
         }

         if (zoom.isAllPage())
         {
            return MIN_VIEWPORT_MARGIN_Y;
         }
         
         throw Err.errM(zoom);
      }

      /// <summary>
      /// With a page width of 1000: a view 1400 wide gives (1400 - 1000) / 2 = 200, and 2500 gives
      /// (3000 - 2500) / 2 = 250. A view of 3000 gives 0, as do widths above 3000 or at most 1000.
      /// Any result below MIN_VIEWPORT_MARGIN_X, such as 0, is raised to it.
      /// </summary>
      private static System.Int64 getNormalXGap(Previewport view,
                                                PrintDoc doc)
      {
         System.Int64 pageWidth = doc.getDim().getPageWidth();
         System.Int64 viewWidth = view.getLogW();
         System.Int64 gap;
         if (viewWidth > pageWidth * 3)
         {
            gap = 0;
         }
         else if (viewWidth > pageWidth * 2)
         {
            gap = (-viewWidth + 3 * pageWidth) / 2L;
         }
         else if (viewWidth > pageWidth)
         {
            gap = (viewWidth - pageWidth) / 2L;
         }
         else
         {
            gap = 0;
         }

         if (gap < MIN_VIEWPORT_MARGIN_X)
         {
            gap = MIN_VIEWPORT_MARGIN_X;
         }
         
         return gap;
      }

      private static System.Int64 getNormalYGap(Previewport view)
      {
         return MIN_VIEWPORT_MARGIN_Y;
      }
   }
}
