/*
 * Converts a report table into one HTML table tag by walking rows and then cells. Each row becomes
 * a "tr" of cell tags built by a new RSCellWalker, and the rows are wrapped by HTMLTableHelper
 * with the table's alignment and indent. The fields set in the constructor are shared by every
 * cell. They supply the width, formatting, data, link and pointer context. A link handed down from
 * the parent takes precedence over links looked up per cell.
 */
using elmevio.sybelia.clipboard.html.exportHtml.helper;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links.types;
using elmevio.sybelia.clipboard.html.exportHtml.external;
using elmevio.sybelia.clipboard.html.exportHtml.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.formating;
using elmevio.reportschema.document;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker
{
	public class RSTableWalker
	{
		private readonly Length contextWidth;
		private readonly TableSelAccessor accessor;
		private readonly TableLinkAccessor linkAccOrNull;
		private readonly StyleFormatter formatter;
		private readonly DataContext data;
		private readonly TextMetrics tm;
		private readonly RSContentElemPtr elemPtr;
		private readonly URIGenerator uriGen;
		private readonly LinkData parentLinkOrNull;
		
		public RSTableWalker(Length contextWitdh, DataContext data, TextMetrics tm, StyleFormatter formatter, TableSelAccessor contSelAccess, TableLinkAccessor linkAccOrNull, LinkData parentLinkOrNull, RSContentElemPtr elemPtr, URIGenerator imgAcc)
		{
			this.contextWidth = contextWitdh;
			this.formatter = formatter;
			this.data = data;
			this.tm = tm;
			this.accessor = contSelAccess;
			this.elemPtr = elemPtr;
			this.uriGen = imgAcc;
			this.linkAccOrNull = linkAccOrNull;
            this.parentLinkOrNull = parentLinkOrNull;
		}

		/// <summary>
		/// Entry point: builds the row tags from the table's rows, borders, columns and margin,
		/// then wraps them in the standard table tag.
		/// </summary>
		virtual public HTMLTag walk(RSTable table)
		{
			HTMLTagArray tags = this.walk(table.getRows(), table.getHorizBorders(), table.getVertBorders(), table.getCols(), table.getMargin());
			return HTMLTableHelper.getStandardTableTag(formatter, tags, table.getHAlign(), table.getIndent());
		}
		
		/// <summary>
		/// The horizontal border array is indexed one past the row count, because row j reads both
		/// entry j (above it) and entry j + 1 (below it).
		/// </summary>
		private HTMLTagArray walk(RSTableRows rows, RSBorderLinesArray horizs, RSBorderLinesArray verts, RSTableCols cols, RSMargin margin)
		{
			int rowCount = rows.size();
			HTMLTagArray tags = HTMLTagArray.EMPTY;
			for (int j = 0; j < rowCount; j++)
			{
				// The selection accessor is narrowed to row j, so each row's cells see only their
				// own part of the selection.
				TableRowSelAccessor rowacc = accessor.trimToRow(j).getCurrentRowAccessor();
				tags = tags.add(walk(rows.get(j) , horizs.get(j) , horizs.get(j + 1) , verts.get(j) , cols , margin,
					rowacc, j));
			}
			return tags;
		}
		
		private HTMLTag walk(RSTableRow row, RSBorderLines topLines, RSBorderLines bottomLines, RSBorderLines leftLines, RSTableCols cols, RSMargin margin, TableRowSelAccessor rowSelAccess, int rowNo)
		{
			// The cell count of this row, not the column count, is passed to the width helper, so
			// rows with different cell counts can get different widths.
			int cCount = row.getCells().size();
			HTMLTagArray tds = HTMLTagArray.EMPTY;
			for (int i = 0; i < cCount; i++)
			{
				Length width = HTMLTableHelper.getColWidth(contextWidth, cCount, cols.get(i).tryGetWidth());
				// Borders are passed as the top line at i, the vertical line at i + 1, the bottom
				// line at i, then the vertical line at i. A row with n cells therefore needs n + 1
				// vertical lines.
				tds = tds.add(this.walk(width, row.getCells().get(i).getCell(), topLines.get(i), leftLines.get(i+1), bottomLines.get(i), leftLines.get(i), margin, rowSelAccess.getContentSelAccessor(i), rowNo, i));
			}
			return HTMLTagHelper.createContentHTMLTag("tr", tds);
		}
		
		private HTMLTag walk(Length width, RSCell cell, RSBorderLine line, RSBorderLine line2, RSBorderLine line3, RSBorderLine line4, RSMargin margin, ContentSelAccessor accessor, int rowNo, int colNo)
		{
			// Local copies shadow the fields, so a per-cell lookup never changes the walker's
			// shared state.
			TableLinkAccessor linkAccOrNull = this.linkAccOrNull;
			LinkData parentLinkOrNull = this.parentLinkOrNull;
			// A per-cell link is looked up only when no parent link exists and a table link
			// accessor was given; otherwise the parent link or null is used.
			if (parentLinkOrNull == null && linkAccOrNull != null)
			{
				parentLinkOrNull = linkAccOrNull.tryGetLink(rowNo, colNo);
			}
			// The content pointer is extended with a table edge for this row and column, so
			// content nested in the cell is addressed relative to that cell.
			RSReportContPtr newptr = addEdge(elemPtr, rowNo, colNo);
			return new RSCellWalker(width, data, tm, formatter, accessor, 
				newptr, uriGen, parentLinkOrNull).walk(cell, line, line2, line3, line4, margin);
		}

        private static RSReportContPtr addEdge(RSContentElemPtr elemPtr, int rowNo, int colNo)
        {
            RSContentEdge edge = EdgeBuilder.mkTableEdge(elemPtr.getPos(), rowNo, colNo);
            RSReportContPtr newptr = EdgeBuilder.addEdge(elemPtr.getContent(), edge);
            return newptr;
        }
	}
}
