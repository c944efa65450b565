/*
 * Declares rewriting of stack references in query nodes and expressions, driven by the two
 * integers dx and lb.
 */
using elmevio.odl.intf.types.query;

namespace elmevio.odl.intf
{
	public interface EnvStackRefChangerIntf
	{
		RSQueryNode changeNodeStackRefs(RSQueryNode node,
			ForExpr outerForExprOrNull,
			int dx,int lb);
		ValueExpr changeValueExprStackRefs(
			ValueExpr expr,
			ForExpr outerForExprOrNull,
			int dx,int lb);
		ForExpr changeForExprStackRefs(
			ForExpr expr,
			ForExpr outerForExprOrNull,
			int dx,int lb);
		/// <summary>
		/// Unlike the other three, link expressions take no outer ForExpr.
		/// </summary>
		LinkExpr changeLinkExprStackRefs(
			LinkExpr expr,
			int dx,int lb);
	}
}
