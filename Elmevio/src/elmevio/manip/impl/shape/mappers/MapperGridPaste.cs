/*
 * Shifts pointers after newCols empty columns are inserted into the grid at position pos, starting
 * at column col. tryMap passes line pointers through MappingWalker and a ToplevelMapper into
 * mapToplevel. At this grid, mapToplevel inserts newCols none entries into an inside-row pointer's
 * column list at col. map moves carets in column col or to its right by newCols, so both kinds of
 * pointer keep referring to the same cells.
 */
using elmevio.manip.impl.shape.intf;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.manip.impl.shape.mappers
{
public class MapperGridPaste : AllMapper
{
	private readonly int pos, col, newCols;
	private readonly RSReportContPtr context;
	public MapperGridPaste(RSReportContPtr context, int pos, int col, int newCols)
	{
		this.pos = pos;
		this.col = col;
		this.newCols = newCols;
		this.context = context;
	}

	public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
	{
		return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
	}

	private RSLinePtr mapToplevel(RSLinePtr pBr)
	{
		// Only the pasted-into grid's pointers change; other elements at this level pass through.
		if (pBr.getPos() != pos)
		{
			return pBr;
		}

		LineType line = pBr.getLine();
		if (line.isBeforeElem())
		{
			return pBr;
		}
		// At a grid's position, table, iteration and paragraph lines count as an internal error,
		// and any other non-grid kind counts as a schema mismatch.
		if (line.isTableLine() || line.isIterLine() || line.isPar())
		{
			throw ManipErrors.internalError();
		}
		if (line.isGridLine())
		{
			RowLinePtr grLine = insertCols(line.asGridLine(), col, newCols);
			return pBr.setLine(LineType.createGridLine(grLine));
		}
		throw ManipErrors.inconsistentSchema();
	}

	private static RowLinePtr insertCols(RowLinePtr ptr, int whereIx, int howMany)
	{
		if (ptr.isInsideRow())
		{
			InsideRowPtr insid = ptr.asInsideRow();
			RSLinePtrOptions opts = insid.getCols();
			RSLinePtrOption newEl = RSLinePtrOption.createNone();
			// Each insertion lands just after the previous one: whereIx 2 and howMany 3 fill
			// indices 2, 3 and 4, and the entry that was at index 2 moves to index 5.
			for (int i = 0; i < howMany; i++)
			{
				opts = opts.insert(whereIx + i, newEl);
			}
			return RowLinePtr.createInsideRow(insid.setCols(opts));
		}
		else if (ptr.isBeforeRow())
		{
			// A pointer before the row holds no column entries, so there is nothing to shift.
			return ptr;
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	}

	public virtual RSCaret map(RSCaret caret)
	{
		RSReportContPtr prefix = caret.getPrefix();
		RSContentElemPtr elem = RSContentElemPtr.create(context, pos);
		RSContentEdge edge = ContextHelper.tryGetEdge(prefix, elem);
		if (edge == null)
		{
			return caret;
		}
		if (edge.getElemEdge().isGrid())
		{
			RSGridEdge ge = edge.getElemEdge().asGrid();
			// The >= test matches insertCols: with col 2 and newCols 3, a caret in column 2 moves
			// to column 5, while one in column 1 stays.
			if (ge.getCol() >= col)
			{
				ge = ge.setCol(ge.getCol() + newCols);
				// The shifted grid edge is wrapped back into the content edge and rejoined to the
				// context to form the new prefix.
				caret = caret.setPrefix(ContextHelper.addEdge(context, edge.setElemEdge(RSContentElemEdge.createGrid(ge))));
			}
			return caret;
		}
		if (edge.getElemEdge().isIter() || edge.getElemEdge().isTable())
		{
			throw ManipErrors.internalError();
		}
		throw ManipErrors.inconsistentSchema();
	}

	public class ToplevelMapper : PBreakToplevelMapper
	{
		private MapperGridPaste owner;
		public ToplevelMapper(MapperGridPaste owner)
		{
			this.owner = owner;
		}

		public virtual RSLinePtr tryMap(RSLinePtr pbreak)
		{
			return owner.mapToplevel(pbreak);
		}
	}
}
}
