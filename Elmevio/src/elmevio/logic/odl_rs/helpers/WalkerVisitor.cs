/*
 * Callbacks for walking a report schema under query environments: each method receives a QueryEnv
 * plus one grid, iter, chart or expression, and returns a node of the same type.
 */
namespace elmevio.logic.odl_rs.helpers
{
	public interface WalkerVisitor
	{
		elmevio.reportschema.document.RSGrid walkGrid(elmevio.odl.intf.types.query.QueryEnv env, elmevio.reportschema.document.RSGrid grid);
		elmevio.reportschema.document.RSIter walkIter(elmevio.odl.intf.types.query.QueryEnv env, elmevio.reportschema.document.RSIter iter);
		elmevio.odl.intf.types.query.IdentExpr walkExpr(elmevio.odl.intf.types.query.QueryEnv env, string id, elmevio.odl.intf.types.query.IdentExpr expr);
		/// <summary>
		/// Report expressions also get a second QueryEnv, folioEnv, alongside the main one.
		/// </summary>
		elmevio.reportschema.document.Expr walkExpr(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.Expr expr);
		elmevio.reportschema.document.RSChart walkChart(elmevio.odl.intf.types.query.QueryEnv env, elmevio.reportschema.document.RSChart chart);
	}
}
