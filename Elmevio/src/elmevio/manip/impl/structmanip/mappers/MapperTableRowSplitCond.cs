/*
 * Remaps conditional selections after the table at content position pos is split at row, with the
 * rows from row onward landing at pos + 1. tryMap handles each kind of selection differently: grid
 * selections at or past pos shift one position down, iteration selections pass through unchanged,
 * and table and normal selections are remapped pointer by pointer. A null result means the
 * selection does not survive the split. Unknown kinds throw an inconsistent-schema error.
 */
using System;
using com.ms.vjsharp.cor;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.structmanip.intf;
namespace elmevio.manip.impl.structmanip.mappers
{
	[JavaInterfaces("1;elmevio/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperTableRowSplitCond : CondSelMapper
	{
		private readonly int row;
		private readonly int pos;
		/// <summary>
		/// When true, a table selection at pos is mapped onto the lower part, renumbered from zero
		/// at pos + 1; when false, it stays on the upper part.
		/// </summary>
		private readonly bool cutStart;
		private readonly RSReportContPtr context;
		
		public MapperTableRowSplitCond(RSReportContPtr context, int pos, int row, bool cutStart)
		{
			
			this.context = context;
			this.pos = pos;
			this.row = row;
			this.cutStart = cutStart;
		}
		
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			if (selOrNull == null)
				return null;
			
			if (selOrNull.isGrid())
			{
				RSGridCondSel gs = selOrNull.asGrid();
				gs = mapGrid(gs);
				return RSCondSel.createGrid(gs);
			}
			
			if (selOrNull.isGridCells())
			{
				RSGridCondSel gs = selOrNull.asGridCells();
				gs = mapGrid(gs);
				return RSCondSel.createGridCells(gs);
			}
			
			if (selOrNull.isIter())
				return selOrNull;
			
			if (selOrNull.isNormal())
			{
				RSNormalCondSel normalCondSelOrNull =
						tryMapNormal(selOrNull.asNormal());
				if (normalCondSelOrNull != null)
					return RSCondSel.createNormal(normalCondSelOrNull);
				else
					return null;
			}
			
			if (selOrNull.isTable())
			{
				RSTableCondSel tableCondSelOrNull = tryMapTable(selOrNull.asTable());
				if (tableCondSelOrNull != null)
					return RSCondSel.createTable(tableCondSelOrNull);
				else
					return null;
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		
		private RSGridCondSel mapGrid(RSGridCondSel gs)
		{
			int ix = gs.getPos();
			// A grid at pos itself also shifts; for example, with pos 3, a grid at 3 moves to 4.
			if (ix < this.pos)
				return gs;
			else
				return gs.setPos(ix + 1);
		}
		
		
		private RSTableCondSel tryMapTable(RSTableCondSel sel)
		{
			int ixPos = sel.getPos();
			if (ixPos < this.pos)
				return sel;
			else if (ixPos > this.pos)
				return sel.setPos(ixPos + 1);
			
			// here: ixPos == pos
			int ixRB = sel.getBegin().getRow();
			int ixRE = sel.getEnd().getRow();
			// Example with row 4: rows 2..6 become rows 0..2 at pos + 1, while rows 1..3 lie
			// wholly above the cut and give null.
			if (this.cutStart)
			{
				if (ixRE < this.row)
					return null;
				
				if (ixRB < this.row)
					sel = sel.setBegin(sel.getBegin().setRow(0));
				else
					sel = sel.setBegin(sel.getBegin().setRow(ixRB - this.row));
				
				sel = sel.setEnd(sel.getEnd().setRow(ixRE - this.row));
				sel = sel.setPos(ixPos + 1);
			}
			else
			{
				// table stays above cut position
				if (ixRB >= this.row)
					return null;
				
				// Example with row 4: rows 2..6 are clamped to rows 2..3, while rows 5..6 give
				// null.
				if (ixRE >= this.row)
					sel = sel.setEnd(sel.getEnd().setRow(this.row - 1));
			}
			
			return sel;
		}
		
		
		/// <summary>
		/// Rebases a row into the lower part; with row 4, row 6 becomes 2, and rows above the cut
		/// are unchanged.
		/// </summary>
		private RSTableSelPtr mapTableSelPtr(RSTableSelPtr ptr)
		{
			int ix = ptr.getRow();
			
			// ptr.getPos() >= pos
			if (ix >= this.row)
				ptr = ptr.setRow(ix - this.row);
			
			return ptr;
		}
		
		
		
		
		private RSNormalCondSel tryMapNormal(RSNormalCondSel sel)
		{
			// The original positions are captured before the pointers are remapped, so a begin
			// already moved to pos + 1 by tryMapBeginNormal is not shifted a second time below.
			int begPos = sel.getBegin().getPos();
			int endPos = sel.getEnd().getPos();
			if (sel.getBegin().getPos() == pos)
			{
				RSSelPtr begOrNull = tryMapBeginNormal(sel.getBegin());
				if (begOrNull == null)
					return null;
				sel = sel.setBegin(begOrNull);
			}
			
			if (sel.getEnd().getPos() == pos)
			{
				RSSelPtr endOrNull = tryMapEndNormal(sel.getEnd());
				if (endOrNull == null)
					return null;
				sel = sel.setEnd(endOrNull);
			}
			
			// ptr from rows with indexes greater than pos are "moved" with 1 pos
			if (begPos > pos)
				sel = sel.setBegin(sel.getBegin().setPos(sel.getBegin().getPos() + 1));
			if (endPos > pos)
				sel = sel.setEnd(sel.getEnd().setPos(sel.getEnd().getPos() + 1));
			
			return sel;
		}
		
		
		private RSSelPtr tryMapEndNormal(RSSelPtr ptr)
		{
			RSSelElemPtr elemPtr = ptr.getElemPtr();
			// Non-table pointers and pointers outside the split table keep their place; only a
			// table-row end at or below the cut drops the selection.
			if (elemPtr.isGridRow() || elemPtr.isIter() || elemPtr.isPageBr() || elemPtr.isPar() || elemPtr.isChart())
				return ptr;
			
			if (elemPtr.isTableRow())
			{
				if (ptr.getPos() != pos)
					return ptr;
				
				int ixRow = ptr.getElemPtr().asTableRow();
				if (ixRow < this.row)
					return ptr;
				
				// in this case we need a cut in the middle of the table
				return null;
			}
			
			throw ManipErrors.inconsistentSchema();
		}
		
		
		/// <summary>
		/// ia in calcul numai cut pt table
		/// in rest nu are sens
		/// </summary>
		
		private RSSelPtr tryMapBeginNormal(RSSelPtr ptr)
		{
			RSSelElemPtr elemPtr = ptr.getElemPtr();
			if (elemPtr.isGridRow() || elemPtr.isIter() || elemPtr.isPageBr() || elemPtr.isPar() || elemPtr.isChart())
				return ptr;
			
			if (ptr.getElemPtr().isTableRow())
			{
				if (ptr.getPos() != pos)
					return ptr;
				
				int ixRow = ptr.getElemPtr().asTableRow();
				// With row 4, a begin at row 5 becomes row 1 at pos + 1; a begin above the cut
				// gives null.
				if (ixRow >= this.row)
					return ptr.setElemPtr(RSSelElemPtr.createTableRow(ixRow - this.row)).setPos(pos + 1);
				
				// in this case we need a cut in the middle of the table
				return null;
			}
			
			throw ManipErrors.inconsistentSchema();
		}
	}
}
