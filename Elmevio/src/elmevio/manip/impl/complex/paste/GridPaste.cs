/*
 * Pastes clipboard content into a grid at a column position given by an RSGridPlace. The public
 * entry first checks that the target element is a grid. It then decides whether a single clipboard
 * grid may be inserted as columns, optionally remaps the clipboard content, and dispatches to one
 * of two private paste routines. Both routines edit the grid through ContentManip and GridManip,
 * write the changed content back into the report, and put the caret at the start of the pasted
 * column's detail content.
 */
using elmevio.manip.impl.data;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl.complex.paste
{
	public class GridPaste
	{
		/// <summary>
		/// Returns an empty result when the clipboard holds no elements. Throws wrongData when the
		/// element at the grid pointer is a known non-grid kind, and inconsistentSchema for any
		/// other non-grid element.
		/// </summary>
		public static NewManipResult pasteContentInGridVLine(ERSchema schema, ContentClipboardExt clipboard, SelectedRemapperArray remapper, ReportSchema report, RSGridPlace place, bool doRemap)
		{
			RSContent rSContent = clipboard.getContent();
			NewManipResult result;
			// The emptiness test runs on the clipboard content before any remapping.
			if (rSContent.getElems().size() == 0)
			{
				result = ResultHelper.createEmpty(report);
			}
			else
			{
				// Becomes true only when the first clipboard element is a grid that
				// GridPasteChecker accepts as grid columns; later it selects pasteGridInGridVLine.
				bool flag = false;
				RSContent content = ReportManip.getContent(report, place.getGridPtr().getContent());
				int pos = place.getGridPtr().getPos();
				RSContentElem rSContentElem = content.getElems().get(pos);
				RSGrid rSGrid = null;
				if (rSContentElem.isGrid())
				{
					rSGrid = rSContentElem.asGrid();
				}
				else
				{
					if (rSContentElem.isIter() || rSContentElem.isPageBr() || rSContentElem.isPar() || rSContentElem.isTable() || rSContentElem.isChart())
					{
						throw ManipErrors.wrongData();
					}
					throw ManipErrors.inconsistentSchema();
				}
				RSContentElem firstElem = rSContent.getElems().get(0);
				// Stays null unless the column insert is allowed, in which case the target grid's
				// base ref ident is handed to the remapper.
				string text = null;
				// Tables, iterations, page breaks, paragraphs and charts leave flag false and text
				// null.
				if (firstElem.isTable() || firstElem.isIter() || firstElem.isPageBr() || firstElem.isPar() || firstElem.isChart())
				{
				}
				else
				{
					if (!firstElem.isGrid())
					{
						throw ManipErrors.inconsistentSchema();
					}
					flag = GridPasteChecker.canInsertContentAsGridCols(schema, report, place, rSContent, rSGrid, clipboard.getContext().getParams());
					if (flag)
					{
						text = rSGrid.getBaseRef().getIdent();
					}
				}
				if (doRemap)
				{
					// Mapping starts again from clipboard.getContent(), and firstElem is re-read
					// because the mapped content replaces the original.
					rSContent = DataMapper.mapClipboardContent(schema, clipboard.getContent(), remapper, report, place.getGridPtr().getContent(), true, text);
					firstElem = rSContent.getElems().get(0);
				}
				string titleOrNull = clipboard.tryGetTitle();
				// The column-insert path is taken only for exactly one element that is a grid with
				// flag true; two copied elements always go through pasteNormalContentInGrid.
				if (rSContent.getElems().size() != 1)
				{
					result = GridPaste.pasteNormalContentInGrid(rSContent, report, place, titleOrNull);
				}
				else if (firstElem.isTable() || firstElem.isIter() || firstElem.isPageBr() || firstElem.isPar() || firstElem.isChart())
				{
					result = GridPaste.pasteNormalContentInGrid(rSContent, report, place, titleOrNull);
				}
				else
				{
					if (!firstElem.isGrid())
					{
						throw ManipErrors.inconsistentSchema();
					}
					if (flag)
					{
						result = GridPaste.pasteGridInGridVLine(firstElem.asGrid(), report, place);
					}
					else
					{
						result = GridPaste.pasteNormalContentInGrid(rSContent, report, place, titleOrNull);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Hands the clipboard grid to GridManip.gridPaste at the place's column, then writes the
		/// result back through getResult.
		/// </summary>
		private static NewManipResult pasteGridInGridVLine(RSGrid grid, ReportSchema report, RSGridPlace place)
		{
			RSReportContPtr content = place.getGridPtr().getContent();
			RSContent rSContent = ReportManip.getContent(report, content);
			int pos = place.getGridPtr().getPos();
			int col = place.getCol();
			ContentManip contentManip = new ContentManip(rSContent, content);
			// The GridManip comes from the ContentManip for element pos, and updateGrid returns it
			// to the ContentManip before that manipulator's result and shape are read.
			GridManip gridManip = contentManip.getGridManip(pos);
			gridManip.gridPaste(col, grid);
			RSGrid result = gridManip.getResult();
			contentManip.updateGrid(gridManip);
			rSContent = contentManip.getResult();
			ManipShape shape = contentManip.getShape();
			return GridPaste.getResult(result, report, rSContent, shape, col, content, pos);
		}

		/// <summary>
		/// Follows the same steps as pasteGridInGridVLine, but passes arbitrary content and the
		/// optional clipboard title to gridPaste.
		/// </summary>
		private static NewManipResult pasteNormalContentInGrid(RSContent pastecontent, ReportSchema report, RSGridPlace place, string titleOrNull)
		{
			RSReportContPtr content = place.getGridPtr().getContent();
			RSContent rSContent = ReportManip.getContent(report, content);
			int pos = place.getGridPtr().getPos();
			int col = place.getCol();
			ContentManip contentManip = new ContentManip(rSContent, content);
			GridManip gridManip = contentManip.getGridManip(pos);
			gridManip.gridPaste(col, pastecontent, titleOrNull);
			RSGrid result = gridManip.getResult();
			contentManip.updateGrid(gridManip);
			rSContent = contentManip.getResult();
			ManipShape shape = contentManip.getShape();
			return GridPaste.getResult(result, report, rSContent, shape, col, content, pos);
		}

		/// <summary>
		/// Stores the edited content into the report at context, then builds the caret from the
		/// detail content of column col in the edited grid gr rather than from the report.
		/// </summary>
		private static NewManipResult getResult(RSGrid gr, ReportSchema report, RSContent content, ManipShape shape, int col, RSReportContPtr context, int pos)
		{
			report = ReportManip.changeRSContent(report, context, content);
			RSCaret rSCaret = GridPaste.mkCaret(col, gr, context, pos, gr.getColumns().get(col).getDetail().getContent());
			return ResultHelper.createWithCaret(report, shape, rSCaret);
		}

		private static RSCaret mkCaret(int col, RSGrid gr, RSReportContPtr ptr, int pos, RSContent content)
		{
			// The caret path extends context with the element at pos, grid column col and detail
			// 0. For example, pos 3 and col 1 lead to column 1's detail in content element 3.
			ptr = ContextHelper.addEdge(ptr, RSContentEdge.create(pos, RSContentElemEdge.createGrid(RSGridEdge.create(col, RSIterEdge.createDetail(0)))));
			RSCaretPtr rSCaretPtr = CaretHelper.createSuffixAtBeginOfContent(content);
			return RSCaret.create(ptr, rSCaretPtr);
		}
	}
}
