/*
 * Visits references inside expressions under a DataEnv: variable and for-expression visits also
 * get an EnvStack, EnvRef visits return an EnvRef, and the two simple-ref methods map one string
 * identifier to another.
 */
namespace elmevio.manip.impl.common.visitors
{
	public interface ExprRefVisitor
	{
		elmevio.odl.intf.types.query.ValueExpr visit(elmevio.reportschema.document.VarRef @ref, elmevio.manip.impl.types.DataEnv env, elmevio.odl.intf.types.query.EnvStack stack);
		elmevio.odl.intf.types.query.ValueExpr visit(elmevio.odl.intf.types.query.AttrValueExpr expr, elmevio.manip.impl.types.DataEnv env);
		elmevio.odl.intf.types.query.EnvRef visit(elmevio.odl.intf.types.query.EnvRef @ref, elmevio.manip.impl.types.DataEnv env);
		elmevio.odl.intf.types.query.ForExprVal visit(string id, elmevio.odl.intf.types.query.ForExpr expr, elmevio.manip.impl.types.DataEnv env, elmevio.odl.intf.types.query.EnvStack stack);
		string visitSimpleExprRef(string id);
		string visitSimpleBaseRef(string id);
	}
}
