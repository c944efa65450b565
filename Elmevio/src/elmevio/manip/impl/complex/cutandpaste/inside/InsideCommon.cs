/*
 * Decides whether a content pointer falls inside the span of a grid, iter, table or normal
 * selection, and is shared by the grid and table place checkers. Each public check asks
 * ContextHelper.tryGetEdge for the edge that leads from the selected element down to the pointer.
 * A null edge means the pointer is not under that element, so the answer is false. An edge of the
 * wrong kind raises wrongData. Otherwise the edge's row, column or iteration position is compared
 * with the selection bounds through InsideHelper.
 */
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.err;
using elmevio.reportschema.document;
using elmevio.manip.impl.complex.cutandpaste.helpers;

namespace elmevio.manip.impl.complex.cutandpaste.inside
{
	public class InsideCommon
	{
		
		/// <summary>
		/// Both the column and the row must pass InsideHelper.isInsidePos against their begin and
		/// end bounds, and the cell must not be the begin position as judged by isOnBeginPos. Table
		/// selections use this test, while the grid-selection check further down tests only the row
		/// and column ranges and has no begin-position exclusion.
		/// </summary>
		public static bool isInside(int row, int col, int begRow, int begCol, int endRow, int endCol)
		{
			return InsideHelper.isInsidePos(col, begCol, endCol) 
					&& InsideHelper.isInsidePos(row, begRow, endRow)
					&& !(InsideHelper.isOnBeginPos(col, begCol, row, begRow));
		}

		
		public static bool isInsideGridSelPtr(RSReportContPtr ptr, RSGridSel sel)
		{
			// A null edge means the pointer does not lie under the selected grid, so there is
			// nothing to compare.
			RSContentEdge edge = ContextHelper.tryGetEdge(ptr, sel.getGridPtr());
			if (edge != null)
			{
				// The element that the selection names must yield a grid edge; any other kind
				// means the selection and the document disagree.
				if (!edge.getElemEdge().isGrid())
					throw ManipErrors.wrongData();
				return isInsideGridEdge(edge.getElemEdge().asGrid(), sel);
			}
			else
				return false;
		}

		private static bool isInsideGridEdge(RSGridEdge edge, RSGridSel sel)
		{
			// Grid rows are turned into ints by PosHelper.getGridPos before comparing, while
			// columns are compared as stored; the pointer counts only when both are in range.
			int row = PosHelper.getGridPos(edge.getRow());
			int col = edge.getCol();
			int begRow = PosHelper.getGridPos(sel.getBegin().getRow());
			int begCol = sel.getBegin().getCol();
			int endRow = PosHelper.getGridPos(sel.getEnd().getRow());
			int endCol = sel.getEnd().getCol();
			return InsideHelper.isInsidePos(row, begRow, endRow) 
					&& InsideHelper.isInsidePos(col, begCol, endCol);
		}
		
		public static bool isInsideIterSelPtr(RSReportContPtr ptr, RSIterSel sel)
		{
			RSContentEdge edge = ContextHelper.tryGetEdge(ptr, sel.getIterPtr());
			if (edge != null)
			{
				if (!edge.getElemEdge().isIter())
					throw ManipErrors.wrongData();
				return isInsideIterEdge(edge.getElemEdge().asIter(), sel);
			}
			else
				return false;
		}

		private static bool isInsideIterEdge(RSIterEdge edge, RSIterSel sel)
		{
			// Iterations have a single dimension, so the edge and both selection ends are mapped
			// by PosHelper.getIterPos and checked as one range.
			int elPos = PosHelper.getIterPos(edge);
			int begPos = PosHelper.getIterPos(sel.getBegin());
			int endPos = PosHelper.getIterPos(sel.getEnd());
			return InsideHelper.isInsidePos(elPos, begPos, endPos);
		}
		
		public static bool isInsideTableSelPtr(RSReportContPtr ptr, RSTableSel sel)
		{
			RSContentEdge edge = ContextHelper.tryGetEdge(ptr, sel.getTablePtr());
			if (edge != null)
			{
				if (!edge.getElemEdge().isTable())
					throw ManipErrors.wrongData();
				return isInsideTableEdge(edge.getElemEdge().asTable(), sel);
			}
			else
				return false;
		}

		private static bool isInsideTableEdge(RSTableEdge edge, RSTableSel sel)
		{
			return isInside(edge.getRow(), edge.getCol(), 
							sel.getBegin().getRow(), sel.getBegin().getCol(), 
							sel.getEnd().getRow(), sel.getEnd().getCol());
		}
		
		/// <summary>
		/// Handles one end of a normal selection whose two ends sit in different elements. The
		/// end's element in selContext is rebuilt from its position, and the method dispatches on
		/// the kind of element pointed at. begin tells which end this is and is passed unchanged to
		/// InsideHelper.isNormalInside.
		/// </summary>
		public static bool isInsideSelPtr(RSReportContPtr ptr, RSSelPtr selPtr, RSReportContPtr selContext, bool begin)
		{
			RSSelElemPtr elPtr = selPtr.getElemPtr();
			RSContentElemPtr contElPtr = RSContentElemPtr.create(selContext, selPtr.getPos());
			if (elPtr.isGridRow())
			{
				return isInsideGridRow(ptr, elPtr.asGridRow(), contElPtr, begin);
			}
			else if (elPtr.isIter())
				return isInsideIterRow(ptr, elPtr.asIter(), contElPtr, begin);
			else if (elPtr.isPageBr())
				return false;//falls on begin point
			else if (elPtr.isChart())
				return false;//falls on begin point
			else if (elPtr.isTableRow())
				return isInsideTableRow(ptr, elPtr.asTableRow(), contElPtr, begin);
			else if (elPtr.isPar())
				return false;//falls on begin point
			else
				throw ManipErrors.inconsistentSchema();
		}

		private static bool isInsideGridRow(RSReportContPtr ptr, RSIterRow row, RSContentElemPtr contElPtr, bool begin)
		{
			RSContentEdge edge = ContextHelper.tryGetEdge(ptr, contElPtr);
			if (edge != null)
			{
				if (!edge.getElemEdge().isGrid())
					throw ManipErrors.wrongData();
				return isInsideGridEdge(edge.getElemEdge().asGrid(), row, begin);
			}
			else
				return false;
		}

		private static bool isInsideGridEdge(RSGridEdge edge, RSIterRow row, bool begin)
		{
			return InsideHelper.isNormalInside(PosHelper.getGridPos(edge.getRow()), PosHelper.getGridPos(row), begin);
		}
		private static bool isInsideIterRow(RSReportContPtr ptr, RSIterRow row, RSContentElemPtr contElPtr, bool begin)
		{
			RSContentEdge edge = ContextHelper.tryGetEdge(ptr, contElPtr);
			if (edge != null)
			{
				if (!edge.getElemEdge().isIter())
					throw ManipErrors.wrongData();
				return isInsideIterEdge(edge.getElemEdge().asIter(), row, begin);
			}
			else
				return false;
		}

		private static bool isInsideIterEdge(RSIterEdge edge, RSIterRow row, bool begin)
		{
			return InsideHelper.isNormalInside(PosHelper.getIterPos(edge), PosHelper.getIterPos(row), begin);
		}
		/// <summary>
		/// Table rows arrive as plain ints, whereas grid and iter rows are RSIterRow values that
		/// must go through PosHelper.
		/// </summary>
		private static bool isInsideTableRow(RSReportContPtr ptr, int row, RSContentElemPtr selElPtr, bool begin)
		{
			RSContentEdge edge = ContextHelper.tryGetEdge(ptr, selElPtr);
			if (edge != null)
			{
				if (!edge.getElemEdge().isTable())
					throw ManipErrors.wrongData();
				return isInsideTableEdge(edge.getElemEdge().asTable(), row, begin);
			}
			else
				return false;
		}

		private static bool isInsideTableEdge(RSTableEdge edge, int row, bool begin)
		{
			return InsideHelper.isNormalInside(edge.getRow(), row, begin);
		}
		
		/// <summary>
		/// Covers a normal selection whose begin and end lie in the same element. The two ends must
		/// be of the same row kind, and the pointer's row must then fall between them.
		/// </summary>
		public static bool isInsideNormalSelPtr(RSReportContPtr ptr, RSSelPtr begin, RSSelPtr end, RSReportContPtr selContext)
		{
			// Callers only route same-position selections here, so differing positions count as
			// bad data.
			if (begin.getPos() != end.getPos())
				throw ManipErrors.wrongData();
			RSSelElemPtr selElBegin = begin.getElemPtr();
			RSSelElemPtr selElEnd = end.getElemPtr();
			RSContentElemPtr selElPtr = RSContentElemPtr.create(selContext, begin.getPos());
			if (selElBegin.isGridRow())
			{
				if (!selElEnd.isGridRow())
					throw ManipErrors.wrongData();
				return isInsideGridRow(ptr, selElBegin.asGridRow(), selElEnd.asGridRow(), selElPtr);
			}
			else if (selElBegin.isIter())
			{
				if (!selElEnd.isIter())
					throw ManipErrors.wrongData();
				return isInsideIterRow(ptr, selElBegin.asIter(), selElEnd.asIter(), selElPtr);
			}
			else if (selElBegin.isPageBr())
				return false;//falls on begin point
			else if (selElBegin.isChart())
				return false;//falls on begin point
			else if (selElBegin.isTableRow())
			{
				if (!selElEnd.isTableRow())
					throw ManipErrors.wrongData();
				return isInsideTableRow(ptr, selElBegin.asTableRow(), selElEnd.asTableRow(), selElPtr);
			}
			else if (selElBegin.isPar())
				return false; //falls on begin point
			else
				throw ManipErrors.inconsistentSchema();
		}

		private static bool isInsideTableRow(RSReportContPtr ptr, int beginRow, int endRow, RSContentElemPtr selElPtr)
		{
			RSContentEdge edge = ContextHelper.tryGetEdge(ptr, selElPtr);
			if (edge != null)
			{
				if (!edge.getElemEdge().isTable())
					throw ManipErrors.wrongData();
				return isInsideTableEdge(edge.getElemEdge().asTable(), beginRow, endRow);
			}
			else
				return false;
		}

		private static bool isInsideTableEdge(RSTableEdge edge, int beginRow, int endRow)
		{
			return InsideHelper.isInsidePos(edge.getRow(), beginRow, endRow);
		}

		private static bool isInsideIterRow(RSReportContPtr ptr, RSIterRow beginRow, RSIterRow endRow, RSContentElemPtr selElPtr)
		{
			RSContentEdge edge = ContextHelper.tryGetEdge(ptr, selElPtr);
			if (edge != null)
			{
				if (!edge.getElemEdge().isIter())
					throw ManipErrors.wrongData();
				return isInsideIterEdge(edge.getElemEdge().asIter(), beginRow, endRow);
			}
			else
				return false;
		}

		private static bool isInsideIterEdge(RSIterEdge edge, RSIterRow beginRow, RSIterRow endRow)
		{
			// Both ends and the edge go through getIterPos, so the range test works on the same
			// numbering.
			return InsideHelper.isInsidePos(PosHelper.getIterPos(edge), PosHelper.getIterPos(beginRow), PosHelper.getIterPos(endRow));
		}

		private static bool isInsideGridRow(RSReportContPtr ptr, RSIterRow beginRow, RSIterRow endRow, RSContentElemPtr selElPtr)
		{
			RSContentEdge edge = ContextHelper.tryGetEdge(ptr, selElPtr);
			if (edge != null)
			{
				if (!edge.getElemEdge().isGrid())
					throw ManipErrors.wrongData();
				return isInsideGridEdge(edge.getElemEdge().asGrid(), beginRow, endRow);
			}
			else
				return false;
		}

		private static bool isInsideGridEdge(RSGridEdge edge, RSIterRow beginRow, RSIterRow endRow)
		{
			// Grid rows are compared through getGridPos, the same numbering used for grid
			// selections above.
			return InsideHelper.isInsidePos(PosHelper.getGridPos(edge.getRow()), PosHelper.getGridPos(beginRow), PosHelper.getGridPos(endRow));
		}
		
	}
}
