/*
 * Lays out one table cell. Its content is placed inside the cell's width and height minus the
 * margins and the upper line height, then wrapped in a cell region that spans the full given
 * width. Left and right margins are resolved against the cell width, and top and bottom margins as
 * absolute lengths, once in the constructor. A null content result makes tryLayout return null.
 * Otherwise the content's end break becomes the cell's resume pointer: a line where it broke, none
 * where it ended. createEmptyCell builds a zero-height placeholder with an empty continuation.
 */
namespace elmevio.sybelia.layout.@base {
    using com.ms.vjsharp.util;
    using elmevio.sybelia.common;
    using elmevio.sybelia.data.formating;
    using elmevio.sybelia.sybelia_doc;
    using elmevio.sybelia.intf.types;
    using elmevio.sybelia.layout.typeset;
    using elmevio.sybelia.layout.types;
    using elmevio.reportschema;
    using elmevio.reportschema.@base;
    using elmevio.reportschema.document;
    public sealed class TableCellLayouter {
        private readonly TableCellNode node;
        private readonly bool showHidden;
        private readonly ElemLayouter elemLayouter;
        private readonly ContentSelAccessor sel;
        private readonly RSLinePtr start;
        private readonly LBreak breakToFitOrNull;
        private readonly long margLeft;
        private readonly long margRight;
        private readonly long margTop;
        private readonly long margBottom;
        private readonly LayDim layDim;
        private readonly long upperLineH;
        public static SingleTCellRgn tryLayout(TableCellNode node, LayDim layDim, long upperLineH, ContentSelAccessor sel, RSLinePtr start, LBreak breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, Color bgColor) {
            TableCellLayouter lay = new TableCellLayouter(node, layDim, upperLineH, sel, start, breakToFitOrNull, elemLayouter, showHidden);
            var res = lay.tryDoLayout(bgColor);
            return res;
        }
        public static SingleTCellRgn createEmptyCell(TableCellNode node, LayDim dim, Color bgColor) {
            TCellRgn rgn = TCellRgn.create(0, 0, dim.getW(), 0, true, true, node.getRow(), node.getCol(), CellRgnContent.createEmptyContinuation(), bgColor);
            SingleTCellRgn res = SingleTCellRgn.create(rgn, RSLinePtrOption.createNone(), false);
            return res;
        }
        private TableCellLayouter(TableCellNode node, LayDim layDim, long upperLineH, ContentSelAccessor sel, RSLinePtr start, LBreak breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden) {
            this.node = node;
            this.layDim = layDim;
            this.upperLineH = upperLineH;
            this.sel = sel;
            this.start = start;
            this.elemLayouter = elemLayouter;
            this.showHidden = showHidden;
            this.breakToFitOrNull = breakToFitOrNull;
            // Margins are resolved once here and reused both to shrink the content area and to
            // place the content inside the cell.
            RSMargin m = node.getMargin();
            margLeft = this.toLogPx(m.getLeft(), layDim.getW());
            margRight = this.toLogPx(m.getRight(), layDim.getW());
            margTop = this.toLogPx(m.getTop());
            margBottom = this.toLogPx(m.getBottom());
        }
        private long toLogPx(Length length) {
            long res = LengthHelper.calcLogPx(length);
            return res;
        }
        private long toLogPx(Length length, long whole) {
            long res = LengthHelper.calcLogPxRelative(length, whole);
            return res;
        }
        private SingleTCellRgn tryDoLayout(Color bgColor) {
            LayDim adjDim = this.addMargin(this.layDim);
            var rgn = ContentLayouter.tryLayoutContent(this.node.getContent(), adjDim, this.sel, this.start, this.breakToFitOrNull, this.elemLayouter, this.showHidden);
            SingleTCellRgn res;
            if (rgn == null) {
                res = null;
            } else {
                TCellRgn cell = this.getCellRgn(rgn.getContent(), bgColor);
                res = SingleTCellRgn.create(cell, this.convert(rgn.getNextBreak()), rgn.getNextFromNewPage());
            }
            return res;
        }
        private RSLinePtrOption convert(LBreak nextBreak) {
            RSLinePtrOption next;
            if (nextBreak.isBreak()) {
                next = RSLinePtrOption.createLine(nextBreak.asBreak());
            } else if (nextBreak.isEnd()) {
                next = RSLinePtrOption.createNone();
            } else {
                throw SybeliaErr.err();
            }
            return next;
        }
        /// <summary>
        /// Both sizes are clamped to zero so that large margins never give a negative area. With
        /// width 1000 and margins 50 + 50, the content width is 900.
        /// </summary>
        private LayDim addMargin(LayDim dim) {
            long w = dim.getW() - this.margLeft - this.margRight;
            long h = dim.getH() - (this.margTop + this.margBottom + this.upperLineH);
            h = System.Math.Max(0, h);
            w = System.Math.Max(0, w);
            var res = dim.setPageSize(w, h);
            return res;
        }
        private TCellRgn getCellRgn(ContentRgn rc, Color bgColor) {
            long margLeft = this.margLeft;
            long margTop = this.margTop;
            long wDiff = this.layDim.getW() - rc.getW();
            long hDiff = this.layDim.getH() - rc.getH();
            // Content that fills the width gets no left offset. If the leftover space is smaller
            // than both margins together, the left margin is scaled down in proportion. With width
            // 1000, content 960 and margins 30 + 30, wDiff is 40 and margLeft becomes 30 × 40 / 60
            // = 20.
            if (wDiff <= 0) {
                margLeft = 0;
            } else {
                double marginsSum = margLeft + this.margRight;
                if (marginsSum > wDiff) {
                    margLeft = Utilities.doubleToLong(margLeft * (wDiff / marginsSum));
                }
            }
            // The top offset is treated the same way, scaled against the leftover height.
            if (hDiff <= 0) {
                margTop = 0;
            } else {
                double marginsSum = margTop + margBottom;
                if (marginsSum > hDiff) {
                    margTop = Utilities.doubleToLong(margTop * (hDiff / marginsSum));
                }
            }
            rc = rc.setX(margLeft).setY(margTop);
            long cellH = rc.getH();
            // The cell height is the content plus both margins plus the upper line height. If that
            // exceeds the available height, it is capped at whichever is larger, the content or
            // the available height. With 500 available, content 480 and margins 20 + 20, the 520
            // becomes 500.
            cellH += this.margBottom + this.margTop + this.upperLineH;
            if (cellH > this.layDim.getH()) {
                cellH = System.Math.Max(rc.getH(), this.layDim.getH());
            }
            TCellRgn res = TCellRgn.create(0, 0, this.layDim.getW(), cellH, true, true, this.node.getRow(), this.node.getCol(), CellRgnContent.createContent(rc), bgColor);
            return res;
        }
    }
}
