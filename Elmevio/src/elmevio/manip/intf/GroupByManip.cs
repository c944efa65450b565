/*
 * Declares grouping edits and related lookups. The tryGet methods read a value expression or a
 * link expression from the selection, each in a plain variant and an add-group-item variant.
 * groupBy and addGroupItem apply a GroupCmdItem at a caret, and ungroup and removeGroupItem each
 * have a matching bool check. A further set works with GroupByExpr: reading it from the base ref
 * or from the selection, checking and changing it, or applying it through groupByExpr.
 */
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf
{
	public interface GroupByManip
	{
		ValueExprWithFormat tryGetExpr(ReportSchema rs, RSSel sel);
		ValueExprWithFormat tryGetExprToAddGroupItem(ReportSchema rs, RSSel sel);


		GroupCmdEntityItemWithFormat tryGetLinkExpr(ReportSchema rs, RSSel sel);
		GroupCmdEntityItemWithFormat tryGetLinkExprToAddGroupItem(ReportSchema rs, RSSel sel);

		ManipResult groupBy(RSCaret caret, ERSchema schema, ReportSchema rs, GroupCmdItem expr, RSLinePtrs breaks, RSDualCaretArray array, NewElemStyle style);
		ManipResult addGroupItem(RSCaret caret, ReportSchema rs, GroupCmdItem expr, RSLinePtrs breaks, RSDualCaretArray array, NewElemStyle style);

		bool canUngroup(ReportSchema rs, RSCaret caret);
		ManipResult ungroup(RSCaret caret, ReportSchema rs, RSLinePtrs breaks, RSDualCaretArray array);

		bool canRemoveGroupItem(ReportSchema rs, RSCaret caret);
		ManipResult removeGroupItem(RSCaret caret, ReportSchema rs, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema er);

		GroupByExpr tryGetBaseRefGroupByExpr(ReportSchema report, RSSel sel);
		ManipResult changeBaseRefGroupByExpr(ReportSchema report, RSSel sel, GroupByExpr gbExpr, RSLinePtrs breaks, RSDualCaretArray carets);
		bool  canChangeBaseRefGroupByExpr(ReportSchema rs, RSSel rsSel, GroupByExpr expr);
	
		ManipResult groupByExpr(RSCaret end, ERSchema erschema, ReportSchema rs, GroupByExpr expr, RSLinePtrs breaks, RSDualCaretArray carets, NewElemStyle style);
		GroupByExpr tryGetGroupItemsFromSelection(ReportSchema rs, ERSchema erschema, RSSel sel);
	}
}
