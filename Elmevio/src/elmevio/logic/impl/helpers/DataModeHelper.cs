/*
 * Builds the DataMode for printing from tree data and passes the SimpleDataDict through unchanged.
 * Null data yields an error-in-data body instead of a data body. The TreeData overload wraps
 * non-null data with empty limits and hands it to the LimitedTreeData overload.
 */
using elmevio;
using elmevio.odl.helpers;
using elmevio.reportschema;
using elmevio.odl.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.sybelia.intf.types;
using ocean.common;

namespace elmevio.logic.impl.helpers {
public class DataModeHelper {
  public static elmevio.sybelia.intf.types.DataMode createForPrinting(elmevio.odl.intf.types.datatypes.LimitedTreeData ldataOrNull, elmevio.reportschema.SimpleDataDict sdd) {
    elmevio.odl.intf.types.datatypes.LimitedTreeData p = ldataOrNull;
    elmevio.sybelia.intf.types.DataMode result;
    if (p == null) {
      result = elmevio.sybelia.intf.types.DataMode.create(elmevio.sybelia.intf.types.DataModeKind.createForPrinting(), elmevio.sybelia.intf.types.DataModeBody.createErrorInData(), sdd);

    } else {
      result = elmevio.sybelia.intf.types.DataMode.create(elmevio.sybelia.intf.types.DataModeKind.createForPrinting(), elmevio.sybelia.intf.types.DataModeBody.createData(p), sdd);
    }
    return result;

  }

  public static DataMode createForPrinting(TreeData dataOrNull, SimpleDataDict sdd) {
    TreeData p = dataOrNull;
    DataMode result;
    if (p == null) {
      result = DataMode.create(DataModeKind.createForPrinting(), DataModeBody.createErrorInData(), sdd);

    } else {
      // Wrapping with TreeDataLimits.EMPTY lets both overloads build the data body the same way.
      LimitedTreeData ldata = LimitedTreeData.create(p, TreeDataLimits.EMPTY);
      result = createForPrinting(ldata, sdd);
    }
    return result;
  }
}
}
