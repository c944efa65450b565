/*
 * Follows a DataPtr of element and array steps down through nested TreeData to find a data error
 * where it points. Array steps look up a field by id, take the element at the step's index, and
 * recurse on ptr.remove(0). A missing field, an out-of-range index or a non-array field ends the
 * walk with null. tryGetErrorListing reports the first error array field met at any depth, paired
 * with its id.
 */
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
public class DataPtrHelper {
  public static DataErrorInfo tryGetExprError(DataPtr dataPtr, TreeData data) {
    DataErrorInfo error = tryFindExprError(dataPtr, data);
    return error;
  }

  private static DataErrorInfo tryFindExprError(DataPtr ptr, TreeData data) {
    if (ptr.size() == 0) {
      return null;

    } else {
      DataPtrKind kind = ptr.get(0);
      if (kind.isElm()) {
        // An element step counts only as the last step. For example, a two-step pointer starting
        // with an element step gives null.
        if (ptr.size() > 1) {
          return null;

        } else {
          return tryFindError(kind.asElm(), data);
        }

      } else if (kind.isArr()) {
        DataPtrArr arr = kind.asArr();
        FieldData field = data.tryGet(arr.getId());
        if (field == null) {
          return null;

        } else {
          DataErrorInfo error = tryGetError(field);
          // An error on a non-final array field is not returned here. tryGetArrElem yields null
          // for an error field, so the whole result is null.
          if (error != null && ptr.size() == 1) {
            return error;

          } else {
            TreeData elem = tryGetArrElem(arr.getIx(), field);
            return elem != null ? tryFindExprError(ptr.remove(0), elem) : null;
          }
        }

      }
      throw Err.errM(kind);
    }
  }

  /// <summary>
  /// Checks the ids in order and returns the first field holding an error. Ids absent from data are
  /// skipped, and finding no error gives null.
  /// </summary>
  private static DataErrorInfo tryFindError(DataPtrIds ids, TreeData data) {
    DataErrorInfo error = null;
    for (Int32 i = 0; i < ids.size(); i++) {
      FieldData field = data.tryGet(ids.get(i));
      if (field != null) {
        error = tryGetError(field);
        if (error != null)
          break;
      }
    }
    return error;
  }

  private static TreeData tryGetArrElem(Int32 ix, FieldData field) {
    if (field.isScalar()) {
      return null;

    } else if (field.isIdent()) {
      return null;

    } else if (field.isArr()) {
      ArrData arr = field.asArr();
      TreeData result;
      // For example, with 3 elements, ix 2 returns the last element and ix 3 returns null.
      if (arr.size() > ix) {
        TreeData element = arr.get(ix);
        result = element;

      } else {
        result = null;
      }
      return result;

    } else if (field.isNull()) {
      return null;

    } else if (field.isError()) {
      return null;

    }
    throw Err.errM(field);
  }

  private static DataErrorInfo tryGetError(FieldData field) {
    if (field.isScalar()) {
      return null;

    } else if (field.isIdent()) {
      return null;

    } else if (field.isArr()) {
      return null;

    } else if (field.isNull()) {
      return null;

    } else if (field.isError()) {
      return field.asError();

    }
    throw Err.errM(field);
  }

  public static ListingError tryGetErrorListing(DataPtr dataPtr, TreeData data) {
    ListingError error = tryFindErrorListing(dataPtr, data);
    return error;
  }

  private static ListingError tryFindErrorListing(DataPtr ptr, TreeData data) {
    if (ptr.size() == 0) {
      return null;

    } else {
      DataPtrKind kind = ptr.get(0);
      if (kind.isElm()) {
        return null;

      } else if (kind.isArr()) {
        DataPtrArr arr = kind.asArr();
        FieldData field = data.tryGet(arr.getId());
        if (field == null) {
          return null;

        } else {
          DataErrorInfo error = tryGetError(field);
          // Unlike tryFindExprError, this reports an error array field at any depth of the
          // pointer, tagged with that step's id.
          if (error != null) {
            return ListingError.create(arr.getId(), error);

          } else {
            TreeData elem = tryGetArrElem(arr.getIx(), field);
            return elem != null ? tryFindErrorListing(ptr.remove(0), elem) : null;
          }
        }

      }
      throw Err.errM(kind);
    }
  }
}
}
