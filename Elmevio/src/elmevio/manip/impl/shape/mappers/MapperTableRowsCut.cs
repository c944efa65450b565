/*
 * Adjusts line markers and carets after an inclusive range of rows is cut from the table at
 * position pos in context. tryMap hands each marker to MappingWalker, which calls back through
 * RowsCutToplevelMapper into mapToplevel. At pos, mapToplevel renumbers table-line markers:
 * markers before the range stay, markers in the range collapse onto a neighbouring row boundary,
 * and markers after it move up by the number of rows cut. map moves a caret from a cut row to the
 * start of a neighbouring cell, and shifts a caret in a later row the same way the markers shift.
 */
using com.ms.vjsharp.util;
using elmevio.manip.impl.err;
using elmevio.manip.impl.shape.intf;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.helpers;

namespace elmevio.manip.impl.shape.mappers {
public class MapperTableRowsCut
 : elmevio.manip.impl.shape.intf.AllMapper 
{
    // C# CLASS FIELDS
    private readonly int ixRB;
    private readonly int ixRE;
    /// <summary>
    /// Row count before the cut; compared with ixRE to tell whether the cut reaches the last row.
    /// </summary>
    private readonly int rowCount;
    private readonly int pos;
    private readonly RSReportContPtr context;
    /// <summary>
    /// Read only by getEdgeContent, to find the cell where a caret from a cut row lands.
    /// </summary>
    private readonly RSTable table;

    // C# CONSTRUCTORS 

    public MapperTableRowsCut(RSReportContPtr context,

                  int pos,

                  int ixRB,

                  int ixRE,

                  int rowCount,

                  RSTable table)
    {
        this.ixRB=ixRB;
        this.ixRE=ixRE;
        this.rowCount=rowCount;
        this.context=context;
        this.pos=pos;
        this.table=table;
    }

    // C# METHODS

    public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull) {
        return MappingWalker.map(pBrOrNull, context, new RowsCutToplevelMapper(this));
    }
    
    /// <summary>
    /// Only a table-line marker at pos changes; markers at other positions, and other line kinds at
    /// pos, pass through as they are.
    /// </summary>
    private RSLinePtr mapToplevel(RSLinePtr pBr) {
        if(pBr.getPos() != pos) {
            return pBr;
        } else if (pBr.getLine().isBeforeElem()) {
            return pBr;
        } else if (pBr.getLine().isGridLine()) {
            return pBr;
        } else if (pBr.getLine().isIterLine()) {
            return pBr;
        } else if (pBr.getLine().isPar()) {
            return pBr;
        } else if (pBr.getLine().isTableLine()) {
            return pBr.setLine(mapTable(pBr.getLine().asTableLine()));
        } else {
            throw ManipErrors.inconsistentSchema();
        }
    }

    private LineType mapTable(RowLinePtr ptr) {
        if(ptr.isBeforeRow()) {
            return LineType.createTableLine(RowLinePtr.createBeforeRow(mapBeforeRow(ptr.asBeforeRow())));
        } else if (ptr.isInsideRow()) {
            return LineType.createTableLine(mapInsideRow(ptr.asInsideRow()));
        } else {
            throw ManipErrors.inconsistentSchema();
        }
        
    }

    /// <summary>
    /// Example with ixRB=2, ixRE=4, rowCount=6: row 1 stays 1, rows 2..4 become 2, and row 5
    /// becomes 5 - 3 = 2. With ixRE=5, the last row, rows 2..5 become 1 instead.
    /// </summary>
    private int mapBeforeRow(int row) {
        if(row < ixRB) {
            return row;
        } else if(ixRB <= row && row <= ixRE) {
            if(ixRE == (rowCount-1)) {
                return ixRB-1;
            } else {
                return ixRB;
            }
        } else {
            int diff = ((ixRE - ixRB)+1);
            return row - diff;
        }
    }
    
    /// <summary>
    /// A marker inside a cut row has no row left to point into, so it becomes a before-row marker
    /// chosen by the same rule as mapBeforeRow; a marker after the range keeps its in-row part and
    /// only its row shifts.
    /// </summary>
    private RowLinePtr mapInsideRow(InsideRowPtr ptr) {
        int row = ptr.getRow();
        if(row < ixRB) {
            return RowLinePtr.createInsideRow(ptr);
        } else if(ixRB <= row && row <= ixRE) {
            if(ixRE == (rowCount-1)) {
                return RowLinePtr.createBeforeRow(ixRB-1);
            } else {
                return RowLinePtr.createBeforeRow(ixRB);
            }
        } else {
            int diff = ((ixRE - ixRB)+1);
            return RowLinePtr.createInsideRow(ptr.setRow(ptr.getRow() - diff));
        }        
    }

    public virtual elmevio.reportschema.selAndPtrs.RSCaret map(elmevio.reportschema.selAndPtrs.RSCaret caret) {
        RSReportContPtr prefix = caret.getPrefix();
        RSContentElemPtr repPtr = RSContentElemPtr.create(context, pos);
        RSContentEdge tableEdge = ContextHelper.tryGetEdge(prefix, repPtr);
        // Null means the caret is not inside the table at pos, so the cut leaves it alone.
        if(tableEdge == null) {
            return caret;
        } else if (tableEdge.getElemEdge().isTable()) {
            RSTableEdge tedge = tableEdge.getElemEdge().asTable();
            // A caret in a cut row moves to the start of the same column in the row before the
            // range, or, when the range starts at row 0, to the row after it, which becomes row 0.
            if((tedge.getRow() >= ixRB) && (tedge.getRow() <= ixRE)) {
                int nextRow;
                if(ixRB == 0) {
                    nextRow = 0;
                } else {
                    nextRow = ixRB-1;
                }
                tedge = tedge.setRow(nextRow);
                RSContent cont = getEdgeContent(tedge.getCol());
                caret = caret.setSufix(CaretHelper.createSuffixAtBeginOfContent(cont));
                // The prefix is rebuilt from context plus this one table edge, so any deeper part
                // of the old prefix, inside the removed cell, is dropped to match the new suffix
                // at the start of the cell content.
                caret = caret.setPrefix(ContextHelper.addEdge(context, tableEdge.setElemEdge(RSContentElemEdge.createTable(tedge))));
            } else if (tedge.getRow() > ixRE) {
                // Example: with ixRB=1 and ixRE=2, a caret in row 5 moves to row 3, and the rest
                // of its prefix is kept.
                int newrow = (tedge.getRow() - ((ixRE - ixRB) + 1));
                tedge = tedge.setRow(newrow);
                tableEdge = tableEdge.setElemEdge(RSContentElemEdge.createTable(tedge));
                prefix = ContextHelper.setElemEdge(prefix, context, tableEdge);
                caret = caret.setPrefix(prefix);
            }
        } else if(tableEdge.getElemEdge().isIter() || tableEdge.getElemEdge().isGrid()) {
            throw ManipErrors.internalError();
        } else {
            throw ManipErrors.inconsistentSchema();
        }
        return caret;
    }

    /// <summary>
    /// Indexes the rows before the cut: ixRE + 1 when ixRB is 0, else ixRB - 1, the same row that
    /// map records as nextRow after renumbering.
    /// </summary>
    private RSContent getEdgeContent(int col) {
        int i;
        if(ixRB == 0) {
            i = (ixRE + 1);
        } else {
            i = ixRB - 1;
        }
        RSContent cont = table.getRows().get(i).getCells().get(col).getCell().getContent();
        return cont;
    }

    /// <summary>
    /// Adapter that lets MappingWalker reach the private mapToplevel of its owner.
    /// </summary>
    public class RowsCutToplevelMapper
     : elmevio.manip.impl.shape.intf.PBreakToplevelMapper 
    {
        // C# CLASS FIELDS
        private MapperTableRowsCut owner;

        // C# CONSTRUCTORS 
        public RowsCutToplevelMapper(MapperTableRowsCut owner) 
        {
            this.owner = owner;
            com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
        }


        // C# METHODS

        public virtual elmevio.reportschema.RSLinePtr tryMap(elmevio.reportschema.RSLinePtr pbreak) {
            return owner.mapToplevel(pbreak);
        }
    }
}
}
