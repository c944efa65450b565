/*
 * Pastes clipboard content into a table at a place given by row and column, either on a vertical
 * line or at a crossing. Both public entries remap first when asked and return an empty result for
 * empty content. A single table element is routed to pasteTable, with cross false or true, and all
 * other content goes through pasteNormalContentInTable. Each path edits the table through
 * ContentManip and TableManip, writes the content back into the report and places the caret at the
 * start of cell (row, col) of the edited table.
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
	public class TablePaste
	{
		/// <summary>
		/// Unlike the grid paste, remapping happens before the empty check and passes no target
		/// ident, so the emptiness and kind tests see the mapped content.
		/// </summary>
		public static NewManipResult pasteContentInTableVLine(ERSchema schema, ContentClipboardExt clipboard, SelectedRemapperArray remapper, ReportSchema report, RSTablePlace place, bool doRemap)
		{
			RSContent rSContent = clipboard.getContent();
			if (doRemap)
			{
				rSContent = DataMapper.mapClipboardContent(schema, rSContent, remapper, report, place.getTablePtr().getContent(), true);
			}
			NewManipResult result;
			if (rSContent.getElems().size() == 0)
			{
				result = ResultHelper.createEmpty(report);
			}
			else if (rSContent.getElems().size() != 1)
			{
				result = TablePaste.pasteNormalContentInTable(rSContent, report, place);
			}
			else
			{
				RSContentElem rSContentElem = rSContent.getElems().get(0);
				// A single grid, iteration, page break, paragraph or chart is also pasted as
				// normal content; only a single table takes the table path, and an unrecognised
				// kind throws inconsistentSchema.
				if (rSContentElem.isGrid() || rSContentElem.isIter() || rSContentElem.isPageBr() || rSContentElem.isPar() || rSContentElem.isChart())
				{
					result = TablePaste.pasteNormalContentInTable(rSContent, report, place);
				}
				else
				{
					if (!rSContentElem.isTable())
					{
						throw ManipErrors.inconsistentSchema();
					}
					result = TablePaste.pasteTableInTableVLine(rSContentElem.asTable(), report, place);
				}
			}
			return result;
		}

		/// <summary>
		/// Vertical-line variant: calls pasteTable with cross false.
		/// </summary>
		private static NewManipResult pasteTableInTableVLine(RSTable pasteTable, ReportSchema report, RSTablePlace place)
		{
			NewManipResult result = TablePaste.pasteTable(pasteTable, report, place, false);
			return result;
		}

		/// <summary>
		/// Hands the content to TableManip.tablePaste at (row, col), then returns the TableManip to
		/// the ContentManip through updateTable before reading that manipulator's result and shape.
		/// </summary>
		private static NewManipResult pasteNormalContentInTable(RSContent pasteContent, ReportSchema report, RSTablePlace place)
		{
			RSReportContPtr content = place.getTablePtr().getContent();
			RSContent rSContent = ReportManip.getContent(report, content);
			int pos = place.getTablePtr().getPos();
			int row = place.getRow();
			int col = place.getCol();
			ContentManip contentManip = new ContentManip(rSContent, content);
			TableManip tableManip = contentManip.getTableManip(place.getTablePtr().getPos());
			tableManip.tablePaste(row, col, pasteContent);
			RSTable result = tableManip.getResult();
			contentManip.updateTable(tableManip);
			rSContent = contentManip.getResult();
			ManipShape shape = contentManip.getShape();
			return TablePaste.getResult(result, report, rSContent, shape, col, row, content, pos);
		}

		private static RSCaret mkCaret(int row, int col, RSTable ta, RSReportContPtr ptr, int pos, RSContent content)
		{
			// The caret path extends ptr with the element at pos and the table edge (row, col);
			// content must be the chosen cell's content.
			ptr = ContextHelper.addEdge(ptr, RSContentEdge.create(pos, RSContentElemEdge.createTable(RSTableEdge.create(row, col))));
			RSCaretPtr caretPtr = CaretHelper.createSuffixAtBeginOfContent(content);
			return RSCaret.create(ptr, caretPtr);
		}

		/// <summary>
		/// Behaves like pasteContentInTableVLine except that a single table goes to
		/// pasteTableInTableCross.
		/// </summary>
		public static NewManipResult pasteContentInTableCross(ERSchema schema, ContentClipboardExt clipboard, SelectedRemapperArray remapper, ReportSchema report, RSTablePlace place, bool doRemap)
		{
			RSContent rSContent = clipboard.getContent();
			if (doRemap)
			{
				rSContent = DataMapper.mapClipboardContent(schema, rSContent, remapper, report, place.getTablePtr().getContent(), true);
			}
			NewManipResult result;
			if (rSContent.getElems().size() == 0)
			{
				result = ResultHelper.createEmpty(report);
			}
			else if (rSContent.getElems().size() != 1)
			{
				result = TablePaste.pasteNormalContentInTable(rSContent, report, place);
			}
			else
			{
				RSContentElem rSContentElem = rSContent.getElems().get(0);
				if (rSContentElem.isGrid() || rSContentElem.isIter() || rSContentElem.isPageBr() || rSContentElem.isPar() || rSContentElem.isChart())
				{
					result = TablePaste.pasteNormalContentInTable(rSContent, report, place);
				}
				else
				{
					if (!rSContentElem.isTable())
					{
						throw ManipErrors.inconsistentSchema();
					}
					result = TablePaste.pasteTableInTableCross(rSContentElem.asTable(), report, place);
				}
			}
			return result;
		}

		private static NewManipResult pasteTableInTableCross(RSTable pasteTable, ReportSchema report, RSTablePlace place)
		{
			NewManipResult result = TablePaste.pasteTable(pasteTable, report, place, true);
			return result;
		}

		/// <summary>
		/// The cross flag is passed to tablePaste and is the only difference between the crossing
		/// and vertical-line table pastes.
		/// </summary>
		private static NewManipResult pasteTable(RSTable pasteTable, ReportSchema report, RSTablePlace place, bool cross)
		{
			RSReportContPtr content = place.getTablePtr().getContent();
			RSContent content2 = ReportManip.getContent(report, content);
			int pos = place.getTablePtr().getPos();
			int row = place.getRow();
			int col = place.getCol();
			ContentManip contentManip = new ContentManip(content2, content);
			TableManip tableManip = contentManip.getTableManip(place.getTablePtr().getPos());
			tableManip.tablePaste(row, col, pasteTable, cross);
			RSTable result = tableManip.getResult();
			contentManip.updateTable(tableManip);
			RSContent result2 = contentManip.getResult();
			ManipShape shape = contentManip.getShape();
			return TablePaste.getResult(result, report, result2, shape, col, row, content, pos);
		}

		/// <summary>
		/// Stores the edited content into the report at context, then takes the caret cell from the
		/// edited table ta. Unlike PasteResult.buildCaretForTableCell, row and col are not clamped
		/// here, so they must be valid indexes in ta.
		/// </summary>
		private static NewManipResult getResult(RSTable ta, ReportSchema report, RSContent content, ManipShape shape, int col, int row, RSReportContPtr context, int pos)
		{
			report = ReportManip.changeRSContent(report, context, content);
			RSTableRow rSTableRow = ta.getRows().get(row);
			RSCaret rSCaret = TablePaste.mkCaret(row, col, ta, context, pos, rSTableRow.getCells().get(col).getCell().getContent());
			return ResultHelper.createWithCaret(report, shape, rSCaret);
		}
	}
}
