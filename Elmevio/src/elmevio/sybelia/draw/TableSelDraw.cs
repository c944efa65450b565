/*
 * Builds the highlight area for a rectangular cell selection in a table on one laid-out page. The
 * table is located through the selection's table pointer, and the result is null when the table is
 * not on this page. Otherwise every cell whose column and row fall inside the selection's
 * inclusive begin/end range adds its rectangle.
 */
using com.ms.vjsharp.cor;
using ocean.common;
using elmevio.sybelia.caret.locator;
using elmevio.sybelia.sybelia_doc;
using elmevio.sybelia.ldom.intf;
using static elmevio.sybelia.ldom.intf.LDOM;
using elmevio.reportschema.selAndPtrs;
using elmevio.renderschema;

namespace elmevio.sybelia.draw
{
	//===========================================================================
	public class TableSelDraw
	{
		//-------------------------------------------------------------------------
		public static SelectionArea tryDrawSelection(LPageObj page, RSTableSel sel)
		{
			TableRegion tableOrNull = tryFindTable(page, sel.getTablePtr());
			SelectionArea result;
			if (tableOrNull == null)
			{
				result = null;
			}
			else
			{
				int beginX = sel.getBegin().getCol();
				int beginY = sel.getBegin().getRow();
				int endX = sel.getEnd().getCol();
				int endY = sel.getEnd().getRow();
				
				SelectionArea val = new SelectionArea();
				// Every cell is tested, so a cell at column 2, row 3 is included for a selection
				// from (col 1, row 1) to (col 2, row 4). If begin exceeds end on either axis, no
				// cell matches and an empty, non-null area comes back.
				for (int i = 0; i < ((Region) tableOrNull).size(); i++)
				{
					TCellRegion cell = tableOrNull.getCell(i);
					int col = cell.getRgn().getCol();
					int row = cell.getRgn().getRow();
					
					if (col >= beginX && col <= endX && row >= beginY && row <= endY)
					{
						val = val.add(conv(((Region) cell).getRect()));
					}
				}
				result = val;
			}
			return result;
		}
		
		//-------------------------------------------------------------------------
		private static TableRegion tryFindTable(LPageObj page, RSContentElemPtr ptr)
		{
			ContentElemRegion elemOrNull = ContentRegionFinder.tryFindContentElemRegion(page, ptr);
			TableRegion result;
			if (elemOrNull == null)
			{
				result = null;
			}
			else
			{
				result = elemOrNull.asTable();
			}
			return result;
		}
		
		//-------------------------------------------------------------------------
		private static elmevio.renderschema.Rect conv(elmevio.sybelia.sybelia_doc.Rect rect)
		{
			elmevio.renderschema.Rect result = elmevio.renderschema.Rect.create(rect.getX(), rect.getY(), rect.getW(), rect.getH());
			
			return result;
		}
	}
}
