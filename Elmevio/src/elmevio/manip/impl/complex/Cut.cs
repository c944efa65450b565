using System;

using elmevio.manip.impl.types;
using elmevio.odl.intf.types.erschema;
using cut = elmevio.manip.impl.complex.cut;
using CutResult = elmevio.manip.impl.types.CutResult;
using NewExprDict = elmevio.manip.impl.types.NewExprDict;
using NewManipResult = elmevio.manip.impl.types.NewManipResult;
using RSPlace = elmevio.reportschema.selAndPtrs.RSPlace;
using RSSel = elmevio.reportschema.selAndPtrs.RSSel;

namespace elmevio.manip.impl.complex
{
	/// <summary>
	/// Removes the selected part of a report and puts it on the clipboard. The work is passed to a
	/// cutter that depends on the kind of selection.
	/// </summary>
	public class Cut
	{
		//-----Public methods for module : Cut
		//-----public method : Cut.copyAndCutSelWithPlace
		/// <summary>
		/// Generated from method : copyAndCutSelWithPlace in file : Cut.til 
		/// ([] out, [] inout, [] in)
		/// </summary>
		/// <param name="schema">IN</param>
		/// <param name="report">IN</param>
		/// <param name="sel">IN</param>
		/// <param name="placeOrNull">IN</param>
		public static CutResult copyAndCutSelWithPlace(ERSchema schema, elmevio.reportschema.document.ReportSchema report, RSSel sel, RSPlace placeOrNull)
		{
			// Same as the overload below, with beforePaste set to false.
			var result = copyAndCutSelWithPlace(schema, report, sel, placeOrNull, false);

			return result;
		}
		//-----public method : Cut.copyAndCutSelWithPlace
		/// <summary>
		/// Generated from method : copyAndCutSelWithPlace in file : Cut.til 
		/// ([] out, [] inout, [] in)
		/// </summary>
		/// <param name="schema">IN</param>
		/// <param name="report">IN</param>
		/// <param name="sel">IN</param>
		/// <param name="placeOrNull">IN</param>
		/// <param name="beforePaste">IN</param>
		public static CutResult copyAndCutSelWithPlace(ERSchema schema, elmevio.reportschema.document.ReportSchema report, RSSel sel, RSPlace placeOrNull, System.Boolean beforePaste)
		{
			do
			{
				if (sel.isCaret())
				{
					// A caret selects nothing. The report stays the same, the clipboard is empty,
					// and there are no expression dictionaries. The place is handed back as it
					// came in.
					return elmevio.manip.impl.helpers.ResultHelper.createWithClipbordAndPlace(report, ManipShape.EMPTY, sel.asCaret(), elmevio.reportschema.clipboard.RSClipboard.createEmpty(), placeOrNull, NewExprDict.EMPTY, NewExprDict.EMPTY);
				}
				if (sel.isGrid())
				{
					// Only the grid and table cutters receive beforePaste. The normal and iter
					// cutters do not use it.
					return cut.GridCut.cut(schema, report, sel.asGrid(), placeOrNull, beforePaste);
				}
				if (sel.isNormal())
				{
					return cut.NormalCut.cut(schema, report, sel.asNormal(), placeOrNull);
				}
				if (sel.isTable())
				{
					return cut.TableCut.cut(schema, report, sel.asTable(), placeOrNull, beforePaste);
				}
				if (sel.isIter())
				{
					return cut.IterCut.cut(schema, report, sel.asIter(), placeOrNull);
				}
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			while (false);
		}
		//-----public method : Cut.copyAndCutSel
		/// <summary>
		/// Generated from method : copyAndCutSel in file : Cut.til 
		/// ([] out, [] inout, [] in)
		/// </summary>
		/// <param name="schema">IN</param>
		/// <param name="report">IN</param>
		/// <param name="sel">IN</param>
		/// <param name="permanent">IN</param>
		/// <param name="beforePaste">IN</param>
		public static NewManipResult copyAndCutSel(ERSchema schema, elmevio.reportschema.document.ReportSchema report, RSSel sel, System.Boolean permanent, System.Boolean beforePaste)
		{
			// No place is given here, so no paste position has to be carried through the cut.
			var cutResult = copyAndCutSelWithPlace(schema, report, sel, null, beforePaste);
			report = cutResult.getReport();
			if (permanent)
			{
				var outer = cutResult.getOuterExprs();
				var inner = cutResult.getInnerExprs();
				// The inline dictionary is the outer and inner expressions taken together. Inner
				// is then reduced by what outer already holds, so that no expression is passed in
				// both sets.
				var dict = elmevio.manip.impl.complex.common.ExprDictHelper.concat(outer, inner);

				inner = elmevio.manip.impl.complex.common.ExprDictHelper.remove(inner, outer);

				// A permanent cut writes the cut expressions into the report that remains, so the
				// remaining content no longer depends on the clipboard's expressions.
				report = elmevio.manip.impl.common.CutInliner.inline(dict, outer, inner, report, schema);
			}

			var result = NewManipResult.create(report, cutResult.getCaret(), cutResult.getShape(), cutResult.tryGetClipboard());


			return result;
		}
	} // CLASS : Cut 
} // PACKAGE : elmevio.manip.impl.complex
