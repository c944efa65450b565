/*
 * Keeps line pointers and carets consistent when a block of cells in the grid at position pos is
 * emptied: columns ixCB through ixCE, over the row range given by the header, page header, detail,
 * footer and page footer flags. tryMap hands each line pointer to MappingWalker together with a
 * ToplevelMapper, which calls back into mapToplevel for pointers at this context level. There,
 * grid-line pointers inside a row get the covered columns set to none. map moves a caret that lies
 * in a covered cell to empty content in that cell.
 */
using elmevio.manip.impl.shape.intf;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.shape.mappers
{
public class MapperGridFillEmptyCells : AllMapper
{
	private readonly RSReportContPtr context;
	private readonly int pos, ixCB, ixCE, ixRB, ixRE;
	public MapperGridFillEmptyCells(RSReportContPtr context, int pos, int ixCB, int ixCE, bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot)
	{
		this.context = context;
		this.pos = pos;
		this.ixCB = ixCB;
		this.ixCE = ixCE;
		// PosHelper turns the section flags into the bounds of an inclusive row-position range;
		// map checks both ends with <= and >=.
		ixRB = PosHelper.getBegin(isHead, isPageHead, isDetail, isFoot, isPageFoot);
		ixRE = PosHelper.getEnd(isHead, isPageHead, isDetail, isFoot, isPageFoot);
	}

	public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
	{
		return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
	}

	private RSLinePtr mapToplevel(RSLinePtr pBr)
	{
		// Pointers to any other element at this level are not affected by the emptied cells.
		if (pBr.getPos() != pos)
		{
			return pBr;
		}

		LineType line = pBr.getLine();
		// A pointer placed before the grid element lies in no cell, so it stays as it is.
		if (line.isBeforeElem())
		{
			return pBr;
		}
		if (line.isTableLine() || line.isIterLine() || line.isPar())
		{
			throw ManipErrors.internalError();
		}
		if (line.isGridLine())
		{
			RowLinePtr grLine = updateCols(line.asGridLine());
			return pBr.setLine(LineType.createGridLine(grLine));
		}
		throw ManipErrors.inconsistentSchema();
	}

	private RowLinePtr updateCols(RowLinePtr ptr)
	{
		if (ptr.isInsideRow())
		{
			InsideRowPtr insid = ptr.asInsideRow();
			// Column pointers are cleared only when the detail row's position is inside [ixRB,
			// ixRE]; otherwise the inside-row pointer is returned unchanged.
			int iter = PosHelper.getIterPos(RSIterRow.createDetail());
			if (ixRB <= iter && ixRE >= iter)
			{
				RSLinePtrOptions opts = clearCols(insid.getCols(), ixCB, ixCE);
				return RowLinePtr.createInsideRow(insid.setCols(opts));
			}
			return ptr;
		}
		else if (ptr.isBeforeRow())
		{
			return ptr;
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	}

	private static RSLinePtrOptions clearCols(RSLinePtrOptions cols, int fstCol, int lastCol)
	{
		// Both bounds are inclusive: fstCol 1 and lastCol 3 clear columns 1, 2 and 3. If fstCol is
		// greater than lastCol, nothing is cleared.
		for (int i = fstCol; i <= lastCol; i++)
		{
			cols = cols.put(i, RSLinePtrOption.createNone());
		}
		return cols;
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
			int iter = PosHelper.getGridPos(ge.getRow());
			// The caret's column and row position must both be inside the block. For example, with
			// columns 1..3, a caret in column 2 is moved, while one in column 4 is left as is.
			if (ixCB <= ge.getCol() && ge.getCol() <= ixCE && ixRB <= iter && iter <= ixRE)
			{
				// The prefix is rebuilt from the context and the found edge, and the suffix
				// becomes empty content, so the caret no longer points into cleared content.
				prefix = ContextHelper.addEdge(context, edge);
				caret = caret.setSufix(RSCaretPtr.createEmptyContent(true));
				caret = caret.setPrefix(prefix);
			}
			return caret;
		}
		if (edge.getElemEdge().isTable() || edge.getElemEdge().isIter())
		{
			throw ManipErrors.internalError();
		}
		throw ManipErrors.inconsistentSchema();
	}

	public class ToplevelMapper : PBreakToplevelMapper
	{
		/// <summary>
		/// ToplevelMapper forwards to the owner's private mapToplevel, which lets MappingWalker
		/// reach it through the PBreakToplevelMapper interface.
		/// </summary>
		private MapperGridFillEmptyCells owner;
		public ToplevelMapper(MapperGridFillEmptyCells owner)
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
