/*
 * Builds the default structures that report manipulation inserts: tables filled with empty cells
 * and grid headers with one empty row. createTable puts together the horizontal and vertical
 * border arrays, a column list and rows of new cells, and hands them with the fixed margins and
 * indent to RSTable.create. Every collection is grown by keeping the value that add returns. The
 * only shared state is the static readonly style fields, and every empty cell's content comes from
 * ContentHelper.createEmpty.
 */
using System.Text;namespace elmevio.manip.impl.helpers
{
	/// <summary>
	/// Builds default table and grid-header structures using fixed styling: top alignment, white
	/// background, 0.1 cm margins and 0.05 cm black line borders.
	/// </summary>
	public class CreateHelper
	{
		
		/// <summary>
		/// Used only for grid header cells; table cells get their own top alignment from
		/// createEmptyCell.
		/// </summary>
		private static readonly elmevio.reportschema.document.RSVAlign defaultVAlign = elmevio.reportschema.document.RSVAlign.createTop();
		
		/// <summary>
		/// A zero indent, passed to RSTable.create beside the left horizontal alignment.
		/// </summary>
		private static readonly elmevio.reportschema.@base.Length DEFAULT_TABLE_INDENT = elmevio.reportschema.@base.Length.create(0.0, "cm");
		
		private static readonly elmevio.reportschema.@base.Length defaultUpDownMargin = elmevio.reportschema.@base.Length.create(.1, "cm");
		
		private static readonly elmevio.reportschema.@base.Length defaultLeftRightMargin = elmevio.reportschema.@base.Length.create(.1, "cm");
		
		private static readonly elmevio.reportschema.@base.Color defaultBgColor = elmevio.reportschema.@base.Color.createColor("#FFFFFF");
		
		private static readonly elmevio.reportschema.@base.Color defaultColor = elmevio.impl.util.color.ColorConvert.fromHex("#000000");
		
		private static readonly elmevio.reportschema.@base.RSBorderLine defaultBorder = elmevio.reportschema.@base.RSBorderLine.create(elmevio.reportschema.@base.LineStyle.createSolid(), elmevio.reportschema.@base.Length.create(.05, "cm"), CreateHelper.defaultColor);
		/// <summary>
		/// Passed unchanged as the last argument of RSTable.create.
		/// </summary>
		private const bool defaultAddBorderThickness = false;
		
		/// <summary>
		/// Horizontal lines come as rows+1 lines of cols segments, vertical lines as rows lines of
		/// cols+1 segments. Example: 3 cols x 2 rows gives 3 horizontal lines of 3 and 2 vertical
		/// lines of 4.
		/// </summary>
		public static elmevio.reportschema.document.RSTable createTable(elmevio.reportschema.@base.RSBorderLine border, int cols, int rows)
		{
			// rows+1 goes in as the line count, so 2 rows give 3 horizontal lines, each of cols
			// segments from the caller's border.
			elmevio.reportschema.document.RSBorderLinesArray topAndBottoms = createTableBorderLines(border, cols, rows + 1);
			// cols+1 is the segment count per line, so 3 columns give 2 lines of 4 segments, one
			// line per row.
			elmevio.reportschema.document.RSBorderLinesArray sides = createTableBorderLines(border, cols + 1, rows);
			elmevio.reportschema.document.RSTableCols tCols = new elmevio.reportschema.document.RSTableCols();
			// With cols at zero or below the loop does not run and the column list stays empty.
			for (int i = 0; i < cols; i++)
			{
				// A null column width is passed for every column.
				tCols = tCols.add(elmevio.reportschema.document.RSTableCol.create(null));
			}
			// Rows and cells are built in the same way as the columns, and each add result is
			// assigned back before the next step.
			elmevio.reportschema.document.RSTableRows trows = new elmevio.reportschema.document.RSTableRows();
			for (int j = 0; j < rows; j++)
			{
				elmevio.reportschema.document.RSTableCells cells = createEmptyTableCells(cols);
				elmevio.reportschema.document.RSTableRow row = elmevio.reportschema.document.RSTableRow.create(cells);
				trows = trows.add(row);
			}
			
			// The margin gets the left-right value twice and then the up-down value twice; both
			// are 0.1 cm, so a mix-up in that order would not change the result today.
			elmevio.reportschema.document.RSTable ris = elmevio.reportschema.document.RSTable.create(elmevio.reportschema.document.RSHAlign.createLeft(), DEFAULT_TABLE_INDENT, elmevio.reportschema.document.RSMargin.create(defaultLeftRightMargin, defaultLeftRightMargin, defaultUpDownMargin, defaultUpDownMargin), topAndBottoms, sides, tCols, trows, defaultAddBorderThickness);
			return ris;
		}
		
		private static elmevio.reportschema.document.RSTableCells createEmptyTableCells(int cols)
		{
			elmevio.reportschema.document.RSTableCells cells = new elmevio.reportschema.document.RSTableCells();
			for (int i = 0; i < cols; i++)
			{
				// Every cell spans 1x1 and gets its own new empty content.
				cells = cells.add(elmevio.reportschema.document.RSTableCell.create(1, 1, createEmptyCell()));
			}
			return cells;
		}
		
		private static elmevio.reportschema.document.RSCell createEmptyCell()
		{
			elmevio.reportschema.document.RSCell cell = elmevio.reportschema.document.RSCell.create(elmevio.reportschema.document.RSVAlign.createTop(), defaultBgColor, createEmptyContent());
			return cell;
		}
		
		private static elmevio.reportschema.document.RSContent createEmptyContent()
		{
			elmevio.reportschema.document.RSContent c = ContentHelper.createEmpty();
			return c;
		}
		
		/// <summary>
		/// Here rows is the number of lines and cols is the number of segments per line, so
		/// createTable passes different counts for the top-bottom lines and the side lines.
		/// </summary>
		private static elmevio.reportschema.document.RSBorderLinesArray createTableBorderLines(elmevio.reportschema.@base.RSBorderLine border, int cols, int rows)
		{
			elmevio.reportschema.document.RSBorderLinesArray lines = new elmevio.reportschema.document.RSBorderLinesArray();
			for (int i = 0; i < rows; i++)
			{
				elmevio.reportschema.document.RSBorderLines line = createBorderLines(border, cols);
				lines = lines.add(line);
			}
			return lines;
		}
		
		/// <summary>
		/// Each segment adds the same border object, so one line of n segments holds n references
		/// to a single border.
		/// </summary>
		private static elmevio.reportschema.document.RSBorderLines createBorderLines(elmevio.reportschema.@base.RSBorderLine border, int cols)
		{
			elmevio.reportschema.document.RSBorderLines l = new elmevio.reportschema.document.RSBorderLines();
			for (int i = 0; i < cols; i++)
			{
				l = l.add(border);
			}
			return l;
		}
		
		/// <summary>
		/// The alignment and color given are used for every cell, while each cell still gets its
		/// own new empty content.
		/// </summary>
		private static elmevio.reportschema.document.RSCells createEmptyGridCells(elmevio.reportschema.document.RSVAlign align, elmevio.reportschema.@base.Color color, int cols)
		{
			elmevio.reportschema.document.RSCells cells = new elmevio.reportschema.document.RSCells();
			for (int i = 0; i < cols; i++)
			{
				cells = cells.add(elmevio.reportschema.document.RSCell.create(align, color, createEmptyContent()));
			}
			return cells;
		}
		
		/// <summary>
		/// The grid header has one row of cols cells, cols horizontal border segments and cols+1
		/// vertical separators, all using the default border.
		/// </summary>
		public static elmevio.reportschema.document.RSGridHeader createGridHeader(int cols)
		{
			// The border argument goes first with cols segments and the separator argument second
			// with cols+1, so 4 columns give 4 border segments and 5 separators.
			elmevio.reportschema.document.RSGridHeader header = elmevio.reportschema.document.RSGridHeader.create(createEmptyGridCells(defaultVAlign, defaultBgColor, cols), createBorderLines(defaultBorder, cols), createBorderLines(defaultBorder, cols + 1));
			return header;
		}
	}
}
