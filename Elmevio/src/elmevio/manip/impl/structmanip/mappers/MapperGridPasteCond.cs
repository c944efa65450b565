/*
 * Adjusts conditional selections after columns are pasted into a grid. tryMap returns normal,
 * table and iterator selections unchanged. For grid and grid-cell selections whose grid sits at
 * content position pos, mapGrid moves both end columns right by newCols when they are at or past
 * col. Each end is shifted on its own by the same rule.
 */
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.structmanip.intf;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.structmanip.mappers
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperGridPasteCond : CondSelMapper
	{
		private readonly int pos;
		private readonly int col;
		private readonly int newCols;
		
		public MapperGridPasteCond(int pos, int col, int newCols)
		{
			this.pos = pos;
			this.col = col;
			this.newCols = newCols;
		}
		
		/// <summary>
		/// Null yields null, so optional selections can be passed straight through. An unrecognised
		/// selection kind is reported as an inconsistent schema.
		/// </summary>
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			if (selOrNull == null)
			{
				return null;
			}
			else if (selOrNull.isIter() || selOrNull.isTable() || selOrNull.isNormal())
			{
				return selOrNull;
			}
			else if (selOrNull.isGrid())
			{
				return RSCondSel.createGrid(this.mapGrid(selOrNull.asGrid()));
			}
			else if (selOrNull.isGridCells())
			{
				return RSCondSel.createGridCells(this.mapGrid(selOrNull.asGridCells()));
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// The setters' return values are assigned back, so the updated selection is the one
		/// returned. A selection on another grid comes back as given.
		/// </summary>
		private RSGridCondSel mapGrid(RSGridCondSel gridSel)
		{
			if (gridSel.getPos() == this.pos)
			{
				RSGridSelPtr begin = this.mapBeginGridPtr(gridSel.getBegin());
				RSGridSelPtr end = this.mapEndGridPtr(gridSel.getEnd());
				gridSel = gridSel.setBegin(begin);
				gridSel = gridSel.setEnd(end);
			}
			return gridSel;
		}
		
		/// <summary>
		/// Example with col 2 and newCols 3: an end column of 1 stays 1, while 2 becomes 5. So a
		/// range from column 0 to 2 becomes 0 to 5 and takes in the pasted columns.
		/// </summary>
		private RSGridSelPtr mapEndGridPtr(RSGridSelPtr end)
		{
			int colIndex = end.getCol();
			if (colIndex >= col)
			{
				end = end.setCol(colIndex + newCols);
			}
			return end;
		}
		
		/// <summary>
		/// Uses the same rule as the end, so a selection beginning at col is moved past the new
		/// columns rather than widened.
		/// </summary>
		private RSGridSelPtr mapBeginGridPtr(RSGridSelPtr begin)
		{
			int colIndex = begin.getCol();
			if (colIndex >= col)
			{
				begin = begin.setCol(colIndex + newCols);
			}
			return begin;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			try
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			catch (System.Exception _ex)
			{
				com.ms.vjsharp.lang.ObjectImpl.bind(_ex);
				throw new com.ms.vjsharp.lang.ThrowableWrapper(_ex);
			}
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
