/*
 * Expands a selection by cutting it, joining the cut's inner and outer expression dictionaries,
 * and inlining them back into the report through `CutInliner`. Both entry points return a result
 * built by `ResultHelper.createEmpty` around the updated report. `expandInner` drops inner entries
 * from the outer dictionary, while `expandOuter` drops outer entries from the inner one and swaps
 * the order in which the two are passed to `inline`.
 */
#pragma warning disable 1717

#pragma warning disable 109

#pragma warning disable 108

#pragma warning disable 162

namespace elmevio.manip.impl.complex
{
	public class Expander
	{
		public static elmevio.manip.impl.types.NewManipResult expandInner(elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema)
		{
			elmevio.manip.impl.types.CutResult res = elmevio.manip.impl.complex.Cut.copyAndCutSelWithPlace(schema, report, sel, null);
			// An empty cut returns an empty result here and skips the
			// inlining below.
			if (isEmpty(res))
			{
				return elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
			}


			elmevio.manip.impl.types.NewExprDict newIner = res.getInnerExprs();
			elmevio.manip.impl.types.NewExprDict newOuter = res.getOuterExprs();
			elmevio.manip.impl.types.NewExprDict newAll = elmevio.manip.impl.complex.common.ExprDictHelper.concat(newIner, newOuter);
			// Entries present in both dictionaries are removed from the outer set and stay only in
			// the inner one.
			newOuter = elmevio.manip.impl.complex.common.ExprDictHelper.remove(newOuter, newIner);
			report = elmevio.manip.impl.common.CutInliner.inline(newAll, newIner, newOuter, report, schema);

			return elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
		}

		/// <summary>
		/// Reports empty when either dictionary equals `EMPTY`, not only when both do.
		/// </summary>
		private static bool isEmpty(elmevio.manip.impl.types.CutResult res)
		{
			elmevio.manip.impl.types.NewExprDict newIner = res.getInnerExprs();
			elmevio.manip.impl.types.NewExprDict newOuter = res.getOuterExprs();
			bool empty = (!newIner.eq(elmevio.manip.impl.types.NewExprDict.EMPTY) && !newOuter.eq(elmevio.manip.impl.types.NewExprDict.EMPTY)) ? false : true;
			return empty;
		}

		public static elmevio.manip.impl.types.NewManipResult expandOuter(elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema)
		{
			elmevio.manip.impl.types.CutResult res = elmevio.manip.impl.complex.Cut.copyAndCutSelWithPlace(schema, report, sel, null);
			if (isEmpty(res))
			{
				return elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
			}


			elmevio.manip.impl.types.NewExprDict newIner = res.getInnerExprs();
			elmevio.manip.impl.types.NewExprDict newOuter = res.getOuterExprs();
			elmevio.manip.impl.types.NewExprDict newAll = elmevio.manip.impl.complex.common.ExprDictHelper.concat(newIner, newOuter);
			// Here the outer dictionary keeps the shared entries, and it is passed in the inner
			// dictionary's slot.
			newIner = elmevio.manip.impl.complex.common.ExprDictHelper.remove(newIner, newOuter);
			report = elmevio.manip.impl.common.CutInliner.inline(newAll, newOuter, newIner, report, schema);

			return elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
		}
	}
}
