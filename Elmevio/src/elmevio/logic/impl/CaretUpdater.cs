/*
 * Brings a caret position back into a valid state for the current report. The layout engine's own
 * repair runs first. Both ends are then checked so that a page-numbered header or footer caret
 * does not point beyond the state's page count. Main content carets pass through unchanged.
 */
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.logic.common;
using elmevio.logic.intf.types;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using ocean.common;

namespace elmevio.logic.impl
{
    public class CaretUpdater
    {
        private readonly Sybelia sybelia;

        public CaretUpdater(Sybelia sybelia)
        {
            this.sybelia = sybelia;
        }

        // This is to handle bugs that cause caret endpoints to be in a bad state.
        public virtual CaretPos repairCaretPos(ELState els, ReportWithData rd, CaretPos cp)
        {
            // The engine's repair runs first, and the page clamp below works on its result.
            cp = ((CaretUtils)sybelia).repairCaretPos(rd, cp);
            int pagesCount = ELStateHelper.getPagesCount(els);
            ReportSchema rs = rd.getReport();
            cp = cp.setBeg(repairCaret(cp.getBeg(), rs, pagesCount));
            cp = cp.setEnd(repairCaret(cp.getEnd(), rs, pagesCount));
            return cp;
        }

        /// <summary>
        /// Rewrites only the kind part of a header or footer caret's prefix and keeps the rest of
        /// the caret; a prefix kind other than main content, footer or header throws.
        /// </summary>
        private RSCaret repairCaret(RSCaret caret, ReportSchema rs, int pagesCount)
        {
            ReportElemPtr prefix = caret.getPrefix().getKind();
            RSCaret result;
            if (prefix.isMainContent())
            {
                result = caret;
            }
            else if (prefix.isFooter())
            {
                HeadersPtr footer = figureNewHeadersCaret(prefix.asFooter(), pagesCount);
                result = setNewCaretKind(caret, ReportElemPtr.createFooter(footer));
            }
            else if (prefix.isHeader())
            {
                HeadersPtr header = figureNewHeadersCaret(prefix.asHeader(), pagesCount);
                result = setNewCaretKind(caret, ReportElemPtr.createHeader(header));
            }
            else
            {
                throw Err.errM(prefix);
            }
            return result;
        }

        private RSCaret setNewCaretKind(RSCaret caret, ReportElemPtr kind)
        {
            RSCaret result = caret.setPrefix(caret.getPrefix().setKind(kind));
            return result;
        }

        /// <summary>
        /// Clamps a page-numbered header or footer to the last page: with 3 pages, page 5 becomes
        /// page 2 while page 1 stays. Only the upper bound is checked. First-page and last-page
        /// pointers carry no page number, so they are kept as they are.
        /// </summary>
        private HeadersPtr figureNewHeadersCaret(HeadersPtr kind, int pagesCount)
        {
            HeadersPtr result;
            if (kind.isNormal())
            {
                int pageNum = kind.asNormal();
                if (pageNum > pagesCount - 1)
                {
                    result = HeadersPtr.createNormal(pagesCount - 1);
                }
                else
                {
                    result = kind;
                }
            }
            else if (kind.isFirstPage() || kind.isLastPage())
            {
                result = kind;
            }
            else
            {
                throw Err.errM(kind);
            }
            return result;
        }
    }
}
