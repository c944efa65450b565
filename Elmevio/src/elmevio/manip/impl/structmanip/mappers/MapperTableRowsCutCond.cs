using System;
using com.ms.vjsharp.cor;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.structmanip.intf;
namespace elmevio.manip.impl.structmanip.mappers
{
	/// <summary>
	/// Remaps conditional selections after table rows ixRB..ixRE (inclusive) are cut from the table
	/// at content position pos; a null result means the selection no longer has a target.
	/// </summary>
	[JavaInterfaces("1;elmevio/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperTableRowsCutCond : CondSelMapper
	{
		private readonly int ixRB;
		private readonly int ixRE;
		private readonly int rowCount;
		private readonly int pos;
		private readonly RSContentElem before;
		private readonly RSContentElem after;
		private readonly RSReportContPtr context;
		
		public MapperTableRowsCutCond(RSReportContPtr context, int pos, int ixRB, int ixRE, int rowCount, RSContentElem before, RSContentElem after)
		{
			
			this.ixRB = ixRB;
			this.ixRE = ixRE;
			this.rowCount = rowCount;
			
			
			this.context = context;
			this.pos = pos;
			this.before = before;
			this.after = after;
		}
		
		/// <summary>
		/// Grid, grid-cell and iterator selections pass through unchanged; any kind other than
		/// normal or table raises an inconsistent-schema error.
		/// </summary>
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			if (selOrNull == null)
				return null;
			else
			{
				if (selOrNull.isGrid() || selOrNull.isGridCells())
					// cu grid nu facem nimic astfel
					return selOrNull;
				if (selOrNull.isIter())
					return selOrNull;
				if (selOrNull.isNormal())
				{
					RSNormalCondSel normalCondSelOrNull = tryMapNormal(selOrNull.asNormal());
					if (normalCondSelOrNull != null)
						return RSCondSel.createNormal(normalCondSelOrNull);
					else
						return null;
				}
				else
				{
					if (!selOrNull.isTable())
						throw ManipErrors.inconsistentSchema();
					RSTableCondSel tableCondSelOrNull = tryMapTable(selOrNull.asTable());
					if (tableCondSelOrNull != null)
						return RSCondSel.createTable(tableCondSelOrNull);
					else
						return null;
				}
			}
		}
		
		/// <summary>
		/// Table selections at other positions are untouched; at pos both ends are shifted and the
		/// result is dropped when it is empty or falls outside the remaining rows.
		/// </summary>
		private RSTableCondSel tryMapTable(RSTableCondSel sel)
		{
			if (sel.getPos() != this.pos)
				return sel;
			else
			{
				// Begin and end map differently: a begin inside the cut range moves to ixRB, an
				// end inside it moves to ixRB - 1, so a selection lying wholly in the cut range
				// ends with begin > end.
				sel = sel.setBegin(mapBeginTableSelPtr(sel.getBegin()));
				sel = sel.setEnd(mapEndTableSelPtr(sel.getEnd()));
				
				// actually we don't modify the table
				// we just modify the selection and... it's just simple math
				int count = this.rowCount - (ixRE - ixRB + 1);
				
				// check if selection is not empty
				if (sel.getBegin().getRow() > sel.getEnd().getRow())
					return null;
				
				// check if selection is totaly removed
				if (sel.getBegin().getRow() >= count || sel.getEnd().getRow() < 0)
					return null;
				
				// Example: rowCount 10, cut rows 3..5 leaves 7 rows; a selection of rows 4..8
				// becomes 3..5.
				return sel;
			}
		}
		
		/// <summary>
		/// Rows after the cut shift up by the cut size; for cut 2..4 row 7 becomes 4, and row 3
		/// becomes 1.
		/// </summary>
		private RSTableSelPtr mapEndTableSelPtr(RSTableSelPtr ptr)
		{
			int ix = ptr.getRow();
			if (ix < ixRB)
				return ptr;
			else if (ixRB <= ix && ix <= ixRE)
				return ptr.setRow(ixRB - 1);
			else
			{
				int count = ixRE - ixRB + 1;
				return ptr.setRow(ptr.getRow() - count);
			}
		}
		
		/// <summary>
		/// For cut 2..4, row 3 becomes 2, where the first surviving row after the cut now sits.
		/// </summary>
		private RSTableSelPtr mapBeginTableSelPtr(RSTableSelPtr ptr)
		{
			int ix = ptr.getRow();
			if (ix < ixRB)
				return ptr;
			else if (ixRB <= ix && ix <= ixRE)
				return ptr.setRow(ixRB);
			else
			{
				int count = ixRE - ixRB + 1;
				return ptr.setRow(ix - count);
			}
		}
		
		/// <summary>
		/// Only ends whose position equals pos are remapped; if either end cannot be remapped the
		/// whole selection is dropped.
		/// </summary>
		private RSNormalCondSel tryMapNormal(RSNormalCondSel sel)
		{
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
			
			sel = checkSel(sel);
			return sel;
		}
		
		
		/// <summary>
		/// When both ends still point into the same table, the row range is checked against the
		/// table as it is after the cut; other element kinds at that position are reported as
		/// errors.
		/// </summary>
		private RSNormalCondSel checkSel(RSNormalCondSel sel)
		{
			if (sel.getBegin().getPos() == sel.getEnd().getPos() && sel.getBegin().getPos() == pos)
			{
				RSSelElemPtr ptr = sel.getBegin().getElemPtr();
				
				if (ptr.isTableRow())
				{
					if (!checkTableSel(ptr.asTableRow(), sel.getEnd().getElemPtr().asTableRow()))
						return null;
					
					return sel;
				}
				
				if (ptr.isGridRow() || ptr.isChart() || ptr.isIter() || ptr.isPageBr() || ptr.isPar())
					throw ManipErrors.wrongData();
				
				throw ManipErrors.inconsistentSchema();
			}
			
			return sel;
		}
		
		/// <summary>
		/// Same row bounds rule as tryMapTable: nonempty, and overlapping rows 0..rowCount - cut
		/// size - 1.
		/// </summary>
		private bool checkTableSel(int rowBeg, int rowEnd)
		{
			// actually we don't modify the table
			// we just modify the selection and... it's just simple math
			int count = this.rowCount - (ixRE - ixRB + 1);
			
			// check if selection is not empty
			if (rowBeg > rowEnd)
				return false;
			
			// check if selection is totaly removed
			if (rowBeg >= count)
				return false;
			
			if (rowEnd < 0)
				return false;
			
			return true;
		}
		
		private RSSelPtr tryMapEndNormal(RSSelPtr ptr)
		{
			if (ptr.getElemPtr().isGridRow() || ptr.getElemPtr().isIter() || ptr.getElemPtr().isPageBr() || ptr.getElemPtr().isChart() || ptr.getElemPtr().isPar())
				return ptr;
			
			if (ptr.getElemPtr().isTableRow())
			{
				if (ptr.getPos() != pos)
					return ptr;
				
				int row = ptr.getElemPtr().asTableRow();
				
				if (row < ixRB)
					return ptr;
				
				// An end inside the cut range moves to the row just above it; when the cut starts
				// at row 0 there is none, so the end moves to the end of the element before, one
				// level up at ptr.getPos() - 1.
				if (ixRB <= row && row <= ixRE)
				{
					// we compensate somehow for the whole thing
					if (ixRB != 0)
						return ptr.setElemPtr(RSSelElemPtr.createTableRow(ixRB - 1));
					
					// here we have a problem;
					// we remove the table row and we are not in the same content element
					// (which is not the table's container)
					
					// we will pretend as before (we check if it exists)
					if (this.before == null)
						return null;
					return SelHelper.createPtrToEndOfContentElem(this.before, ptr.getPos() - 1);
				}
				
				int count = ixRE - ixRB + 1;
				return ptr.setElemPtr(RSSelElemPtr.createTableRow(row - count));
			}
			
			throw ManipErrors.inconsistentSchema();
		}
		
		
		private RSSelPtr tryMapBeginNormal(RSSelPtr ptr)
		{
			if (ptr.getElemPtr().isGridRow() || ptr.getElemPtr().isIter() || ptr.getElemPtr().isPageBr() || ptr.getElemPtr().isPar() || ptr.getElemPtr().isChart())
				return ptr;
			
			if (ptr.getElemPtr().isTableRow())
			{
				if (ptr.getPos() != pos)
					return ptr;
				
				int row = ptr.getElemPtr().asTableRow();
				
				if (row < ixRB)
					return ptr;
				
				// A begin inside the cut range moves to the row that follows it; when the cut
				// reaches the last row there is none, so the begin moves to the start of the
				// element after, at ptr.getPos() - 1.
				if (ixRB <= row && row <= ixRE)
				{
					if (ixRE != this.rowCount - 1)
						return ptr.setElemPtr(RSSelElemPtr.createTableRow(ixRB));
					
					// we have to go another level up
					// and there we will check if this content is actually present
					if (after == null)
						return null;
					
					return SelHelper.createPtrToBeginOfContentElem(after, ptr.getPos() - 1);
				}
				
				int count = ixRE - ixRB + 1;
				return ptr.setElemPtr(RSSelElemPtr.createTableRow(row - count));
			}
			
			throw ManipErrors.inconsistentSchema();
		}
	}
}
