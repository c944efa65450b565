using com.ms.vjsharp.util;
using elmevio.manip.impl.shape.intf;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.err;

namespace elmevio.manip.impl.shape.mappers {
/// <summary>
/// Remaps markers and carets after the table at pos is split at row, so rows from row onward become
/// a new element at pos+1.
/// </summary>
public class MapperTableRowSplit
 : elmevio.manip.impl.shape.intf.AllMapper 
{
    // C# CLASS FIELDS
    private readonly int row;
    private readonly int pos;
    private readonly RSReportContPtr context;

    // C# CONSTRUCTORS 

    public MapperTableRowSplit(RSReportContPtr context,

                   int pos,

                   int row)
    {
        this.context=context;
        this.pos=pos;
        this.row=row;
    }

    // C# METHODS

    public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull) {
        return MappingWalker.map(pBrOrNull, context, new RowSplitToplevelMapper(this));
    }

    /// <summary>
    /// Elements after the split position move up by one, because the split adds an element.
    /// </summary>
    private RSLinePtr mapToplevel(RSLinePtr pBr) {
        if(pBr.getPos() < this.pos) {
            return pBr;
        } else if (pBr.getPos() > this.pos) {
            return pBr.setPos(pBr.getPos() + 1);
        } else {
            return this.map(pBr.getLine());
        }
    }

    /// <summary>
    /// Only table lines or before-element lines are valid at the split position; grid, iter and
    /// paragraph lines are rejected as wrong data.
    /// </summary>
    private RSLinePtr map(LineType line) {

        if(line.isGridLine() || line.isIterLine() || line.isPar()) {
            throw ManipErrors.wrongData();
        }
        
        if(line.isTableLine()) {
            RowLinePtr ptr = line.asTableLine();
            if(ptr.isInsideRow()) {
                InsideRowPtr p = ptr.asInsideRow();
                int row = p.getRow();
                if(row < this.row) {
                    return RSLinePtr.create(pos, line);
                } else {
                    // Rows at or after the split go to the new table, renumbered from 0, e.g.
                    // row=3 turns row 5 into row 2 at pos+1.
                    return RSLinePtr.create(pos+1,LineType.createTableLine(RowLinePtr.createInsideRow(p.setRow(row-this.row))));
                }
            } else if (ptr.isBeforeRow()) {
                int p = ptr.asBeforeRow();
                if(p < this.row) {
                    return RSLinePtr.create(pos, line);
                } else {
                    return RSLinePtr.create(pos+1, LineType.createTableLine(RowLinePtr.createBeforeRow(p-this.row)));
                }
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        } else if (line.isBeforeElem()) {
            return RSLinePtr.create(pos, line);
        } else {
            throw ManipErrors.inconsistentSchema();
        }
    }

    /// <summary>
    /// A caret in a row at or after the split is re-anchored in the new table at pos+1, with its
    /// row renumbered by the same rule as the line markers; a caret in a later element moves up by
    /// one with it.
    /// </summary>
    public virtual elmevio.reportschema.selAndPtrs.RSCaret map(elmevio.reportschema.selAndPtrs.RSCaret caret) {
        RSReportContPtr prefix = caret.getPrefix();

        RSContentElemPtr repPtr = RSContentElemPtr.create(this.context, this.pos);
        RSContentEdge edge = ContextHelper.tryGetEdge(prefix, repPtr);
        if(edge == null) {
            // Outside the split table the split is an insert at pos+1. The content holds the
            // table, so no caret there is in empty content and the inserted element is not needed.
            return new MapperInsertContentElem(context, pos + 1, null).map(caret);
        } else if (edge.getElemEdge().isTable()) {
            RSTableEdge tedge = edge.getElemEdge().asTable();
            // Carets in rows before the split stay unchanged in the first table.
            if(tedge.getRow() >= this.row) {
                int row = tedge.getRow() - this.row;
                tedge = tedge.setRow(row);
                edge = edge.setElemEdge(RSContentElemEdge.createTable(tedge)).setPos(pos + 1);
                prefix = ContextHelper.setElemEdge(prefix, context, edge);
                caret = caret.setPrefix(prefix);
            }
        } else if(edge.getElemEdge().isIter() || edge.getElemEdge().isGrid()) {
            throw ManipErrors.internalError();
        } else {
            throw ManipErrors.inconsistentSchema();
        }
        return caret;        
    }

    public class RowSplitToplevelMapper
     : elmevio.manip.impl.shape.intf.PBreakToplevelMapper 
    {
        // C# CLASS FIELDS
        private MapperTableRowSplit owner;

        // C# CONSTRUCTORS 
        public RowSplitToplevelMapper(MapperTableRowSplit owner) 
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
