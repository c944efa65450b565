/*
 * Shifts table selection columns around the cut and drops selections left with no column.
 * tryMapTable maps begin and end independently, then checks the result against the new width,
 * colCount minus the cut count. Rows are never touched, and normal selections pass through
 * unchanged even when they point into the same table.
 */
using elmevio;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
namespace elmevio.manip.impl.structmanip.mappers
{
	using RSCondSel = elmevio.reportschema.document.RSCondSel;
	using RSTableCondSel = elmevio.reportschema.document.RSTableCondSel;
	using RSSelPtr = elmevio.reportschema.document.RSSelPtr;
	using ManipErrors = elmevio.manip.impl.err.ManipErrors;
	using RSTableSelPtr = elmevio.reportschema.document.RSTableSelPtr;
	using RSReportContPtr = elmevio.reportschema.selAndPtrs.RSReportContPtr;
	using CondSelMapper = elmevio.manip.impl.structmanip.intf.CondSelMapper;

	/// <summary>
	/// Maps table selections after columns ixCB..ixCE (inclusive) are cut from the table at pos,
	/// which had colCount columns; other tables and other selection kinds pass through.
	/// </summary>
	public class MapperTableColsCutCond : CondSelMapper
	{
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			if (selOrNull == null)
			{
				return null;
			}
			else if (selOrNull.isGrid() || selOrNull.isGridCells())
			{
				return selOrNull;
			}
			else if (selOrNull.isIter())
			{
				return selOrNull;
			}
			else if (selOrNull.isNormal())
			{
				return selOrNull;
			}
			else if (selOrNull.isTable())
			{
				RSTableCondSel sel = this.tryMapTable(selOrNull.asTable());
				if (sel == null)
				{
					return null;
				}
				else
				{
					return RSCondSel.createTable(sel);
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Example with colCount = 6 and columns 2..3 cut (new width 4): columns 1..5 become 1..3,
		/// and columns 4..5 become 2..3. Columns 2..3 map to begin 2 and end 1 and are dropped as
		/// reversed.
		/// </summary>
		private RSTableCondSel tryMapTable(RSTableCondSel sel)
		{
			if (sel.getPos() != this.pos)
			{
				return sel;
			}
			sel = sel.setBegin(this.mapBeginTableSelPtr(sel.getBegin()));
			sel = sel.setEnd(this.mapEndTableSelPtr(sel.getEnd()));
			int newWCols = this.colCount - (this.ixCE - this.ixCB + 1);
			if (sel.getBegin().getCol() > sel.getEnd().getCol())
			{
				return null;
			}
			else if (sel.getBegin().getCol() >= newWCols || sel.getEnd().getCol() < 0)
			{
				return null;
			}
			else
			{
				return sel;
			}
		}

		/// <summary>
		/// An end inside the cut snaps back to the column before it, ixCB - 1, which is -1 when the
		/// cut starts at column 0.
		/// </summary>
		private RSTableSelPtr mapEndTableSelPtr(RSTableSelPtr ptr)
		{
			int c = ptr.getCol();
			if (c < this.ixCB)
			{
				return ptr;
			}
			else if (this.ixCB <= c && c <= this.ixCE)
			{
				return ptr.setCol(this.ixCB - 1);
			}
			else
			{
				//c > this.ixCE
				int n = this.ixCE - this.ixCB + 1;
				return ptr.setCol(ptr.getCol() - n);
			}
		}

		/// <summary>
		/// A begin inside the cut snaps to ixCB, where the first column after the cut now sits.
		/// </summary>
		private RSTableSelPtr mapBeginTableSelPtr(RSTableSelPtr ptr)
		{
			int c = ptr.getCol();
			if (c < this.ixCB)
			{
				return ptr;
			}
			else if (this.ixCB <= c && c <= this.ixCE)
			{
				return ptr.setCol(this.ixCB);
			}
			else
			{
				//c > this.ixCE
				int n = this.ixCE - this.ixCB + 1;
				return ptr.setCol(c - n);
			}
		}
		private readonly int ixCB;
		private readonly int ixCE;
		private readonly int colCount;
		private readonly int pos;
		private readonly RSReportContPtr context;

		public MapperTableColsCutCond(RSReportContPtr context, int pos, int ixCB, int ixCE, int colCount)
		{
			this.ixCB = ixCB;
			this.ixCE = ixCE;
			this.colCount = colCount;
			this.context = context;
			this.pos = pos;
		}
	}
}
