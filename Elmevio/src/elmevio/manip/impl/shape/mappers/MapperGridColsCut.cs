/*
 * Removes a range of grid columns from one element and remaps page-break line pointers and carets
 * to match. tryMap passes the pointer to MappingWalker.map with a ToplevelMapper that calls back
 * into mapToplevel, which rewrites grid lines at pos through removeCols. map finds each caret's
 * edge for the element through ContextHelper and moves it. A caret whose column is removed is
 * placed at the start of a neighbouring cell, and getEdgeContent reads that cell's content from
 * the grid captured at construction. The fields never change after the constructor.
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

namespace elmevio.manip.impl.shape.mappers {
    /// <summary>
    /// Removes grid columns ixCB through ixCE, inclusive, from the element at pos. Page breaks and
    /// any caret inside the removed range follow the cut. grid is read as it was before the cut.
    /// </summary>
    [JavaInterfaces("1;elmevio/manip/impl/shape/intf/AllMapper;")]
    public class MapperGridColsCut : AllMapper {
        
        /// <summary>
        /// Content holding the grid; the prefix for a relocated caret is built from it.
        /// </summary>
        readonly RSReportContPtr context;
        
        /// <summary>
        /// Index of the grid within context, compared with each break's position.
        /// </summary>
        readonly int pos;
        
        /// <summary>
        /// First removed column, inclusive.
        /// </summary>
        readonly int ixCB;
        
        /// <summary>
        /// Last removed column, inclusive; the cut width is ixCE - ixCB + 1.
        /// </summary>
        readonly int ixCE;
        
        readonly int colCount;
        
        /// <summary>
        /// Pre-cut grid, so getEdgeContent can use old column indexes.
        /// </summary>
        readonly RSGrid grid;
        
        public MapperGridColsCut(RSReportContPtr context, int pos, RSGrid grid, int ixCB, int ixCE, int colCount) {
            this.context = context;
            this.pos = pos;
            this.ixCB = ixCB;
            this.ixCE = ixCE;
            this.colCount = colCount;
            this.grid = grid;
        }
        
        public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull) {
            RSLinePtr result = MappingWalker.map(pBrOrNull, this.context, new ToplevelMapper(this));
            return result;
        }
        
        private RSLinePtr mapToplevel(RSLinePtr pBr) {
            RSLinePtr result;
            // Breaks at other positions belong to other elements and keep their lines.
            if (pBr.getPos() != this.pos) {
                result = pBr;
            } else {
                LineType lP = pBr.getLine();
                // A break before the element is not inside any column.
                if (lP.isBeforeElem()) {
                    result = pBr;
                } else if (lP.isTableLine() || lP.isIterLine() || lP.isPar()) {
                    // A table, iteration or paragraph line at the grid's position is an internal
                    // error, while an unknown line kind means the schema is inconsistent.
                    throw ManipErrors.internalError();
                } else if (lP.isGridLine()) {
                    RowLinePtr lPtr = removeCols(lP.asGridLine(), this.ixCB, this.ixCE);
                    result = pBr.setLine(LineType.createGridLine(lPtr));
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return result;
        }
        
        /// <summary>
        /// Static because the result depends only on the arguments.
        /// </summary>
        private static RowLinePtr removeCols(RowLinePtr ptr, int fstCol, int lastCol) {
            RowLinePtr result;
            if (ptr.isInsideRow()) {
                InsideRowPtr insideP = ptr.asInsideRow();
                RSLinePtrOptions cols = insideP.getCols();
                {
                    // Each removal shifts the rest left, so the same index is removed repeatedly.
                    // A cut of columns 2..4 removes index 2 three times.
                    int i = fstCol;
                    // The loop runs lastCol - fstCol + 1 times; when lastCol is below fstCol
                    // nothing is removed.
                    for (; i <= lastCol; ++i) {
                        cols = cols.remove(fstCol);
                    }
                }
                result = RowLinePtr.createInsideRow(insideP.setCols(cols));
            } else if (ptr.isBeforeRow()) {
                // A break before the row has no column options to cut.
                result = ptr;
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }
        
        public virtual RSCaret map(RSCaret caret) {
            RSCaret result;
            {
                RSReportContPtr prefix = caret.getPrefix();
                RSContentElemPtr elemKind = RSContentElemPtr.create(this.context, this.pos);
                RSContentEdge contEdge = ContextHelper.tryGetEdge(prefix, elemKind);
                RSCaret mapped;
                // The caret's prefix does not pass through this element, so it is left alone.
                if (contEdge == null) {
                    mapped = caret;
                } else if (contEdge.getElemEdge().isGrid()) {
                    RSGridEdge gridEdge = contEdge.getElemEdge().asGrid();
                    int edgeCol = gridEdge.getCol();
                    // A caret in a removed column moves to the start of a neighbouring cell.
                    // Normally that is the column to the left, ixCB - 1. When the cut starts at 0
                    // it goes to column 0. Carets before the range stay; carets after it shift left by the cut width.
                    if (edgeCol >= this.ixCB && edgeCol <= this.ixCE) {
                        int ix;
                        if (this.ixCB == 0) {
                            ix = 0;
                        } else {
                            ix = this.ixCB - 1;
                        }
                        gridEdge = gridEdge.setCol(ix);
                        // The row edge decides whether getEdgeContent reads detail, header, page
                        // header, page footer or footer content.
                        RSContent content = this.getEdgeContent(gridEdge.getRow());
                        // The suffix is reset because the old position inside a removed cell has
                        // no counterpart.
                        caret = caret.setSufix(CaretHelper.createSuffixAtBeginOfContent(content));
                        // The prefix is rebuilt from context plus the new edge instead of being
                        // edited, since the old path ran through a removed column.
                        caret = caret.setPrefix(ContextHelper.addEdge(this.context, contEdge.setElemEdge(RSContentElemEdge.createGrid(gridEdge))));
                    } else if (edgeCol > this.ixCE) {
                        // Cutting columns 2..4 removes three, so a caret in column 6 moves to
                        // column 3.
                        gridEdge = gridEdge.setCol(edgeCol - (this.ixCE - this.ixCB + 1));
                        caret = caret.setPrefix(ContextHelper.setElemEdge(prefix, elemKind, contEdge.setElemEdge(RSContentElemEdge.createGrid(gridEdge))));
                    }
                    mapped = caret;
                } else {
                    // A grid position carrying an iteration or table edge is an internal error;
                    // any other edge kind is an inconsistent schema.
                    if (contEdge.getElemEdge().isIter() || contEdge.getElemEdge().isTable()) {
                        throw ManipErrors.internalError();
                    }
                    throw ManipErrors.inconsistentSchema();
                }
                result = mapped;
            }
            return result;
        }
        
        /// <summary>
        /// The content comes from the old grid. With ixCB 0 it is column ixCE + 1, which becomes
        /// column 0 after the cut. Otherwise it is column ixCB - 1, which keeps its index.
        /// </summary>
        private RSContent getEdgeContent(RSIterEdge edge) {
            // Holds the header or footer row chosen by the edge kind; detail rows bypass it.
            RSGridHeader rowHeaderOk = null;
            int edgeCol;
            // Cutting 0..1 reads old column 2, and cutting 3..5 also reads old column 2.
            if (this.ixCB == 0) {
                edgeCol = this.ixCE + 1;
            } else {
                edgeCol = this.ixCB - 1;
            }
            RSContent result;
            if (edge.isDetail()) {
                // Detail content sits on the column itself, not in a row of cells.
                result = this.grid.getColumns().get(edgeCol).getDetail().getContent();
            } else {
                if (edge.isHeader()) {
                    rowHeaderOk = this.grid.tryGetNormalHeader();
                } else if (edge.isPageHeader()) {
                    // Page headers and footers are wrappers, so getHeader unwraps them after the
                    // null check.
                    if (this.grid.tryGetPageHeader() == null) {
                        rowHeaderOk = null;
                    } else {
                        rowHeaderOk = this.grid.tryGetPageHeader().getHeader();
                    }
                } else if (edge.isPageFooter()) {
                    if (this.grid.tryGetPageFooter() == null) {
                        rowHeaderOk = null;
                    } else {
                        rowHeaderOk = this.grid.tryGetPageFooter().getHeader();
                    }
                } else if (edge.isFooter()) {
                    rowHeaderOk = this.grid.tryGetNormalFooter();
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
                // A caret that refers to a header or footer row the grid lacks means the edge and
                // the grid disagree.
                if (rowHeaderOk == null) {
                    throw ManipErrors.wrongData();
                }
                // Header and footer cells are indexed by the same column number as the grid's
                // columns.
                result = rowHeaderOk.getCells().get(edgeCol).getContent();
            }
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
        
        [JavaInterfaces("1;elmevio/manip/impl/shape/intf/PBreakToplevelMapper;")]
        [InnerAttribute]
        [JavaFlags(32)]
        public class ToplevelMapper : PBreakToplevelMapper {
            
            /// <summary>
            /// Enclosing mapper that handles each break in mapToplevel.
            /// </summary>
            private MapperGridColsCut owner;
            
            public virtual RSLinePtr tryMap(RSLinePtr pbreak) {
                RSLinePtr result;
                result = owner.mapToplevel(pbreak);
                return result;
            }
            
            public ToplevelMapper(MapperGridColsCut enclosing) {
                owner = enclosing;
                ObjectImpl.getClass(enclosing);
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
}
