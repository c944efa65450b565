/*
 * Computes the width available at a selection inside a report, for use when content there is
 * exported to HTML or imported from it. The walk starts from the page width minus the left and
 * right margins. It then follows the selection's pointer down through nested tables, grids and
 * iterations: each table or grid step narrows the width to one column's width, and iteration steps
 * leave it unchanged. For a grid or table selection, the final width is the sum of the selected
 * columns, worked out within the width of the container that holds them. The single field is
 * changed step by step, so each instance serves one selection only.
 */
using elmevio.sybelia.common;
using elmevio.sybelia.clipboard.html.exportHtml.helper;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.sybelia.clipboard.html.exportHtml
{
	public class ContextWidth
	{
		/// <summary>
		/// Running width, replaced at every table or grid level the walk passes through.
		/// </summary>
		private Length contextWidth;
		public static Length getContextWidth(ReportSchema report, RSSel sel)
		{
			Length report_ctx_width = ContextWidth.getContextWidth(report);
			ContextWidth self = new ContextWidth(report_ctx_width);
			return self.getWidth(report, sel);
		}

		public static Length getContextWidth(ReportSchema report)
		{
			// The base width: page width less the left and right margins. It is the starting point
			// for every selection.
			return LengthHelper.aSubBSubC(report.getPageSize().getWidth(), report.getMargin().getLeft(), report.getMargin().getRight());
		}

		private ContextWidth(Length l)
		{
			contextWidth = l;
		}

		private Length getWidth(ReportSchema report, RSSel sel)
		{
			// Caret, normal and iteration selections use only the containing content's width. Grid
			// and table selections go on to sum the widths of their selected columns. Any other
			// selection kind throws.
			if (sel.isCaret())
				this.walkToReport(report, sel.asCaret().getPrefix());
			else if (sel.isGrid())
				this.walkToReport(report, sel.asGrid());
			else if (sel.isNormal())
				this.walkToReport(report, sel.asNormal().getContext());
			else if (sel.isTable())
				this.walkToReport(report, sel.asTable());
			else if (sel.isIter())
				this.walkToReport(report, sel.asIter().getIterPtr().getContent());
			else
				throw SybeliaErr.errM(sel);
			return contextWidth;
		}

		private void walkToReport(ReportSchema report, RSGridSel sel)
		{
			// The walk to the grid's container must finish first, because each column width is
			// derived from the container's width.
			RSContent content = this.walkToReport(report, sel.getGridPtr().getContent());
			RSContentElem elem = content.getElems().get(sel.getGridPtr().getPos());
			// The pointer must land on a grid element; any other element kind throws.
			if ((elem.isPar()) || (elem.isTable()) || (elem.isIter()) || (elem.isPageBr()) || elem.isChart())
				throw SybeliaErr.errM(elem);
			if (elem.isGrid())
				this.walkToGridColumns(sel, elem.asGrid());
			else
				throw SybeliaErr.errM(elem);
		}

		private void walkToReport(ReportSchema report, RSTableSel sel)
		{
			RSContent content = this.walkToReport(report, sel.getTablePtr().getContent());
			RSContentElem elem = content.getElems().get(sel.getTablePtr().getPos());
			if (elem.isPar() || (elem.isGrid()) || (elem.isIter()) || elem.isPageBr() || (elem.isChart()))
				throw SybeliaErr.errM(elem);
			if (elem.isTable())
				this.walkToTableColumns(sel, elem.asTable());
			else
				throw SybeliaErr.errM(elem);
		}

		private void walkToGridColumns(RSGridSel sel, RSGrid grid)
		{
			int startColumn = sel.getBegin().getCol();
			int endColumn = sel.getEnd().getCol();
			Length Result = LengthHelper.createZero();
			// Begin and end columns are both included. For example, begin 1 and end 2 add the
			// widths of columns 1 and 2, each computed from the same container width.
			for (int i = startColumn; i <= endColumn; i++)
			{
				Length add = HTMLTableHelper.getColWidth(contextWidth, grid.getColumns().size(), grid.getColumns().get(i).tryGetWidth());
				Result = LengthHelper.add(Result, add);
			}
			// The width is assigned only after the loop, so every column is measured against the
			// container width rather than a partly summed total.
			contextWidth = Result;
		}

		private void walkToTableColumns(RSTableSel sel, RSTable table)
		{
			int startColumn = sel.getBegin().getCol();
			int endColumn = sel.getEnd().getCol();
			Length Result = LengthHelper.createZero();
			for (int i = startColumn; i <= endColumn; i++)
			{
				Length add = HTMLTableHelper.getColWidth(contextWidth, table.getCols().size(), table.getCols().get(i).tryGetWidth());
				Result = LengthHelper.add(Result, add);
			}
			contextWidth = Result;
		}

		private RSContent walkToReport(ReportSchema report, RSReportContPtr prefix)
		{
			{
				ReportElemPtr kind = prefix.getKind();
				// Header and footer pointers always lead into the report's normal header and
				// footer.
				if (kind.isMainContent())
					return this.walkToContent(report.getContent(), prefix.getPtr());
				else if (kind.isFooter())
					return this.walkToContent(report.getHeaders().getNormal().getFooter(), prefix.getPtr());
				else if (kind.isHeader())
					return this.walkToContent(report.getHeaders().getNormal().getHeader(), prefix.getPtr());
				else
					throw SybeliaErr.errM(kind);
			}
		}

		private RSContent walkToContent(RSContent content, RSContentPtr ptr)
		{
			int i;
			// Each pointer step picks an element by position and an edge describing how to enter
			// it. The edge kind and the element kind must agree, otherwise an exception is raised.
			for (i = 0; i < ptr.size(); i++)
			{
				{
					RSContentElem elem = content.getElems().get(ptr.get(i).getPos());
					RSContentElemEdge re = ptr.get(i).getElemEdge();
					if (re.isTable())
					{
						if (elem.isPar() || (elem.isGrid()) || (elem.isIter()) || elem.isPageBr() || (elem.isChart()))
							throw SybeliaErr.errM(elem);
						if (elem.isTable())
							content = this.walkToTable(elem.asTable(), re.asTable());
						else
							throw SybeliaErr.errM(elem);
					}
					else if (re.isGrid())
					{
						if ((elem.isPar()) || elem.isTable() || (elem.isIter()) || elem.isPageBr() || (elem.isChart()))
							throw SybeliaErr.errM(elem);
						if (elem.isGrid())
							content = this.walkToGrid(elem.asGrid(), re.asGrid());
						else
							throw SybeliaErr.errM(elem);
					}
					else if (re.isIter())
					{
						if ((elem.isPar()) || elem.isTable() || (elem.isGrid()) || (elem.isPageBr()) || (elem.isChart()))
							throw SybeliaErr.errM(elem);
						if (elem.isIter())
							content = this.walkToIter(elem.asIter(), re.asIter());
						else
							throw SybeliaErr.errM(elem);
					}
					else
						throw SybeliaErr.errM(re);
				}
			}

			return content;
		}

		private RSContent walkToTable(RSTable table, RSTableEdge edge)
		{
			int row = edge.getRow();
			int col = edge.getCol();
			// Narrows the width to this column before moving into the cell, so deeper levels are
			// measured within the cell.
			contextWidth = HTMLTableHelper.getColWidth(contextWidth, table.getCols().size(), table.getCols().get(col).tryGetWidth());
			RSContent content = table.getRows().get(row).getCells().get(col).getCell().getContent();
			return content;
		}

		private RSContent walkToGrid(RSGrid grid, RSGridEdge edge)
		{
			int col = edge.getCol();
			RSIterEdge re = edge.getRow();
			// The column width applies to every grid row kind: detail, header, footer, page header
			// and page footer.
			contextWidth = HTMLTableHelper.getColWidth(contextWidth, grid.getColumns().size(), grid.getColumns().get(col).tryGetWidth());
			RSContent content;
			if (re.isDetail())
				content = grid.getColumns().get(col).getDetail().getContent();
			else if (re.isHeader())
			{
				// Header and footer rows are optional on a grid. SybeliaErr.errN is called on the
				// result before it is used.
				RSGridHeader header = grid.tryGetNormalHeader();
				SybeliaErr.errN(header);
				content = header.getCells().get(col).getContent();
			}
			else if (re.isFooter())
			{
				RSGridHeader footer = grid.tryGetNormalFooter();
				SybeliaErr.errN(footer);
				content = footer.getCells().get(col).getContent();
			}
			else if (re.isPageHeader())
			{
				RSGridPageHeader pageHeader = grid.tryGetPageHeader();
				SybeliaErr.errN(pageHeader);
				content = pageHeader.getHeader().getCells().get(col).getContent();
			}
			else if (re.isPageFooter())
			{
				RSGridPageHeader pageFooter = grid.tryGetPageFooter();
				SybeliaErr.errN(pageFooter);
				content = pageFooter.getHeader().getCells().get(col).getContent();
			}
			else
				throw SybeliaErr.errM(re);

			return content;
		}

		private RSContent walkToIter(RSIter iter, RSIterEdge edge)
		{
			// Iteration sections span the full width, so the width is left as it is and only the
			// content is chosen.
			RSContent content;
			if (edge.isDetail())
				content = iter.getContent();
			else if (edge.isHeader())
			{
				RSContent header = iter.getHeaders().getNormal().tryGetHeader();
				SybeliaErr.errN(header);
				content = header;
			}
			else if (edge.isFooter())
			{
				RSContent footer = iter.getHeaders().getNormal().tryGetFooter();
				SybeliaErr.errN(footer);
				content = footer;
			}
			else if (edge.isPageHeader())
			{
				RSPageHeader pageHeader = iter.getHeaders().getPage().tryGetHeader();
				SybeliaErr.errN(pageHeader);
				content = pageHeader.getHeader();
			}
			else if (edge.isPageFooter())
			{
				RSPageHeader pageFooter = iter.getHeaders().getPage().tryGetFooter();
				SybeliaErr.errN(pageFooter);
				content = pageFooter.getHeader();
			}
			else
				throw SybeliaErr.errM(edge);

			return content;
		}
	}
}
