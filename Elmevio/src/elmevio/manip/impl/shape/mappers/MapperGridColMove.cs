/*
 * Keeps page-break pointers and carets consistent after one column of a grid moves from fromCol to
 * toCol. The grid is the element at position pos inside context. MappingWalker walks the page
 * breaks and hands each top-level pointer to the inner ToplevelMapper. That mapper forwards it to
 * mapToplevel, which reorders the column options of a grid line. Carets whose prefix has an edge
 * at that element get their column index renumbered to match the same reordering.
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
    [JavaInterfaces("1;elmevio/manip/impl/shape/intf/AllMapper;")]
    public class MapperGridColMove : AllMapper {
        
        readonly int fromCol;
        
        readonly int toCol;
        
        readonly RSReportContPtr context;
        
        readonly int pos;
        
        public MapperGridColMove(RSReportContPtr context, int pos, int fromCol, int toCol) {
            this.context = context;
            this.pos = pos;
            this.fromCol = fromCol;
            this.toCol = toCol;
        }
        
        public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull) {
            RSLinePtr result = MappingWalker.map(pBrOrNull, this.context, new ToplevelMapper(this));
            return result;
        }
        
        private RSLinePtr mapToplevel(RSLinePtr pBr) {
            RSLinePtr result;
            // Pointers at other positions, and those before the element, are unaffected by a
            // column move.
            if (pBr.getPos() != this.pos) {
                result = pBr;
            } else {
                LineType lP = pBr.getLine();
                if (lP.isBeforeElem()) {
                    result = pBr;
                } else if (lP.isTableLine() || lP.isIterLine() || lP.isPar()) {
                    throw ManipErrors.internalError();
                } else if (lP.isGridLine()) {
                    RowLinePtr lPtr = moveCol(lP.asGridLine(), this.fromCol, this.toCol);
                    result = pBr.setLine(LineType.createGridLine(lPtr));
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return result;
        }
        
        private static RowLinePtr moveCol(RowLinePtr ptr, int fromCol, int toCol) {
            RowLinePtr result;
            if (ptr.isInsideRow()) {
                InsideRowPtr insideP = ptr.asInsideRow();
                RSLinePtrOptions cols = insideP.getCols();
                RSLinePtrOption move = cols.get(fromCol);
                // toCol indexes the list after removal, so it is the column's final index.
                // Example: columns [a,b,c,d], fromCol 1, toCol 3: removing gives [a,c,d],
                // inserting gives [a,c,d,b].
                cols = cols.remove(fromCol).insert(toCol, move);
                result = RowLinePtr.createInsideRow(insideP.setCols(cols));
            } else if (ptr.isBeforeRow()) {
                // A pointer before the row holds no column options, so nothing moves.
                result = ptr;
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }
        
        public virtual RSCaret map(RSCaret caret) {
            RSReportContPtr prefix = caret.getPrefix();
            RSContentElemPtr elemKind = RSContentElemPtr.create(this.context, this.pos);
            RSContentEdge contEdge = ContextHelper.tryGetEdge(prefix, elemKind);
            RSCaret result;
            // No edge means the caret is not inside this grid, so it is kept.
            if (contEdge == null) {
                result = caret;
            } else {
                if (contEdge.getPos() != this.pos) {
                    throw ManipErrors.internalError();
                }
                if (contEdge.getElemEdge().isGrid()) {
                    RSGridEdge gridEdge = contEdge.getElemEdge().asGrid();
                    int col = gridEdge.getCol();
                    // Renumbering mirrors moveCol. With fromCol 1 and toCol 3, column 1 becomes 3
                    // and columns 2 and 3 shift down to 1 and 2. With fromCol 3 and toCol 1,
                    // column 3 becomes 1 and columns 1 and 2 shift up to 2 and 3. Columns outside
                    // the range stay put.
                    if (col == this.fromCol) {
                        col = this.toCol;
                    } else if (col > this.fromCol && col <= this.toCol) {
                        col += -1;
                    } else if (col < this.fromCol && col >= this.toCol) {
                        col += 1;
                    }
                    gridEdge = gridEdge.setCol(col);
                    contEdge = contEdge.setElemEdge(RSContentElemEdge.createGrid(gridEdge));
                    // The changed edge is written back into the prefix at the same element, and
                    // the rest of the caret is left as is.
                    prefix = ContextHelper.setElemEdge(prefix, elemKind, contEdge);
                    result = caret.setPrefix(prefix);
                } else {
                    // Iteration and table edges at a grid position are reported as wrong data; any
                    // other edge kind is reported as an inconsistent schema.
                    if (contEdge.getElemEdge().isIter() || contEdge.getElemEdge().isTable()) {
                        throw ManipErrors.wrongData();
                    }
                    throw ManipErrors.inconsistentSchema();
                }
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
        
        /// <summary>
        /// Adapter that lets MappingWalker call back into the enclosing mapper's private
        /// mapToplevel.
        /// </summary>
        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;elmevio/manip/impl/shape/intf/PBreakToplevelMapper;")]
        public class ToplevelMapper : PBreakToplevelMapper {
            
            private MapperGridColMove owner;
            
            public virtual RSLinePtr tryMap(RSLinePtr pbreak) {
                RSLinePtr result;
                result = owner.mapToplevel(pbreak);
                return result;
            }
            
            public ToplevelMapper(MapperGridColMove enclosing) {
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
