/*
 * Chooses where pasted content lands when the target place is a grid vertical line; every other
 * known place kind is returned unchanged. When columns are being inserted, the grid vertical-line
 * place is kept. Otherwise the place becomes a caret at the start of the detail content of the
 * grid's first column.
 */
#region

using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.structmanip;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

#endregion

namespace elmevio.manip.impl.data
{
	public class GridPasteMapper {
		public static RSPlace mapPlace(ERSchema schema, RSPlace place, ReportSchema report, bool insertCols) {
			RSPlace retval;
			if (place.isCaret() || place.isTableCross() || place.isTableVLine() || place.isChart()) {
				retval = place;
			}
			else if (place.isGridVLine()) {
				retval = mapGridPlace(schema, place.asGridVLine(), report, insertCols);
			}
			else {
				// Any place kind not named above is an inconsistent schema.
				throw ManipErrors.inconsistentSchema();
			}
			return retval;
		}

		private static RSPlace mapGridPlace(ERSchema schema, RSGridPlace place, ReportSchema report, bool insertCols) {
			RSContent content = ReportManip.getContent(report, place.getGridPtr().getContent());
			RSContentElem elem = content.getElems().get(place.getGridPtr().getPos());
			RSPlace retval;
			if (elem.isGrid()) {
				RSGrid gr = elem.asGrid();
				if (insertCols) {
					retval = RSPlace.createGridVLine(place);
				}
				else {
					retval = mapInsideGridPlace(place, gr, place.getGridPtr().getPos());
				}
			}
			else {
				// A known non-grid element at the grid pointer raises wrongData; an unknown kind
				// raises an inconsistent-schema error.
				if (elem.isIter() || elem.isPageBr() || elem.isPar() || elem.isTable() || elem.isChart()) {
					throw ManipErrors.wrongData();
				}
				throw ManipErrors.inconsistentSchema();
			}
			return retval;
		}

		/// <summary>
		/// Builds the edge chain detail 0, grid 0 and the element at pos, appends it to the pointer
		/// of the content holding the grid, and places a suffix caret at the start of column 0's
		/// detail content; the grid must have at least one column.
		/// </summary>
		private static RSPlace mapInsideGridPlace(RSGridPlace place, RSGrid gr, int pos) {
			RSIterEdge iEd = RSIterEdge.createDetail(0);
			RSGridEdge gEd = RSGridEdge.create(0, iEd);
			RSContentElemEdge elemEd = RSContentElemEdge.createGrid(gEd);
			RSContentEdge ed = RSContentEdge.create(pos, elemEd);
			RSReportContPtr cPtr = place.getGridPtr().getContent();
			cPtr = ContextHelper.addEdge(cPtr, ed);
			RSContent cont = gr.getColumns().get(0).getDetail().getContent();
			RSCaretPtr caret = CaretHelper.createSuffixAtBeginOfContent(cont);
			RSCaret cr = RSCaret.create(cPtr, caret);
			RSPlace retval = RSPlace.createCaret(cr);
			return retval;
		}
	}
}
