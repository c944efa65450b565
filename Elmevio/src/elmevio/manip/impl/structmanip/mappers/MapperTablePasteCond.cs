/*
 * Rewrites conditional selections after a block of newCols columns and newRows rows is pasted into
 * the table at content position pos, starting at column col and row row. Table selections on that
 * table, and normal selections whose pointer there is a table row, use one rule for begin and end.
 * Any column at or past col grows by newCols, and any row at or past row grows by newRows. When
 * cross is set, no pointer is moved. Iteration and grid selections, and everything at other
 * positions, pass through unchanged; null gives null and other kinds throw.
 */
using elmevio;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
namespace elmevio.manip.impl.structmanip.mappers
{
	using RSCondSel = elmevio.reportschema.document.RSCondSel;
	using RSTableCondSel = elmevio.reportschema.document.RSTableCondSel;
	using RSTableSelPtr = elmevio.reportschema.document.RSTableSelPtr;
	using RSNormalCondSel = elmevio.reportschema.document.RSNormalCondSel;
	using RSSelPtr = elmevio.reportschema.document.RSSelPtr;
	using RSSelElemPtr = elmevio.reportschema.document.RSSelElemPtr;
	using ManipErrors = elmevio.manip.impl.err.ManipErrors;
	using CondSel = elmevio.manip.impl.structmanip.intf.CondSelMapper;

	public class MapperTablePasteCond : CondSel
	{
		//schemat table-> oo na to jak wybralismy do wklejenia i czy weszlismy na samo krzyzyk czy w cel
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			if (selOrNull == null)
			{
				return null;
			}
			if (selOrNull.isIter() || selOrNull.isGrid() || selOrNull.isGridCells())
			{
				return selOrNull;
			}
			else if (selOrNull.isNormal())
			{
				return this.mapNormal(selOrNull.asNormal());
			}
			else if (selOrNull.isTable())
			{
				return this.mapTable(selOrNull.asTable());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Only the pasted table is remapped. A table selection at another position is rewrapped
		/// unchanged.
		/// </summary>
		private RSCondSel mapTable(RSTableCondSel tableSel)
		{
			if (tableSel.getPos() == this.pos)
			{
				RSTableSelPtr begin = this.mapBeginTableSelPtr(tableSel.getBegin());
				RSTableSelPtr end = this.mapEndTableSelPtr(tableSel.getEnd());
				tableSel = tableSel.setBegin(begin);
				tableSel = tableSel.setEnd(end);
			}
			RSCondSel retSel = RSCondSel.createTable(tableSel);
			return retSel; //zmieniony wycinek, czio
		}

		/// <summary>
		/// Example with col = 2, newCols = 3, row = 4, newRows = 1: a begin at column 2, row 1
		/// becomes column 5, row 1, while a begin at column 1 keeps its column.
		/// </summary>
		private RSTableSelPtr mapBeginTableSelPtr(RSTableSelPtr begin)
		{
			if (this.cross)
			{
				return begin;
			}
			int bCol = begin.getCol();
			int bRow = begin.getRow();
			if (bCol >= this.col)
			{
				begin = begin.setCol(bCol + this.newCols);
			}
			if (bRow >= this.row)
			{
				begin = begin.setRow(bRow + this.newRows);
			}
			return begin;
		}

		/// <summary>
		/// Uses the same &gt;= tests as the begin, so a selection lying wholly at or past col and
		/// row moves as a whole. One that starts before them and ends past them stretches by the
		/// pasted size.
		/// </summary>
		private RSTableSelPtr mapEndTableSelPtr(RSTableSelPtr end)
		{
			if (!this.cross)
			{
				//ustalic jak przesuwac end bo pasta odbywa sie od column i row wiec przesuwamy o calosc new taka jak przesunelismy begin
				int eCol = end.getCol();
				int eRow = end.getRow();
				if (eCol >= this.col)
				{
					end = end.setCol(eCol + this.newCols);
				}
				if (eRow >= this.row)
				{
					end = end.setRow(eRow + this.newRows);
				}
			}
			return end;
		}

		private RSCondSel mapNormal(RSNormalCondSel normalSel)
		{
			normalSel = normalSel.setBegin(this.mapSelPtr(normalSel.getBegin(), true));
			normalSel = normalSel.setEnd(this.mapSelPtr(normalSel.getEnd(), false));
			RSCondSel retSel = RSCondSel.createNormal(normalSel);
			return retSel; //zmieniony wycinek, czio
		}

		/// <summary>
		/// The begin flag picks the begin or end row mapping. At pos only table-row pointers are
		/// shifted; the other listed kinds and pointers at other positions come back as they were.
		/// </summary>
		private RSSelPtr mapSelPtr(RSSelPtr selPtr, bool begin)
		{
			if (selPtr.getPos() == this.pos)
			{
				RSSelElemPtr rse = selPtr.getElemPtr();
				//RSSelElemPtr.Visitor:
				if (rse.isGridRow() || rse.isIter() || rse.isPageBr() || rse.isPar() || rse.isChart())
				{
					return selPtr;
				}
				else if (rse.isTableRow())
				{
					if (begin)
					{
						return RSSelPtr.create(this.pos, RSSelElemPtr.createTableRow(this.mapBeginSelElem(rse.asTableRow())));
					}
					else
					{
						return RSSelPtr.create(this.pos, RSSelElemPtr.createTableRow(this.mapEndSelElem(rse.asTableRow())));
					}
				}
			}
			return selPtr;
		}

		/// <summary>
		/// Row-only counterpart of the table pointer mapping: with row = 4 and newRows = 2, row 4
		/// becomes 6 and row 3 stays.
		/// </summary>
		private int mapEndSelElem(int selRow)
		{
			if (!this.cross)
			{
				//wklejamy na row i col od danego wiec przesuwamy ta sama wartosc o ile przesunelismy begin
				if (selRow >= this.row)
				{
					selRow += this.newRows;
				}
			}
			return selRow;
		}

		private int mapBeginSelElem(int selRow)
		{
			if (!this.cross)
			{
				//wklejamy na row i col od danego wiec przesuwamy o wartosc new-row
				if (selRow >= this.row)
				{
					selRow += this.newRows;
				}
			}
			return selRow;
		}
		private readonly int pos;
		private readonly int col;
		private readonly int newCols;
		private readonly int row;
		private readonly int newRows;
		/// <summary>
		/// When true, every mapping method in this class returns its input unchanged.
		/// </summary>
		private readonly bool cross;
		public MapperTablePasteCond(int pos, int col, int newCols, int row, int newRows, bool cross)
		{
			this.pos = pos;
			this.col = col;
			this.newCols = newCols;
			this.row = row;
			this.newRows = newRows;
			this.cross = cross;
		}
	}
}
