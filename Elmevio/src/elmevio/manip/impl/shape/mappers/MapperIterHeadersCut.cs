/*
 * Maps carets after one grid row of the iteration element at pos in context is cut; page-break
 * lines pass through unchanged. map finds where the caret's prefix enters that element. A caret
 * inside the row given by isHeader and isPage collapses to a before-element caret at pos in
 * context. A caret in any other row is left as it is. An edge that enters a grid or table there is
 * wrong data, and any other edge kind is an inconsistent schema.
 */
namespace elmevio.manip.impl.shape.mappers
{
	using AllMapper = elmevio.manip.impl.shape.intf.AllMapper;
	using PosHelper = elmevio.manip.impl.helpers.PosHelper;
	using ManipErrors = elmevio.manip.impl.err.ManipErrors;
	using RSIter = elmevio.reportschema.document.RSIter;
	using RSLinePtr = elmevio.reportschema.RSLinePtr;
	using RSReportContPtr = elmevio.reportschema.selAndPtrs.RSReportContPtr;
	using RSCaret = elmevio.reportschema.selAndPtrs.RSCaret;
	using RSCaretInsidePtr = elmevio.reportschema.selAndPtrs.RSCaretInsidePtr;
	using RSCaretPtr = elmevio.reportschema.selAndPtrs.RSCaretPtr;
	using RSContentEdge = elmevio.reportschema.selAndPtrs.RSContentEdge;
	using RSContentElemPtr = elmevio.reportschema.selAndPtrs.RSContentElemPtr;
	using RSIterEdge = elmevio.reportschema.selAndPtrs.RSIterEdge;
	/// <summary>
	/// Allmapper splitla iterbudy v gride (z dopredu znameho cost modelu!) v jeden konkretny riadok
	/// pritom toto splitnutie stavia od poslednej pos k tomuto pos
	/// </summary>
	public class MapperIterHeadersCut:AllMapper
	{
		/// <summary>
		/// Grid row that is cut, computed by PosHelper from isHeader and isPage; map derives the
		/// same value again as rcp.
		/// </summary>
		private readonly int cutPos;
		private readonly bool isHeader;
		private readonly bool isPage;
		private readonly int pos;
		private readonly RSIter it;
		private readonly RSReportContPtr context;
		public MapperIterHeadersCut(RSReportContPtr context, int pos, RSIter it, bool isHeader, bool isPage)
		{
			this.pos = pos;
			this.isHeader = isHeader;
			this.isPage = isPage;
			this.it = it;
			this.context = context;
			cutPos = PosHelper.getPos(isHeader, isPage);
		}
		/// <summary>
		/// This mapper changes no lines; only carets are remapped.
		/// </summary>
		public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
			return pBrOrNull;
		}
		public virtual RSCaret map(RSCaret caret)
		{
			// Pointer to the element at pos in context, used to find whether and where the caret's
			// prefix passes through it.
			RSContentElemPtr positerheads = RSContentElemPtr.create(context, pos);
			RSReportContPtr r = caret.getPrefix();
			RSContentEdge cEI = elmevio.manip.impl.helpers.ContextHelper.tryGetEdge(r, positerheads);
			if (cEI == null)
			{
				return caret; //cut iterheads sa nedotkol
			}
			// The edge found for that element must carry pos; any other value is an internal
			// error.
			if (cEI.getPos() != pos)
			{
				throw ManipErrors.internalError();
			}
			if (cEI.getElemEdge().isIter())
			{
				RSIterEdge iEI = cEI.getElemEdge().asIter();
				int riadok = PosHelper.getGridPos(iEI);
				int rcp = PosHelper.getPos(isHeader, isPage);
				// The caret lay in the removed row, so it is moved before the whole element at
				// pos, directly in context.
				if (riadok == rcp)
				{
					return RSCaret.create(context, RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, elmevio.reportschema.selAndPtrs.RSCaretElemPtr.createBeforeElem())));
				}
				else
				{
					return caret;//sam vyriesis iterhead od riadku nizsie
				}
			}
			else if (cEI.getElemEdge().isGrid() || cEI.getElemEdge().isTable())
			{
				throw ManipErrors.wrongData(); // data nevalidne, nevstupil si do iterhead ale niekam kludne inam
			}
			throw ManipErrors.inconsistentSchema(); // inconsistent schema
		}
	}
}
