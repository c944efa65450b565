/*
 * Renders copied report content as text against the data rows it came from. A data context is
 * created for the data mode and narrowed step by step along the row pointer. It is then given to
 * RSReportWalker with an empty selection accessor.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio;
using elmevio.sybelia.clipboard.txt.walker;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.formating;
using elmevio.sybelia.data.types;
using elmevio.sybelia.intf.types;
using elmevio.reportschema.document;

namespace elmevio.sybelia.clipboard.txt {

public class RSContentToTxtConverter {
    
    /// <summary>
    /// Each pointer entry names an expression array and a row number, and the context descends one
    /// level per entry. For entries (A,2),(B,0) the result is row 0 of B inside row 2 of A; an
    /// empty pointer returns the top-level context.
    /// </summary>
    private static DataContext createActualDataContext(DataRowPtr sdc, DataMode dataMode) {
        DataContext actualDataContext;
        actualDataContext = DataContext.create(dataMode);
        for (int i = 0; i < sdc.size(); ++i) {
            DataContextArray dataContextElems;
            dataContextElems = actualDataContext.getArray(sdc.get(i).getExprId());
            actualDataContext = dataContextElems.get(sdc.get(i).getRowNo());
        }
        return actualDataContext;
    }

    public static String convertRSContentToTxt(RSContent content, DataRowPtr sdc, TextMetrics tm, DataMode dataMode) {
        DataContext actualDataContext;
        actualDataContext = createActualDataContext(sdc, dataMode);

        // Currently no selection
        String txt;
        txt = RSReportWalker.walk(content, actualDataContext, tm, ContentSelAccessor.createEmpty());

        return txt;
    }
} // class RSContentToTxtConverter

} // namespace
