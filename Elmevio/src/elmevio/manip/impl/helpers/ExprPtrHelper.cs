using System;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.err;
using elmevio.manip.impl.structmanip;
using ExprManip = elmevio.manip.impl.complex.text.ExprManip;

namespace elmevio.manip.impl.helpers
{
	/// <summary>
	/// Finds the expression a caret points at.
	/// </summary>
	public class ExprPtrHelper
	{
		/// <summary>
		/// The expression of the paragraph element the caret is in or directly beside, as
		/// ExprManip.getExprIx picks it; null in an empty content, before or after a non-paragraph
		/// element, or where no expression is near the caret.
		/// </summary>
		public static FormatExpr tryGetCurrentExpr(ReportSchema rs, RSCaret caret)
		{
			RSCaretPtr sufix = caret.getSufix();
			FormatExpr result;
			if (sufix.isEmptyContent())
			{
				result = null;
			}
			else if (sufix.isInside())
			{
				RSCaretInsidePtr inside = sufix.asInside();
				RSCaretElemPtr elemPtr = inside.getElemPtr();
				if (elemPtr.isBeforeElem() || elemPtr.isAfterElem())
				{
					result = null;
				}
				else if (elemPtr.isPar())
				{
					RSPar par = ReportManip.getContent(rs, caret.getPrefix()).getElems().get(inside.getPos()).asPar();
					int ix = ExprManip.getExprIx(par, elemPtr.asPar());
					result = ix == -1 ? null : par.getElems().get(ix).getKind().asExpr();
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return result;
		}
	}
}
