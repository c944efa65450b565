/*
 * Turns an optional underline setting into a three-state option: null gives None, the None
 * underline gives false, and any other underline gives true.
 */
using ocean.common ;
using elmevio.ui.framework.types ;

namespace elmevio.ui.appLogic.helpers {
public class UnderlineOptionHelper {

 public static BoolOption getOption(elmevio.reportschema.@base.Underline underline) {
  BoolOption r ;
  if (underline == null)
   r = BoolOption.createNone() ;
  else if (underline.isNone())
   r = BoolOption.createFalse() ;
  else
   r = BoolOption.createTrue() ;
  return r ;
 }
} // UnderlineOptionHelper

} // helpers
