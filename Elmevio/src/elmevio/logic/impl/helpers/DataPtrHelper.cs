using System;
using elmevio;
using elmevio.odl.helpers;
using elmevio.reportschema;
using elmevio.logic.intf.types;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types;
using elmevio.odl.intf.types.datatypes;
using ocean.common;

namespace elmevio.logic.impl.helpers {
/// <summary>
/// Walks a data path through the tree data to find an error stored on a field.
/// </summary>
public class DataPtrHelper {
  public static DataErrorInfo tryGetExprError(DataPtr dataPtr, TreeData data) {
    DataErrorInfo error = tryFindExprError(dataPtr, data);
    return error;
  }

  /// <summary>
  /// An empty path gives null. An element step is searched only when it is the last step of the
  /// path; an element step followed by more steps gives null.
  /// </summary>
  private static DataErrorInfo tryFindExprError(DataPtr ptr, TreeData data) {
    if (ptr.size() == 0) {
      DataErrorInfo return_231 = null;
      return return_231;

    } else {
      DataPtrKind kind = ptr.get(0);
      if (kind.isElm()) {
        if (ptr.size() > 1) {
          DataErrorInfo return_233 = null;
          return return_233;

        } else {
          DataErrorInfo error_52 = tryFindError(kind.asElm(), data);
          DataErrorInfo return_234 = error_52;
          return return_234;
        }

      } else if (kind.isArr()) {
        DataPtrArr arr = kind.asArr();
        FieldData field_26 = data.tryGet(arr.getId());
        if (field_26 == null) {
          DataErrorInfo return_236 = null;
          return return_236;

        } else {
          DataErrorInfo error_53 = tryGetError(field_26);
          // An error on the array field is reported only when this array step is the last step.
          // Otherwise the walk descends into the indexed element, so an error deeper in the path
          // is the one returned.
          if (error_53 != null && ptr.size() == 1) {
            DataErrorInfo return_238 = error_53;
            return return_238;

          } else {
            TreeData elem_37 = tryGetArrElem(arr.getIx(), field_26);
            // Recursion drops the first step each time, so the path shrinks by one per level. A
            // missing element ends the walk with null.
            DataErrorInfo return_239 = elem_37 != null ? tryFindExprError(ptr.remove(0), elem_37) : null;
            return return_239;
          }
        }

      }
      throw Err.errM(kind);
    }
  }

  /// <summary>
  /// Returns the error of the first listed field id that exists and holds an error. Ids missing
  /// from the data are skipped.
  /// </summary>
  private static DataErrorInfo tryFindError(DataPtrIds ids, TreeData data) {
    DataErrorInfo error = null;
    for (Int32 i = 0; i < ids.size(); i++) {
      FieldData field_75 = data.tryGet(ids.get(i));
      if (field_75 != null) {
        DataErrorInfo error_54 = tryGetError(field_75);
        error = error_54;
        if (error != null)
          break;
      }
    }
    DataErrorInfo return_233 = error;
    return return_233;
  }

  /// <summary>
  /// Only array fields have elements. An index past the end gives null rather than throwing.
  /// </summary>
  private static TreeData tryGetArrElem(Int32 ix, FieldData field) {
    if (field.isScalar()) {
      TreeData return_144 = null;
      return return_144;

    } else if (field.isIdent()) {
      TreeData return_145 = null;
      return return_145;

    } else if (field.isArr()) {
      ArrData arr = field.asArr();
      TreeData returnValue197;
      // Index 0 against an empty array gives null, because the check is size greater than index.
      if (arr.size() > ix) {
        TreeData element = arr.get(ix);
        TreeData return_146 = element;
        returnValue197 = return_146;

      } else {
        TreeData return_147 = null;
        returnValue197 = return_147;
      }
      return returnValue197;

    } else if (field.isNull()) {
      TreeData return_148 = null;
      return return_148;

    } else if (field.isError()) {
      TreeData return_149 = null;
      return return_149;

    }
    throw Err.errM(field);
  }

  /// <summary>
  /// Only error fields carry an error. Every other listed field kind gives null, and an unlisted
  /// kind throws.
  /// </summary>
  private static DataErrorInfo tryGetError(FieldData field) {
    if (field.isScalar()) {
      DataErrorInfo return_16 = null;
      return return_16;

    } else if (field.isIdent()) {
      DataErrorInfo return_17 = null;
      return return_17;

    } else if (field.isArr()) {
      DataErrorInfo return_18 = null;
      return return_18;

    } else if (field.isNull()) {
      DataErrorInfo return_19 = null;
      return return_19;

    } else if (field.isError()) {
      DataErrorInfo return_20 = field.asError();
      return return_20;

    }
    throw Err.errM(field);
  }

  public static ListingError tryGetErrorListing(DataPtr dataPtr, TreeData data) {
    ListingError error = tryFindErrorListing(dataPtr, data);
    return error;
  }

  /// <summary>
  /// Unlike tryFindExprError, an error on any array step along the path is returned at once, tagged
  /// with that array's id. Element steps never produce a listing error.
  /// </summary>
  private static ListingError tryFindErrorListing(DataPtr ptr, TreeData data) {
    if (ptr.size() == 0) {
      ListingError return_231 = null;
      return return_231;

    } else {
      DataPtrKind kind = ptr.get(0);
      if (kind.isElm()) {
        ListingError return_232 = null;
        return return_232;

      } else if (kind.isArr()) {
        DataPtrArr arr = kind.asArr();
        FieldData field_17 = data.tryGet(arr.getId());
        if (field_17 == null) {
          ListingError return_234 = null;
          return return_234;

        } else {
          DataErrorInfo error = tryGetError(field_17);
          if (error != null) {
            ListingError return_235 = ListingError.create(arr.getId(), error);
            return return_235;

          } else {
            TreeData elem_48 = tryGetArrElem(arr.getIx(), field_17);
            ListingError return_236 = elem_48 != null ? tryFindErrorListing(ptr.remove(0), elem_48) : null;
            return return_236;
          }
        }

      }
      throw Err.errM(kind);
    }
  }
}
}
