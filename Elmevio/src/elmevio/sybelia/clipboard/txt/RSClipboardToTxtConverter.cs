/*
 * Produces the plain-text form of a report clipboard. The grid row context at the selection is
 * looked up first, and content clipboards are handed to RSContentToTxtConverter together with it.
 * Empty, entity-part and value clipboards give an empty string.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio;
using elmevio.sybelia.clipboard.txt.walker;
using elmevio.sybelia.clipboard.txt;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.types;
using elmevio.sybelia.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.sybelia.clipboard.txt {

public class RSClipboardToTxtConverter {
    
    public static String convertRSClipboardToTxt(ReportSchema report, RSSel sel, elmevio.reportschema.clipboard.RSClipboard clipboard, DataMode dataMode, TextMetrics tm) {
        DataRowPtr drowPtr;
        // The row pointer is resolved even when the clipboard yields no text;
        // RSContentToTxtConverter uses it to pick the data rows the content's expressions are
        // evaluated against.
        drowPtr = GridContext.getGridContext(report, sel);
        String txt;
        if (clipboard.isEmpty() || clipboard.isEntityPart() || clipboard.isValue()) {
            txt = "";  // empty
        } else if (clipboard.isContent()) {
            txt = RSContentToTxtConverter.convertRSContentToTxt(clipboard.asContent().getContent(), drowPtr, tm, dataMode);
        } else {
            // Any clipboard kind other than the four checked above raises a SybeliaErr.
            throw SybeliaErr.err("inconsistent schema");
        }
        return txt;
    }
} // class RSClipboardToTxtConverter

} // namespace
