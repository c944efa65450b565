/*
 * Builds grid parts from a table. The cells come from the table's first row, the borders are the
 * first entries of its horizontal and vertical border lists, and each column supplies one width.
 * Every access uses index 0, so the table needs at least one row and one entry in each border
 * list.
 */
namespace elmevio
{
namespace manip
{
namespace impl
{
namespace simple
{
namespace converter
{
namespace scenarios
{
	public class TableScenario
	{
		/// <summary>
		/// Returns the modifier array it is given, so each converted cell has its own modifiers set
		/// back on its content.
		/// </summary>
		private static elmevio.reportschema.document.RSContentModifierArray
        map(elmevio.reportschema.document.RSContentModifierArray selArr)
		{
			return selArr;
		}
		
		public static elmevio.reportschema.document.RSCells getTableCells(elmevio.reportschema.document.RSTable ta)
		{
			elmevio.reportschema.document.RSCells cells =
			elmevio.reportschema.document.RSCells.EMPTY;
			// Only the first row is converted. Cells from later rows do not reach the result.
			elmevio.reportschema.document.RSTableRow fstRow = ta.getRows().get(0);
			elmevio.reportschema.document.RSTableCells tableCells = fstRow.getCells();
			for (int i = 0; i < tableCells.size(); i++) {
				elmevio.reportschema.document.RSCell ithCell =
				tableCells.get(i).getCell();
				elmevio.reportschema.document.RSContentModifierArray selArr =
				ithCell.getContent().getContentModifiers();
				elmevio.reportschema.document.RSCell ithConvertedCell =
				ithCell.setContent(ithCell.getContent().setContentModifiers(
				map(selArr)));
				cells = cells.add(ithConvertedCell);
			}
			return cells;
		}
		
		public static elmevio.reportschema.document.RSBorderLines getTableHorizBorders(elmevio.reportschema.document.RSTable ta)
		{
			return ta.getHorizBorders().get(0);
		}
		
		public static elmevio.reportschema.@base.Length[] getTableWidths(elmevio.reportschema.document.RSTable ta)
		{
			int size = ta.getCols().size();
			if (size < 0) throw new java.lang.NegativeArraySizeException();
			elmevio.reportschema.@base.Length[] l =
			new elmevio.reportschema.@base.Length[size];
			for (int i = 0; i < l.Length; i++) {
				l[i] = ta.getCols().get(i).tryGetWidth();
			}
			return l;
		}
		
		public static elmevio.reportschema.document.RSBorderLines getTableVertBorders(elmevio.reportschema.document.RSTable ta)
		{
			return ta.getVertBorders().get(0);
		}
		
	}
}
}
}
}
}
}
