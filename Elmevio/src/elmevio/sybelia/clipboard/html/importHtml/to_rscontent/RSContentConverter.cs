/*
 * Converts a simplified HTML node into report-schema content in two passes. The first pass turns
 * the node's text and tables into content elements and leaves column widths unset; the second has
 * a ColWidths built from the constructor's TextMetrics fill them in against a context length. A
 * table is built by chained setters whose results are reassigned each time. It gets its alignment
 * and indent first, then rows of one-by-one cells whose content is converted recursively, then two
 * border grids. Table-level border CSS seeds the grids' outer edges, and cell-level border CSS
 * then overwrites single entries in row-major order, so a later cell's given fields replace an
 * earlier cell's on a shared line.
 */
using elmevio.sybelia.clipboard.html.importHtml.types;
using elmevio.reportschema.document;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths;
using elmevio.reportschema.@base;
using ocean.common;
using elmevio.sybelia.common;
using elmevio.sybelia.clipboard.html.importHtml.helpers;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent {
    /// <summary>
    /// Holds no state apart from the width calculator, so one instance can convert several nodes in
    /// turn.
    /// </summary>
    public class RSContentConverter {
        
        /// <summary>
        /// Created once from the TextMetrics passed to the constructor and used for the second pass
        /// of every convert call.
        /// </summary>
        private readonly ColWidths colWidths;
        
        public RSContentConverter(TextMetrics tm) : 
                base() {
            this.colWidths = new ColWidths(tm);
        }
        
        /// <summary>
        /// Runs the structural pass first and the width pass second. compute receives the original
        /// node along with the partly built content, so it can read the HTML again while it fills
        /// in the widths that the first pass left null.
        /// </summary>
        public virtual RSContent convert(SimplifiedHTMLNode aNode, Length context) {
            RSContent rsContentEmptyColWidths = this.getRSContentExceptColWidths(aNode);
            RSContent rsContentFull = this.colWidths.compute(aNode, rsContentEmptyColWidths, context);
            RSContent rsContent = rsContentFull;
            return rsContent;
        }
        
        /// <summary>
        /// Walks the node's elements in order and accumulates them into one content value with no
        /// modifiers and no links. Nested cell content comes back through here recursively, which
        /// is why widths stay empty at this level.
        /// </summary>
        private RSContent getRSContentExceptColWidths(SimplifiedHTMLNode aNode) {
            RSContentElems rsContentElems = RSContentElems.EMPTY;
            int index;
            SimplifiedHTMLElem idx;
            RSTable rsTable;
            for (index = 0; (index < aNode.size()); index++) {
                idx = aNode.get(index);
                if (idx.isTable()) {
                    rsTable = this.getRSTable(idx.asTable());
                    // A table that produced no rows is dropped entirely instead of being emitted
                    // as an empty table.
                    if ((rsTable.getRows().size() != 0)) {
                        rsContentElems = rsContentElems.add(RSContentElem.createTable(rsTable));
                    }
                }
                else if (idx.isText()) {
                    // The helper receives the elements collected so far and returns the extended
                    // collection, so text is appended in document order between any tables.
                    rsContentElems = RSContentConverterHelper.convertIsTextToRSContentElems(rsContentElems, idx.asText());
                }
                else {
                    // Only tables and text are accepted at this level, and any other element kind
                    // aborts the whole conversion.
                    throw Err.errM(idx);
                }
            }
            RSContent rsContent = RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY, rsContentElems);
            return rsContent;
        }
        
        /// <summary>
        /// Table-level alignment and indent are applied only when the style supplies them, so
        /// otherwise the defaults stay in place (left and zero).
        /// </summary>
        private RSTable getRSTable(SimplifiedHTMLTable table) {
            RSTable rTable = this.getDefaultRSTable();
            RSHAlign tableHAlign = table.getStyle().tryGetHAlign();
            if ((tableHAlign != null)) {
                rTable = rTable.setHAlign(tableHAlign);
            }
            Length indent = table.getStyle().tryGetIndent();
            if ((indent != null)) {
                rTable = rTable.setIndent(indent);
            }
            rTable = this.getRSTableBody(table, rTable);
            RSTable rSTableBody = rTable;
            return rSTableBody;
        }
        
        /// <summary>
        /// Given the existing rTable, it returns that table with its rows, columns and borders
        /// filled in, or a fresh default table when no rows result. In the empty case the alignment
        /// and indent set by the caller are discarded, but the caller then drops the table anyway.
        /// </summary>
        private RSTable getRSTableBody(SimplifiedHTMLTable table, RSTable rTable) {
            RSTableRows dataRows = this.getRSTableRows(table);
            int rowsIndex = dataRows.size();
            RSTable rsTableBody;
            if ((rowsIndex == 0)) {
                rsTableBody = this.getDefaultRSTable();
            }
            else {
                // The column count comes from the first row only. The columns and the border
                // arrays below are sized from it, and every row is read up to that count; the
                // columns' widths come in the second pass.
                int totCol = dataRows.get(0).getCells().size();
                RSTableCols cols = RSTableCols.EMPTY;
                for (int col = 0; (col < totCol); col++) {
                    // Each column is created with a null width, which the width pass later fills
                    // in.
                    cols = cols.add(RSTableCol.create(null));
                }
                rTable = rTable.setRows(dataRows).setCols(cols);
                // Borders must come after the rows and columns are set, because the border grids
                // are sized from the same row and column counts.
                rTable = this.setRSTableLines(table, rTable, rowsIndex, totCol);
                rsTableBody = rTable;
            }
            return rsTableBody;
        }
        
        /// <summary>
        /// Builds one row for each HTML row and one cell for each HTML cell. Every cell spans one
        /// row and one column, so no spanning information from the HTML is carried over.
        /// </summary>
        private RSTableRows getRSTableRows(SimplifiedHTMLTable table) {
            RSTableRows rows = RSTableRows.EMPTY;
            RSTableCells cells = RSTableCells.EMPTY;
            int rsTableBody;
            int rowsIdx;
            RSCell cell;
            SimplifiedHTMLNode content;
            for (rsTableBody = 0; (rsTableBody < table.getCells().size()); rsTableBody++) {
                for (rowsIdx = 0; (rowsIdx < table.getCells().get(rsTableBody).size()); rowsIdx++) {
                    // Each cell starts as top-aligned and transparent with empty content, and
                    // these values stay unless the HTML cell's style or content overrides them.
                    cell = RSCell.create(RSVAlign.createTop(), Color.createTransparent(), RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY, RSContentElems.EMPTY));
                    if ((table.getCells().get(rsTableBody).get(rowsIdx).tryGetStyle() != null)) {
                        cell = this.setRSCell(table, cell, rsTableBody, rowsIdx);
                    }
                    content = table.getCells().get(rsTableBody).get(rowsIdx).tryGetContent();
                    if ((content != null)) {
                        // Cell content is converted with the same routine as the top-level node,
                        // so tables nested inside cells are handled recursively.
                        cell = cell.setContent(this.getRSContentExceptColWidths(content));
                    }
                    cells = cells.add(RSTableCell.create(1, 1, cell));
                }
                // HTML rows with no cells add no row, and the cell list is then reset for the next
                // HTML row.
                if ((cells.size() != 0)) {
                    rows = rows.add(RSTableRow.create(cells));
                }
                cells = RSTableCells.EMPTY;
            }
            RSTableRows rTableRows = rows;
            return rTableRows;
        }
        
        /// <summary>
        /// Horizontal borders form (rowCount + 1) lines of colCount segments, and vertical borders
        /// form rowCount lines of (colCount + 1) segments. For example, 2 rows by 3 columns give
        /// 3×3 horizontal and 2×4 vertical entries.
        /// </summary>
        private RSTable setRSTableLines(SimplifiedHTMLTable table, RSTable rTable, int rowCount, int colCount) {
            rTable = rTable.setHorizBorders(this.setHorizBorder(rowCount, colCount, table.getStyle()));
            rTable = rTable.setVertBorders(this.setVertBorder(rowCount, colCount, table.getStyle()));
            int rowsIdx;
            int colIdx;
            SimplifiedHTMLTableCellStyle cellStyle;
            // Visits cells row by row and left to right. This order decides which cell's values
            // win on a border line shared by two cells.
            for (rowsIdx = 0; (rowsIdx < rowCount); rowsIdx++) {
                for (colIdx = 0; (colIdx < colCount); colIdx++) {
                    // Reads the HTML cell at the same row and column position as the report cell.
                    cellStyle = table.getCells().get(rowsIdx).get(colIdx).tryGetStyle();
                    if ((cellStyle != null)) {
                        rTable = this.setRSCellLines(cellStyle, rTable, rowsIdx, colIdx);
                    }
                }
            }
            RSTable rSTable = rTable;
            return rSTable;
        }
        
        /// <summary>
        /// The horizontal edges are applied before the vertical ones. The two touch different
        /// grids, so their order does not change the result.
        /// </summary>
        private RSTable setRSCellLines(SimplifiedHTMLTableCellStyle cellStyle, RSTable rs, int r, int c) {
            SimplifiedTableBorderCSS border = cellStyle.tryGetBorder();
            if ((border != null)) {
                rs = this.setRShorizBorders(rs, r, c, border);
                rs = this.setRSvertBorders(rs, r, c, border);
            }
            RSTable rSTable = rs;
            return rSTable;
        }
        
        /// <summary>
        /// The left edge of cell (r, c) is vertical entry c in row r, and the right edge is entry c
        /// + 1. Because cells run left to right, the left edge of cell c + 1 is applied after the
        /// right edge of cell c and overrides it on that shared line.
        /// </summary>
        private RSTable setRSvertBorders(RSTable rs, int r, int c, SimplifiedTableBorderCSS border) {
            SimplifiedTableBorderCSSStyle left = border.tryGetLeft();
            RSBorderLinesArray rrr;
            RSBorderLines @is;
            RSBorderLine srb;
            Color colorLeft;
            Length thickTop;
            LineStyle lineStyl;
            if ((left != null)) {
                rrr = rs.getVertBorders();
                // Each field is set only when the CSS gives it, so a missing color, width or style
                // keeps the value already stored in the grid.
                @is = rrr.get(r);
                srb = @is.get(c);
                colorLeft = left.tryGetColor();
                if ((colorLeft != null)) {
                    srb = srb.setColor(colorLeft);
                }
                thickTop = left.tryGetWidth();
                if ((thickTop != null)) {
                    // A width of zero is turned into one point by checkWidth and does not remove
                    // the line.
                    srb = srb.setThickness(this.checkWidth(thickTop));
                }
                lineStyl = left.tryGetStyle();
                if ((lineStyl != null)) {
                    srb = srb.setLineStyle(lineStyl);
                }
                // The updated segment is written back into its line, the line into the grid, and
                // the grid into the table, since each level is returned and not changed in place.
                @is = @is.put(c, srb);
                rrr = rrr.put(r, @is);
                rs = rs.setVertBorders(rrr);
            }
            SimplifiedTableBorderCSSStyle right = border.tryGetRight();
            Color colourRight;
            Length thickBot;
            LineStyle lineStyleB;
            if ((right != null)) {
                rrr = rs.getVertBorders();
                @is = rrr.get(r);
                // The right edge uses index c + 1, which stays in range because each vertical line
                // holds colCount + 1 entries.
                srb = @is.get((c + 1));
                colourRight = right.tryGetColor();
                if ((colourRight != null)) {
                    srb = srb.setColor(colourRight);
                }
                thickBot = right.tryGetWidth();
                if ((thickBot != null)) {
                    srb = srb.setThickness(this.checkWidth(thickBot));
                }
                lineStyleB = right.tryGetStyle();
                if ((lineStyleB != null)) {
                    srb = srb.setLineStyle(lineStyleB);
                }
                @is = @is.put((c + 1), srb);
                rrr = rrr.put(r, @is);
                rs = rs.setVertBorders(rrr);
            }
            RSTable rSTable = rs;
            return rSTable;
        }
        
        /// <summary>
        /// The bottom edge of row r is horizontal line r + 1, and the top edge is line r. Bottom is
        /// applied before top, and rows run downward, so the top edge of row r + 1 overrides the
        /// bottom edge of row r later on.
        /// </summary>
        private RSTable setRShorizBorders(RSTable rs, int r, int c, SimplifiedTableBorderCSS border) {
            SimplifiedTableBorderCSSStyle bottom = border.tryGetBottom();
            RSBorderLinesArray rrr;
            RSBorderLines @is;
            RSBorderLine srb;
            Color colour;
            Length thick;
            LineStyle lineSty;
            if ((bottom != null)) {
                rrr = rs.getHorizBorders();
                // Line r + 1 exists for every row, because the grid holds rowCount + 1 lines.
                @is = rrr.get((r + 1));
                srb = @is.get(c);
                colour = bottom.tryGetColor();
                if ((colour != null)) {
                    srb = srb.setColor(colour);
                }
                thick = bottom.tryGetWidth();
                if ((thick != null)) {
                    srb = srb.setThickness(this.checkWidth(thick));
                }
                lineSty = bottom.tryGetStyle();
                if ((lineSty != null)) {
                    srb = srb.setLineStyle(lineSty);
                }
                @is = @is.put(c, srb);
                rrr = rrr.put((r + 1), @is);
                rs = rs.setHorizBorders(rrr);
            }
            SimplifiedTableBorderCSSStyle top = border.tryGetTop();
            Color col;
            Length thickT;
            LineStyle lineStyle;
            if ((top != null)) {
                rrr = rs.getHorizBorders();
                @is = rrr.get(r);
                srb = @is.get(c);
                col = top.tryGetColor();
                if ((col != null)) {
                    srb = srb.setColor(col);
                }
                thickT = top.tryGetWidth();
                if ((thickT != null)) {
                    srb = srb.setThickness(this.checkWidth(thickT));
                }
                lineStyle = top.tryGetStyle();
                if ((lineStyle != null)) {
                    srb = srb.setLineStyle(lineStyle);
                }
                @is = @is.put(c, srb);
                rrr = rrr.put(r, @is);
                rs = rs.setHorizBorders(rrr);
            }
            RSTable rSTable = rs;
            return rSTable;
        }
        
        /// <summary>
        /// The caller has already checked that the style is non-null, and this method checks it
        /// again. Only the background color and the vertical alignment are taken from it.
        /// </summary>
        private RSCell setRSCell(SimplifiedHTMLTable table, RSCell cell, int r, int c) {
            SimplifiedHTMLTableCellStyle style = table.getCells().get(r).get(c).tryGetStyle();
            Color bkgC;
            RSVAlign vAlign;
            if ((style != null)) {
                bkgC = style.tryGetBgColor();
                if ((bkgC != null)) {
                    cell = cell.setBgColor(bkgC);
                }
                vAlign = style.tryGetVAlign();
                if ((vAlign != null)) {
                    cell = cell.setVAlign(vAlign);
                }
            }
            RSCell rSCell = cell;
            return rSCell;
        }
        
        /// <summary>
        /// Serves both as the starting table for conversion and as the result for tables with no
        /// rows: left-aligned, zero indent, zero margins, and empty borders, columns and rows.
        /// </summary>
        private RSTable getDefaultRSTable() {
            RSTable rSDefaultRSTableTable = RSTable.create(RSHAlign.createLeft(), LengthHelper.createZero(), RSMargin.create(LengthHelper.createCm(0), LengthHelper.createCm(0), LengthHelper.createCm(0), LengthHelper.createCm(0)), RSBorderLinesArray.EMPTY, RSBorderLinesArray.EMPTY, RSTableCols.EMPTY, RSTableRows.EMPTY, false);
            return rSDefaultRSTableTable;
        }
        
        private RSBorderLinesArray setHorizBorder(int rc, int cc, SimplifiedHTMLTableStyle styl) {
            RSBorderLinesArray rSBorderLinesArrayA = RSBorderLinesArray.EMPTY;
            // This unmodified default is kept apart from the adjusted copy below, because the
            // inner lines need it.
            RSBorderLine defaultRSBorderLineTable = RSBorderLine.create(LineStyle.createNone(), LengthHelper.createPt(1), ColorResources.BLACK);
            RSBorderLine defaultRSBorderLineA = defaultRSBorderLineTable;
            SimplifiedTableBorderCSSStyle borderOrNull = styl.tryGetBorder();
            defaultRSBorderLineA = this.setHorizBorderA(defaultRSBorderLineA, borderOrNull);
            RSBorderLines cells = RSBorderLines.EMPTY;
            int idx;
            for (idx = 0; (idx < cc); idx++) {
                cells = cells.add(defaultRSBorderLineA);
            }
            rSBorderLinesArrayA = rSBorderLinesArrayA.add(cells);
            int rowIdx;
            int colIdx;
            for (rowIdx = 1; (rowIdx < rc); rowIdx++) {
                cells = RSBorderLines.EMPTY;
                for (colIdx = 0; (colIdx < cc); colIdx++) {
                    cells = cells.add(defaultRSBorderLineTable);
                }
                rSBorderLinesArrayA = rSBorderLinesArrayA.add(cells);
            }
            // The bottom outer line is added after the loop, which brings the total to rc + 1
            // lines.
            cells = RSBorderLines.EMPTY;
            int idc;
            for (idc = 0; (idc < cc); idc++) {
                cells = cells.add(defaultRSBorderLineA);
            }
            rSBorderLinesArrayA = rSBorderLinesArrayA.add(cells);
            RSBorderLinesArray rSBorderLinesArray = rSBorderLinesArrayA;
            return rSBorderLinesArray;
        }
        
        /// <summary>
        /// Merges the table-level border CSS into a default line. feed records whether a width was
        /// given, because the line-style rule below depends on it.
        /// </summary>
        private RSBorderLine setHorizBorderA(RSBorderLine defaultRSBorderLineTable, SimplifiedTableBorderCSSStyle borderOrNull) {
            bool feed = false;
            Color colour;
            Length thick;
            LineStyle lineStyle;
            LineStyle lss;
            if ((borderOrNull != null)) {
                colour = borderOrNull.tryGetColor();
                if ((colour != null)) {
                    defaultRSBorderLineTable = defaultRSBorderLineTable.setColor(colour);
                }
                thick = borderOrNull.tryGetWidth();
                if ((thick != null)) {
                    defaultRSBorderLineTable = defaultRSBorderLineTable.setThickness(this.checkWidth(thick));
                    feed = true;
                }
                lineStyle = borderOrNull.tryGetStyle();
                if ((lineStyle != null)) {
                    defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(lineStyle);
                    lss = defaultRSBorderLineTable.getLineStyle();
                    // When a style is given together with a width of more than zero points, the
                    // line becomes solid whatever the given style is. For example, "none 2pt" and
                    // "dotted 1pt" both become solid. The check uses the width before checkWidth
                    // is applied, so a zero width keeps the given style at 1 pt.
                    if (lss.isNone()) {
                        if ((feed && (LengthHelper.calcPt(thick) > 0))) {
                            defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
                        }
                    }
                    else if (lss.isSolid()) {
                        if ((feed && (LengthHelper.calcPt(thick) > 0))) {
                            defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
                        }
                    }
                    else if (lss.isDotted()) {
                        if ((feed && (LengthHelper.calcPt(thick) > 0))) {
                            defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
                        }
                    }
                    else if (lss.isDashed()) {
                        if ((feed && (LengthHelper.calcPt(thick) > 0))) {
                            defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
                        }
                    }
                    else if (lss.isDotdash()) {
                        if ((feed && (LengthHelper.calcPt(thick) > 0))) {
                            defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
                        }
                    }
                    else {
                        // Line styles other than the five handled kinds abort the conversion.
                        throw Err.errM(lss);
                    }
                }
            }
            RSBorderLine rSBorderLine = defaultRSBorderLineTable;
            return rSBorderLine;
        }
        
        /// <summary>
        /// Each of the rc rows gets cc + 1 entries. The first and last are the table's outer left
        /// and right edges, which carry the table border, and the ones between are plain inner
        /// lines. For example, cc = 3 gives outer, inner, inner, outer.
        /// </summary>
        private RSBorderLinesArray setVertBorder(int rc, int cc, SimplifiedHTMLTableStyle styl) {
            RSBorderLinesArray rSBorderLinesArrayA = RSBorderLinesArray.EMPTY;
            RSBorderLine defaultRSBorderLineTable = RSBorderLine.create(LineStyle.createNone(), LengthHelper.createPt(1), ColorResources.BLACK);
            RSBorderLine defaultRSBorderLineA = defaultRSBorderLineTable;
            SimplifiedTableBorderCSSStyle borderOrNull = styl.tryGetBorder();
            defaultRSBorderLineA = this.setVertBorderA(defaultRSBorderLineA, borderOrNull);
            int rowIdx;
            RSBorderLines cells;
            int colIdx;
            for (rowIdx = 0; (rowIdx < rc); rowIdx++) {
                cells = RSBorderLines.EMPTY;
                cells = cells.add(defaultRSBorderLineA);
                // The loop starts at 1 and produces cc − 1 inner entries, which together with the
                // two outer ones gives cc + 1.
                for (colIdx = 1; (colIdx < cc); colIdx++) {
                    cells = cells.add(defaultRSBorderLineTable);
                }
                cells = cells.add(defaultRSBorderLineA);
                rSBorderLinesArrayA = rSBorderLinesArrayA.add(cells);
            }
            RSBorderLinesArray rSBorderLinesArray = rSBorderLinesArrayA;
            return rSBorderLinesArray;
        }
        
        /// <summary>
        /// Follows the same rules as setHorizBorderA: color and width are taken when given, and any
        /// given style is changed to solid when the raw width is above zero points.
        /// </summary>
        private RSBorderLine setVertBorderA(RSBorderLine defaultRSBorderLineTable, SimplifiedTableBorderCSSStyle borderOrNull) {
            bool feed = false;
            Color colour;
            Length thick;
            LineStyle lineStyle;
            LineStyle lss;
            if ((borderOrNull != null)) {
                colour = borderOrNull.tryGetColor();
                if ((colour != null)) {
                    defaultRSBorderLineTable = defaultRSBorderLineTable.setColor(colour);
                }
                thick = borderOrNull.tryGetWidth();
                if ((thick != null)) {
                    defaultRSBorderLineTable = defaultRSBorderLineTable.setThickness(this.checkWidth(thick));
                    feed = true;
                }
                lineStyle = borderOrNull.tryGetStyle();
                if ((lineStyle != null)) {
                    defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(lineStyle);
                    lss = defaultRSBorderLineTable.getLineStyle();
                    if (lss.isNone()) {
                        if ((feed && (LengthHelper.calcPt(thick) > 0))) {
                            defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
                        }
                    }
                    else if (lss.isSolid()) {
                        if ((feed && (LengthHelper.calcPt(thick) > 0))) {
                            defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
                        }
                    }
                    else if (lss.isDotted()) {
                        if ((feed && (LengthHelper.calcPt(thick) > 0))) {
                            defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
                        }
                    }
                    else if (lss.isDashed()) {
                        if ((feed && (LengthHelper.calcPt(thick) > 0))) {
                            defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
                        }
                    }
                    else if (lss.isDotdash()) {
                        if ((feed && (LengthHelper.calcPt(thick) > 0))) {
                            defaultRSBorderLineTable = defaultRSBorderLineTable.setLineStyle(LineStyle.createSolid());
                        }
                    }
                    else {
                        throw Err.errM(lss);
                    }
                }
            }
            RSBorderLine rSBorderLine = defaultRSBorderLineTable;
            return rSBorderLine;
        }
        
        /// <summary>
        /// Only a width of exactly zero points is replaced, and it becomes one point. Any other
        /// value, a negative one included, is returned unchanged.
        /// </summary>
        private Length checkWidth(Length length) {
            Length a;
            if ((LengthHelper.calcPt(length) == 0)) {
                a = LengthHelper.createPt(1);
            }
            else {
                a = length;
            }
            return a;
        }
    }
}
