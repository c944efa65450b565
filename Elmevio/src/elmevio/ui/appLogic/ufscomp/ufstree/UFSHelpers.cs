/*
 * Small predicates over return types and over the optional UF names of tree field, entity and link
 * nodes.
 */
namespace elmevio.ui.appLogic.ufscomp.ufstree {

using ocean.common;
using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.ufscomp.types;

public class UFSHelpers {
  /// <summary>
  /// Simple and table types count as known and unknown types as unknown. A return type that is none
  /// of these throws instead of returning a value.
  /// </summary>
  public static bool isUnknown(ReturnType returnType) {
    if(returnType.isSimple() || returnType.isTable())
      return false;
    if(returnType.isUnknown())
      return true;
    throw Err.errM(returnType); 
  }


  public static bool hasUFName(UFTFieldNd fieldNd) {
    return fieldNd.tryGetUfnName() != null;
  }

  public static bool hasUFName(UFTEntityNd entity) {
    return entity.tryGetUfnName() != null;
  }

  public static bool hasUFName(UFTLinkNd link) {
    return link.tryGetUfnName() != null;
  }
}
}
