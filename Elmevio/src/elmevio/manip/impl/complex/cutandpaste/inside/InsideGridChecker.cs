/*
 * Decides whether a grid place lies inside any kind of selection, for cut-and-paste. Iter and
 * table selections, and most normal-selection cases, go straight to InsideCommon using the grid's
 * content pointer. Grid-specific handling covers two cases. One is a grid selection on the same
 * grid, where only the column is compared. The other is a normal selection whose element is the
 * grid itself, where any place in that grid counts.
 */
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.err;
using elmevio.reportschema.document;
using elmevio.manip.impl.complex.cutandpaste.helpers;

namespace elmevio.manip.impl.complex.cutandpaste.inside
{
	public class InsideGridChecker
	{
		public static bool isInsideGrid(RSGridPlace place, RSSel sel)
		{
			if (sel.isCaret())
				return false;//place never must be inside caret
			else if (sel.isGrid())
				return isInsideGridSel(place, sel.asGrid());
			else if (sel.isIter())
				return InsideCommon.isInsideIterSelPtr(place.getGridPtr().getContent(), sel.asIter());
			else if (sel.isTable())
				return InsideCommon.isInsideTableSelPtr(place.getGridPtr().getContent(), sel.asTable());
			else if (sel.isNormal())
				return isInsideNormalSel(place, sel.asNormal());
			else
				throw ManipErrors.inconsistentSchema();
		}

		private static bool isInsideNormalSel(RSGridPlace place, RSNormalSel sel)
		{
			RSReportContPtr selContext = sel.getContext();
			// With equal positions the selection lies within one element. Otherwise, say from
			// position 2 to 5, the place counts if it is in element 2 after the begin end, in
			// element 5 before the end end, or in an element that ContextHelper.isBetween puts
			// between them.
			if (sel.getBegin().getPos() == sel.getEnd().getPos())
				return isInsideNormalSelPtr(place, sel.getBegin(), sel.getEnd(), selContext);
			else
				return (isInsideSelPtr(place, sel.getBegin(), selContext, true)
					|| isInsideSelPtr(place, sel.getEnd(), selContext, false) 
					|| isBetween(place, sel.getBegin().getPos(), sel.getEnd().getPos(), selContext));
		}

		private static bool isInsideNormalSelPtr(RSGridPlace place, RSSelPtr begin, RSSelPtr end, RSReportContPtr selContext)
		{
			if (begin.getPos() != end.getPos())
				throw ManipErrors.wrongData();

			RSContentElemPtr selEdge = RSContentElemPtr.create(selContext, begin.getPos());
			RSReportContPtr ptr = place.getGridPtr().getContent();
			RSSelElemPtr selElBegin = begin.getElemPtr();
			RSSelElemPtr selElEnd = end.getElemPtr();
			// These kinds cannot be the grid itself, so the shared pointer test decides.
			if (selElBegin.isTableRow() || selElBegin.isIter() || selElBegin.isPageBr() || selElBegin.isPar() || selElBegin.isChart())
			{
				return InsideCommon.isInsideNormalSelPtr(ptr, begin, end, selContext);
			}
			else if (selElBegin.isGridRow())
			{
				if (!selElEnd.isGridRow())
					throw ManipErrors.wrongData();
				// A place whose grid is neither the selected element nor under it cannot be
				// inside.
				if (!ContextHelper.isInsideOrEqal(place.getGridPtr(), selEdge))
					return false;
				else if (ContextComparator.isSame(selEdge, place.getGridPtr()))
					return true;
				else
					return InsideCommon.isInsideNormalSelPtr(ptr, begin, end, selContext);
			}
			else
				throw ManipErrors.inconsistentSchema();
		}

		private static bool isInsideSelPtr(RSGridPlace place, RSSelPtr ptr, RSReportContPtr selContext, bool begin)
		{
			RSContentElemPtr selEdge = RSContentElemPtr.create(selContext, ptr.getPos());
			// Each end is tried separately, and a place outside the end's element is not inside
			// that end.
			if (!ContextHelper.isInsideOrEqal(place.getGridPtr(), selEdge))
				return false;
			else if (ContextComparator.isSame(selEdge, place.getGridPtr()))
			{
				RSSelElemPtr elPtr = ptr.getElemPtr();
				// The end's element is this grid, so a non-grid pointer kind contradicts the data.
				if (elPtr.isTableRow() || elPtr.isIter() || elPtr.isPageBr() || elPtr.isPar() || elPtr.isChart())
				{
					throw ManipErrors.wrongData();
				}
				else if (elPtr.isGridRow())
					return true;
				else
					throw ManipErrors.inconsistentSchema();
			}
			else
				return InsideCommon.isInsideSelPtr(place.getGridPtr().getContent(), ptr, selContext, begin);
		}

		static private bool isBetween(RSGridPlace place, int begin, int end, RSReportContPtr selContext)
		{
			RSContentElemPtr selElBegin = RSContentElemPtr.create(selContext, begin);
			RSContentElemPtr selElEnd = RSContentElemPtr.create(selContext, end);
			return ContextHelper.isBetween(place.getGridPtr(), selElBegin, selElEnd);
		}

		private static bool isInsideGridSel(RSGridPlace place, RSGridSel sel)
		{
			// A place nested deeper inside a selected cell is caught first. When it is in the
			// selected grid itself, only its column is tested against the selection's column
			// bounds.
			if (InsideCommon.isInsideGridSelPtr(place.getGridPtr().getContent(), sel))
				return true;
			if (ContextComparator.isSame(place.getGridPtr(), sel.getGridPtr()))
			{
				RSGridSelPtr begin = sel.getBegin();
				RSGridSelPtr end = sel.getEnd();
				return InsideHelper.isInsidePos(place.getCol(), begin.getCol(), end.getCol());
			}
			else
				return false;
		}
	}//class
}///package
