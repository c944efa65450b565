/*
 * Computes the caret where editing starts, either in a report's main content or in one of its
 * header or footer areas. Both public methods go through one private builder. That builder pairs a
 * report pointer to the chosen area with an empty content path and a caret at the beginning of
 * that area's content. For headers and footers, the page number and page count decide which area
 * is used.
 */
namespace elmevio.manip.impl {
    using elmevio.manip.intf;
    using elmevio.manip.impl.helpers;
    using elmevio.reportschema.selAndPtrs;
    using elmevio.reportschema.document;
    using elmevio.manip.impl.err;

    public class CaretManipImpl : CaretManip {
        public virtual RSCaret getStartCaret( ReportSchema report ) {
            RSCaret rv = this.getStartCaret( report, ReportElemPtr.createMainContent() );
            return rv;
        }
        private RSCaret getStartCaret( ReportSchema report, ReportElemPtr kind ) {
            // An empty content path puts the caret at the top level of the chosen area and not
            // inside a nested element.
            RSContentPtr contentPtr = RSContentPtr.EMPTY;
            RSReportContPtr reportPtr = RSReportContPtr.create( kind, contentPtr );
            RSContent subj = ContentHelper.getContent( report, kind );
            RSCaretPtr caretPtr = CaretHelper.createSuffixAtBeginOfContent( subj );
            RSCaret rv = RSCaret.create( reportPtr, caretPtr );
            return rv;
        }
        public virtual RSCaret getStartHeadersCaret( ReportSchema rs, int pageNo, int pagesCount, HeaderOrFooter dest ) {
            HeadersPtr kind = this.getHeadersKind( pageNo, pagesCount, rs.getHeaders() );
            ReportElemPtr reportElemPtr;
            if ( dest.isHeader() ) {
                reportElemPtr = ReportElemPtr.createHeader( kind );
            }
            else if ( dest.isFooter() ) {
                reportElemPtr = ReportElemPtr.createFooter( kind );
            }
            else {
                // A destination that is neither header nor footer is treated as an inconsistent
                // schema.
                throw ManipErrors.inconsistentSchema();
            }
            RSCaret rv = this.getStartCaret( rs, reportElemPtr );
            return rv;
        }
        /// <summary>
        /// A first-page area wins on page 0 even when a last-page area exists. With 5 pages, page 4
        /// or any higher page takes the last-page area if there is one, and page 2 gets the normal
        /// area for page 2. With one page and only a last-page area, page 0 gets the last-page
        /// area.
        /// </summary>
        private HeadersPtr getHeadersKind( int pageNo, int pagesCount, RSReportHeaders headers ) {
            HeadersPtr rv;
            if ( ( headers.tryGetFirst() != null ) && pageNo == 0 ) {
                rv = HeadersPtr.createFirstPage();
            }
            else if ( ( headers.tryGetLast() != null ) && pageNo >= ( pagesCount - 1 ) ) {
                rv = HeadersPtr.createLastPage();
            }
            else {
                rv = HeadersPtr.createNormal( pageNo );
            }
            return rv;
        }
        public CaretManipImpl() {
        }
    }
}
