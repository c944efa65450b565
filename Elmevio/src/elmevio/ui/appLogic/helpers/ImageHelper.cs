/*
 * Maps a data type to a fixed integer and turns an integer index into an image option, with -1
 * giving the shared empty option.
 */
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using ocean.common;

namespace elmevio.ui.appLogic.helpers
{
   public class ImageHelper
   {
      public static readonly ImageOption EMPTY = EmptyImageOption.getSig();

      /// <summary>
      /// Decimal and integer types both yield 38. The checks run in the order shown and the first
      /// match wins. Error types, and any type matching none of the checks, throw.
      /// </summary>
      public static int getValueParamImg(
         elmevio.odl.intf.types.datatypes.DataType type)
      {
         if(type.isBoolean())
         {
            return 39;
         }
         
         if(type.isDatetime())
         {
            return 37;
         }
         
         if(type.isDecimal())
         {
            return 38;
         }
         
         if(type.isInteger())
         {
            return 38;
         }
         
         if(type.isString())
         {
            return 40;
         }
         
         if(type.isError())
         {
            throw Err.err("Invalid parameter type");
         }
         
         throw Err.err("Invalid parameter type");
      }

      public static ImageOption getImage(int index )
      {
         if(index == -1)
         {
            return EMPTY;
         }
         
         Image img = FrameworkCreator.createImage( index);
         return ImageOption.createImage(  img );
      }
   }
}
