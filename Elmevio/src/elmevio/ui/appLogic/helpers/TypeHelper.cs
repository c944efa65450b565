/*
 * Looks up the localized display name of a data type in the UI dictionary, testing the type's
 * kinds in a fixed order and throwing Err.err() for a kind that no branch recognises.
 */
using System ;
using ocean.common ;

namespace elmevio.ui.appLogic.helpers {

public class TypeHelper {

 public static String getDataTypeName(elmevio.odl.intf.types.datatypes.DataType type,elmevio.ui.lang.Dictionary dictionary) {
  String r ;
  if (type.isBoolean())
   r=(String)dictionary.getBoolean().get() ;
  else
  if (type.isDatetime())
   r=(String)dictionary.getDateTime().get() ;
  else
  if (type.isDecimal())
   r=(String)dictionary.getDecimal().get() ;
  else
  if (type.isInteger())
   r=(String)dictionary.getInteger().get() ;
  else
  if (type.isString())
   r=(String)dictionary.getString().get() ;
  else
  if (type.isError())
   r=(String)dictionary.getErrorType().get() ;
  else
   throw Err.err() ;
  return r ;
 }
} // TypeHelper

} // helpers
