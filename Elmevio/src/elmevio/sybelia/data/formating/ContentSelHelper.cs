/*
 * Decides whether selection pointers sit at the beginning or end of a table, grid, iter or
 * paragraph, and whether a begin/end pair covers a whole element. The pointer extractors unwrap an
 * element pointer of the expected kind and throw for every other kind, so callers must pass a
 * matching pointer. For a grid, the begin and end rows depend on which header and footer rows it
 * has. For an iter, each row kind is fixed as a possible begin or end.
 */
using java.lang;
using elmevio.reportschema.document;
using ocean.common;
using elmevio.sybelia.common;

namespace elmevio.sybelia.data.formating
{
public class ContentSelHelper {

	public static bool isRowBeginSel(RSGrid grid, RSIterRow row) {
		RSIterRow gridBegin = getGridBegin(grid);

		bool result = gridBegin.eq(row);
		
		return result;
	}

	/// <summary>
	/// Picks the first row: the normal header if present, otherwise the page header, otherwise
	/// detail. A grid with both headers therefore begins at the normal header.
	/// </summary>
	private static RSIterRow getGridBegin(RSGrid grid) {
		RSIterRow gridBegin;
		
		if (grid.tryGetNormalHeader() != null) {
			gridBegin = RSIterRow.createHeader();
		} else if (grid.tryGetPageHeader() != null) {
			gridBegin = RSIterRow.createPageHeader();
		} else {
			gridBegin = RSIterRow.createDetail();
		}
		return gridBegin;
	}

	public static bool isRowEndSel(RSGrid grid, RSIterRow row) {
		RSIterRow gridEnd = getGridEnd(grid);

		bool result = gridEnd.eq(row);
		
		return result;
	}

	/// <summary>
	/// Mirror of getGridBegin: the normal footer wins over the page footer, and detail is used when
	/// there is neither.
	/// </summary>
	private static RSIterRow getGridEnd(RSGrid grid) {
		RSIterRow gridBegin;
		
		if (grid.tryGetNormalFooter() != null) {
			gridBegin = RSIterRow.createFooter();
		} else if (grid.tryGetPageFooter() != null) {
			gridBegin = RSIterRow.createPageFooter();
		} else {
			gridBegin = RSIterRow.createDetail();
		}
		return gridBegin;
	}

	/// <summary>
	/// Header, page header and detail all count as a begin row, and the footers do not; an unknown
	/// row kind throws.
	/// </summary>
	public static bool isRowBeginSel(RSIterRow row) {
		bool result;
		
		if (row.isHeader() || row.isPageHeader() || row.isDetail()) {
			result = true;
		} else if (row.isPageFooter() || row.isFooter()) {
			result = false;
		} else {
			throw SybeliaErr.err();
		}
		
		return result;
	}

	/// <summary>
	/// Detail counts as both a begin and an end row, so a detail-only selection is both.
	/// </summary>
	public static bool isRowEndSel(RSIterRow row) {
		bool result;
		
		if (row.isHeader() || row.isPageHeader()) {
			result = false;
		} else if (row.isDetail() || row.isPageFooter() || row.isFooter()) {
			result = true;
		} else {
			throw SybeliaErr.err();
		}
		
		return result;
	}

	public static bool isIterBeginSel(RSSelElemPtr elemPtr) {
		RSIterRow iter = getIter(elemPtr);
		bool result = isRowBeginSel(iter);
		return result;
	}

	public static bool isIterEndSel(RSSelElemPtr elemPtr) {
		RSIterRow iter = getIter(elemPtr);
		bool result = isRowEndSel(iter);
		return result;
	}

	/// <summary>
	/// Decided from the rows alone: whole when begin is a begin row and end is an end row.
	/// </summary>
	public static bool isWholeSelected(RSIter iter, RSIterRow begin, RSIterRow end) {
		bool result = isRowBeginSel(begin) && isRowEndSel(end);
		return result;
	}

	public static bool isBeginSel(RSTable table, RSSelElemPtr elemPtr) {
		int tableRow = getTableRow(elemPtr);
		bool result = tableRow == 0;
		return result;
	}

	public static bool isEndSel(RSTable table, RSSelElemPtr elemPtr) {
		int tableRow = getTableRow(elemPtr);
		// The last row index is the row count minus one; with 4 rows only row 3 is the end.
		bool result = tableRow == (table.getRows().size()-1);
		return result;
	}

	public static bool isWholeSelected(RSTable table, RSTableSelPtr begin, RSTableSelPtr end) {
		int beginCol = begin.getCol();
		int endCol = end.getCol();
		int beginRow = begin.getRow();
		int endRow = end.getRow();
		// Needs the first row and column and the last row and column. For a 3-row, 2-column table,
		// begin (0,0) and end (2,1) give true.
		bool result = (beginRow == 0 
			&& endRow == (table.getRows().size()-1) 
			&& beginCol == 0 
			&& endCol == (table.getCols().size()-1));
		
		return result;
	}

	public static bool isGridBeginSel(RSGrid grid, RSSelElemPtr elemPtr) {
		RSIterRow gridRow = getGridRow(elemPtr);
		bool result = isRowBeginSel(grid, gridRow);
		return result;
	}

	public static bool isGridEndSel(RSGrid grid, RSSelElemPtr elemPtr) {
		RSIterRow gridRow = getGridRow(elemPtr);
		bool result = isRowEndSel(grid, gridRow);
		return result;
	}

	public static bool isWholeSelected(RSGrid grid, RSGridSelPtr begin, RSGridSelPtr end) {
		// Columns must span from 0 to the last column, and the rows must match this grid's own
		// begin and end rows as chosen from its headers and footers.
		bool result = begin.getCol() == 0 && end.getCol() == grid.getColumns().size()-1 
			&& isRowBeginSel(grid, begin.getRow()) && isRowEndSel(grid, end.getRow());
		
		return result;
	}

	public static bool isParBeginSel(RSSelElemPtr elemPtr) {
		RSSelParPtr par = getPar(elemPtr);
		bool result;
		
		// A paragraph-end pointer is never a begin, even for an empty paragraph.
		if (par.isParEnd()) {
			result = false;
		} else if (par.isTextElem()) {
			// A text pointer is a begin only at the first paragraph element and its first
			// character.
			result = (par.asTextElem().getParElemPos() == 0 
				&& par.asTextElem().getCharPos() == 0);
		} else if (par.isOtherElem()) {
			result = (par.asOtherElem() == 0);
		} else {
			throw SybeliaErr.err();
		}
		
		return result;
	}

	public static bool isParEndSel(RSSelElemPtr elemPtr) {
		RSSelParPtr par = getPar(elemPtr);
		bool result;
		
		// Only the paragraph-end pointer counts as an end; a text pointer after the last character
		// does not.
		if (par.isParEnd()) {
			result = true;
		} else if (par.isTextElem()) {
			result = false;
		} else if (par.isOtherElem()) {
			result = false;
		} else {
			throw SybeliaErr.err();
		}
		return result;
	}

	public static RSSelParPtr getPar(RSSelElemPtr elemPtr) {
		RSSelParPtr parPtr;
		
		// Known non-paragraph kinds throw a plain error, and unknown kinds throw an error carrying
		// the pointer; getGridRow, getIter and getTableRow follow the same pattern for their own
		// kinds.
		if (elemPtr.isPar()) {
			parPtr = elemPtr.asPar();
		} else if (elemPtr.isTableRow() 
				|| elemPtr.isGridRow() 
				|| elemPtr.isIter()
				|| elemPtr.isPageBr()
				|| elemPtr.isChart())
		{
			throw Err.err();
		} else {
			throw Err.errM(elemPtr);
		}
		
		return parPtr;
	}

	public static RSIterRow getGridRow(RSSelElemPtr elemPtr) {
		RSIterRow row;
		
		if (elemPtr.isPar()) {
			throw Err.err();
		} else if (elemPtr.isGridRow()) {
			row = elemPtr.asGridRow();
		} else if (elemPtr.isTableRow() 
				|| elemPtr.isIter() 
				|| elemPtr.isPageBr() 
				|| elemPtr.isChart())
		{
			throw Err.err();
		}
		else {
			throw Err.errM(elemPtr);
		}
		return row;
	}

	public static RSIterRow getIter(RSSelElemPtr elemPtr) {
		RSIterRow row;
		
		if (elemPtr.isPar()) {
			throw Err.err();
		} else if (elemPtr.isIter()) {
			row = elemPtr.asIter();
		} else if (elemPtr.isTableRow() 
				|| elemPtr.isGridRow() 
				|| elemPtr.isPageBr() 
				|| elemPtr.isChart())
		{
			throw Err.err();
		}
		else {
			throw Err.errM(elemPtr);
		}
		return row;
	}

	public static int getTableRow(RSSelElemPtr elemPtr) {
		int row;
		
		if (elemPtr.isPar()) {
			throw Err.err();
		} else if (elemPtr.isTableRow()) {
			row = elemPtr.asTableRow();
		} else if (elemPtr.isGridRow() 
				|| elemPtr.isIter()
				|| elemPtr.isPageBr() 
				|| elemPtr.isChart())
		{
			throw Err.err();
		} else {
			throw Err.errM(elemPtr);
		}
		return row;
	}

}
}
