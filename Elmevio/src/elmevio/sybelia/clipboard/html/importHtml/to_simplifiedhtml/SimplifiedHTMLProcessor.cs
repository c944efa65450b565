/*
 * Normalizes simplified-HTML tables so that every row has the same number of cells, recursing into
 * cell contents so that nested tables are handled as well. The public entry walks a node's
 * elements, passes text through, drops tables that have no cells, and sends each remaining table
 * through three steps in order. First, rowspan/colspan cells are expanded into copies of empty
 * cells; next, short rows are padded up to the widest row; last, each cell's content is rebuilt by
 * recursing into it. Every step returns a new table value, and callers reassign that value rather
 * than relying on in-place change.
 */
using System.Windows.Forms;
using com.ms.vjsharp.lang;

using elmevio.reportschema.@base;
using elmevio.sybelia.clipboard.html.importHtml.types;
using ocean.common;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml
{
	public class SimplifiedHTMLProcessor
	{
		public static SimplifiedHTMLNode setEqualNumberOfColumnsInEveryRow(SimplifiedHTMLNode node)
		{
			// Starts from EMPTY and reassigns each add result; elements for which the try-method
			// returns null (empty tables) are left out.
			SimplifiedHTMLNode toReturn = SimplifiedHTMLNode.EMPTY;
			for (int i = 0; i < node.size(); i++)
			{
				SimplifiedHTMLElem elem = node.get(i);
				SimplifiedHTMLElem processedElem = trySetEqualNumberOfColumnsInEveryRow(elem);
				if (processedElem != null)
				{
					toReturn = toReturn.add(processedElem);
				}
			}
			return toReturn;
		}

		private static SimplifiedHTMLElem trySetEqualNumberOfColumnsInEveryRow(SimplifiedHTMLElem elem)
		{
			SimplifiedHTMLElem result;
			if (elem.isTable())
			{
				SimplifiedHTMLTable processedTable = trySetEqualNumberOfColumnsInEveryRow(elem.asTable());
				if (processedTable == null)
				{
					result = null;
				}
				else
				{
					result = SimplifiedHTMLElem.createTable(processedTable);
				}
			}
			else if (elem.isText())
			{
				result = elem;
			}
			else
			{
				// Any element that is neither a table nor text makes the method throw whatever
				// Err.errM returns.
				throw Err.errM(elem);
			}
			return result;
		}

		private static SimplifiedHTMLTable trySetEqualNumberOfColumnsInEveryRow(SimplifiedHTMLTable table)
		{
			SimplifiedHTMLTable result;
			if (isTableEmpty(table))
			{
				result = null;
			}
			else
			{
				// Order matters: spans must be expanded before rows are measured for padding,
				// otherwise the padding would count spanned cells as missing cells.
				table = expandColAndRowSpans(table);
				table = addCellsIfNecessary(table);
				table = processCellContents(table);
				result = table;
			}
			return result;

		}

		private static bool isTableEmpty(SimplifiedHTMLTable table)
		{
			bool toReturn;
			// A table with rows but no cells in any of them also counts as empty.
			if (table.getCells().size() == 0)
			{
				toReturn = true;
			}
			else
			{
				toReturn = true;
				for (int i = 0; i < table.getCells().size(); i++)
				{
					if (table.getCells().get(i).size() != 0)
					{
						toReturn = false;
						break;
					}
				}
			}

			return toReturn;
		}

		private static SimplifiedHTMLTable expandColAndRowSpans(SimplifiedHTMLTable table)
		{
			SimplifiedHTMLTableRows rows = table.getCells();

			for (int i = 0; i < rows.size(); i++)
			{
				SimplifiedHTMLTableRow row = rows.get(i);
				// Row length is re-read on each pass, so cells inserted into the current row by a
				// colspan are visited too; their spans are cleared, so they add nothing more.
				for (int j = 0; j < table.getCells().get(i).size(); j++)
				{
					SimplifiedHTMLTableCell oldCell = table.getCells().get(i).get(j);
					SimplifiedHTMLTableCellStyle style = oldCell.tryGetStyle();
					if (style != null)
					{
						table = expandColAndRowSpans(table, style, i, j);
					}
				}
			}

			return table;
		}

		private static SimplifiedHTMLTable expandColAndRowSpans(SimplifiedHTMLTable table, SimplifiedHTMLTableCellStyle style, int row, int column)
		{
			java.lang.Integer rowspan = style.tryGetRowspan();
			java.lang.Integer colspan = style.tryGetColspan();

			// The filler cell keeps the origin's other style settings but has no spans, no width
			// and no content. The origin cell itself keeps its span values.
			style = style.setRowspan(null);
			style = style.setColspan(null);
			style = style.setWidth(null);

			SimplifiedHTMLTableCell newTableCell = SimplifiedHTMLTableCell.create(style, null);
			if (rowspan != null && rowspan.intValue() > 1)
			{
				// Inserts a filler at the same column in each of the next rowspan-1 rows. For
				// example, with row0 [A rowspan=2, B] and row1 [C], row1 becomes [filler, C].
				for (int i = 1; i < rowspan.intValue(); i++)
				{
					table = expand(table, newTableCell, row + i, column);
				}
			}

			if (colspan != null && colspan.intValue() > 1)
			{
				// A spanning cell's width would cover several columns, so it is removed from the
				// origin before the fillers are placed after it.
				table = removeWidthFromCell(table, row, column);
				for (int i = 1; i < colspan.intValue(); i++)
				{
					table = expand(table, newTableCell, row, column + i);
				}
			}

			return table;
		}

		private static SimplifiedHTMLTable removeWidthFromCell(SimplifiedHTMLTable table, int r, int c)
		{
			SimplifiedHTMLTableRows rows = table.getCells();
			SimplifiedHTMLTableRow row = rows.get(r);
			SimplifiedHTMLTableCell cell = row.get(c);
			SimplifiedHTMLTableCellStyle style = cell.tryGetStyle();

			if (style == null)
			{
				return table;
			}

			style = style.setWidth(null);
			cell = cell.setStyle(style);
			// Each put/set returns the updated value, so the change has to be written back through
			// row, rows and table.
			row = row.put(c, cell);
			rows = rows.put(r, row);
			table = table.setCells(rows);
			return table;
		}

		private static SimplifiedHTMLTable expand(SimplifiedHTMLTable table, SimplifiedHTMLTableCell cell, int i, int j)
		{
			SimplifiedHTMLTable result;
			// Rows past the end of the table are ignored, so a rowspan that runs beyond the last
			// row adds nothing.
			if (i >= table.getCells().size())
			{
				result = table;
			}
			else
			{
				SimplifiedHTMLTableRow row = table.getCells().get(i);
				int maxRowWidth = getMaxRowWidth(table);
				// A row that is already as wide as the widest row gets no filler. For this reason
				// a colspan in the widest row adds no cells.
				if (row.size() >= maxRowWidth)
				{
					result = table;
				}
				else
				{
					// A column index past the row's end appends the filler; otherwise it is
					// inserted and the later cells shift right.
					if (j >= row.size())
					{
						row = row.add(cell);
					}
					else
					{
						row = row.insert(j, cell);
					}

					SimplifiedHTMLTableRows rows = table.getCells();
					rows = rows.remove(i);
					rows = rows.insert(i, row);
					table = table.setCells(rows);
					result = table;
				}

			}
			return result;
		}

		private static int getMaxRowWidth(SimplifiedHTMLTable table)
		{
			int maxWidth = 0;
			SimplifiedHTMLTableRows rows = table.getCells();
			for (int i = 0; i < rows.size(); i++)
			{
				if (rows.get(i).size() > maxWidth)
				{
					maxWidth = rows.get(i).size();
				}
			}
			return maxWidth;
		}

		private static SimplifiedHTMLTable addCellsIfNecessary(SimplifiedHTMLTable table)
		{
			int maxRowSize = findMaxRowSize(table);

			SimplifiedHTMLTableRows rows = SimplifiedHTMLTableRows.EMPTY;
			for (int i = 0; i < table.getCells().size(); i++)
			{
				SimplifiedHTMLTableRow row = table.getCells().get(i);
				if (table.getCells().get(i).size() < maxRowSize)
				{
					SimplifiedHTMLTableCell lastCell;
					// An empty row is padded with cells that have no style and no content.
					// Otherwise the row's last cell is repeated with its content cleared, which
					// keeps its style. For example, with a widest row of 3, [X] becomes [X, X',
					// X'].
					if (row.size() == 0)
					{
						lastCell = SimplifiedHTMLTableCell.create(null, null);
					}
					else
					{
						lastCell = row.get(row.size() - 1);
						lastCell = lastCell.setContent(null);
					}

					for (int j = row.size(); j < maxRowSize; j++)
					{
						row = row.add(lastCell);
					}
				}

				rows = rows.add(row);
			}

			SimplifiedHTMLTable toReturn = table.setCells(rows);

			return toReturn;
		}

		private static SimplifiedHTMLTable processCellContents(SimplifiedHTMLTable table)
		{
			SimplifiedHTMLTableRows rows = SimplifiedHTMLTableRows.EMPTY;
			for (int i = 0; i < table.getCells().size(); i++)
			{
				SimplifiedHTMLTableRow row = SimplifiedHTMLTableRow.EMPTY;
				for (int j = 0; j < table.getCells().get(i).size(); j++)
				{
					SimplifiedHTMLTableCell cell = table.getCells().get(i).get(j);
					SimplifiedHTMLTableCell newCell = setEqualNumberOfColumnsInEveryRow(cell);
					row = row.add(newCell);
				}

				rows = rows.add(row);
			}

			// The table style and column groups are carried over unchanged; only the rows are
			// rebuilt.
			SimplifiedHTMLTable toReturn = SimplifiedHTMLTable.create(table.getStyle(), table.getColGroups(), rows);

			return toReturn;
		}

		private static SimplifiedHTMLTableCell setEqualNumberOfColumnsInEveryRow(SimplifiedHTMLTableCell tableCell)
		{
			SimplifiedHTMLNode content = tableCell.tryGetContent();
			if (content != null)
			{
				// Nested tables inside the cell are normalized in turn, and empty nested tables
				// are dropped from the content.
				content = setEqualNumberOfColumnsInEveryRow(content);
			}
			SimplifiedHTMLTableCell newTableCell = SimplifiedHTMLTableCell.create(tableCell.tryGetStyle(), content);
			return newTableCell;
		}

		private static int findMaxRowSize(SimplifiedHTMLTable table)
		{
			int max = 0;
			for (int i = 0; i < table.getCells().size(); i++)
			{
				int size = table.getCells().get(i).size();
				if (max < size)
				{
					max = size;
				}
			}
			return max;
		}
	}
}
