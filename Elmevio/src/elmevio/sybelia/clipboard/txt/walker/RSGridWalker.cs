/*
 * Writes a grid as tab-separated text rows into a shared buffer: first the header rows, then one
 * row per detail data context, then the footers. Before each section the grid accessor is trimmed
 * to that row kind, and every cell is written by a new RSCellWalker with the accessor's content
 * for its column. The detail section temporarily replaces the data field with each row's context
 * and restores it afterwards. The number of detail rows sets the footer's edge index. Headers go
 * normal then page, and footers go page then normal.
 */
using com.ms.vjsharp.lang;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.formating;
using elmevio.sybelia.data.types;
using elmevio.sybelia.intf.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using java.lang;

namespace elmevio.sybelia.clipboard.txt.walker {
public class RSGridWalker {
    /// <summary>
    /// Not readonly because every section trims it to its row kind and keeps the result.
    /// </summary>
    private GridSelAccessor accessor;
    /// <summary>
    /// Swapped for each detail row's context during detailWalk and restored before the footers are
    /// walked.
    /// </summary>
    private DataContext data;

    private readonly TextMetrics tm;
    private readonly StringBuffer txt;

    private  void walk(RSCell cell,
            RSBorderLine leftBorder, 
            RSBorderLine rightBorder, 
            RSBorderLine topBorder, 
            RSBorderLine bottomBorder, 
            RSMargin margin, 
            ContentSelAccessor accessor, 
            RSIterEdge iterEdge, 
            int colNo) 
    {
        // Each cell gets its own RSCellWalker that shares this buffer and the current data
        // context.
        new RSCellWalker(txt, data, tm, accessor).walk(cell);
    }

    public RSGridWalker(StringBuffer txt, DataContext data, TextMetrics tm, GridSelAccessor accessor) {
        this.data = data;
        this.tm = tm;
        this.accessor = accessor;
        this.txt = txt;
    }
    
    public void walk(RSGrid grid) {
	    RSGridHeader normalHeader;
	    normalHeader = grid.tryGetNormalHeader();

	    RSMargin margin;
	    margin = grid.getMargin();

	    RSGridPageHeader pageHeader;
	    pageHeader = grid.tryGetPageHeader();
	    

	    if (normalHeader != null) {
	        this.walkHeader(grid, normalHeader, margin, false);
	    }

	    if (pageHeader != null) {
	        this.walkHeader(grid, pageHeader.getHeader(), margin, true);
	    }

	    // Detail rows are walked with the accessor trimmed to the detail row, so getCellContent
	    // returns each column's detail content.
	    accessor = accessor.trimToRow(RSIterRow.createDetail());
		int detailSize;
		detailSize = this.detailWalk(grid.getBaseRef(), grid.getColumns(), grid.getBorder(), margin);

		RSGridHeader normalFooter;
		normalFooter = grid.tryGetNormalFooter();

		RSGridPageHeader pageFooter;
		pageFooter = grid.tryGetPageFooter();

		if (pageFooter != null) {
			this.walkFooter(grid, margin, detailSize, pageFooter.getHeader(), true);
		}

		if (normalFooter != null) {
			this.walkFooter(grid, margin, detailSize, normalFooter, false);
		}
    }
    
	private void walkFooter(RSGrid grid, RSMargin margin, int size, RSGridHeader normalFooter, bool isPage) {
		accessor = accessor.trimToRow(isPage ? RSIterRow.createPageFooter() : RSIterRow.createFooter());
		// The edge index is the last detail row: 5 detail rows give createFooter(4), and no rows
		// gives -1.
		this.headerWalk(normalFooter, grid.getColumns(), grid.getBorder().getBottom(), false, margin, RSIterEdge.createFooter(size - 1));
	}

	private void walkHeader(RSGrid grid, RSGridHeader normalHeader, RSMargin margin, bool isPage) {
		accessor = accessor.trimToRow(isPage ? RSIterRow.createPageHeader() : RSIterRow.createHeader());
		this.headerWalk(normalHeader, grid.getColumns(), grid.getBorder().getTop(), true, margin, RSIterEdge.createHeader(0));
	}

	/// <summary>
	/// Writes one detail row, with a tab between columns but none after the last; detailWalk adds
	/// the newline that ends the row.
	/// </summary>
	private void rowsWalk(RSGridColumns columns, RSBorderLines vertical, RSBorderLines top, RSBorderLines bottom, RSMargin margin, RSIterEdge iterEdge) {
		int n;
		n = columns.size();
		for (int i = 0; i < n; i++) {
			RSGridColumn column;
			column = (RSGridColumn) columns.get(i);
			this.walk(column.getDetail(), top.get(i), vertical.get(i + 1), bottom.get(i), vertical.get(i), margin, accessor.getCellContent(i), iterEdge, i);
			if (i != n - 1) {
				txt.append('\t');
			}
		}	
	}
	
	/// <summary>
	/// The column count comes from the header's own cells, not from the grid's columns, and the row
	/// always ends with a newline.
	/// </summary>
	private void headerWalk(RSGridHeader header, RSGridColumns columns, RSBorderLines innerLines, bool isHeader, RSMargin margin, RSIterEdge iterEdge) {
		int n;
		n = header.getCells().size();
		for (int i = 0; i < n; i++) {
			RSCell cell;
			cell = header.getCells().get(i);
			if (isHeader) {
				this.walk(cell, header.getHorizBorders().get(i), header.getVertBorders().get(i + 1), innerLines.get(i), header.getVertBorders().get(i), margin, accessor.getCellContent(i), iterEdge, i);
			} else {
				this.walk(cell, innerLines.get(i), header.getVertBorders().get(i + 1), header.getHorizBorders().get(i), header.getVertBorders().get(i), margin, accessor.getCellContent(i), iterEdge, i);
			}
			if (i != n - 1) {
				txt.append('\t');
			}
		}
		txt.append('\n');
	}
	
	/// <summary>
	/// Steps the data field through every context in the array named by the grid's base reference
	/// and writes one text line per row. The field is restored afterwards, so footers read the
	/// outer context; for an array of 3 rows it writes three lines and returns 3.
	/// </summary>
	private int detailWalk(IterRef @ref, RSGridColumns columns, RSGridBorder border, RSMargin margin) {
		DataContext dataContext;
		dataContext = data;
		DataContextArray columnValues;
		columnValues = data.getArray(@ref.getIdent());
		int size;
		size = columnValues.size(); 
		int i;
		for (i = 0; i < size; i++) {
			data = (DataContext) columnValues.get(i);
            RSIterEdge edge;
            edge = RSIterEdge.createDetail(i);
			this.rowsWalk(columns,
				   border.getVertical(),
				   this.getTopLine(i, border.getTop(), border.getMiddle()),
				   this.getBottomLine(i, size, border.getMiddle(), border.getBottom()),
				   margin,
				   edge);
			txt.append('\n');
		}
		data = dataContext;
		return size;
	}
	
	private RSBorderLines getTopLine(int i, RSBorderLines top, RSBorderLines middle) {
		RSBorderLines line;
		// The first detail row takes the grid's top line and every later row takes the middle
		// line.
		line = (i == 0) ? top : middle;
		return line;
	}
	
	private RSBorderLines getBottomLine(int i, int size, RSBorderLines middle, RSBorderLines bottom) {
		RSBorderLines line;
		// The last detail row takes the bottom line; with a single row, row 0 gets both the top
		// and the bottom lines.
		line = (i == size - 1) ? bottom : middle;
		return line;
	}	
} // class RSGridWalker

} // namespace
