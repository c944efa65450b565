/*
 * Lays out the detail items of an iteration node one after another, stacking each item's content
 * region vertically from the item and line given in the pointer. It stops when the given next
 * break is reached, or, with no break given, when an item does not fit, fails to lay out or stops
 * mid-content. An item that asks for a new page also stops it. includeSubRegion updates the shared
 * state (cur, curH, curW, the shrinking layDim, next, pageFull), and layoutNotDone reads that
 * state to decide whether to go on. result and getCurrNextBreak turn the state into the region and
 * the position where the following piece resumes. Each instance serves a single layout call.
 */
namespace elmevio.sybelia.layout.@base {
    using elmevio.sybelia.common;
    using elmevio.sybelia.data.formating;
    using elmevio.sybelia.sybelia_doc;
    using elmevio.sybelia.intf.types;
    using elmevio.sybelia.layout.typeset;
    using elmevio.sybelia.layout.types;
    using elmevio.sybelia.rdom.intf;
    using elmevio.reportschema;
    using elmevio.reportschema.document;
    using elmevio.reportschema.selAndPtrs;
    using ocean.common;
    public class IterLayouter {
        private readonly RDOM.IterNode node;
        private readonly int startItem;
        /// <summary>
        /// When not null, this is the position the layout must stop at, and it overrides height
        /// checks.
        /// </summary>
        private readonly IterItemPos nextBreakOrNull;
        private readonly bool showHidden;
        /// <summary>
        /// The available height shrinks by each included item's height.
        /// </summary>
        private LayDim layDim;
        private IterElemRgns cur;
        private long curH;
        private long curW;
        /// <summary>
        /// Holds the end break of the most recently included item and decides whether the next
        /// piece resumes mid-item or at a fresh item.
        /// </summary>
        private LBreak next;
        private int itemNum;
        private IterSelAccessor sel;
        private bool pageFull = false;
        private ElemLayouter elemLayouter;
        private bool nextFromNewPage;
        public static SingleIterRgn layout(RDOM.IterNode node, LayDim layDim, IterSelAccessor sel, IterLinePtr ptr, IterItemPos nextBreakOrNull, ElemLayouter elemLayouter, bool showHidden) {
            IterLayouter lay = new IterLayouter(node, layDim, sel, ptr.getItem(), nextBreakOrNull, elemLayouter, showHidden);
            var res = lay.doLayout(ptr);
            return res;
        }
        private IterLayouter(RDOM.IterNode node, LayDim layDim, IterSelAccessor sel, int startItem, IterItemPos nextBreakOrNull, ElemLayouter elemLayouter, bool showHidden) {
            this.node = node;
            this.nextBreakOrNull = nextBreakOrNull;
            this.layDim = layDim;
            this.itemNum = 0;
            this.sel = sel;
            this.startItem = startItem;
            this.elemLayouter = elemLayouter;
            this.showHidden = showHidden;
            next = LBreak.createBreak(RSLinePtr.create(0, LineType.createBeforeElem()));
            cur = new IterElemRgns();
            curH = curW = 0;
        }
        /// <summary>
        /// Items before the break item run to their end, the break item stops at the break's line,
        /// and a later item is an error. For a break at item 3 line L, item 1 gets End and item 3
        /// gets a break at L.
        /// </summary>
        private static LBreak tryGetIterBreak(int i, IterItemPos nextBreakOrNull) {
            LBreak res;
            if (nextBreakOrNull == null) {
                res = null;
            } else if (nextBreakOrNull.isPos()) {
                IterPos p = nextBreakOrNull.asPos();
                if (i < p.getItem()) {
                    res = LBreak.createEnd();
                } else if (i == p.getItem()) {
                    res = LBreak.createBreak(p.getPos());
                } else {
                    throw Err.err();
                }
            } else if (nextBreakOrNull.isLast()) {
                res = LBreak.createEnd();
            } else {
                throw Err.errM(nextBreakOrNull);
            }
            return res;
        }
        /// <summary>
        /// A request for a new page ends the loop at once. With a break target the loop continues
        /// until the resume position computed from the current state equals that target; otherwise
        /// page fullness decides.
        /// </summary>
        private bool layoutNotDone() {
            bool res;
            if (this.nextFromNewPage) {
                res = false;
            } else {
                IterItemPos rtn = this.nextBreakOrNull;
                if (rtn == null) {
                    res = this.pageNotFull();
                } else {
                    res = this.breakNotReached(rtn);
                }
            }
            return res;
        }
        private bool breakNotReached(IterItemPos nextBreak) {
            bool res = !nextBreak.eq(this.getCurrNextBreak());
            return res;
        }
        private bool pageNotFull() {
            // fitsInPage(0) checks that the remaining height has not gone negative.
            bool res = !this.pageFull && this.fitsInPage(0) && this.cur.size() == this.itemNum;
            return res;
        }
        private bool fitsInPage(long hight) {
            // When layDim reports an empty page, any height is accepted.
            bool res = this.layDim.isEmptyPage() || hight <= this.layDim.getH();
            return res;
        }
        private void layoutOne(int i, RSLinePtr start, ContentSelAccessor contentSel) {
            LBreak nextBreakOrNull = tryGetIterBreak(i, this.nextBreakOrNull);
            var subRegion = tryLayoutContent(this.node.getIter(RSIterEdge.createDetail(i)), this.layDim, contentSel, start, nextBreakOrNull, this.elemLayouter, this.showHidden);
            // A null content region means the item could not be laid out here, so the page is
            // treated as full and the loop ends.
            if (subRegion == null) {
                this.pageFull = true;
            } else {
                this.includeSubRegion(subRegion, i);
            }
        }
        private SingleIterRgn doLayout(IterLinePtr ptr) {
            int startItemNum = ptr.getItem();
            // The selection is trimmed to the detail row once, and the same content selection
            // serves every item.
            this.sel = this.sel.trimToRow(RSIterRow.createDetail());
            ContentSelAccessor contentSel = this.sel.getCurrentRow();
            // Only the first item resumes at the pointer's line; later items start before their
            // first element.
            this.layoutOne(startItemNum, ptr.getPos(), contentSel);
            RSLinePtr beforeStart = RSLinePtr.create(0, LineType.createBeforeElem());
            for (int i = startItemNum + 1; i < this.node.getNumIters() && this.layoutNotDone(); i++) {
                this.layoutOne(i, beforeStart, contentSel);
            }
            SingleIterRgn res = this.result();
            return res;
        }
        private SingleIterRgn result() {
            DelimitingSign beforeElemSign = null;
            DelimitingSign afterElemSign = null;
            bool hidden = this.node.isHidden(this.sel.getParentModifiers(), this.sel.getSelValues());
            // The after-element sign is added only when the last item has fully ended. With 5
            // items, start 2, 3 included and next End, nextItem is 5, so the sign is added.
            if (this.next.isEnd()) {
                int nextItem = this.startItem + this.cur.size();
                if (nextItem >= this.node.getNumIters()) {
                    afterElemSign = CommonSigns.mkAfterElemSign(this.curW, this.curH, this.layDim);
                }
            } else if (!this.next.isBreak()) {
                throw SybeliaErr.err();
            }
            // The before-element sign is added only when layout began at the first item.
            if (this.startItem == 0) {
                beforeElemSign = CommonSigns.mkBeforeElemSign(this.curW, this.curH, this.layDim);
            }
            int pos = this.node.getParent().getContentPos();
            SingleIterRgn res = SingleIterRgn.create(IterRgn.create(0, 0, this.curW, this.curH, pos, this.cur, beforeElemSign, afterElemSign, hidden, this.startItem, this.cur.size()), this.getCurrNextBreak(), nextFromNewPage);
            return res;
        }
        private IterItemPos getCurrNextBreak() {
            int nextNum = this.startItem + this.cur.size();
            IterItemPos r;
            // After an ended item, the layout resumes at the next item's start, or reports Last
            // once all items are placed. After a break, the last included item resumes at the
            // break line. For example, with start 2, two items included and the second broken at
            // L, this gives IterPos(3, L).
            if (this.next.isEnd()) {
                if (nextNum >= this.node.getNumIters()) {
                    r = IterItemPos.createLast();
                } else {
                    IterPos p = IterPos.create(nextNum, RSLinePtr.create(0, LineType.createBeforeElem()));
                    r = IterItemPos.createPos(p);
                }
            } else if (this.next.isBreak()) {
                IterPos i = IterPos.create(nextNum - 1, this.next.asBreak());
                r = IterItemPos.createPos(i);
            } else {
                throw Err.err();
            }
            return r;
        }
        private static SingleContentRgn tryLayoutContent(RDOM.ContentNode node, LayDim layDim, ContentSelAccessor contentSel, RSLinePtr ptr, LBreak nextBreakOrNull, ElemLayouter elemLayouter, bool showHidden) {
            SingleContentRgn rgn = ContentLayouter.tryLayoutContent(node, layDim, contentSel, ptr, nextBreakOrNull, elemLayouter, showHidden);
            return rgn;
        }
        private bool canInclude(long h) {
            bool res;
            var rtn = this.nextBreakOrNull;
            if (rtn == null) {
                res = this.fitsInPage(h);
            } else {
                res = this.breakNotReached(rtn);
            }
            return res;
        }
        /// <summary>
        /// The item is placed at y = curH, the region width is the widest item, and the height
        /// accumulates.
        /// </summary>
        private void includeSubRegion(SingleContentRgn srgn, int iterNum) {
            ContentRgn rgn = srgn.getContent();
            long subW = rgn.getW();
            long subH = rgn.getH();
            if (this.canInclude(subH)) {
                this.cur = this.cur.add(IterElemRgn.create(0, curH, subW, subH, iterNum, rgn, this.hasLine(srgn.getNextBreak(), iterNum)));
                curW = System.Math.Max(curW, subW);
                curH += subH;
                this.layDim = this.layDim.decH(subH);
                this.next = srgn.getNextBreak();
                this.itemNum++;
                nextFromNewPage = srgn.getNextFromNewPage();
                // A mid-content break leaves the item unfinished, so the page counts as full and
                // no more items follow; an ended item clears the flag.
                if (this.next.isBreak()) {
                    this.pageFull = true;
                } else if (this.next.isEnd()) {
                    this.pageFull = false;
                } else {
                    throw Err.errM(this.next);
                }
            } else {
                this.pageFull = true;
            }
        }
        /// <summary>
        /// The line flag is set only for an item that ended and is not the last item; items broken
        /// mid-content never get it.
        /// </summary>
        private bool hasLine(LBreak br, int iterNum) {
            bool b;
            if (br.isBreak()) {
                b = false;
            } else if (br.isEnd()) {
                b = iterNum < this.node.getNumIters() - 1;
            } else {
                throw Err.errM(br);
            }
            return b;
        }
    }
}
