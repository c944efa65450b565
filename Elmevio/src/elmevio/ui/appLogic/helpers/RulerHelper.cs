/*
 * Builds the models behind the horizontal and vertical rulers by filtering viewport state into
 * Ruler values. The horizontal ruler combines the viewport with the current logic option so it can
 * show tab stops from the paragraph style; the vertical ruler uses the viewport alone and has no
 * tab stops. Both filters return the shared EMPTY ruler while the viewport is hidden and throw for
 * any other state. Pixel sizes come from ViewportHelper and are turned into a Ruler by
 * createRuler.
 */
using System;
using ocean.models;
using ocean.common;
using elmevio.ui.compLib.types;
using HPosType=elmevio.ui.compLib.types.HPosType;
using elmevio.logic.intf.appliers;
using com.ms.vjsharp.lang;
using java=com.ms.vjsharp;

using RSHTabPosArray=elmevio.reportschema.document.RSHTabPosArray;

namespace elmevio.ui.appLogic.helpers{
public class RulerHelper{

	
	/// <summary>
	/// Its first argument equals the value createRuler computes for zoom 1.0 (96.0/2.54).
	/// </summary>
	private static Ruler EMPTY = Ruler.create(37.795275590551178, 0, 0, 0, 0,HTabPosArrayOption.createNone());

	public static Model createHRulerModel(Model viewportM, Model logicM){
		MultiFilter filter = new HRulerFilter();
		// Array order matters: HRulerFilter reads element 0 as the viewport document and element 1
		// as the ExtLogic.
		return new CachedModel(new MultiFilterModel(new Model[]{viewportM, logicM}, filter), Comparators.getEqualsComparator());
	}




	public static Model createVRulerModel(Model viewportM){
	
		Filter filter = new VRulerFilter();

		Model viewportDataM = new FilterModel(viewportM, filter);
		return viewportDataM;
	}

	private static Object doFilterHRuler(
			elmevio.logic.intf.appliers.Viewport view
		  , elmevio.logic.intf.appliers.LogicOption logicOpt){
		
		// Stays at no tab stops with equalInAllPar true when the option is not a logic state or
		// its style has no horizontal tab positions.
		HTabPosArray hTabPosArray = HTabPosArray.EMPTY;
		bool equalInAllPar = true;
		if (logicOpt.isLogic()){
			elmevio.reportschema.RSHTabPosStyle tabPos = logicOpt.asLogic().getState().getStyle().tryGetHTabPos();
			if (tabPos != null){
				// Only the first paragraph's tab positions are shown.
				hTabPosArray  = convert(tabPos.getFirstParTabPos());
				equalInAllPar = tabPos.getEqualInAllPar();
			}
		}
		
		return createRuler(view.getZoom(), ViewportHelper.getXGapPx(view),
				   ViewportHelper.getPWPx(view),  ViewportHelper.getXPx(view),
				   ViewportHelper.getLeftMarginPx(view), ViewportHelper.getRightMarginPx(view),
				   HTabPosArrayOption.createHTabPosStyle(HTabPosStyle.create(hTabPosArray, equalInAllPar)));
	}

	private static HTabPosArray convert(RSHTabPosArray array){
		HTabPosArray result = HTabPosArray.EMPTY;
		for (int i = 0; i < array.size(); i++){
			// Each length goes through calcPx and the cast drops the fraction, e.g. 37.9 becomes
			// 37.
			int pos = (int)elmevio.reportschema.@base.LengthHelper.calcPx(array.get(i).getPos());
			result = result.add(HTabPos.create(convert(array.get(i).getKind()), pos));
		}
		return result;
	}
	
	private static HPosType convert(elmevio.reportschema.document.RSHPosType type){
		HPosType b;
		if (type.isCenter())
			b = HPosType.createCenter();
		else if (type.isLeft())
			b = HPosType.createLeft();
		else if (type.isRight())
			b = HPosType.createRight();
		else
			throw Err.err("RSHPosType match not exhaustive");
		
		return b;
	}
	private static Object doFilterVRuler(
			elmevio.logic.intf.appliers.Viewport view){
	
		return createRuler(view.getZoom(), ViewportHelper.getCPOffsetPx(view),
			   ViewportHelper.getPHPx(view),  ViewportHelper.getYPx(view),
			   ViewportHelper.getTopMarginPx(view), 
			   ViewportHelper.getBottomMarginPx(view),
			   HTabPosArrayOption.createNone());
	}

	private static Ruler createRuler(double zoom, int marginTotal, 
		               int pageTotal, int value, int startMargin, int endMargin,
		               HTabPosArrayOption hTabPos){
		// Position of the page start relative to the visible area; e.g. a gap of 20 and a position
		// of 50 give -30.
		int hidingLen = marginTotal - value;
		
		// At zoom 2.0 this gives about 75.59.
		double pxPerInch = 96.0/2.54 * zoom;
		
		return Ruler.create(pxPerInch, pageTotal, hidingLen, startMargin, endMargin, hTabPos);
	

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


public class HRulerFilter:MultiFilter{
   virtual public Object filter(Object[] o){
      // The casts depend on the element order set in createHRulerModel.
      ViewportDoc view = (ViewportDoc)(((Object[])o)[0]);
      LogicOption lo = ((ExtLogic)(((Object[])o)[1])).getLogicOption();
      if (view.isShown())
         return doFilterHRuler(view.asShown(), lo);
      else if (view.isHidden())
         return EMPTY;
      else
         throw Err.err();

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


}//end of class HRulerFilter


public class VRulerFilter:Filter{
   virtual public Object filter(Object v){

      ViewportDoc view = (ViewportDoc)v;
      {
         if (view.isShown())
            return doFilterVRuler(view.asShown());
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


}//end of class VRulerFilter

}//end of class

}//end of namespace
