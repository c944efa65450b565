/*
 * Pairs the check canAddExpr with the edit insertExpr. Both take a caret and an AdvExprKind, and
 * insertExpr also takes the style, line pointers and carets.
 */
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf
{
	public interface ExprMakerManip
	{
		bool canAddExpr(ReportSchema rs, RSCaret caret, AdvExprKind kind);

		ManipResult insertExpr(ReportSchema rs, NewElemStyle style, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets, AdvExprKind kind);

	}
}
