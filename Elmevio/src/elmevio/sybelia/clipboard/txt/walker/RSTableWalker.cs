/*
 * Writes a table's cell contents into a shared StringBuffer as plain text, with tabs between the
 * cells of a row and a newline after each row. The public walk splits the table into rows, border
 * line arrays, columns and margin. The row loop narrows the selection accessor to one row. The
 * cell loop hands each cell, with its own content selection accessor, to a new RSCellWalker that
 * appends into the same buffer.
 */
using System;
using elmevio.sybelia.clipboard.txt.walker;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.formating;
using elmevio.reportschema.document;

namespace elmevio.sybelia.clipboard.txt.walker
{
	public class RSTableWalker : System.Object
	{
		private readonly elmevio.sybelia.data.formating.TableSelAccessor accessor;
		private readonly elmevio.sybelia.data.DataContext data;
		private readonly elmevio.sybelia.common.TextMetrics tm;
		/// <summary>
		/// Shared with every RSCellWalker this class creates, so all text ends up in one buffer in
		/// row and cell order.
		/// </summary>
		private readonly java.lang.StringBuffer txt;
		
		public RSTableWalker(java.lang.StringBuffer txt, elmevio.sybelia.data.DataContext data, elmevio.sybelia.common.TextMetrics tm, elmevio.sybelia.data.formating.TableSelAccessor contSelAccess)
		{
			this.data = data;
			this.tm = tm;
			this.accessor = contSelAccess;
			this.txt = txt;
		}
		
		public virtual void  walk(elmevio.reportschema.document.RSTable table)
		{
			walk(table.getRows(), table.getHorizBorders(), table.getVertBorders(), table.getCols(), table.getMargin());
		}
		
		private void  walk(elmevio.reportschema.document.RSTableRows rows, elmevio.reportschema.document.RSBorderLinesArray horizs, elmevio.reportschema.document.RSBorderLinesArray verts, elmevio.reportschema.document.RSTableCols cols, elmevio.reportschema.document.RSMargin margin)
		{
			int ct = rows.size();
			for (int i = 0; i < ct; i++)
			{
				// trimToRow(i) narrows the table selection to row i before taking the row
				// accessor, so each row's cells get only that row's part of the selection.
				elmevio.sybelia.data.formating.TableRowSelAccessor rowSelAccess = accessor.trimToRow(i).getCurrentRowAccessor();
				// horizs is read at i and i + 1 as the lines above and below row i, so it must
				// hold rows.size() + 1 entries; e.g. 3 rows read indexes 0 to 3.
				walk(rows.get(i), horizs.get(i), horizs.get(i + 1), verts.get(i), cols, margin, rowSelAccess, i);
				// Every row, including the last, ends with a newline.
				this.txt.append('\n');
			}
		}
		
		private void  walk(elmevio.reportschema.document.RSTableRow row, elmevio.reportschema.document.RSBorderLines topLines, elmevio.reportschema.document.RSBorderLines bottomLines, elmevio.reportschema.document.RSBorderLines leftLines, elmevio.reportschema.document.RSTableCols cols, elmevio.reportschema.document.RSMargin margin, elmevio.sybelia.data.formating.TableRowSelAccessor rowSelAccess, int rowNo)
		{
			int ct = row.getCells().size();
			for (int i = 0; i < ct; i++)
			{
				// leftLines is read at i and i + 1 as the lines on either side of cell i, so it
				// holds one more entry than there are cells.
				walk(row.getCells().get(i).getCell(), topLines.get(i), leftLines.get(i + 1), bottomLines.get(i), leftLines.get(i), margin, rowSelAccess.getContentSelAccessor(i), rowNo, i);
				// The tab goes only between cells: cells a, b, c give "a\tb\tc" with no trailing
				// tab.
				if (i != ct - 1)
				{
					this.txt.append('\t');
				}
			}
		}
		
		private void  walk(elmevio.reportschema.document.RSCell cell, elmevio.reportschema.@base.RSBorderLine line, elmevio.reportschema.@base.RSBorderLine line2, elmevio.reportschema.@base.RSBorderLine line3, elmevio.reportschema.@base.RSBorderLine line4, elmevio.reportschema.document.RSMargin margin, elmevio.sybelia.data.formating.ContentSelAccessor accessor, int rowNo, int colNo)
		{
			// A new RSCellWalker is made for each cell and appends to the shared buffer.
			new RSCellWalker(this.txt, this.data, tm, accessor).walk(cell);
		}
	}
}
