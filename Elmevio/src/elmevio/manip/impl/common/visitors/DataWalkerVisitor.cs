/*
 * Walker callbacks with DataEnv in place of QueryEnv: each grid, iter, chart or expression is
 * passed in with its environment, and a node of the same type is returned.
 */
namespace elmevio.manip.impl.common.visitors
{
	public interface DataWalkerVisitor
	{
		elmevio.reportschema.document.RSGrid walkGrid(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSGrid grid);
		elmevio.reportschema.document.RSIter walkIter(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSIter iter);
		elmevio.odl.intf.types.query.IdentExpr walkExpr(elmevio.manip.impl.types.DataEnv env, string id, elmevio.odl.intf.types.query.IdentExpr expr);
		elmevio.reportschema.document.Expr walkExpr(elmevio.manip.impl.types.DataEnv env, elmevio.manip.impl.types.DataEnv folioEnv, elmevio.reportschema.document.Expr expr);
		elmevio.reportschema.document.RSChart walkChart(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSChart chart);
	}
}
