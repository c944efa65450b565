using System.Drawing;
using Xunit;
using elmevio.convertschema;
using elmevio.renderschema;
using elmevio.reportschema;
using elmevio.reportschema.clipboard;
using elmevio.ui.elmevioCompLib.dotnet.helpers;
using elmevio.ui.elmevioCompLib.dotnet.image;
using elmevio.ui.host.dotnet.api;
using elmevio.logic.appliers;
using elmevio.manip.impl;
using elmevio.manip.impl.complex;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.types;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.fileFormat;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.caret.locator;
using elmevio.sybelia.impl;
using elmevio.sybelia.ldom.impl;
using elmevio.sybelia.sybelia_doc;
using elmevio.sybelia.intf.types;

namespace Elmevio.Tests
{
	/// <summary>
	/// What goes through native Windows calls (gdi32, user32), which run on the stand-in here:
	/// pages painted through a Graphics' device context, and the designer's own clipboard format.
	/// </summary>
	public class PageAndClipboardTests
	{
		private const long INCH = 65536;

		/// <summary>
		/// A page as File › Print paints it (PrintDialog's page printer), here onto a 96 dpi bitmap:
		/// text with its baseline one inch down, and a red line two points thick two inches down.
		/// The letters stand as far apart as the font's widths (about 65 px for "Hello" at 32 px).
		/// </summary>
		[Fact]
		public void PrintedPageHasItsTextAndLine()
		{
			DrawCmds cmds = DrawCmds.EMPTY
				.add(DrawCmd.createText(DrawText.create(INCH, INCH, false, false, "Arial", 24 * INCH / 72, 0, "Hello", "#000000")))
				.add(DrawCmd.createLine(DrawLine.create(INCH, 2 * INCH, 3 * INCH, 2 * INCH, LineStyle.createSolid(), 2 * INCH / 72, "#FF0000")));
			RenderDocDim dim = RenderDocDim.create(4 * INCH, 3 * INCH, RenderPageOrient.createPortrait(), RenderPageMargin.create(0, 0, 0, 0), 65536.0);
			using (Bitmap page = new Bitmap(384, 288))
			{
				using (Graphics g = Graphics.FromImage(page))
				{
					g.Clear(Color.White);
					PositionTranslator toOrigin = new PositionTranslator(new DpiTranslator((float)dim.getLogPxDpi(), g.DpiX), 0, 0, 1);
					GdiPainter.printPage(g, Helpers.createFontMS(), toOrigin, PrintDocPage.create(cmds), WinImageCache.create());
				}
				int above = 0, below = 0, right = 0;
				for (int x = 0; x < 384; x++)
					for (int y = 0; y < 288; y++)
						if (page.GetPixel(x, y).GetBrightness() < 0.3f)
							if (x >= 96 && x < 250 && y >= 96 - 32 && y <= 96) {
								above++;
								right = System.Math.Max(right, x);
							}
							else if (y > 100)
								below++;
				Assert.True(above > 50, "text pixels above the baseline: " + above);
				Assert.Equal(0, below);
				Assert.InRange(right, 96 + 50, 96 + 80);
				Assert.Equal(Color.Red.ToArgb(), page.GetPixel(192, 192).ToArgb());
				Assert.Equal(Color.White.ToArgb(), page.GetPixel(192, 200).ToArgb());
			}
		}

		/// <summary>
		/// Edit › Copy then Edit › Paste: the designer's own format goes beside the copied text and
		/// comes back first, unchanged (the host Clipboard, as AppComp takes it).
		/// </summary>
		[Fact]
		public void CopiedContentPastesBackInTheOwnFormat()
		{
			RSClipboard own = ClipboardFormatTests.paragraph(elmevio.reportschema.@base.Length.create(12.0, "pt"), "Faktura nr 7 zażółć <&>");
			elmevio.ui.host.dotnet.clipboard.Clipboard clipboard = new elmevio.ui.host.dotnet.clipboard.Clipboard();

			clipboard.setData(RSClipboardData.create(own, null, "Faktura nr 7"));
			ClipboardDataToPaste pasted = clipboard.tryGetData();

			Assert.True(pasted.isOwn());
			Assert.True(pasted.asOwn().eq(own));
		}

		/// <summary>
		/// Edit › Paste of a copied empty line between the two letters of the first paragraph: the
		/// empty paragraph joins both halves again and the caret stays there, in that paragraph.
		/// </summary>
		[Fact]
		public void EmptyLinePastedInsideTheFirstParagraphKeepsTheCaretThere()
		{
			RSPar par = ClipboardFormatTests.paragraph(elmevio.reportschema.@base.Length.create(12.0, "pt"), "xy").asContent().getContent().getElems().get(0).asPar();
			RSContent text = RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY,
				RSContentElems.EMPTY.add(RSContentElem.createPar(par.setElems(RSParElems.EMPTY.add(par.getElems().get(0))))));
			RSContent emptyLine = RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY,
				RSContentElems.EMPTY.add(RSContentElem.createPar(par.setElems(RSParElems.EMPTY))));
			RSCaret caret = RSCaret.create(RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY),
				RSCaretPtr.mkInside(0, RSCaretElemPtr.createPar(RSCaretParPtr.mkInside(0, RSParElemPtr.mkTextPos(1, Side.createLeft())))));

			NewManipResult result = Paste.paste(ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY),
				RSClipboard.mkContent(ClipboardDataContext.create(EntityTails.EMPTY, ValueTails.EMPTY), emptyLine, true, null),
				SelectedRemapperArray.EMPTY, DocumentHelper.createInitReportSchema().setContent(text), RSPlace.createCaret(caret), null);

			Assert.Equal(1, result.getReport().getContent().getElems().size());
			Assert.True(result.getCaret().isCaret());
			Assert.Equal(0, result.getCaret().asCaret().getSufix().asInside().getPos());
		}

		/// <summary>
		/// A mouse drag inside "xy" from the left half of y back to the right half of x: both
		/// carets stand between the two letters, so the selection is the caret there, not a
		/// range running backwards.
		/// </summary>
		[Fact]
		public void DragBackOverTheSameSpotInATextGivesACaret()
		{
			RSContent text = line("xy");
			RSReportContPtr main = RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY);
			RSCaret leftOfY = RSCaret.create(main, RSCaretPtr.mkInside(0, RSCaretElemPtr.createPar(RSCaretParPtr.mkInside(0, RSParElemPtr.mkTextPos(1, Side.createLeft())))));
			RSCaret rightOfX = RSCaret.create(main, RSCaretPtr.mkInside(0, RSCaretElemPtr.createPar(RSCaretParPtr.mkInside(0, RSParElemPtr.mkTextPos(0, Side.createRight())))));
			ReportWithData rd = ReportWithData.create(DocumentHelper.createInitReportSchema().setContent(text),
				DataMode.create(DataModeKind.createNormal(), DataModeBody.createShowFormulas(), SimpleDataDict.create("", "")));

			RSSel sel = new CaretUtilsImpl().interpretCaretAsSelection(rd, CaretPos.create(leftOfY, rightOfX));

			Assert.True(sel.isCaret());
		}

		/// <summary>
		/// Editing the header and footer of a portrait page, a point in the upper half of the body
		/// looks for grid columns in the header, and one in the lower half in the footer.
		/// </summary>
		[Fact]
		public void GridColumnsAreSoughtInTheHeaderAboveTheMiddleOfAPortraitBody()
		{
			ReportWithData rd = ReportWithData.create(DocumentHelper.createInitReportSchema(),
				DataMode.create(DataModeKind.createNormal(), DataModeBody.createShowFormulas(), SimpleDataDict.create("", "")));
			ContentRgn header = ContentRgn.create(0, 0, 400, 100, RSReportContPtr.create(ReportElemPtr.createHeader(HeadersPtr.createNormal(0)), RSContentPtr.EMPTY), RCElemRgns.EMPTY);
			ContentRgn body = ContentRgn.create(0, 100, 400, 1000, RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY), RCElemRgns.EMPTY);
			ContentRgn footer = ContentRgn.create(0, 1100, 400, 100, RSReportContPtr.create(ReportElemPtr.createFooter(HeadersPtr.createNormal(0)), RSContentPtr.EMPTY), RCElemRgns.EMPTY);
			LPageObjImpl page = new LPageObjImpl(rd, LPage.create(body, header, footer), 1200, 400, 0, 1);

			Assert.True(ContentRegionLocator.tryFindGridPlaceRegion(page, 200, 500, true).getRgn().eq(header));
			Assert.True(ContentRegionLocator.tryFindGridPlaceRegion(page, 200, 700, true).getRgn().eq(footer));
		}

		/// <summary>A content of one paragraph with text in 12 pt.</summary>
		private static RSContent line(string text)
		{
			RSPar par = ClipboardFormatTests.paragraph(elmevio.reportschema.@base.Length.create(12.0, "pt"), text).asContent().getContent().getElems().get(0).asPar();
			return RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY,
				RSContentElems.EMPTY.add(RSContentElem.createPar(par.setElems(RSParElems.EMPTY.add(par.getElems().get(0))))));
		}

		/// <summary>A border line that is not drawn, for the cells of new tables.</summary>
		private static elmevio.reportschema.@base.RSBorderLine noLine()
		{
			return elmevio.reportschema.@base.RSBorderLine.create(elmevio.reportschema.@base.LineStyle.createNone(),
				elmevio.reportschema.@base.Length.create(0.0, "pt"), elmevio.reportschema.@base.Color.createTransparent());
		}

		/// <summary>
		/// Edit › Cut of the first column of the second of two tables: the conditional format on
		/// the second column of the first table stays where it was.
		/// </summary>
		[Fact]
		public void CutColumnsOfOneTableLeaveTheFormatOfAnotherTable()
		{
			RSReportContPtr main = RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY);
			RSTable table = CreateHelper.createTable(noLine(), 2, 1);
			RSContentModifier format = RSContentModifier.create("format", Expr.mkExprWithId("e1", ExprKind.createError("")),
				RSCondSel.mkTable(0, RSTableSelPtr.create(0, 1), RSTableSelPtr.create(0, 1)),
				RSStyleModifier.create(RSFontModifier.create(null, null, null, null, null, null, null, null, null, null, null), null, null, null));
			RSContent content = RSContent.create(RSContentModifierArray.EMPTY.add(format), RSContentLinks.EMPTY,
				RSContentElems.EMPTY.add(RSContentElem.createTable(table)).add(RSContentElem.createTable(table)));

			ManipResult result = new SelManipImpl().cut(DocumentHelper.createInitReportSchema().setContent(content),
				ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY),
				RSSel.mkTable(RSContentElemPtr.create(main, 1), RSTableSelPtr.create(0, 0), RSTableSelPtr.create(0, 0)),
				true, false, RSLinePtrs.EMPTY, RSDualCaretArray.EMPTY);

			Assert.Equal(1, result.getReport().getContent().getElems().get(1).asTable().getCols().size());
			RSTableCondSel kept = result.getReport().getContent().getContentModifiers().get(0).getSelection().asTable();
			Assert.Equal(0, kept.getPos());
			Assert.Equal(1, kept.getBegin().getCol());
			Assert.Equal(1, kept.getEnd().getCol());
		}

		/// <summary>
		/// Table › Insert column with the caret in the first of two columns: another user's caret
		/// in the second column stays in its cell, now in the third column.
		/// </summary>
		[Fact]
		public void InsertedColumnKeepsAnotherCaretInItsCell()
		{
			RSTable table = CreateHelper.createTable(noLine(), 2, 1);
			RSCaret[] at = new RSCaret[2];
			for (int col = 0; col < 2; col++)
				at[col] = RSCaret.create(RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY.add(RSContentEdge.create(0, RSContentElemEdge.createTable(RSTableEdge.create(0, col))))),
					CaretHelper.createSuffixAtBeginOfContent(table.getRows().get(0).getCells().get(col).getCell().getContent()));

			ManipResult result = new TableManipImpl().insertCol(DocumentHelper.createInitReportSchema().setContent(RSContent.create(RSContentModifierArray.EMPTY,
				RSContentLinks.EMPTY, RSContentElems.EMPTY.add(RSContentElem.createTable(table)))), RSSel.createCaret(at[0]), RSLinePtrs.EMPTY,
				RSDualCaretArray.EMPTY.add(RSDualCaret.create(at[1], at[1])));

			Assert.Equal(3, result.getReport().getContent().getElems().get(0).asTable().getCols().size());
			Assert.Equal(2, result.getCaretArray().get(0).getBeg().getPrefix().getPtr().get(0).getElemEdge().asTable().getCol());
		}

		/// <summary>
		/// Edit › Cut from the middle of the first paragraph into the first row of a two-row table
		/// cuts the table after that row; another user's caret in the paragraph after the table
		/// stays in that paragraph.
		/// </summary>
		[Fact]
		public void CutIntoATableKeepsAnotherCaretInTheParagraphAfterIt()
		{
			RSReportContPtr main = RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY);
			RSContentElem par = line("xy").getElems().get(0);
			RSContent content = RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY, RSContentElems.EMPTY.add(par)
				.add(RSContentElem.createTable(CreateHelper.createTable(noLine(), 1, 2))).add(par));
			RSCaret other = RSCaret.create(main,
				RSCaretPtr.mkInside(2, RSCaretElemPtr.createPar(RSCaretParPtr.mkInside(0, RSParElemPtr.mkTextPos(1, Side.createLeft())))));

			ManipResult result = new SelManipImpl().cut(DocumentHelper.createInitReportSchema().setContent(content),
				ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY),
				RSSel.mkNormal(main, RSSelPtr.create(0, RSSelElemPtr.createPar(RSSelParPtr.mkTextElem(0, 1))), RSSelPtr.create(1, RSSelElemPtr.createTableRow(0))),
				true, false, RSLinePtrs.EMPTY, RSDualCaretArray.EMPTY.add(RSDualCaret.create(other, other)));

			RSContentElems elems = result.getReport().getContent().getElems();
			RSCaret moved = result.getCaretArray().get(0).getBeg();
			Assert.True(elems.get(moved.getSufix().asInside().getPos()).isPar());
			Assert.Equal(elems.size() - 1, moved.getSufix().asInside().getPos());
		}

		/// <summary>
		/// Table › Insert column with the caret in the first column of Client list's grid: another
		/// user's caret in the second column keeps its cell, which is now the third column.
		/// </summary>
		[Fact]
		public void InsertedGridColumnKeepsAnotherCaretInItsCell()
		{
			ReportSchema report = new elmevio.ui.host.dotnet.fileop.FileOperationsHandlerImpl(new elmevio.ui.appLogic.intf.ErrorFuncImpl())
				.tryReadGrs(elmevio.ui.compLib.types.FSPath.create(DesignerApp.repoFile("BrateTec/reports/en/klient_lista/Client list.grs"))).getRpt();
			RSCaret[] inCol = new RSCaret[2];
			for (int col = 0; col < 2; col++)
				inCol[col] = RSCaret.create(RSReportContPtr.create(ReportElemPtr.createMainContent(),
					RSContentPtr.EMPTY.add(RSContentEdge.create(0, RSContentElemEdge.mkGrid(col, RSIterEdge.createDetail(0))))),
					CaretHelper.createSuffixAtBeginOfContent(report.getContent().getElems().get(0).asGrid().getColumns().get(col).getDetail().getContent()));

			ManipResult result = new TableManipImpl().insertCol(report, RSSel.createCaret(inCol[0]), RSLinePtrs.EMPTY,
				RSDualCaretArray.EMPTY.add(RSDualCaret.create(inCol[1], inCol[1])));

			Assert.Equal(2, result.getCaretArray().get(0).getBeg().getPrefix().getPtr().get(0).getElemEdge().asGrid().getCol());
		}

		/// <summary>
		/// Table › Insert row with the caret in the first row of a two-row table: another user's
		/// caret in the second row keeps its cell, which is now in the third row.
		/// </summary>
		[Fact]
		public void InsertedTableRowKeepsAnotherCaretInItsCell()
		{
			RSContent content = RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY,
				RSContentElems.EMPTY.add(RSContentElem.createTable(CreateHelper.createTable(noLine(), 1, 2))));
			RSCaret[] inRow = new RSCaret[2];
			for (int row = 0; row < 2; row++)
				inRow[row] = RSCaret.create(RSReportContPtr.create(ReportElemPtr.createMainContent(),
					RSContentPtr.EMPTY.add(RSContentEdge.create(0, RSContentElemEdge.createTable(RSTableEdge.create(row, 0))))),
					CaretHelper.createSuffixAtBeginOfContent(content.getElems().get(0).asTable().getRows().get(row).getCells().get(0).getCell().getContent()));

			ManipResult result = new TableManipImpl().insertRow(DocumentHelper.createInitReportSchema().setContent(content), RSSel.createCaret(inRow[0]),
				RSLinePtrs.EMPTY, RSDualCaretArray.EMPTY.add(RSDualCaret.create(inRow[1], inRow[1])));

			Assert.Equal(2, result.getCaretArray().get(0).getBeg().getPrefix().getPtr().get(0).getElemEdge().asTable().getRow());
		}

		/// <summary>
		/// List › Avoid breaking rows with a selection of a grid that is no longer there (the report
		/// holds one paragraph): the selection is refused as wrong, before any grid is looked up.
		/// </summary>
		[Fact]
		public void BreakRowsToggleRefusesASelectionOfAMissingGrid()
		{
			RSSel sel = RSSel.mkGrid(RSContentElemPtr.create(RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY), 3),
				RSGridSelPtr.create(0, RSIterRow.createDetail()), RSGridSelPtr.create(0, RSIterRow.createDetail()));

			Assert.Throws<ManipException>(() => new GridManipImpl().toggleBreakRows(DocumentHelper.createInitReportSchema(), sel, null,
				elmevio.manip.intf.types.RSDualCaretArray.EMPTY));
		}

		/// <summary>
		/// A chart in the middle cell of a grid's detail row lies inside a selection of that row's
		/// three cells, as a caret in that cell does (the check moving a selection makes first).
		/// </summary>
		[Fact]
		public void ChartInASelectedGridCellIsInsideTheSelection()
		{
			RSReportContPtr main = RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY);
			RSReportContPtr cell = RSReportContPtr.create(ReportElemPtr.createMainContent(),
				RSContentPtr.EMPTY.add(RSContentEdge.create(0, RSContentElemEdge.mkGrid(1, RSIterEdge.createDetail(0)))));
			RSSel sel = RSSel.mkGrid(RSContentElemPtr.create(main, 0), RSGridSelPtr.create(0, RSIterRow.createDetail()), RSGridSelPtr.create(2, RSIterRow.createDetail()));

			Assert.True(elmevio.manip.impl.complex.cutandpaste.InsideChecker.isInside(RSPlace.mkChart(RSContentElemPtr.create(cell, 0)), sel));
		}

		/// <summary>
		/// Edit › Cut of the rows from begin to end of a repeated section over Client list's
		/// clients, with the header "Clients", the detail "Name" and the footer "End of list".
		/// </summary>
		private static elmevio.manip.intf.types.ManipResult cutOfSection(RSIterRow begin, RSIterRow end)
		{
			ElmevioGrs grs = new elmevio.ui.host.dotnet.fileop.FileOperationsHandlerImpl(new elmevio.ui.appLogic.intf.ErrorFuncImpl())
				.tryReadGrs(elmevio.ui.compLib.types.FSPath.create(DesignerApp.repoFile("BrateTec/reports/en/klient_lista/Client list.grs")));
			RSIter rows = RSIter.create(grs.getRpt().getContent().getElems().get(0).asGrid().getBaseRef(), line("Name"),
				RSIterHeaders.create(RSHeaderFooter.create(line("Clients"), line("End of list")), RSPageHeaderFooter.create(null, null)));
			ReportSchema report = grs.getRpt().setContent(RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY,
				RSContentElems.EMPTY.add(RSContentElem.createIter(rows))));
			RSSel sel = RSSel.mkIter(RSContentElemPtr.create(RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY), 0), begin, end);
			return new SelManipImpl().cut(report, grs.tryGetOddlSchema().getEr(), sel, true, false, RSLinePtrs.EMPTY,
				elmevio.manip.intf.types.RSDualCaretArray.EMPTY);
		}

		/// <summary>
		/// List › Remove group item 0 of a section over Client list's clients grouped by two items:
		/// a nested section over a join whose filter reads group item 1 now reads item 0.
		/// </summary>
		[Fact]
		public void RemovedGroupItemShiftsTheLaterItemReadInAJoin()
		{
			ElmevioGrs grs = new elmevio.ui.host.dotnet.fileop.FileOperationsHandlerImpl(new elmevio.ui.appLogic.intf.ErrorFuncImpl())
				.tryReadGrs(elmevio.ui.compLib.types.FSPath.create(DesignerApp.repoFile("BrateTec/reports/en/klient_lista/Client list.grs")));
			IterRef clients = grs.getRpt().getContent().getElems().get(0).asGrid().getBaseRef();
			ForEntity klient = clients.getQuery().getExpr().getIter().asForEntity();
			GroupItem item = GroupItem.createExpr(klient.getFilter().getExpr());
			RSIterHeaders none = RSIterHeaders.create(RSHeaderFooter.create(null, null), RSPageHeaderFooter.create(null, null));
			RSIter join = RSIter.create(clients.setQuery(clients.getQuery().setExpr(clients.getQuery().getExpr().setIter(ForExpr.createForJoin(ForEntities.EMPTY
				.add(klient.setFilter(ValueExprWithText.create("", ValueExpr.createValueRef(LocalEnvRef.create(1, 1))))))))), line("Name"), none);
			RSIter grouped = RSIter.create(clients.setQuery(clients.getQuery().setExpr(clients.getQuery().getExpr().setIter(ForExpr.createGroupBy(GroupByExpr.create(
				GroupByForExpr.createForEntity(klient), GroupItems.EMPTY.add(item).add(item), klient.getFilter().getExpr()))))),
				RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY, RSContentElems.EMPTY.add(RSContentElem.createIter(join))), none);
			ReportSchema report = grs.getRpt().setContent(RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY, RSContentElems.EMPTY.add(RSContentElem.createIter(grouped))));

			NewManipResult result = GroupBy.tryRemoveGroupItem(report, RSContentElemPtr.create(RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY), 0), 0, grs.tryGetOddlSchema().getEr());

			ForEntity joined = result.getReport().getContent().getElems().get(0).asIter().getContent().getElems().get(0).asIter().getBaseRef().getQuery().getExpr().getIter().asForJoin().get(0);
			Assert.Equal(0, joined.getFilter().getExpr().asValueRef().getItemIx());
		}

		/// <summary>
		/// Edit › Cut of a repeated section's header and detail: the section stays with its footer
		/// and an empty detail, where the caret goes.
		/// </summary>
		[Fact]
		public void CutOfHeaderAndDetailKeepsTheSectionWithItsFooter()
		{
			elmevio.manip.intf.types.ManipResult result = cutOfSection(RSIterRow.createHeader(), RSIterRow.createDetail());

			RSIter left = result.getReport().getContent().getElems().get(0).asIter();
			Assert.Null(left.getHeaders().getNormal().tryGetHeader());
			Assert.Equal(line("End of list"), left.getHeaders().getNormal().tryGetFooter());
			Assert.Equal(0, left.getContent().getElems().size());
			Assert.True(result.getCaret().asCaret().getSufix().isEmptyContent());
		}

		/// <summary>
		/// Edit › Cut of a repeated section's header alone: the section keeps its detail, and the
		/// caret goes to the start of it.
		/// </summary>
		[Fact]
		public void CutOfTheHeaderAloneKeepsTheDetailAndPutsTheCaretThere()
		{
			elmevio.manip.intf.types.ManipResult result = cutOfSection(RSIterRow.createHeader(), RSIterRow.createHeader());

			RSIter left = result.getReport().getContent().getElems().get(0).asIter();
			Assert.Null(left.getHeaders().getNormal().tryGetHeader());
			Assert.Equal(line("Name"), left.getContent());
			Assert.True(result.getCaret().asCaret().getSufix().isInside());
		}
	}
}
