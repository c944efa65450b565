/*
 * Inserts grid columns into one element and remaps both page-break line pointers and carets to
 * match. tryMap hands the pointer to MappingWalker.map together with a ToplevelMapper, whose
 * tryMap calls back into mapToplevel. That method filters by position and line kind and passes
 * grid lines to addCols. map works on carets separately, finding the edge for the element through
 * ContextHelper. All state is the four readonly fields set by the constructor.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.shape.intf;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl.shape.mappers {
    /// <summary>
    /// Inserts grid columns after column ixCB in the element at pos. A caret right of ixCB
    /// moves with its column.
    /// </summary>
    [JavaInterfaces("1;elmevio/manip/impl/shape/intf/AllMapper;")]
    public class MapperGridColsAdd : AllMapper {
        
        /// <summary>
        /// Index of the grid within context; page breaks are matched against it and carets are
        /// located through it.
        /// </summary>
        readonly int pos;
        
        /// <summary>
        /// Column after which the new columns go; only carets whose column index exceeds it move.
        /// </summary>
        readonly int ixCB;
        
        /// <summary>
        /// Distance by which a moved caret's column index grows.
        /// </summary>
        readonly int colCount;
        
        /// <summary>
        /// Content that holds the grid, shared by MappingWalker and by the element pointer built in
        /// map.
        /// </summary>
        readonly RSReportContPtr context;
        
        public MapperGridColsAdd(RSReportContPtr context, int pos, int ixCB, int colCount) {
            this.context = context;
            this.pos = pos;
            this.ixCB = ixCB;
            this.colCount = colCount;
        }
        
        /// <summary>
        /// A caret in a column right of ixCB keeps its cell; its column index shifts right by
        /// colCount. Any other caret is returned unchanged.
        /// </summary>
        public virtual RSCaret map(RSCaret caret) {
            RSCaret result;
            result = caret;
            // tryGetEdge yields null when the caret's prefix does not pass through this element,
            // and the caret then comes back as it was.
            RSContentElemPtr elemKind = RSContentElemPtr.create(this.context, this.pos);
            RSContentEdge contEdge = ContextHelper.tryGetEdge(caret.getPrefix(), elemKind);
            // With ixCB 2 and colCount 3, a caret in column 3 goes to column 6, while one in
            // column 2 stays because the new columns come after it.
            if (contEdge != null && contEdge.getElemEdge().isGrid() && contEdge.getElemEdge().asGrid().getCol() > this.ixCB) {
                RSGridEdge gridEdge = contEdge.getElemEdge().asGrid();
                gridEdge = gridEdge.setCol(gridEdge.getCol() + this.colCount);
                // Only this element's edge inside the prefix is replaced, so the suffix and the
                // position inside the cell are kept.
                result = caret.setPrefix(ContextHelper.setElemEdge(caret.getPrefix(), elemKind, contEdge.setElemEdge(RSContentElemEdge.createGrid(gridEdge))));
            }
            return result;
        }
        
        public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull) {
            RSLinePtr result = MappingWalker.map(pBrOrNull, this.context, new ToplevelMapper(this));
            return result;
        }
        
        /// <summary>
        /// Same dispatch as the other grid mappers. Only grid lines at pos are rewritten, and
        /// non-grid lines at that position are an internal error.
        /// </summary>
        private RSLinePtr mapToplevel(RSLinePtr pBr) {
            RSLinePtr result;
            // Breaks at other positions belong to other elements of the same content.
            if (pBr.getPos() != this.pos) {
                result = pBr;
            } else {
                LineType lP = pBr.getLine();
                // A break before the element lies outside its columns.
                if (lP.isBeforeElem()) {
                    result = pBr;
                } else if (lP.isTableLine() || lP.isIterLine() || lP.isPar()) {
                    throw ManipErrors.internalError();
                } else if (lP.isGridLine()) {
                    RowLinePtr lPtr = this.addCols(lP.asGridLine(), this.ixCB, this.colCount);
                    result = pBr.setLine(LineType.createGridLine(lPtr));
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return result;
        }
        
        private RowLinePtr addCols(RowLinePtr ptr, int fstCol, int newColCount) {
            RowLinePtr result;
            // An inside-row pointer carries options indexed by grid column, so that list has to
            // change along with the grid.
            if (ptr.isInsideRow()) {
                InsideRowPtr insideP = ptr.asInsideRow();
                RSLinePtrOptions cols = insideP.getCols();
                RSLinePtrOptions newCols = RSLinePtrOptions.EMPTY;
                // The new option goes at fstCol + 1, so with ixCB 2 it lands at index 3. The
                // option is None, so no break is placed in the new column.
                newCols = cols.insert(fstCol + 1, RSLinePtrOption.createNone());
                result = RowLinePtr.createInsideRow(insideP.setCols(newCols));
            } else if (ptr.isBeforeRow()) {
                result = ptr;
            } else {
                throw ManipErrors.inconsistentSchema();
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
        
        [InnerAttribute]
        [JavaFlags(32)]
        [JavaInterfaces("1;elmevio/manip/impl/shape/intf/PBreakToplevelMapper;")]
        public class ToplevelMapper : PBreakToplevelMapper {
            
            /// <summary>
            /// Enclosing mapper whose fields and mapToplevel do the work.
            /// </summary>
            private MapperGridColsAdd owner;
            
            public virtual RSLinePtr tryMap(RSLinePtr pbreak) {
                RSLinePtr result;
                result = owner.mapToplevel(pbreak);
                return result;
            }
            
            public ToplevelMapper(MapperGridColsAdd enclosing) {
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
