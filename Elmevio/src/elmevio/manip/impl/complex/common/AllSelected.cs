/*
 * Decides whether a selection boundary covers a whole grid, iteration, paragraph or table. The
 * begin methods test the start of the selection, the end methods test its end, and the normal
 * methods test both bounds at once. Paragraph checks hand off to NormalCutHelper. Grid checks
 * depend on the kind of the boundary row, and table checks compare row indexes against the table's
 * row count.
 */
using elmevio.manip.impl.err;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.complex.common
{
	/// <summary>
	/// A set of static methods related to to the determination whether
	/// all grid/par/table items are selected
	/// </summary>
	public class AllSelected
	{
		
		public static bool allBeginGridSelected(RSIterRow row, RSGrid grid)
		{
		
			bool returnValue;
			
			// A selection that begins on a header, page header or detail row counts as covering
			// the grid's start. One that begins on a footer row does not, and any other row kind
			// is treated as a schema error.
			if (row.isHeader() || row.isPageHeader() || row.isDetail()) {
				returnValue = true;			
			
			} else if (row.isPageFooter() || row.isFooter()) {
				returnValue = false;			
					
			} else {
				throw ManipErrors.inconsistentSchema();			
			}
      		
      		return returnValue;
		}
		
		
		/// <summary>
		/// Always true: the start of an iteration is taken as fully selected whatever the row.
		/// </summary>
		public static bool allBeginIterSelected(RSIterRow row, RSIter iter)
		{
		
			return true;
		}
		
		public static bool allBeginParSelected(RSSelParPtr ptr, RSPar par)
		{
			// A paragraph start counts as fully selected only when the pointer sits at the
			// paragraph's left edge.
			bool returnValue = NormalCutHelper.isLeftParCut(ptr, par);
			
			return returnValue;
		}
		
		public static bool allBeginTableSelected(int row, RSTable table)
		{
			// Only row index 0 covers the start of a table.
			bool returnValue = (row == 0 ? true : false);
			
			return returnValue;
		}
		
		
		public static bool allEndGridSelected(RSIterRow row, RSGrid grid)
		{
			bool returnValue;
			
			
			// This mirrors allBeginGridSelected, except that detail rows now count as reaching the
			// grid's end while header rows do not.
			if (row.isHeader() || row.isPageHeader()) {
				returnValue = false;			
			
			} else if (row.isPageFooter() || row.isFooter() || row.isDetail()) {
				returnValue = true;			
					
			} else {
				throw ManipErrors.inconsistentSchema();			
			}
      		
      		return returnValue;
		}
		
		
		public static bool allEndIterSelected(RSIterRow row, RSIter iter)
		{
			return true;
		}
		
		public static bool allEndParSelected(RSSelParPtr ptr, RSPar par)
		{
			bool returnValue = NormalCutHelper.isRightParCut(ptr, par);
			
			return returnValue;
		}
		
		public static bool allEndTableSelected(int row, RSTable table)
		{
			// The last row index is size - 1; a table with 5 rows is covered to its end only when
			// row is 4.
			bool returnValue = (row == table.getRows().size() - 1 ? true : false);
			
			return returnValue;
		}
		
		
		public static bool allNormalGridSelected(RSIterRow row, RSIterRow row2, RSGrid grid)
		{
			
			return true;
		}
		
		public static bool allNormalIterSelected(RSIterRow row, RSIterRow row2, RSIter iter)
		{
			
			return true;
		}
		
		public static bool allNormalTableSelected(int rowBegin, int rowEnd, RSTable table)
		{
		
			// Both bounds must reach the edges; for a 5-row table only rowBegin 0 with rowEnd 4
			// gives true.
			bool returnValue = (rowBegin == 0 && rowEnd == table.getRows().size() - 1) ? true : false;
			
			return returnValue;
			
		}
	}
}
