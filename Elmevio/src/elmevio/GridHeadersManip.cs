/*
 * Adds, removes or toggles the header and footer rows of a grid that a selection points at in a
 * report schema. Each public method follows the same path. SelHelper finds the content holding the
 * grid and the grid's position in it. ContentManip wraps that content and hands out a GridManip
 * for that position, which takes a single edit. updateGrid and getResult then rebuild the content,
 * and changeRSContent puts it back into the report. The report returned by changeRSContent is what
 * apply packs into a result with no selection.
 */
namespace elmevio
{
namespace manip
{
namespace impl
{
namespace simple
{
namespace headers
{
	public class GridHeadersManip
	{
		/// <summary>
		/// Reads the selection with the flag set to true, unlike the callers, which pass false. A
		/// missing context raises wrongData and a missing position raises internalError. A grid
		/// element is returned as a grid. Iterations, page breaks, paragraphs, tables and charts
		/// give null, and any other kind raises inconsistentSchema.
		/// </summary>
		private static
        elmevio.reportschema.document.RSGrid tryGetGrid(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel)
		{
			elmevio.reportschema.selAndPtrs.RSReportContPtr superCont =
			elmevio.manip.impl.helpers.SelHelper.tryGetGridSuperContext(sel, true);
			if (superCont == null) throw elmevio.manip.impl.err.ManipErrors.wrongData();
			elmevio.reportschema.document.RSContent cont =
			elmevio.manip.impl.structmanip.ReportManip.getContent(report,
			superCont);
			java.lang.Integer superPos =
			elmevio.manip.impl.helpers.SelHelper.tryGetGridSuperPos(sel, true);
			if (superPos == null) throw elmevio.manip.impl.err.ManipErrors.internalError();
			elmevio.reportschema.document.RSContentElem elem =
			cont.getElems().get(superPos.intValue());
			if (elem.isGrid()) {
				return elem.asGrid();
			}
			else if (elem.isIter()) {
				return null;
			}
			else if (elem.isPageBr()) {
				return null;
			}
			else if (elem.isPar()) {
				return null;
			}
			else if (elem.isTable()) {
				return null;
			}
			else if (elem.isChart()) {
				return null;
			}
			else throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// The row kind decides which band is inserted: normal header, normal footer, page header
		/// or page footer. Each new band is a blank row shaped like the grid's columns.
		/// </summary>
		public static elmevio.manip.impl.types.NewManipResult showHeader(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.reportschema.selAndPtrs.RSIterEdge row)
		{
			// The grid is looked up first, but its null check waits until the manipulators have
			// been built.
			elmevio.reportschema.document.RSGrid gr = tryGetGrid(report, sel);
			elmevio.reportschema.selAndPtrs.RSReportContPtr superCont =
			elmevio.manip.impl.helpers.SelHelper.tryGetGridSuperContext(sel, false);
			if (superCont == null) throw elmevio.manip.impl.err.ManipErrors.wrongData();
			elmevio.reportschema.document.RSContent cont =
			elmevio.manip.impl.structmanip.ReportManip.getContent(report,
			superCont);
			java.lang.Integer superPos =
			elmevio.manip.impl.helpers.SelHelper.tryGetGridSuperPos(sel, false);
			if (superPos == null) throw elmevio.manip.impl.err.ManipErrors.wrongData();
			elmevio.manip.impl.structmanip.ContentManip cnMan =
			new elmevio.manip.impl.structmanip.ContentManip(cont, superCont);
			elmevio.manip.impl.structmanip.GridManip grMan =
			cnMan.getGridManip(superPos.intValue());
			// When the selected element is not a grid, the result carries the report unchanged and
			// no edit is made.
			if (gr == null) return
				elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
			if (row.isHeader()) {
				grMan.insertNormalHeader(createEmpty(gr));
			}
			else if (row.isFooter()) {
				grMan.insertNormalFooter(createEmpty(gr));
			}
			else if (row.isPageHeader()) {
				// Page headers and page footers both wrap the blank row in RSGridPageHeader.create
				// with the flag false.
				grMan.insertPageHeader(
				elmevio.reportschema.document.RSGridPageHeader.create(false,
				createEmpty(gr)));
			}
			else if (row.isPageFooter()) {
				grMan.insertPageFooter(
				elmevio.reportschema.document.RSGridPageHeader.create(false,
				createEmpty(gr)));
			}
			else if (row.isDetail()) {
				// The detail row is the grid's body rather than an optional band, so it cannot be
				// shown this way and raises wrongData.
				throw elmevio.manip.impl.err.ManipErrors.wrongData();
			}
			else throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			// updateGrid hands the edited grid back to the content manipulator before getResult
			// builds the new content. This order makes the inserted band part of what
			// changeRSContent writes into the report.
			cnMan.updateGrid(grMan);
			cont = cnMan.getResult();
			report =
			elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report,
			superCont, cont);
			return apply(report, grMan.getShape());
		}
		
		private static elmevio.reportschema.document.RSContent getEmpty()
		{
			return elmevio.manip.impl.helpers.ContentHelper.createEmpty();
		}
		
		/// <summary>
		/// Builds one blank cell per column, plus border lists of N and N+1 lines for N columns.
		/// For example, a 3-column grid gets 3 cells, 3 lines and 4 lines, the same pattern the
		/// converters use for horizontal and vertical borders.
		/// </summary>
		private static
        elmevio.reportschema.document.RSGridHeader createEmpty(elmevio.reportschema.document.RSGrid gr)
		{
			return elmevio.reportschema.document.RSGridHeader.create(
			createCells(gr), createBorders(gr.getColumns().size()),
			createBorders(gr.getColumns().size() + 1));
		}
		
		/// <summary>
		/// Each line has line style none, a width of 0 pt and a transparent color. A size of 0
		/// leaves the list EMPTY.
		/// </summary>
		private static elmevio.reportschema.document.RSBorderLines
        createBorders(int size)
		{
			elmevio.reportschema.document.RSBorderLines lines =
			elmevio.reportschema.document.RSBorderLines.EMPTY;
			for (int i = 0; i < size; i++) {
				lines = lines.add(
				elmevio.reportschema.@base.RSBorderLine.create(
				elmevio.reportschema.@base.LineStyle.createNone(),
				elmevio.reportschema.@base.Length.create(0.0, "pt"),
				elmevio.reportschema.@base.Color.createTransparent()));
			}
			return lines;
		}
		
		/// <summary>
		/// Each new cell copies the vertical alignment and background color of its column's detail
		/// cell, but holds empty content from ContentHelper.
		/// </summary>
		private static elmevio.reportschema.document.RSCells createCells(elmevio.reportschema.document.RSGrid gr)
		{
			int size = gr.getColumns().size();
			elmevio.reportschema.document.RSCells cells =
			elmevio.reportschema.document.RSCells.EMPTY;
			for (int i = 0; i < size; i++) {
				elmevio.reportschema.document.RSCell cell =
				gr.getColumns().get(i).getDetail();
				cells = cells.add(
				elmevio.reportschema.document.RSCell.create(cell.getVAlign(),
				cell.getBgColor(), getEmpty()));
			}
			return cells;
		}
		
		/// <summary>
		/// Takes the same path as showHeader, but cuts the chosen band out of the grid instead of
		/// inserting one.
		/// </summary>
		public static elmevio.manip.impl.types.NewManipResult removeHeader(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.reportschema.selAndPtrs.RSIterEdge row)
		{
			elmevio.reportschema.document.RSGrid gr = tryGetGrid(report, sel);
			elmevio.reportschema.selAndPtrs.RSReportContPtr superCont =
			elmevio.manip.impl.helpers.SelHelper.tryGetGridSuperContext(sel, false);
			if (superCont == null) throw elmevio.manip.impl.err.ManipErrors.wrongData();
			elmevio.reportschema.document.RSContent cont =
			elmevio.manip.impl.structmanip.ReportManip.getContent(report,
			superCont);
			java.lang.Integer superPos =
			elmevio.manip.impl.helpers.SelHelper.tryGetGridSuperPos(sel, false);
			if (superPos == null) throw elmevio.manip.impl.err.ManipErrors.wrongData();
			elmevio.manip.impl.structmanip.ContentManip cnMan =
			new elmevio.manip.impl.structmanip.ContentManip(cont, superCont);
			elmevio.manip.impl.structmanip.GridManip grMan =
			cnMan.getGridManip(superPos.intValue());
			if (gr == null) return
				elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
			// The row kinds map one to one onto the four cut operations, and detail rows are
			// refused just as in showHeader.
			if (row.isHeader()) {
				grMan.cutNormalHeader();
			}
			else if (row.isFooter()) {
				grMan.cutNormalFooter();
			}
			else if (row.isPageHeader()) {
				grMan.cutPageHeader();
			}
			else if (row.isPageFooter()) {
				grMan.cutPageFooter();
			}
			else if (row.isDetail()) {
				throw elmevio.manip.impl.err.ManipErrors.wrongData();
			}
			else throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			cnMan.updateGrid(grMan);
			cont = cnMan.getResult();
			report =
			elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report,
			superCont, cont);
			return apply(report, cnMan.getShape());
		}
		
		/// <summary>
		/// Every edit ends here, so each result comes without a selection.
		/// </summary>
		private static elmevio.manip.impl.types.NewManipResult
        apply(elmevio.reportschema.document.ReportSchema report, elmevio.manip.impl.types.ManipShape shape)
		{
			return
			elmevio.manip.impl.helpers.ResultHelper.createWithoutSel(report,
			shape);
		}
		
		public static elmevio.manip.impl.types.NewManipResult showHideFirstPageHeader(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel)
		{
			return showHide(report, sel, true);
		}
		
		public static elmevio.manip.impl.types.NewManipResult showHideLastPageFooter(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel)
		{
			return showHide(report, sel, false);
		}
		
		/// <summary>
		/// The first flag picks the toggle: true switches the first-page header and false switches
		/// the last-page footer. This path has no tryGetGrid call, so the element at the position
		/// goes straight to getGridManip without a kind check.
		/// </summary>
		private static elmevio.manip.impl.types.NewManipResult
        showHide(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel, bool first)
		{
			elmevio.reportschema.selAndPtrs.RSReportContPtr superCont =
			elmevio.manip.impl.helpers.SelHelper.tryGetGridSuperContext(sel, false);
			if (superCont == null) throw elmevio.manip.impl.err.ManipErrors.wrongData();
			elmevio.reportschema.document.RSContent cont =
			elmevio.manip.impl.structmanip.ReportManip.getContent(report,
			superCont);
			java.lang.Integer superPos =
			elmevio.manip.impl.helpers.SelHelper.tryGetGridSuperPos(sel, false);
			if (superPos == null) throw elmevio.manip.impl.err.ManipErrors.wrongData();
			elmevio.manip.impl.structmanip.ContentManip cnMan =
			new elmevio.manip.impl.structmanip.ContentManip(cont, superCont);
			elmevio.manip.impl.structmanip.GridManip grMan =
			cnMan.getGridManip(superPos.intValue());
			if (first) grMan.showHideFirstPageHeader();
			else grMan.showHideLastPageFooter();
			// The same update, rebuild and replace order as in showHeader carries the toggle into
			// the report.
			cnMan.updateGrid(grMan);
			cont = cnMan.getResult();
			report =
			elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report,
			superCont, cont);
			return apply(report, cnMan.getShape());
		}
		
	}
}
}
}
}
}
