/*
 * Converts a viewport's logical-pixel measures (page size, margins, scroll position, gaps and
 * caret) into screen pixels. The conversion uses the render view's logical-pixel DPI and the
 * viewport's zoom. Every public method is static and reads only the viewport it is given.
 */
using ocean.common ;
using elmevio.renderschema ;
using elmevio.logic.intf.appliers ;
using elmevio.ui.framework.types ;
using elmevio.logic.intf.types ;

namespace elmevio.ui.appLogic.helpers {
public class ViewportHelper {

 public ViewportHelper() {
 }

 public static int getPWPx(Viewport view) {
  return logpx2Px(getDim(view).getPageWidth(),view) ;
 }

 /// <summary>
 /// All pixel values pass through here, so DPI and zoom are applied the same way everywhere.
 /// </summary>
 private static int logpx2Px(long log,Viewport view) {
  return elmevio.reportschema.@base.LengthHelper.logpx2px(log,getDim(view).getLogPxDpi(),view.getZoom()) ;
 }

 public static int getLeftMarginPx(Viewport view) {
  return logpx2Px(getDim(view).getPageMargin().getLeft(),view) ;  
 }

 public static int getRightMarginPx(Viewport view) {
  return logpx2Px(getDim(view).getPageMargin().getRight(),view) ;  
 }

 public static int getPHPx(Viewport view) {
  return logpx2Px(getDim(view).getPageHeight(),view) ;
 }

 private static RenderDocDim getDim(Viewport view) {
  return view.getRenderView().getDim() ;
 }
 
 public static int getTopMarginPx(Viewport view) {
  return logpx2Px(getDim(view).getPageMargin().getTop(),view) ;
 }
 
 public static int getBottomMarginPx(Viewport view) {
  return logpx2Px(getDim(view).getPageMargin().getBottom(),view) ;
 }
 
 public static int getPagesCount(Viewport view) {
  return view.getRenderView().getPagesCount() ;
 }

 public static double getDpi(Viewport view) {
  return getDim(view).getLogPxDpi() ;
 }
  
 public static int getYGapPx(Viewport view) {
  return logpx2Px(view.getLogYGap(),view) ;
 }

 public static int getYPx(Viewport view) {
  return logpx2Px(view.getLogY(),view) ;
 }
 
 public static int getXPx(Viewport view) {
  return logpx2Px(view.getLogX(),view) ;
 }

 public static int getXGapPx(Viewport view) {
  return logpx2Px(view.getLogXGap(),view) ;
 }

 /// <summary>
 /// Page height times the render view's first page index is computed in long, so the product cannot
 /// overflow int before it is converted.
 /// </summary>
 public static int getFPOffsetPx(Viewport view) {
  return logpx2Px(((long)getDim(view).getPageHeight())*(long)view.getRenderView().getFirstPage(),view) ;
 }

 public static int getFirstVisPage(Viewport view) {
  // Index of the first page in view: the scroll offset minus the leading gap, divided by the page
  // height. For example, logY 2500, gap 100 and page height 1000 give 2400/1000, which is page 2.
  // A zero page height or an offset above the first page gives 0.
  long firstVirPOffset=view.getLogY()-view.getLogYGap() ;
  long pHeight=getDim(view).getPageHeight() ;
  int vis=(pHeight==0)?0:((firstVirPOffset<0)?0:(int)(firstVirPOffset/(long)pHeight)) ;
  return vis ;
 }
 
 public static int getFVisPOffsetPx(Viewport view) {
  return logpx2Px(((long)getDim(view).getPageHeight())*(long)getFirstVisPage(view),view) ;
 }

 public static int getCPOffsetPx(Viewport view) {
  return logpx2Px(view.getLogYGap()+((long)getDim(view).getPageHeight())*(long)view.getCaretPage(),view) ;
 }

 public static RectOption getCaret(Viewport view) {
  CaretOption o=view.getCaret() ;
  RectOption r ;
  
  if (o.isNone())
   r=RectOption.createNone() ;
  else if(o.isCaret()) {
   CaretCoord c=o.asCaret() ;
   // The caret's Y is its bottom, so the rectangle's top is Y minus height (Y 500 and height 40
   // give a top of 460). The width is a fixed 2 that is not scaled by zoom.
   r=RectOption.mkRect(logpx2Px(c.getX(),view),logpx2Px(c.getY()-c.getHeight(),view),2,logpx2Px(c.getHeight(),view)) ;
  }
  else
   throw Err.errM(o) ;
  return r ;
 }
 
 public static elmevio.logic.intf.types.Pnt tryGetRewind(Viewport v) {
  return v.tryGetRewind() ;
 }
} // ViewportHelper

} // helpers
