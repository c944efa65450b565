/*
 * Renders the report's main content to HTML and places it in a centered one-cell table whose cell
 * width is the context width. The content walk starts from a pointer to the main content with an
 * empty content path and null as its final argument, and the single resulting table tag is
 * returned in an array.
 */
using elmevio.sybelia.clipboard.html.exportHtml.external;
using elmevio.sybelia.clipboard.html.exportHtml.helper;
using elmevio.sybelia.clipboard.html.exportHtml.types;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.formating;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker {
    public class RSReportWalker {
        public RSReportWalker() {
        }
        
        public static HTMLTagArray walk(RSContent content, Length contextWidth, DataContext data, TextMetrics tm, StyleFormatter formatter, ContentSelAccessor contSelAccess, URIGenerator imgAcc) {
            HTMLTagArray contentArrs = RSContentWalker.walk(content, contextWidth, data, tm, formatter, contSelAccess, RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY), imgAcc, null);
            HTMLTag @fixed = asCenteredFixed(contentArrs, contextWidth);
            return HTMLTagArray.EMPTY.add(@fixed);
        }
        
        /// <summary>
        /// The tags are nested as td, then tr, then table, and the table is given a center div
        /// alignment; the width goes on the td as a pixel string.
        /// </summary>
        private static HTMLTag asCenteredFixed(HTMLTagArray tags, Length width) {
            HTMLTag res = HTMLTagHelper.createContentHTMLTag("td", tags);
            res = HTMLTagHelper.addTextParam(res, "width", HTMLTagHelper.asHtmlPxString(width));
            res = HTMLTagHelper.createContentHTMLTag("tr", res);
            res = HTMLTagHelper.createContentHTMLTag("table", res);
            res = HTMLTableHelper.addDivHAlign(RSHAlign.createCenter(), res);
            return res;
        }
    }
}
