
/*
 * Converts file-format base values (the ff alias) into the report-schema types of the same names,
 * and the argument's static type picks the overload. Each tryMap returns null for null and
 * otherwise calls map. Each variant map tests the cases in a fixed order and throws through
 * Err.errM when none matches, so a new variant on the ff side needs a branch here. The image and
 * border-line maps are built from the smaller maps, so their nested values go through the same
 * checks.
 */
using schema.runtime.datatypes;

using elmevio;
using elmevio.reportschema.@base;
using ff=elmevio.fileformat.types.@base;

namespace elmevio.fileformat.mapper.helpers
{
	public class MapperBaseFromFF
	{
      public static Color tryMap(ff.Color pOrNull){
         if(pOrNull==null)
            return null;  
         return map(pOrNull);
      }
      public static Color map(ff.Color col){
         if(col.isTransparent())
            return Color.createTransparent();
         if(col.isColor())
            return Color.createColor(col.asColor());
         throw ocean.common.Err.errM(col);
      }
      
      public static Length tryMap(ff.Length pOrNull){
         if(pOrNull==null)
            return null;  
         return map(pOrNull);
      }
      /// <summary>
      /// Value and unit are copied unchanged, with no unit conversion, and l must be non-null.
      /// </summary>
      public static Length map(ff.Length l){
        return Length.create(l.getValue(),l.getUnit());
      }
      
      public static Strike tryMap(ff.Strike pOrNull){
         if(pOrNull==null)
            return null;  
         return map(pOrNull);
      }
      public static Strike map(ff.Strike s){
 		if(s.isNone()) return Strike.createNone();
		if(s.isSingle()) return Strike.createSingle();
		if(s.isDouble()) return Strike.createDouble();
         throw ocean.common.Err.errM(s);
      }
      
      public static Underline tryMap(ff.Underline pOrNull){
         if(pOrNull==null)
            return null;  
         return map(pOrNull);
      }
      public static Underline map(ff.Underline u){
 		if(u.isNone()) return Underline.createNone();
		if(u.isSingle()) return Underline.createSingle();
		if(u.isDouble()) return Underline.createDouble();
		if(u.isStrong()) return Underline.createStrong();
		if(u.isDotted()) return Underline.createDotted();
		if(u.isDashed()) return Underline.createDashed();
         throw ocean.common.Err.errM(u);
      }
      
      public static SubSup tryMap(ff.SubSup pOrNull){
         if(pOrNull==null)
            return null;  
         return map(pOrNull);
      }
      public static SubSup map(ff.SubSup s){
 		if(s.isNone()) return SubSup.createNone();
		if(s.isSub()) return SubSup.createSub();
		if(s.isSup()) return SubSup.createSup();
         throw ocean.common.Err.errM(s);
      }
      
      public static Shade tryMap(ff.Shade pOrNull){
         if(pOrNull==null)
            return null;  
         return map(pOrNull);
      }
      public static Shade map(ff.Shade s){
 		if(s.isNone()) return Shade.createNone();
		if(s.isSome()) return Shade.createSome();
         throw ocean.common.Err.errM(s);
      }
      
      /// <summary>
      /// Prefers the stored physical sizes; without both of them, it derives a size from the pixel
      /// counts and the percentage scales.
      /// </summary>
      public static RSImage map(ff.RSImage i){
        int width=i.getWidth();
        int height=i.getHeigth();
        SchemaBinary data=i.getData();
        ff.Length horizontalSize=i.tryGetHorizontalSize();
        ff.Length verticalSize=i.tryGetVerticalSize();
        // Both sizes must be present; if only one is set, it is ignored and the size is derived
        // below.
        if(horizontalSize!=null && verticalSize!=null)
        	return RSImage.create(width,height,map(horizontalSize),map(verticalSize),data);
      
        java.lang.Integer horizontalScale=i.tryGetHorizontalScale();
        java.lang.Integer verticalScale=i.tryGetVerticalScale();
        // Scale defaults to 100 percent, which leaves the size unchanged; a single present scale
        // is ignored, just like a single size.
        int horizontalScaleVal=100;
        int verticalScaleVal=100;
        if(horizontalScale!=null && verticalScale!=null){
        	horizontalScaleVal=horizontalScale.intValue();
       		verticalScaleVal=verticalScale.intValue();
        }
        // Pixel counts go through LengthHelper to centimetres and then get the scale percent; for
        // example, width 200 px with horizontal scale 50 gives half the centimetre length of 200
        // px.
        double odWidthCm=LengthHelper.calcCm(LengthHelper.createPx(width));
        double odHeigthCm=LengthHelper.calcCm(LengthHelper.createPx(height));
        odWidthCm=odWidthCm*horizontalScaleVal/100.0;
        odHeigthCm=odHeigthCm*verticalScaleVal/100.0;
        Length odWidth=LengthHelper.createCm(odWidthCm);
        Length odHeigth=LengthHelper.createCm(odHeigthCm);
        
		return RSImage.create(width,height,odWidth,odHeigth,data);
      }
      
      /// <summary>
      /// Each part uses map rather than tryMap, so the line style, thickness and colour must all be
      /// non-null or the nested map fails on its first call.
      /// </summary>
      public static RSBorderLine map(ff.RSBorderLine l){
      	return RSBorderLine.create(map(l.getLineStyle()),map(l.getThickness()),map(l.getColor()));
      }
      /// <summary>
      /// Private and, in this class, used only by the border-line map above.
      /// </summary>
      private static LineStyle map(ff.LineStyle l){
 		if(l.isNone()) return LineStyle.createNone();
		if(l.isSolid()) return LineStyle.createSolid();
		if(l.isDotted()) return LineStyle.createDotted();
		if(l.isDashed()) return LineStyle.createDashed();
		if(l.isDotdash()) return LineStyle.createDotdash();
         throw ocean.common.Err.errM(l);
      }
      
	}

}
