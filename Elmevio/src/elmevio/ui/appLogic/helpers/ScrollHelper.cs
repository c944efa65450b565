/*
 * Produces the horizontal and vertical scroll-bar models by filtering the viewport into Scroll
 * values. Logical lengths from the viewport and its render dimensions become pixels through
 * logpx2px, and getScrollChange turns a pixel change back into logical units with the same 0x10000
 * argument. A hidden viewport yields the all-zero EMPTY scroll, and any other state throws.
 */
using System;
using ocean.models;
using ocean.common;
using elmevio.ui.compLib.types;
using elmevio.logic.intf.appliers;
using com.ms.vjsharp.lang;

using java=com.ms.vjsharp;

namespace elmevio.ui.appLogic.helpers{
public class ScrollHelper{
	
	private static elmevio.ui.compLib.types.Scroll EMPTY = elmevio.ui.compLib.types.Scroll.create(0, 0, 0, 0);
	
	public static Model createHScrollModel(Model viewportM){
		Filter filter = new HScrollFilter();
		return new FilterModel(viewportM, filter);
	}
	public static Model createVScrollModel(Model viewportM){

		Filter filter = new VScrollFilter();
	
		return new FilterModel(viewportM, filter);
	}

	private static Object doFilterHScroll(
			elmevio.logic.intf.appliers.Viewport view){
		
		elmevio.renderschema.RenderDocDim docDim = view.getRenderView().getDim();
		return createHScroll(view.getLogXGap(),
				   docDim.getPageWidth(), 
				   ViewportHelper.getPagesCount(view),
				   view.getLogW(), view.getLogX());
	}
	private static Object doFilterVScroll(
			elmevio.logic.intf.appliers.Viewport view){
	
		elmevio.renderschema.RenderDocDim docDim = view.getRenderView().getDim();
		
		return createVScroll(view.getLogYGap(),
			   docDim.getPageHeight(), ViewportHelper.getPagesCount(view),
			   view.getLogH(), view.getLogY());
	}

	private static Scroll createVScroll(long margin, long pageTotal, int pagesCount,
		               long viewTotal, long y){
		// Each page height is converted separately and multiplied by the page count before both
		// gaps are added; e.g. a 1000 px page, 3 pages and a 10 px gap give 3020.
		int scrollTotal = logpx2px(pageTotal) * pagesCount + 
		                  logpx2px(margin) * 2;

		int viewT =  logpx2px(viewTotal);
		int offset = logpx2px(y);
		// The range passed to every Scroll is fixed at 4.
		int range = 4;
		Scroll result = Scroll.create(scrollTotal, offset, viewT, range);
		return result;
		
	}
	private static int logpx2px(long v){
		return elmevio.reportschema.@base.LengthHelper.logpx2px(v, 0x10000);	
	}
	private static Scroll createHScroll(long margin, long pageTotal, int pagesCount,
		               long viewTotal, long x){
		// Only one page width plus the gaps on both sides is measured, so the horizontal total
		// does not grow with the page count.
		int scrollTotal = logpx2px(pageTotal + margin * 2);
		int viewT =  logpx2px(viewTotal);
		int offset = logpx2px(x);
		int range = 4;
		Scroll result = Scroll.create(scrollTotal, offset, viewT, range);
		return result;
	}
	
	
	/// <summary>
	/// Goes the opposite way from logpx2px, mapping a pixel amount into logical units.
	/// </summary>
	public static long getScrollChange(int px){
		return elmevio.reportschema.@base.LengthHelper.px2logpx(px, 0x10000);	
	}
	
	
  public virtual Object MemberwiseClone() {
    ObjectImpl.clone(this);
    Object tmp = base.MemberwiseClone();
    return tmp;
  }


  public override String ToString() {
    String ret = ObjectImpl.jloToString(this);
    return ret;
  }


public class HScrollFilter:Filter{
   virtual public Object filter(Object o){

      ViewportDoc view = (ViewportDoc)o;
      {
         if (view.isShown())
            return doFilterHScroll(view.asShown());
         else if (view.isHidden())
            return EMPTY;
         else
            throw Err.err();
      }



   }

   public virtual Object MemberwiseClone() {
      ObjectImpl.clone(this);
      Object tmp = base.MemberwiseClone();
      return tmp;
   }


   public override String ToString() {
      String ret = ObjectImpl.jloToString(this);
      return ret;
   }


}//end of class HScrollFilter



public class VScrollFilter:Filter{
   virtual public Object filter(Object o){
      ViewportDoc view = (ViewportDoc)o;
      {
         if (view.isShown())
            return doFilterVScroll(view.asShown());
         else if (view.isHidden())
            return EMPTY;
         else
            throw Err.err();
      }


   }
   
   
   public virtual Object MemberwiseClone() {
      ObjectImpl.clone(this);
      Object tmp = base.MemberwiseClone();
      return tmp;
   }


   public override String ToString() {
      String ret = ObjectImpl.jloToString(this);
      return ret;
   }


}//end of class VScrollFilter

}//end of class

}//end of namespace
