
/*
 * Converts report-schema base values (the sch alias) back into the file-format types, with the
 * same shape and order of checks as the reading direction. Each tryMap returns null for null and
 * otherwise calls map. Each variant map tests the cases in sequence and throws through Err.errM
 * when none matches. The image and border-line maps call the smaller maps directly, so every
 * nested value they read must be non-null.
 */
using schema.runtime.datatypes;

using elmevio;
using elmevio.fileformat.types.@base;
using sch=elmevio.reportschema.@base;

namespace elmevio.fileformat.mapper.helpers
{
	public class MapperBaseToFF
	{
      public static Color tryMap(sch.Color pOrNull){
         if(pOrNull==null)
            return null;  
         return map(pOrNull);
      }
      public static Color map(sch.Color col){
         if(col.isTransparent())
            return Color.createTransparent();
         if(col.isColor())
            return Color.createColor(col.asColor());
         throw ocean.common.Err.errM(col);
      }
      
      public static Length tryMap(sch.Length pOrNull){
         if(pOrNull==null)
            return null;  
         return map(pOrNull);
      }
      /// <summary>
      /// Value and unit are copied as they are, so a written length keeps the unit it had in the
      /// schema.
      /// </summary>
      public static Length map(sch.Length l){
        return Length.create(l.getValue(),l.getUnit());
      }
      
      public static Strike tryMap(sch.Strike pOrNull){
         if(pOrNull==null)
            return null;  
         return map(pOrNull);
      }
      public static Strike map(sch.Strike s){
 		if(s.isNone()) return Strike.createNone();
		if(s.isSingle()) return Strike.createSingle();
		if(s.isDouble()) return Strike.createDouble();
         throw ocean.common.Err.errM(s);
      }
      
      public static Underline tryMap(sch.Underline pOrNull){
         if(pOrNull==null)
            return null;  
         return map(pOrNull);
      }
      public static Underline map(sch.Underline u){
 		if(u.isNone()) return Underline.createNone();
		if(u.isSingle()) return Underline.createSingle();
		if(u.isDouble()) return Underline.createDouble();
		if(u.isStrong()) return Underline.createStrong();
		if(u.isDotted()) return Underline.createDotted();
		if(u.isDashed()) return Underline.createDashed();
         throw ocean.common.Err.errM(u);
      }
      
      public static SubSup tryMap(sch.SubSup pOrNull){
         if(pOrNull==null)
            return null;  
         return map(pOrNull);
      }
      public static SubSup map(sch.SubSup s){
 		if(s.isNone()) return SubSup.createNone();
		if(s.isSub()) return SubSup.createSub();
		if(s.isSup()) return SubSup.createSup();
         throw ocean.common.Err.errM(s);
      }
      
      public static Shade tryMap(sch.Shade pOrNull){
         if(pOrNull==null)
            return null;  
         return map(pOrNull);
      }
      public static Shade map(sch.Shade s){
 		if(s.isNone()) return Shade.createNone();
		if(s.isSome()) return Shade.createSome();
         throw ocean.common.Err.errM(s);
      }
      
      /// <summary>
      /// Uses map, not tryMap, for both sizes, so the schema image must carry them; the two
      /// arguments after height are always passed as null.
      /// </summary>
      public static RSImage map(sch.RSImage i){
        return RSImage.create(i.getWidth(),i.getHeigth(),null,null,map(i.getHorizontalSize()),map(i.getVerticalSize()),i.getData());        
      }
      
       public static RSBorderLine map(sch.RSBorderLine l){
      	return RSBorderLine.create(map(l.getLineStyle()),map(l.getThickness()),map(l.getColor()));
      }
      /// <summary>
      /// Public here, unlike its private counterpart on the reading side, and it checks the same
      /// five variants in the same order.
      /// </summary>
      public static LineStyle map(sch.LineStyle l){
 		if(l.isNone()) return LineStyle.createNone();
		if(l.isSolid()) return LineStyle.createSolid();
		if(l.isDotted()) return LineStyle.createDotted();
		if(l.isDashed()) return LineStyle.createDashed();
		if(l.isDotdash()) return LineStyle.createDotdash();
         throw ocean.common.Err.errM(l);
      }
      
      

	}

}
