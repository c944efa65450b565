/*
 * Declares a walk that returns a possibly new expression or iteration for each input, given the
 * environment.
 */
using elmevio.odl.intf.types.query;

namespace elmevio.odl.intf
{
	public interface QueryVisitor
	{
        ValueExpr walkExpr(QueryEnv env,ValueExpr vexpr);
        ForExpr walkIter(QueryEnv env,ForExpr iter);
	}
}
