/*
 * Cuts a selection out of a grid element inside report content and returns the updated report
 * together with a clipboard holding what was removed. cut inspects the selection rectangle and
 * sends it down one of three paths: remove the whole grid element, remove whole header or footer
 * sections, or remove a column range of grid parts for the row kinds in the selection. Each path
 * follows the same order. First it reads the conditional selection modifiers from ContentManip and
 * builds the clipboard grid from the unchanged grid. Then it applies the removal and writes the
 * content back into the report. Finally it builds the clipboard and the expression dictionaries
 * for the result. Grid values are updated by reassigning the results of their setters.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.manip.impl.types;
using elmevio.reportschema.document;
using elmevio.manip.impl.helpers;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.clipboard;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.err;
using elmevio.manip.impl.data;
using elmevio.manip.impl.common;
using elmevio.manip.impl.complex.common;

/**
	 * Вырезание возможно 2-x распространенных типов: если выделен
	 * xml pattern - <code>cutGridContent()</code>; если выделена
	 * вся таблица - <code>cutAllGrid()</code>
*/

namespace elmevio.manip.impl.complex.cut {
	public class GridCut {

		/// <summary>
		/// The order of checks matters. A full-grid selection wins over everything. When
		/// beforePaste is set, any other selection goes straight to a part cut with beforePaste
		/// passed on. Otherwise, full-width selections covering one header or footer kind, or the
		/// page-footer to footer and header to page-header pairs, remove whole sections, and
		/// anything else becomes a part cut.
		/// </summary>
		public static CutResult cut(ERSchema schema, ReportSchema report, RSGridSel sel, RSPlace place, bool beforePaste) {
			RSContent content = ReportManip.getContent(report, sel.getGridPtr().getContent());

			// The pointer must address a grid element; checkData rejects anything else before
			// asGrid is called on it.
			ManipErrors.checkData(content.getElems().get(sel.getGridPtr().getPos()).isGrid());
			RSGrid grid = content.getElems().get(sel.getGridPtr().getPos()).asGrid();

			if (isSelectedAllGrid(grid, sel.getBegin(), sel.getEnd())) {
				return cutAllGrid(schema, report, sel, place);
			} 

			if (beforePaste) {
				return cutGridContent(schema, report, sel, place, true);
			}

			if (isSelectedAllNormalHeader(grid, sel.getBegin(), sel.getEnd())) {
				return cutHeadersFooters(schema, report, sel, place, grid, true, false, false, false);
			} else if (isSelectedAllPageHeader(grid, sel.getBegin(), sel.getEnd())) {
				return cutHeadersFooters(schema, report, sel, place, grid, false, true, false, false);
			} else if (isSelectedAllNormalFooter(grid, sel.getBegin(), sel.getEnd())) {
				return cutHeadersFooters(schema, report, sel, place, grid, false, false, true, false);
			} else if (isSelectedAllPageFooter(grid, sel.getBegin(), sel.getEnd())) {
				return cutHeadersFooters(schema, report, sel, place, grid, false, false, false, true);
			} else if (isSelectedAllFooters(grid, sel.getBegin(), sel.getEnd())) {
				return cutHeadersFooters(schema, report, sel, place, grid, false, false, true, true);
			} else if (isSelectedAllHeaders(grid, sel.getBegin(), sel.getEnd())) {
				return cutHeadersFooters(schema, report, sel, place, grid, true, true, false, false);
			}  else {
				return cutGridContent(schema, report, sel, place, false);
			} 
		}

		/// <summary>
		/// Removes whole header and footer sections chosen by the four flags. The clipboard grid is
		/// built from the original grid over all columns before GridManip drops the sections, so it
		/// still holds their cells and borders. The grid element itself stays, so the caret is put
		/// at its start.
		/// </summary>
		private static CutResult cutHeadersFooters(ERSchema schema, ReportSchema report, RSGridSel sel, RSPlace place, RSGrid grid, bool isHeader, bool isPageHeader, bool isFooter,
				bool isPageFooter) {
			RSContentElemPtr gridPtr = sel.getGridPtr();
			RSContent content = ReportManip.getContent(report, gridPtr.getContent());
			RSReportContPtr rcPtr =  gridPtr.getContent();

			RSGrid cutGrid = createCutGrid(grid, 0, grid.getColumns().size() - 1, isHeader, isPageHeader, isFooter, isPageFooter);

			ContentManip cm = new ContentManip(content, rcPtr);
			// Read from the untouched content so the modifiers describe the selection as it was;
			// they are attached to the clipped content below.
			RSContentModifierArray cutCondSel = cm.getCutGridCondSel(sel);
			GridManip gm = cm.getGridManip(gridPtr.getPos());

			doCutHeadersFooters(gm, isHeader, isPageHeader, isFooter, isPageFooter);
			cm.updateGrid(gm);
			content = cm.getResult();

			RSContent clippedContent = createWith(cutGrid);
			clippedContent = clippedContent.setContentModifiers(cutCondSel);

			report = ReportManip.changeRSContent(report, gridPtr.getContent(), content);
			// Taken from the report after the sections were removed; both the clipboard and the
			// initial environment for the clipped expressions use it.
			DataContext dcontext = DataContextUtil.getDataContext(report, gridPtr.getContent());
			
			ContentClipboardExt cclip = ClipboardMaker.createContentClipboard(schema, dcontext, clippedContent, report, gridPtr.getContent());
			RSClipboard clip = RSClipboard.createContent(cclip);
			
			// oldExprs covers the report after the cut, while exprs covers only the clipped
			// content, evaluated in the grid's data context.
			NewExprDict oldExprs = ExpressionExtractor.extract(report, schema);
			NewExprDict exprs = ExpressionExtractor.extract(clippedContent, schema, DataContextUtil.createInitialEnv(schema, dcontext));
			CutResult result = ResultHelper.createWithClipbordAndPlace(report, cm.getShape(), RSCaret.create(gridPtr.getContent(), CaretHelper.createSuffixAtBeginOfContentElem(content, gridPtr.getPos())), clip, place, exprs, oldExprs);
			
			return result;
		}

		/// <summary>
		/// Asserts through ManipErrors.checkData that each section requested by a true flag exists
		/// in the grid; sections with a false flag are not checked.
		/// </summary>
		private static void checkData(RSGrid grid, bool isHeader, bool isPageHeader, bool isFooter, bool isPageFooter) {
			if (isHeader) {
				ManipErrors.checkData(grid.tryGetNormalHeader() != null);
			}
			if (isPageHeader) {
				ManipErrors.checkData(grid.tryGetPageHeader() != null);
			}
			if (isFooter) {
				ManipErrors.checkData(grid.tryGetNormalFooter() != null);
			}
			if (isPageFooter) {
				ManipErrors.checkData(grid.tryGetPageFooter() != null);
			}
		}

		/// <summary>
		/// Flags are independent, so the pair cases in cut remove two sections here; for example,
		/// isFooter and isPageFooter both true remove the normal and the page footer.
		/// </summary>
		private static void doCutHeadersFooters(GridManip gm, bool isHeader, bool isPageHeader, bool isFooter, bool isPageFooter) {
			if (isHeader) {
				gm.cutNormalHeader();
			}
			if (isPageHeader) {
				gm.cutPageHeader();
			}
			if (isFooter) {
				gm.cutNormalFooter();
			}
			if (isPageFooter) {
				gm.cutPageFooter();
			}
		}

		/// <summary>
		/// Compares the grid's begin and end positions from PosHelper with the grid positions of
		/// the selection's begin and end rows; true only when both pairs match.
		/// </summary>
		private static bool isSelectedGridCols(RSGrid grid, RSGridSelPtr beginPtr, RSGridSelPtr endPtr) {
			int begin = PosHelper.getBegin(grid);
			int end = PosHelper.getEnd(grid);
			int posBegin = PosHelper.getGridPos(beginPtr.getRow());
			int posEnd = PosHelper.getGridPos(endPtr.getRow());
			return begin == posBegin && end == posEnd;
		}
		/// <summary>
		/// Removes the parts in columns ixCB..ixCE for every row kind lying between the selection's
		/// begin and end rows, inclusive. For example, a selection that starts and ends on the
		/// detail row sets only cutDet.
		/// </summary>
		private static CutResult cutGridContent(ERSchema schema, ReportSchema report, RSGridSel sel, 
				RSPlace place, bool beforePaste) {
			RSReportContPtr rcPtr = sel.getGridPtr().getContent();
			int gridPos = sel.getGridPtr().getPos();
			RSContent content = ReportManip.getContent(report, rcPtr);

			ContentManip cm = new ContentManip(content, rcPtr);
			RSContentModifierArray cutCondSel = cm.getCutGridCondSel(sel);
			GridManip gm = cm.getGridManip(gridPos);

			int ixCB = sel.getBegin().getCol();
			int ixCE = sel.getEnd().getCol();

			bool cutHead =	GridRowHelper.isBetweenOrEqual(RSIterRow.createHeader(), sel.getBegin().getRow(), sel.getEnd().getRow());
			bool cutPageHead = GridRowHelper.isBetweenOrEqual(RSIterRow.createPageHeader(), sel.getBegin().getRow(), sel.getEnd().getRow());
			bool cutDet = GridRowHelper.isBetweenOrEqual(RSIterRow.createDetail(), sel.getBegin().getRow(), sel.getEnd().getRow());
			bool cutFoot = GridRowHelper.isBetweenOrEqual(RSIterRow.createFooter(), sel.getBegin().getRow(), sel.getEnd().getRow());
			bool cutPageFoot = GridRowHelper.isBetweenOrEqual(RSIterRow.createPageFooter(), sel.getBegin().getRow(), sel.getEnd().getRow());

			// The place is remapped before the cut, so PlaceMapper sees columns ixCB..ixCE against
			// the grid as it still is; a null place is left null.
			if (isSelectedGridCols(gm.getResult(), sel.getBegin(), sel.getEnd()) && place != null) {
				place = PlaceMapper.mapPlaceAfterGridColsCut(place, RSContentElemPtr.create(rcPtr, gridPos), ixCB, ixCE);
			}

			// Built from gm.getResult() before cutParts runs, so the clipboard grid copies cells
			// that are still present. Detail rows are not copied into it; cutDet affects only the
			// removal.
			RSGrid cutGrid = createCutGrid(gm.getResult(), ixCB, ixCE, cutHead, cutPageHead, cutFoot, cutPageFoot);

			gm.cutParts(ixCB, ixCE, cutHead, cutPageHead, cutDet, cutFoot, 
					cutPageFoot, beforePaste);

			cm.updateGrid(gm);

			content = cm.getResult();

			RSContent clippedContent = createWith(cutGrid);
			clippedContent = clippedContent.setContentModifiers(cutCondSel);

			report = ReportManip.changeRSContent(report, rcPtr, content);

			DataContext dcontext = DataContextUtil.getDataContext(report, rcPtr);
			// create clipboard
			ContentClipboardExt cclip = ClipboardMaker.createContentClipboard(
					schema, dcontext, clippedContent, report, rcPtr);

			NewExprDict oldExprs = ExpressionExtractor.extract(report, schema);
			NewExprDict exprs = ExpressionExtractor.extract(clippedContent, schema, DataContextUtil
					.createInitialEnv(schema, dcontext));
			RSClipboard clip = RSClipboard.createContent(cclip);
			// No caret is built on this path; the result helper that removes the selection is used
			// instead.
			CutResult result = ResultHelper
					.createWithClipbordAndPlaceRemoveSel(report, cm.getShape(), clip, place, exprs, oldExprs);

			return result;
		}


		/**
		 Вырезает таблицу целиком
		 */
		private static CutResult cutAllGrid(ERSchema schema, ReportSchema report, RSGridSel sel,
				RSPlace place) {
			// The removed grid goes to the clipboard as it is, with all its sections and borders,
			// while the content loses exactly that one element.
			RSContentElemPtr me = sel.getGridPtr();
			RSContent content = ReportManip.getContent(report, me.getContent());
			RSGrid grid = content.getElems().get(me.getPos()).asGrid();

			RSReportContPtr rcPtr =  me.getContent();

			// cut grid
			ContentManip cm = new ContentManip(content, rcPtr);
			// Read before deleteElements so the modifiers refer to the grid being removed.
			RSContentModifierArray cutCondSel = cm.getCutGridCondSel(sel);
			cm.deleteElements(me.getPos(), me.getPos());
			content = cm.getResult();

			RSContent clippedContent = createWith(grid);
			clippedContent = clippedContent.setContentModifiers(cutCondSel);

			// Counted after the deletion; it decides where the caret lands.
			int elemAmount = content.getElems().size();

			// Определение данных для вставки в буфер
			DataContext dcontext = DataContextUtil.getDataContext(report, me
					.getContent());

			// The data context above was taken from the report before the grid was removed, while
			// the clipboard below receives the updated report.
			report = ReportManip.changeRSContent(report, me.getContent(), content);

			// create clipboard
			ContentClipboardExt cclip = ClipboardMaker.createContentClipboard(schema, dcontext, clippedContent,
					report, me.getContent());

			NewExprDict oldExprs = ExpressionExtractor.extract(report, schema);
			NewExprDict exprs = ExpressionExtractor.extract(clippedContent, schema, DataContextUtil
					.createInitialEnv(schema, dcontext));
			RSClipboard clip = RSClipboard.createContent(cclip);
			// tryCutPtrElem adjusts the place for the removed element; a null place stays null.
			if (place != null) {
				place = PlaceMapper.tryCutPtrElem(me, place);
			}
			CutResult result;
			// Caret choice, for example with three elements and the grid at pos 2: after deletion
			// elemAmount is 2, pos equals it, so the caret goes to the end of element 1. With the
			// grid at pos 0, it goes to the start of the element that moved into pos 0. If nothing
			// remains, an empty-content caret is used.
			if (elemAmount == 0) {
				result = ResultHelper.createWithClipbordAndPlace(report,
						cm.getShape(),RSCaret.create(me.getContent(),
										RSCaretPtr.createEmptyContent(true)),
						clip, place, exprs, oldExprs);
			} else if (me.getPos() == elemAmount) {
				result = ResultHelper.createWithClipbordAndPlace(report,
						cm.getShape(),RSCaret.create(me.getContent(),
										CaretHelper.createSuffixAtEndOfContentElem(content,
												elemAmount - 1)), clip, place, exprs, oldExprs);
			} else {
				result = ResultHelper.createWithClipbordAndPlace(report,
						cm.getShape(),RSCaret.create(me.getContent(),
										CaretHelper.createSuffixAtBeginOfContentElem(content,
												me.getPos())), clip, place, exprs, oldExprs);
			}

			return result;
		}

		/**
		 * Проверяет, выделены ли колонки, которые рассматриваются grid target-ом целиком
		 * @param grid grid
		 * @param begin begin
		 * @param end end
		 * @return полностью ли обхватывает прямоугольник выделения колонки grid
		 */
		private static bool isWholeWidth(RSGrid grid, RSGridSelPtr begin, RSGridSelPtr end) {
			// For example, with four columns this is true only for begin col 0 and end col 3.
			bool result = begin.getCol() == 0 && end.getCol() == grid.getColumns().size() - 1;
			return result;
		}
		/// <summary>
		/// Both ends must be normal-footer rows across the full width; a detail row gives false.
		/// </summary>
		private static bool isSelectedAllNormalFooter(RSGrid grid, RSGridSelPtr begin,
				RSGridSelPtr end) {
			bool result = isWholeWidth(grid, begin, end) && isFooter(begin.getRow())
					&& isFooter(end.getRow());
			return result;
		}
		private static bool isSelectedAllPageFooter(RSGrid grid, RSGridSelPtr begin,
				RSGridSelPtr end) {
			bool result = isWholeWidth(grid, begin, end)
					&& isPageFooter(begin.getRow()) && isPageFooter(end.getRow());
			return result;
		}
		private static bool isSelectedAllNormalHeader(RSGrid grid, RSGridSelPtr begin,
				RSGridSelPtr end) {
			bool result = isWholeWidth(grid, begin, end) && isHeader(begin.getRow())
					&& isHeader(end.getRow());
			return result;
		}
		private static bool isSelectedAllPageHeader(RSGrid grid, RSGridSelPtr begin,
				RSGridSelPtr end) {
			bool result = isWholeWidth(grid, begin, end)
					&& isPageHeader(begin.getRow()) && isPageHeader(end.getRow());
			return result;
		}
		/// <summary>
		/// Pair case: the begin row must be a page footer and the end row a normal footer; the
		/// reverse order gives false.
		/// </summary>
		private static bool isSelectedAllFooters(RSGrid grid, RSGridSelPtr begin, RSGridSelPtr end) {
			bool result = isWholeWidth(grid, begin, end)
					&& isPageFooter(begin.getRow()) && isFooter(end.getRow());
			return result;
		}
		/// <summary>
		/// Pair case: the begin row must be a normal header and the end row a page header.
		/// </summary>
		private static bool isSelectedAllHeaders(RSGrid grid, RSGridSelPtr begin, RSGridSelPtr end) {
			bool result = isWholeWidth(grid, begin, end) && isHeader(begin.getRow())
					&& isPageHeader(end.getRow());
			return result;
		}
		/// <summary>
		/// Returns false for any of the other four row kinds and throws inconsistentSchema when the
		/// row matches none of the five. isPageHeader, isFooter and isPageFooter follow the same
		/// pattern, so every isSelected* check can throw for a row of unknown kind.
		/// </summary>
		private static bool isHeader(RSIterRow row) {
			if (row.isPageHeader() || row.isDetail() || row.isPageFooter() || row.isFooter()) {
				return false;
			} else if (row.isHeader()) {
				return true;
			} else {
				throw ManipErrors.inconsistentSchema();
			}
		}
		private static bool isPageHeader(RSIterRow row) {
			if (row.isHeader() || row.isDetail() || row.isPageFooter() || row.isFooter()) {
				return false;
			} else if (row.isPageHeader()) {
				return true;
			} else {
				throw ManipErrors.inconsistentSchema();
			}
		}
		private static bool isFooter(RSIterRow row) {
			if (row.isHeader() || row.isPageHeader() || row.isDetail() || row.isPageFooter()) {
				return false;
			} else if (row.isFooter()) {
				return true;
			} else {
				throw ManipErrors.inconsistentSchema();
			}
		}
		private static bool isPageFooter(RSIterRow row) {
			if (row.isHeader() || row.isPageHeader() || row.isDetail() || row.isFooter())
				return false;
			else if (row.isPageFooter())
				return true;
			else
				throw ManipErrors.inconsistentSchema();
		}
		/// <summary>
		/// Builds a new grid holding columns ixCB..ixCE of the chosen sections. It keeps the source
		/// grid's base reference, alignment, indent, margin, row-breaking and border-thickness
		/// settings, starting from empty borders and columns. Sections that are not chosen are null
		/// in the new grid; page header and page footer are each wrapped in RSGridPageHeader.
		/// </summary>
		private static RSGrid createCutGrid(RSGrid grid, int ixCB, int ixCE, bool isHead,
				bool isPageHead, bool isFoot, bool isPageFoot) {
			// Flags are narrowed to the sections that exist in the source, so the copy helpers
			// below never read a missing section.
			isHead = grid.tryGetNormalHeader()!=null && isHead;
			isPageHead = grid.tryGetPageHeader()!=null && isPageHead;
			isFoot = grid.tryGetNormalFooter()!=null && isFoot;
			isPageFoot = grid.tryGetPageFooter()!=null && isPageFoot;

			// create grid
			RSGrid newGrid = RSGrid.create(grid.getBaseRef(), grid.getHAlign(), grid.getIndent(), grid
					.getMargin(), grid.getAvoidBreakingRows(), RSGridBorder.create(
					new RSBorderLines(), new RSBorderLines(), new RSBorderLines(), new RSBorderLines()), new RSGridColumns(),
							isHead ? RSGridHeader.create(new RSCells(), new RSBorderLines(),
									new RSBorderLines()) : null, isFoot ? RSGridHeader.create(new RSCells(),
									new RSBorderLines(), new RSBorderLines()) : null, isPageHead ? RSGridPageHeader.create(
									true, RSGridHeader.create(new RSCells(), new RSBorderLines(),
											new RSBorderLines())) : null, isPageFoot ? RSGridPageHeader.create(true,
											RSGridHeader.create(new RSCells(), new RSBorderLines(),
													new RSBorderLines())) : null, grid.getAddBorderThickness());
			// For each column the helpers append cell i, horizontal border i and the left vertical
			// border i. For example, ixCB=1 and ixCE=2 give cells 1 and 2 and verticals 1 and 2
			// from this loop.
			for (int i = ixCB; i <= ixCE; i++) {
				if (isHead) {
					newGrid = copyGridNormalHeader(grid, newGrid, i);
				}
				if (isFoot) {
					newGrid = copyGridNormalFooter(grid, newGrid, i);
				}
				if (isPageHead) {
					newGrid = copyGridPageHeader(grid, newGrid, i);
				}
				if (isPageFoot) {
					newGrid = copyGridPageFooter(grid, newGrid, i);
				}
				newGrid = newGrid.setColumns(newGrid.getColumns().add(grid.getColumns().get(i)));
			}
			// Closes the right edge with vertical border ixCE+1, so n copied columns carry n+1
			// vertical borders; with ixCE=2 that is border 3.
			if (isHead) {
				newGrid = copyGridNormalHeaderVertical(grid, newGrid, ixCE + 1);
			}
			if (isFoot) {
				newGrid = copyGridNormalFooterVertical(grid, newGrid, ixCE + 1);
			}
			if (isPageHead) {
				newGrid = copyGridPageHeaderVertical(grid, newGrid, ixCE + 1);
			}
			if (isPageFoot) {
				newGrid = copyGridPageFooterVertical(grid, newGrid, ixCE + 1);
			}
			RSGridBorder border = grid.getBorder();
			RSGridBorder newBorder = newGrid.getBorder();

			// Grid-level top, middle and bottom borders are taken one per copied column.
			for (int i = ixCB; i <= ixCE; i++) {
				newBorder = newBorder.setBottom(newBorder.getBottom().add(border.getBottom().get(i)));
				newBorder = newBorder.setMiddle(newBorder.getMiddle().add(border.getMiddle().get(i)));
				newBorder = newBorder.setTop(newBorder.getTop().add(border.getTop().get(i)));
			}

			// Grid-level verticals run up to ixCE+1, one more than the columns, matching the
			// section verticals.
			for (int i = ixCB; i <= ixCE + 1; i++) {
				newBorder = newBorder.setVertical(newBorder.getVertical().add(
						grid.getBorder().getVertical().get(i)));
			}
			newGrid = newGrid.setBorder(newBorder);

			return newGrid;
		}

		/// <summary>
		/// Appends cell i and horizontal border i of the source normal footer, then its vertical
		/// border i; the footer must already exist in newGrid.
		/// </summary>
		private static RSGrid copyGridNormalFooter(RSGrid grid, RSGrid newGrid, int i) {
			newGrid = newGrid.setNormalFooter(newGrid.tryGetNormalFooter().setCells(
					newGrid.tryGetNormalFooter().getCells().add(
							grid.tryGetNormalFooter().getCells().get(i))).setHorizBorders(
					newGrid.tryGetNormalFooter().getHorizBorders().add(
							grid.tryGetNormalFooter().getHorizBorders().get(i))));

			newGrid = copyGridNormalFooterVertical(grid, newGrid, i);
			return newGrid;
		}

		/// <summary>
		/// A page footer wraps an RSGridHeader, so the inner header is extended and then set back
		/// into the wrapper.
		/// </summary>
		private static RSGrid copyGridPageFooter(RSGrid grid, RSGrid newGrid, int i) {
			RSGridHeader header1 = newGrid.tryGetPageFooter().getHeader();
			RSGridHeader header2 = grid.tryGetPageFooter().getHeader();

			header1 = header1.setCells(header1.getCells().add(header2.getCells().get(i)))
					.setHorizBorders(header1.getHorizBorders().add(header2.getHorizBorders().get(i)));
			newGrid = newGrid.setPageFooter(newGrid.tryGetPageFooter().setHeader(header1));

			newGrid = copyGridPageFooterVertical(grid, newGrid, i);
			return newGrid;
		}

		/// <summary>
		/// Appends only vertical border i; createCutGrid also calls it alone to add the closing
		/// right edge.
		/// </summary>
		private static RSGrid copyGridNormalFooterVertical(RSGrid grid, RSGrid newGrid, int i) {
			newGrid = newGrid.setNormalFooter(newGrid.tryGetNormalFooter().setVertBorders(
					newGrid.tryGetNormalFooter().getVertBorders().add(
							grid.tryGetNormalFooter().getVertBorders().get(i))));

			return newGrid;
		}

		private static RSGrid copyGridPageFooterVertical(RSGrid grid, RSGrid newGrid, int i) {
			RSGridHeader header1 = newGrid.tryGetPageFooter().getHeader();
			RSGridHeader header2 = grid.tryGetPageFooter().getHeader();

			header1 = header1.setVertBorders(header1.getVertBorders().add(
					header2.getVertBorders().get(i)));
			newGrid = newGrid.setPageFooter(newGrid.tryGetPageFooter().setHeader(header1));

			return newGrid;
		}

		/// <summary>
		/// Same steps as copyGridNormalFooter, applied to the normal header.
		/// </summary>
		private static RSGrid copyGridNormalHeader(RSGrid grid, RSGrid newGrid, int i) {
			newGrid = newGrid.setNormalHeader(newGrid.tryGetNormalHeader().setCells(
					newGrid.tryGetNormalHeader().getCells().add(
							grid.tryGetNormalHeader().getCells().get(i))).setHorizBorders(
					newGrid.tryGetNormalHeader().getHorizBorders().add(
							grid.tryGetNormalHeader().getHorizBorders().get(i))));

			newGrid = copyGridNormalHeaderVertical(grid, newGrid, i);
			return newGrid;
		}

		/// <summary>
		/// Same unwrap, extend and rewrap steps as copyGridPageFooter, applied to the page header.
		/// </summary>
		private static RSGrid copyGridPageHeader(RSGrid grid, RSGrid newGrid, int i) {
			RSGridHeader header1 = newGrid.tryGetPageHeader().getHeader();
			RSGridHeader header2 = grid.tryGetPageHeader().getHeader();
			header1 = header1.setCells(header1.getCells().add(header2.getCells().get(i)))
					.setHorizBorders(header1.getHorizBorders().add(header2.getHorizBorders().get(i)));
			newGrid = newGrid.setPageHeader(newGrid.tryGetPageHeader().setHeader(header1));
			newGrid = copyGridPageHeaderVertical(grid, newGrid, i);
			return newGrid;
		}

		private static RSGrid copyGridNormalHeaderVertical(RSGrid grid, RSGrid newGrid, int i) {
			newGrid = newGrid.setNormalHeader(newGrid.tryGetNormalHeader().setVertBorders(
					newGrid.tryGetNormalHeader().getVertBorders().add(
							grid.tryGetNormalHeader().getVertBorders().get(i))));
			return newGrid;
		}

		private static RSGrid copyGridPageHeaderVertical(RSGrid grid, RSGrid newGrid, int i) {
			RSGridHeader header1 = newGrid.tryGetPageHeader().getHeader();
			RSGridHeader header2 = grid.tryGetPageHeader().getHeader();
			header1 = header1.setVertBorders(header1.getVertBorders().add(
					header2.getVertBorders().get(i)));
			newGrid = newGrid.setPageHeader(newGrid.tryGetPageHeader().setHeader(header1));
			return newGrid;
		}

		/**
		 * Проверяет, выделена ли таблица целиком
		 */
		private static bool isSelectedAllGrid(RSGrid grid, RSGridSelPtr begin, RSGridSelPtr end) {
			// True when the selection spans all columns and its row range covers the detail row:
			// the begin row is at or before detail and the end row at or after it, for example
			// detail to detail.
			bool result = begin.getCol() == 0 && end.getCol() == grid.getColumns().size() - 1
					&& GridRowHelper.isBeforeOrEqual(begin.getRow(), RSIterRow.createDetail())
					&& GridRowHelper.isAfterOrEqual(end.getRow(), RSIterRow.createDetail());
			return result;
		}

		/// <summary>
		/// Wraps the grid as the single grid element of a new content; the cut paths use this to
		/// build clipboard content.
		/// </summary>
		public static RSContent createWith(RSGrid grid) {
			RSContent result = ContentHelper.createWith(RSContentElem.createGrid(grid));
			return result;
		}

	}  // GridCut


}
