/*
 * Builds the manipulation result after a paste, choosing the caret from the kind of place that was
 * pasted into. A caret place is used as given. A grid vertical line gets a caret at the start of
 * that column's detail content. Table crossings and vertical lines get a caret at the start of a
 * cell whose row and column are clamped into the table. A chart place yields an empty result, and
 * any other place throws inconsistentSchema; the report passed in is read for content, so it must
 * already hold the pasted changes.
 */
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl.complex.paste
{
	public class PasteResult
	{
		public static NewManipResult build(ReportSchema report, ManipShape shape, RSPlace place)
		{
			NewManipResult newManipResult;
			if (place.isCaret())
			{
				newManipResult = ResultHelper.createWithCaret(report, shape, place.asCaret());
			}
			else if (place.isGridVLine())
			{
				RSGridPlace rSGridPlace = place.asGridVLine();
				RSReportContPtr rSReportContPtr = rSGridPlace.getGridPtr().getContent();
				// Same path as GridPaste.mkCaret: the element at the grid's pos, column col,
				// detail 0.
				rSReportContPtr = ContextHelper.addEdge(rSReportContPtr, RSContentEdge.create(rSGridPlace.getGridPtr().getPos(), RSContentElemEdge.createGrid(RSGridEdge.create(rSGridPlace.getCol(), RSIterEdge.createDetail(0)))));
				// The content is read back from the report, so the column must exist there.
				RSContent rSContent = ReportManip.getContent(report, rSReportContPtr);
				RSCaretPtr caret = CaretHelper.createSuffixAtBeginOfContent(rSContent);
				newManipResult = ResultHelper.createWithCaret(report, shape, RSCaret.create(rSReportContPtr, caret));
			}
			else if (place.isTableCross())
			{
				RSTablePlace rSTablePlace = place.asTableCross();
				// Crossings and vertical lines both resolve to the same cell caret from the
				// place's table pointer, column and row.
				newManipResult = ResultHelper.createWithCaret(report, shape, PasteResult.buildCaretForTableCell(report, rSTablePlace.getTablePtr(), rSTablePlace.getCol(), rSTablePlace.getRow()));
			}
			else if (place.isTableVLine())
			{
				RSTablePlace rSTablePlace2 = place.asTableVLine();
				newManipResult = ResultHelper.createWithCaret(report, shape, PasteResult.buildCaretForTableCell(report, rSTablePlace2.getTablePtr(), rSTablePlace2.getCol(), rSTablePlace2.getRow()));
			}
			else
			{
				if (!place.isChart())
				{
					throw ManipErrors.inconsistentSchema();
				}
				newManipResult = ResultHelper.createEmpty(report);
			}
			return newManipResult;
		}

		private static RSCaret buildCaretForTableCell(ReportSchema report, RSContentElemPtr ptr, int col, int row)
		{
			RSReportContPtr content = ptr.getContent();
			RSContent rSContent = ReportManip.getContent(report, content);
			RSTable rSTable = rSContent.getElems().get(ptr.getPos()).asTable();
			// Indexes past the end are lowered to the last column or row; for example, col 5 in a
			// 3-column table becomes 2.
			if (col >= rSTable.getCols().size())
			{
				col = rSTable.getCols().size() - 1;
			}
			if (row >= rSTable.getRows().size())
			{
				row = rSTable.getRows().size() - 1;
			}
			// RSTableEdge.create takes the row before the column.
			content = ContextHelper.addEdge(content, RSContentEdge.create(ptr.getPos(), RSContentElemEdge.createTable(RSTableEdge.create(row, col))));
			rSContent = ReportManip.getContent(report, content);
			RSCaretPtr caret = CaretHelper.createSuffixAtBeginOfContent(rSContent);
			return RSCaret.create(content, caret);
		}
	}
}
