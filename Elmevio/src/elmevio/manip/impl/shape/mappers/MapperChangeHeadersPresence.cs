/*
 * Remaps carets after the set of header and footer variants in a report changes, and leaves
 * page-break pointers untouched. A caret in main content is kept as is. A caret in a header or
 * footer moves to the start of the variant that now serves the same page in newRS, staying on the
 * header or footer side. The page is taken from the old variant and matched against whether newRS
 * has dedicated first-page and last-page variants, with pagesCount fixing which page is last.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.shape.intf;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using ocean.common;

namespace elmevio.manip.impl.shape.mappers {
    [JavaInterfaces("1;elmevio/manip/impl/shape/intf/AllMapper;")]
    public class MapperChangeHeadersPresence : AllMapper {
        private readonly ReportSchema newRS;
        
        private readonly int pagesCount;
        
        public MapperChangeHeadersPresence(ReportSchema newRS, int pagesCount) {
            this.newRS = newRS;
            this.pagesCount = pagesCount;
        }
        
        public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull) {
            RSLinePtr result;
            // Page-break pointers do not depend on header presence, so they are returned
            // unchanged, null included.
            result = pBrOrNull;
            return result;
        }
        
        public virtual RSCaret map(RSCaret caret) {
            RSCaret result;
            {
                // tryFigureHeadersCaret returns null for a main-content caret, which then keeps
                // its original position.
                RSCaret newCaret = this.tryFigureHeadersCaret(caret.getPrefix().getKind(), this.newRS, this.pagesCount);
                RSCaret chosen;
                if (newCaret != null) {
                    chosen = newCaret;
                } else {
                    chosen = caret;
                }
                result = chosen;
            }
            return result;
        }
        
        private RSCaret tryFigureHeadersCaret(ReportElemPtr oldCaretKind, ReportSchema newRS, int pagesCount) {
            RSCaret result;
            if (oldCaretKind.isMainContent()) {
                result = null;
            } else {
                HeadersPtr curCaretKind;
                if (oldCaretKind.isFooter()) {
                    curCaretKind = oldCaretKind.asFooter();
                } else if (oldCaretKind.isHeader()) {
                    curCaretKind = oldCaretKind.asHeader();
                } else {
                    throw Err.errM(oldCaretKind);
                }
                HeadersPtr newKind = this.figureHeadersCaretKind(curCaretKind, newRS, pagesCount);
                ReportElemPtr newCaretKind = this.wrap(newKind, oldCaretKind);
                // The caret always lands at the beginning of the new content, so its offset within
                // the old header or footer is not carried over.
                result = this.getStartCaret(newRS, newCaretKind);
            }
            return result;
        }
        
        private RSCaret getStartCaret(ReportSchema report, ReportElemPtr kind) {
            RSContentPtr contCardinal = RSContentPtr.EMPTY;
            RSReportContPtr context = RSReportContPtr.create(kind, contCardinal);
            RSContent content = ContentHelper.getContent(report, kind);
            RSCaretPtr suffix = CaretHelper.createSuffixAtBeginOfContent(content);
            RSCaret result = RSCaret.create(context, suffix);
            return result;
        }
        
        private ReportElemPtr wrap(HeadersPtr newKind, ReportElemPtr oldCaretKind) {
            // wrap is only reached for header or footer kinds, so a main-content kind here is an
            // internal error; otherwise the new variant is placed on the same side as the old
            // caret.
            if (oldCaretKind.isMainContent()) {
                throw ManipErrors.internalError();
            }
            ReportElemPtr result;
            if (oldCaretKind.isFooter()) {
                result = ReportElemPtr.createFooter(newKind);
            } else if (oldCaretKind.isHeader()) {
                result = ReportElemPtr.createHeader(newKind);
            } else {
                throw Err.errM(oldCaretKind);
            }
            return result;
        }
        
        private HeadersPtr figureHeadersCaretKind(HeadersPtr curCaretKind, ReportSchema rs, int pagesCount) {
            int lastPageNo = pagesCount - 1;
            int pageNo = this.getPageNumber(curCaretKind, lastPageNo);
            HeadersPtr result;
            // The first-page test runs first, so with one page (lastPageNo 0) page 0 gets the
            // first-page variant when newRS has both. Example: pagesCount 3, old caret in the
            // last-page header, newRS without a last-page variant: pageNo is 2 and the result is
            // Normal(2).
            if (this.hasFirstPageHF(rs) && pageNo == 0) {
                result = HeadersPtr.createFirstPage();
            } else if (this.hasLastPageHF(rs) && pageNo >= lastPageNo) {
                result = HeadersPtr.createLastPage();
            } else {
                result = HeadersPtr.createNormal(pageNo);
            }
            return result;
        }
        
        private int getPageNumber(HeadersPtr curCaretKind, int lastPageNo) {
            int result;
            if (curCaretKind.isNormal()) {
                // A normal variant carries its own page number; first and last variants become 0
                // and lastPageNo so they can be matched again against the new schema.
                result = curCaretKind.asNormal();
            } else if (curCaretKind.isFirstPage()) {
                result = 0;
            } else if (curCaretKind.isLastPage()) {
                result = lastPageNo;
            } else {
                throw Err.errM(curCaretKind);
            }
            return result;
        }
        
        private bool hasFirstPageHF(ReportSchema rs) {
            // A dedicated variant exists when the headers collection yields a non-null first
            // entry; the last-page check below works the same way.
            bool result = rs.getHeaders().tryGetFirst() != null;
            return result;
        }
        
        private bool hasLastPageHF(ReportSchema rs) {
            bool result = rs.getHeaders().tryGetLast() != null;
            return result;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            Object result = base.MemberwiseClone();
            return result;
        }
        
        [JavaFlags(4227073)]
        public override String ToString() {
            String result = ObjectImpl.jloToString(this);
            return result;
        }
    }
}
