/*
 * Entry point for rendering report content as text. A fresh buffer is filled by RSContentWalker
 * with inTable false, so each top-level element ends with a newline. The buffer's contents are
 * then returned as a string.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.formating;
using elmevio.reportschema.document;
using java.lang;

namespace elmevio.sybelia.clipboard.txt.walker {
 
 public class RSReportWalker {
    
    public static String walk(RSContent content, DataContext data, TextMetrics tm, ContentSelAccessor contSelAccess) {
        StringBuffer res;
        res = new StringBuffer(16);
        RSContentWalker.walk(res, content, data, tm, contSelAccess, false);
	    return res.ToString();
    }
} // class RSReportWalker

} // namespace
