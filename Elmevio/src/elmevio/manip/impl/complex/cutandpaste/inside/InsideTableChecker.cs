/*
 * Decides whether a table place lies inside a selection, mirroring the grid checker. Grid, iter
 * and most normal-selection cases go to InsideCommon using the table's content pointer.
 * Table-specific handling applies when the selection's element is this same table. A table
 * selection then tests row and column through InsideCommon.isInside. A normal table-row selection
 * tests the row against its bounds, and one end alone tests the row against that end.
 */
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.err;
using elmevio.reportschema.document;
using elmevio.manip.impl.complex.cutandpaste.helpers;

namespace elmevio.manip.impl.complex.cutandpaste.inside
{
	public class InsideTableChecker
	{
		public static bool isInsideTable(RSTablePlace place, RSSel sel)
		{
			if (sel.isCaret())
				return false;//place never inside caret
			else if (sel.isGrid())
				return InsideCommon.isInsideGridSelPtr(place.getTablePtr().getContent(), sel.asGrid());
			else if (sel.isIter())
				return InsideCommon.isInsideIterSelPtr(place.getTablePtr().getContent(), sel.asIter());
			else if (sel.isTable())
				return isInsideTabSel(place, sel.asTable());
			else if (sel.isNormal())
				return isInsideNormalSel(place, sel.asNormal());
			else
				throw ManipErrors.inconsistentSchema();
		}

		private static bool isInsideNormalSel(RSTablePlace place, RSNormalSel sel)
		{
			RSReportContPtr selContext = sel.getContext();
			// Equal positions mean both ends are in one element; otherwise either end or an
			// element between them can contain the place.
			if (sel.getBegin().getPos() == sel.getEnd().getPos())
				return isInsideNormalSelPtr(place, sel.getBegin(), sel.getEnd(), selContext);
			else
				return isInsideSelPtr(place, sel.getBegin(), selContext, true)
						|| isInsideSelPtr(place, sel.getEnd(), selContext, false)
						|| isBetween(place, sel.getBegin().getPos(), sel.getEnd().getPos(), selContext);
		}

		static private bool isInsideNormalSelPtr(RSTablePlace place, RSSelPtr begin, RSSelPtr end, RSReportContPtr selContext)
		{
			if (begin.getPos() != end.getPos())
				throw ManipErrors.wrongData();

			RSContentElemPtr selEdge = RSContentElemPtr.create(selContext, begin.getPos());
			RSReportContPtr ptr = place.getTablePtr().getContent();
			RSSelElemPtr selElBegin = begin.getElemPtr();
			RSSelElemPtr selElEnd = end.getElemPtr();
			// These kinds cannot name this table's rows, so the shared pointer test decides.
			if (selElBegin.isGridRow() || selElBegin.isIter() || selElBegin.isPageBr() || selElBegin.isPar() || selElBegin.isChart())
			{				
				return InsideCommon.isInsideNormalSelPtr(ptr, begin, end, selContext);
			}
			else if (selElBegin.isTableRow())
			{
				if (!selElEnd.isTableRow())
					throw ManipErrors.wrongData();
				// Only a table that is the selected element, or lies under it, can hold the place.
				if (!ContextHelper.isInsideOrEqal(place.getTablePtr(), selEdge))
					return false;
				else if (ContextComparator.isSame(selEdge, place.getTablePtr()))
					return isInsideNormalTable(place, selElBegin.asTableRow(), selElEnd.asTableRow());
				else
					return InsideCommon.isInsideNormalSelPtr(ptr, begin, end, selContext);
			}
			else
				throw ManipErrors.inconsistentSchema();
		}

		private static bool isInsideNormalTable(RSTablePlace place, int beginRow, int endRow)
		{
			return InsideHelper.isInsidePos(place.getRow(), beginRow, endRow);
		}

		private static bool isInsideSelPtr(RSTablePlace place, RSSelPtr ptr, RSReportContPtr selContext, bool begin)
		{
			RSContentElemPtr selEdge = RSContentElemPtr.create(selContext, ptr.getPos());
			// A place outside the element holding this end cannot be inside that end.
			if (!ContextHelper.isInsideOrEqal(place.getTablePtr(), selEdge))
				return false;
			else if (ContextComparator.isSame(selEdge, place.getTablePtr()))
			{
				RSSelElemPtr elPtr = ptr.getElemPtr();
				if (elPtr.isGridRow() || elPtr.isIter() || elPtr.isPageBr() || elPtr.isPar() || elPtr.isChart())
				{
					throw ManipErrors.wrongData();
				}
				else if (elPtr.isTableRow())
					return isInsideTableSel(place, elPtr.asTableRow(), begin);
				else
					throw ManipErrors.inconsistentSchema();

			}
			else
				return InsideCommon.isInsideSelPtr(place.getTablePtr().getContent(), ptr, selContext, begin); 
		}

		/// <summary>
		/// A begin end covers rows from its row onward and an end covers rows up to its row. For
		/// example, with row 3 and a place in row 5, the begin case gives true and the end case
		/// gives false.
		/// </summary>
		private static bool isInsideTableSel(RSTablePlace place, int row, bool begin)
		{
			if (begin)
				return place.getRow() >= row;
			else
				return place.getRow() <= row;
		}

		static private bool isBetween(RSTablePlace place, int begin, int end, RSReportContPtr selContext)
		{
			RSContentElemPtr selElBegin = RSContentElemPtr.create(selContext, begin);
			RSContentElemPtr selElEnd = RSContentElemPtr.create(selContext, end);
			return ContextHelper.isBetween(place.getTablePtr(), selElBegin, selElEnd);
		}

		static private bool isInsideTabSel(RSTablePlace place, RSTableSel sel)
		{
			// A place nested deeper inside a selected cell is found first. When it is in the
			// selected table itself, its own row and column are tested, and the begin cell is
			// excluded by InsideCommon.isInside.
			if (InsideCommon.isInsideTableSelPtr(place.getTablePtr().getContent(), sel))
				return true;
			else if (ContextComparator.isSame(place.getTablePtr(), sel.getTablePtr()))
			{
				RSTableSelPtr begin = sel.getBegin();
				RSTableSelPtr end = sel.getEnd();
				return InsideCommon.isInside(place.getRow(), place.getCol(), begin.getRow(), begin.getCol(), end.getRow(), end.getCol());
			}
			else
				return false;
		}
	}//class
}///package
