/*
 * Decides whether a line position in the report lies after a caret. A caret in a page header or
 * footer is judged by page number alone. A caret in the main content is compared by walking its
 * content pointer edge by edge while stepping into the matching nesting level of the line pointer:
 * element position, then grid, table or iteration rows and columns, then the cell's own line
 * pointer. When the content pointer runs out, the caret's suffix settles the tie inside the
 * innermost element, down to paragraph, element and character positions. Each level is a three-way
 * compare that descends only on a tie, and unknown variants throw.
 */
namespace elmevio.sybelia.pbreaks {
    using elmevio.sybelia.data;
    using ocean.common;
    using elmevio.reportschema.document;
    using elmevio.reportschema.selAndPtrs;
    using elmevio.odl.intf.types.datatypes;
    using elmevio.sybelia.intf.types;
    using elmevio.sybelia.common;
    using elmevio.reportschema;


    public class PBreaksCaretComparator {

        /// <summary>
        /// The caret's prefix kind picks the rule; only a main-content caret uses the line pointer,
        /// while headers and footers compare by page.
        /// </summary>
        public static bool isAfter(RSLinePtr ptr, int pageNo, RSCaret caret) {
            ReportElemPtr kind = caret.getPrefix().getKind();
            bool result;
            if (kind.isMainContent()) {
                result = isAfter(ptr, caret.getPrefix().getPtr(), caret.getSufix());
            }
            else if (kind.isFooter()) {
                result = isAfter(pageNo, kind.asFooter());
            }
            else if (kind.isHeader()) {
                result = isAfter(pageNo, kind.asHeader());
            }
            else {
                throw Err.errM(kind);
            }
            return result;
        }
        
        /// <summary>
        /// Each call consumes one edge of the content pointer, and element positions decide first.
        /// E.g. a line at element 4 against an edge at element 2 is after; at element 1 it is not.
        /// On equal positions the line's kind picks how to go down one level, and the tail of the
        /// pointer is passed on for the next level. A before-elem line sits in front of the element
        /// holding the caret, so it is not after.
        /// </summary>
        public static bool isAfter(RSLinePtr ptr, RSContentPtr contPtr, RSCaretPtr sufix) {
            bool result;
            if (contPtr.size() == 0) {
                result = isAfter(ptr, sufix);
            }
            else {
                RSContentEdge edge = contPtr.@get(0);
                if (ptr.getPos() > edge.getPos()) {
                    result = true;
                }
                else if (ptr.getPos() < edge.getPos()) {
                    result = false;
                }
                else {
                    LineType line = ptr.getLine();
                    RSContentElemEdge elemEdge = edge.getElemEdge();
                    RSContentPtr tail = contPtr.@remove(0);
                    if (line.isBeforeElem()) {
                        result = false;
                    }
                    else if (line.isGridLine()) {
                        result = isGridAfterCaret(line.asGridLine(), elemEdge, tail, sufix);
                    }
                    else if (line.isTableLine()) {
                        result = isTableAfterCaret(line.asTableLine(), elemEdge, tail, sufix);
                    }
                    else if (line.isIterLine()) {
                        result = isIterAfterCaret(line.asIterLine(), elemEdge, tail, sufix);
                    }
                    else {
                        throw SybeliaErr.err();
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// The iteration edge gives an item row. Later items are after and earlier items are not;
        /// the same item recurses with the line pointer held inside that item.
        /// </summary>
        private static bool isIterAfterCaret(IterLinePtr line, RSContentElemEdge elemEdge, RSContentPtr tail, RSCaretPtr sufix) {
            RSIterEdge iterEdge = tryGetIter(elemEdge);
            Err.errN(iterEdge);
            int row = getGridRow(iterEdge);
            bool result;
            if (line.getItem() > row) {
                result = true;
            }
            else if (line.getItem() < row) {
                result = false;
            }
            else {
                result = isAfter(line.getPos(), tail, sufix);
            }
            return result;
        }
        
        /// <summary>
        /// Only a detail row needs the column and the deeper pointer. A caret in the grid header
        /// row makes every line of the grid count as after, and one in the grid footer makes none
        /// count. Page header and footer rows compare by row alone.
        /// </summary>
        private static bool isGridAfterCaret(RowLinePtr linePtr, RSContentElemEdge elemEdge, RSContentPtr tail, RSCaretPtr sufix) {
            RSGridEdge gridEdge = tryGetGrid(elemEdge);
            Err.errN(gridEdge);
            RSIterEdge rowEdge = gridEdge.getRow();
            int col = gridEdge.getCol();
            bool result;
            if (rowEdge.isDetail()) {
                int detailRow = rowEdge.asDetail();
                result = isAfter(linePtr, detailRow, col, tail, sufix);
            }
            else if (rowEdge.isHeader()) {
                result = true;
            }
            else if (rowEdge.isPageHeader()) {
                result = isAfterPageHF(linePtr, rowEdge.asPageHeader());
            }
            else if (rowEdge.isFooter()) {
                result = false;
            }
            else if (rowEdge.isPageFooter()) {
                result = isAfterPageHF(linePtr, rowEdge.asPageFooter());
            }
            else {
                throw Err.errM(rowEdge);
            }
            return result;
        }
        
        /// <summary>
        /// A line inside the row itself counts as after, while a line positioned before a row
        /// counts only if that row is later. With row 2: inside row 2 gives true, before row 2
        /// gives false, before row 3 gives true.
        /// </summary>
        private static bool isAfterPageHF(RowLinePtr linePtr, int pageHeaderRow) {
            bool result;
            if (linePtr.isInsideRow()) {
                result = linePtr.asInsideRow().getRow() >= pageHeaderRow;
            }
            else if (linePtr.isBeforeRow()) {
                result = linePtr.asBeforeRow() > pageHeaderRow;
            }
            else {
                throw Err.errM(linePtr);
            }
            return result;
        }
        
        private static bool isAfterEqualRow(RowLinePtr linePtr, int rowIx) {
            int row;
            if (linePtr.isInsideRow()) {
                row = linePtr.asInsideRow().getRow();
            }
            else if (linePtr.isBeforeRow()) {
                row = linePtr.asBeforeRow();
            }
            else {
                throw Err.errM(linePtr);
            }
            bool result = row >= rowIx;
            return result;
        }
        
        /// <summary>
        /// A table edge gives a plain row and column, so it goes straight to the shared row
        /// comparison.
        /// </summary>
        private static bool isTableAfterCaret(RowLinePtr linePtr, RSContentElemEdge elemEdge, RSContentPtr tail, RSCaretPtr sufix) {
            RSTableEdge tableEdge = tryGetTable(elemEdge);
            Err.errN(tableEdge);
            int row = tableEdge.getRow();
            int col = tableEdge.getCol();
            bool result = isAfter(linePtr, row, col, tail, sufix);
            return result;
        }
        
        /// <summary>
        /// Rows compare first; on the same row, the line's entry for the caret's column decides. A
        /// column entry holding a line pointer recurses with the tail, and an entry with no line
        /// counts as after. A line before a row is after only if that row is later than the
        /// caret's: with edgeRow 3, before row 3 gives false and before row 4 gives true.
        /// </summary>
        private static bool isAfter(RowLinePtr linePtr, int edgeRow, int edgeCol, RSContentPtr tail, RSCaretPtr sufix) {
            bool result;
            if (linePtr.isInsideRow()) {
                InsideRowPtr insideRow = linePtr.asInsideRow();
                int row = insideRow.getRow();
                if (row > edgeRow) {
                    result = true;
                }
                else if (row < edgeRow) {
                    result = false;
                }
                else {
                    RSLinePtrOption option = insideRow.getCols().@get(edgeCol);
                    if (option.isLine()) {
                        result = isAfter(option.asLine(), tail, sufix);
                    }
                    else if (option.isNone()) {
                        result = true;
                    }
                    else {
                        throw Err.errM(option);
                    }
                }
            }
            else if (linePtr.isBeforeRow()) {
                result = linePtr.asBeforeRow() > edgeRow;
            }
            else {
                throw Err.errM(linePtr);
            }
            return result;
        }
        
        /// <summary>
        /// Compares within one element once the content path is used up. A caret before the element
        /// puts every real line after it; a caret after the element puts none after it. For a caret
        /// inside a paragraph, a paragraph line compares by paragraph positions, while a grid,
        /// iteration or table line is logged through Err.info and treated as after.
        /// </summary>
        private static bool isAfter(LineType ptr, RSCaretElemPtr cur) {
            bool result;
            if (cur.isBeforeElem()) {
                if (ptr.isBeforeElem()) {
                    result = false;
                }
                else if (ptr.isGridLine() || ptr.isIterLine() || ptr.isPar() || ptr.isTableLine()) {
                    result = true;
                }
                else {
                    throw SybeliaErr.err();
                }
            }
            else if (cur.isAfterElem()) {
                result = false;
            }
            else if (cur.isPar()) {
                if (ptr.isBeforeElem()) {
                    result = false;
                }
                else if (ptr.isPar()) {
                    result = isAfter(ptr.asPar(), cur.asPar());
                }
                else if (ptr.isGridLine() || ptr.isIterLine() || ptr.isTableLine()) {
                    Err.info((("Somethig's wrong: " + ptr) + "\n") + cur);
                    result = true;
                }
                else {
                    throw SybeliaErr.err();
                }
            }
            else {
                throw SybeliaErr.err();
            }
            return result;
        }
        
        /// <summary>
        /// A caret at the paragraph end has no line after it within this paragraph. Otherwise
        /// paragraph positions compare first and the element pointer breaks ties.
        /// </summary>
        private static bool isAfter(ParLinePtr ptr, RSCaretParPtr cur) {
            bool result;
            if (cur.isParEnd()) {
                result = false;
            }
            else if (cur.isInside()) {
                if (ptr.getParPos() > cur.asInside().getParPos()) {
                    result = true;
                }
                else if (ptr.getParPos() < cur.asInside().getParPos()) {
                    result = false;
                }
                else {
                    result = isAfter(ptr.getElemPos(), cur.asInside().getParElemPtr());
                }
            }
            else {
                throw SybeliaErr.err();
            }
            return result;
        }
        
        /// <summary>
        /// With a caret on the left side of a non-text element, any text line is after, and a
        /// non-text line is after only when its asOther value is above 0. On the right side nothing
        /// is after. For a caret in text, only the line's starting character matters, and a
        /// non-text line there throws.
        /// </summary>
        private static bool isAfter(ParLineElemPtr ptr, RSParElemPtr cur) {
            bool result;
            if (cur.isOther()) {
                Side side = cur.asOther();
                if (side.isLeft()) {
                    if (ptr.isText()) {
                        result = true;
                    }
                    else if (ptr.isOther()) {
                        result = ptr.asOther() > 0;
                    }
                    else {
                        throw Err.errM(ptr);
                    }
                }
                else if (side.isRight()) {
                    result = false;
                }
                else {
                    throw SybeliaErr.err();
                }
            }
            else if (cur.isTextPos()) {
                RSParTextPtr textPtr = cur.asTextPos();
                int charPos = textPtr.getCharPos();
                Side side = textPtr.getSide();
                // On either side of a character the caret stays on the line holding that
                // character, so the bound is the same. With charPos 5, text from 6 counts as after.
                if (!side.isRight() && !side.isLeft()) {
                    throw SybeliaErr.err();
                }
                if (ptr.isText()) {
                    result = ptr.asText() > charPos;
                }
                else if (ptr.isOther()) {
                    throw Err.err();
                }
                else {
                    throw Err.errM(ptr);
                }
            }
            else {
                throw SybeliaErr.err();
            }
            return result;
        }
        
        /// <summary>
        /// A normal header carries a page number: a line on page 4 is after a caret in the page-3
        /// header, and one on page 3 is not. A first-page caret puts every page after it; a
        /// last-page caret puts none.
        /// </summary>
        private static bool isAfter(int pageNo, HeadersPtr kind) {
            bool result;
            if (kind.isNormal()) {
                result = pageNo > kind.asNormal();
            }
            else if (kind.isFirstPage()) {
                result = true;
            }
            else if (kind.isLastPage()) {
                result = false;
            }
            else {
                throw Err.errM(kind);
            }
            return result;
        }
        
        /// <summary>
        /// An empty-content caret makes every line count as after. Otherwise line and caret
        /// positions compare, and on a tie the line kind is matched against the caret's element
        /// pointer.
        /// </summary>
        private static bool isAfter(RSLinePtr ptr, RSCaretPtr cur) {
            bool result;
            if (cur.isEmptyContent()) {
                result = true;
            }
            else if (cur.isInside()) {
                if (ptr.getPos() > cur.asInside().getPos()) {
                    result = true;
                }
                else if (ptr.getPos() < cur.asInside().getPos()) {
                    result = false;
                }
                else {
                    result = isAfter(ptr.getLine(), cur.asInside().getElemPtr());
                }
            }
            else {
                throw SybeliaErr.err();
            }
            return result;
        }
        
        /// <summary>
        /// Every iteration edge kind carries a row number, so this flattens them to an int for the
        /// item comparison.
        /// </summary>
        private static int getGridRow(RSIterEdge edge) {
            int row;
            if (edge.isDetail()) {
                row = edge.asDetail();
            }
            else if (edge.isFooter()) {
                row = edge.asFooter();
            }
            else if (edge.isHeader()) {
                row = edge.asHeader();
            }
            else if (edge.isPageHeader()) {
                row = edge.asPageHeader();
            }
            else if (edge.isPageFooter()) {
                row = edge.asPageFooter();
            }
            else {
                throw SybeliaErr.err();
            }
            return row;
        }
        
        private static int getRowIx(RowLinePtr linePtr) {
            int row;
            if (linePtr.isInsideRow()) {
                row = linePtr.asInsideRow().getRow();
            }
            else if (linePtr.isBeforeRow()) {
                row = linePtr.asBeforeRow();
            }
            else {
                throw SybeliaErr.err();
            }
            return row;
        }
        
        /// <summary>
        /// These lookups return the edge when it is the wanted kind, null for either of the other
        /// two known kinds, and throw for anything else; callers pass the result to Err.errN before
        /// use.
        /// </summary>
        private static RSGridEdge tryGetGrid(RSContentElemEdge elemEdge) {
            RSGridEdge result;
            if (elemEdge.isTable() || elemEdge.isIter()) {
                result = null;
            }
            else if (elemEdge.isGrid()) {
                result = elemEdge.asGrid();
            }
            else {
                throw Err.errM(elemEdge);
            }
            return result;
        }
        
        private static RSIterEdge tryGetIter(RSContentElemEdge elemEdge) {
            RSIterEdge result;
            if (elemEdge.isTable() || elemEdge.isGrid()) {
                result = null;
            }
            else if (elemEdge.isIter()) {
                result = elemEdge.asIter();
            }
            else {
                throw Err.errM(elemEdge);
            }
            return result;
        }
        
        private static RSTableEdge tryGetTable(RSContentElemEdge elemEdge) {
            RSTableEdge result;
            if (elemEdge.isGrid() || elemEdge.isIter()) {
                result = null;
            }
            else if (elemEdge.isTable()) {
                result = elemEdge.asTable();
            }
            else {
                throw Err.errM(elemEdge);
            }
            return result;
        }

        public PBreaksCaretComparator() {
        }

    }

}
