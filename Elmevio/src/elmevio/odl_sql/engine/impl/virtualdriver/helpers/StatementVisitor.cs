/*
 * Callback that turns a table alias and column name, within a StmtEnv, into a SqlExpr.
 */
namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers
{
	using com.ms.vjsharp.cor;
	using elmevio.odl_sql.engine.impl.virtualdriver.types;
	using elmevio.odl_sql.sql.types;
	
	[JavaInterface()]
	public interface StatementVisitor
	{
		SqlExpr visit(string tableAlias, string colName, StmtEnv env);
	}
}
