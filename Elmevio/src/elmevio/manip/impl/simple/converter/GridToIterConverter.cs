/*
 * Converts a grid element selected in a report schema into an iterator element and returns the
 * changed report with a new selection. changeGridToIter finds the grid through the selection's
 * super context and position, and calls convert to build the iterator from the grid alone. It then
 * replaces the grid in place with ContentManip and writes the content back into the report.
 * convert builds every header, footer and the body as a one-row table through createTable.
 * getIterContent and getIterHeader decide which border lines that table gets.
 */
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.simple.converter.common;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.types;
using elmevio.manip.intf.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl.simple.converter
{
	
	public class GridToIterConverter
	{
		/// <summary>
		/// True when the selection contains any grid. changeGridToIter calls this first and rejects
		/// the selection otherwise.
		/// </summary>
		public static bool canChangeGridToIter(RSSel sel)
		{
			bool result = SelHelper.isAnyGridSelected(sel);
			return result;
		}
		
		/// <summary>
		/// Reads the grid's container and index from the selection and converts the grid. The
		/// iterator takes the grid's slot, and the selection is moved to cover the whole iterator.
		/// A missing context, or an element at that index that is not a grid, throws wrongData. A
		/// missing position throws internalError.
		/// </summary>
		public static NewManipResult changeGridToIter(ReportSchema report, RSSel sel, NewElemStyle style)
		{
			if (!canChangeGridToIter(sel))
			{
				throw ManipErrors.wrongData();
			}
			
			RSReportContPtr superCont = SelHelper.tryGetGridSuperContext(sel, false);
			if (superCont == null)
			{
				throw ManipErrors.wrongData();
			}
			
			RSContent cont = ReportManip.getContent(report, superCont);
			
			// The nullable position is unwrapped here so a missing value can be reported before it
			// is used as an index.
			int? superPos = SelHelper.tryGetGridSuperPos(sel, false)?.intValue();
			if (superPos == null)
			{
				throw ManipErrors.internalError();
			}
			int i = (int) superPos;
			
			RSContentElem ce = cont.getElems().get(i);
			if (!ce.isGrid())
			{
				throw ManipErrors.wrongData();
			}
			RSGrid gr = ce.asGrid();
			
			RSIter it = convert(gr, style); // Does not depend on its context in 'report'
			
			ContentManip manip = new ContentManip(cont, superCont);
			
			// Deleting the range i..i and then inserting at i leaves every other element at its
			// index, so the selection built below can reuse i.
			manip.deleteElements(i, i);
			manip.insertContentElem(RSContentElem.createIter(it), i);
			cont = manip.getResult();
			
			RSIterRow begPtr = SelHelper.createPtrToBeginOfIter(it);
			RSIterRow endPtr = SelHelper.createPtrToEndOfIter(it);
			// The new selection is a normal selection inside the same container, running from the
			// iterator's first row pointer to its last.
			sel = RSSel.createNormal(RSNormalSel.create(superCont, RSSelPtr.create(i, RSSelElemPtr.createIter(begPtr)), RSSelPtr.create(i, RSSelElemPtr.createIter(endPtr))));
			
			// The report is changed only after the content edit is finished, so the returned
			// report and shape come from the same manipulation.
			report = ReportManip.changeRSContent(report, superCont, cont);
			NewManipResult result = ResultHelper.createWithSel(report, manip.getShape(), sel);
			return result;
		}
		
		private static RSContentModifierArray map(RSContentModifierArray selArr)
		{
			return selArr;
		}
		
		/// <summary>
		/// Builds a one-row table with one column per entry in widths. Vertical borders go in as a
		/// single-entry array, and the horizontal border array is passed through unchanged.
		/// </summary>
		private static RSTable createTable(RSHAlign hAlign, Length indent, RSMargin margin, RSBorderLinesArray horizBordersArr, RSBorderLines vertBorders, RSCells cells, Length[] widths, bool addBorderThickness)
		{
			RSBorderLinesArray bordersArr = RSBorderLinesArray.EMPTY;
			bordersArr = bordersArr.add(vertBorders);
			
			RSTableCols tableCols = RSTableCols.EMPTY;
			for (int i = 0; i < widths.Length; i++)
			{
				tableCols = tableCols.add(RSTableCol.create(widths[i]));
			}
			
			RSTableRows tableRows = RSTableRows.EMPTY;
			
			RSTableCells tableCells = RSTableCells.EMPTY;
			// The column count sets the loop bound, so cells must hold at least widths.Length
			// entries or get(i) goes past its end. For example, 3 widths read cells 0, 1 and 2.
			for (int i = 0; i < tableCols.size(); i++)
			{
				RSCell cell = cells.get(i);
				RSContentModifierArray mods = cell.getContent().getContentModifiers();
				// map returns its input, so each cell keeps its content modifiers while its
				// content is rebuilt.
				cell = cell.setContent(cell.getContent().setContentModifiers(map(mods)));
				// Each cell spans one row and one column.
				tableCells = tableCells.add(RSTableCell.create(1, 1, cell));
			}
			tableRows = tableRows.add(RSTableRow.create(tableCells));
			
			RSTable res = RSTable.create(hAlign, indent, margin, horizBordersArr, bordersArr, tableCols, tableRows, addBorderThickness);
			return res;
		}
		
		private static RSIter convert(RSGrid gr, NewElemStyle style)
		{
			// tryGetWidth may yield null, and the null is copied into the table column as it is.
			Length[] widths = new Length[gr.getColumns().size()];
			for (int i = 0; i < widths.Length; i++)
			{
				widths[i] = gr.getColumns().get(i).tryGetWidth();
			}
			
			// The normal header and footer are optional and stay null when the grid has none.
			// RSHeaderFooter.create then receives null for that side.
			RSContent normalHeader = null, normalFooter = null;
			RSGridHeader gridHeader = gr.tryGetNormalHeader();
			if (gridHeader != null)
			{
				normalHeader = getIterHeader(gr, widths, gridHeader);
			}
			
			gridHeader = gr.tryGetNormalFooter();
			if (gridHeader != null)
			{
				normalFooter = getIterHeader(gr, widths, gridHeader);
			}
			
			RSPageHeader pageHeader = null;
			if (gr.tryGetPageHeader() != null)
			{
				gridHeader = gr.tryGetPageHeader().getHeader();
				// Page headers and footers keep the grid's always flag, and their content is built
				// the same way as the normal headers.
				pageHeader = RSPageHeader.create(gr.tryGetPageHeader().getAlways(), getIterHeader(gr, widths, gridHeader));
			}
			RSPageHeader pageFooter = null;
			if (gr.tryGetPageFooter() != null)
			{
				gridHeader = gr.tryGetPageFooter().getHeader();
				pageFooter = RSPageHeader.create(gr.tryGetPageFooter().getAlways(), getIterHeader(gr, widths, gridHeader));
			}
			
			RSHeaderFooter iterHeaders = RSHeaderFooter.create(normalHeader, normalFooter);
			RSPageHeaderFooter iterPageHeaders = RSPageHeaderFooter.create(pageHeader, pageFooter);
			RSIterHeaders iterHeadersStruc = RSIterHeaders.create(iterHeaders, iterPageHeaders);
			
			// The iterator body is a single table built from each column's detail cell.
			RSContent content = getIterContent(gr);
			
			// The iterator takes the grid's base reference, so both elements bind to the same data
			// source.
			RSIter res = RSIter.create(gr.getBaseRef(), content, iterHeadersStruc);
			return res;
		}
		
		private static RSContent getIterContent(RSGrid gr)
		{
			RSGridColumns cols = gr.getColumns();
			RSGridBorder border = gr.getBorder();
			
			Length[] widths = new Length[cols.size()];
			RSCells details = RSCells.EMPTY;
			for (int i = 0; i < cols.size(); i++)
			{
				RSGridColumn col = cols.get(i);
				widths[i] = col.tryGetWidth();
				details = details.add(col.getDetail());
			}
			
			// Two horizontal entries are added for the single table row, and both are the grid's
			// middle border.
			RSBorderLinesArray bordersArr = RSBorderLinesArray.EMPTY;
			bordersArr = bordersArr.add(border.getMiddle());
			bordersArr = bordersArr.add(border.getMiddle());
			
			RSTable table = createTable(gr.getHAlign(), gr.getIndent(), gr.getMargin(), bordersArr, border.getVertical(), details, widths, gr.getAddBorderThickness());
			RSContent content = ContentHelper.createWith(RSContentElem.createTable(table));
			return content;
		}
		
		private static RSContent getIterHeader(RSGrid gr, Length[] widths, RSGridHeader gh)
		{
			RSBorderLinesArray bordersArr = RSBorderLinesArray.EMPTY;
			// The header's horizontal borders are added twice, which matches the two entries
			// getIterContent passes for the body row.
			bordersArr = bordersArr.add(gh.getHorizBorders());
			bordersArr = bordersArr.add(gh.getHorizBorders());
			
			RSTable table = createTable(gr.getHAlign(), gr.getIndent(), gr.getMargin(), bordersArr, gh.getVertBorders(), gh.getCells(), widths, gr.getAddBorderThickness());
			RSContent content = ContentHelper.createWith(RSContentElem.createTable(table));
			return content;
		}
	}
}
