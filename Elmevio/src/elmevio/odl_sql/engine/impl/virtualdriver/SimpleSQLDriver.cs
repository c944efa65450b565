/*
 * Minimal SQL driver: one SelectStmt with named parameters, a batch of raw SQL strings, and a
 * hierarchy-support flag. SQLDriver repeats these members without extending this interface.
 */
namespace elmevio.odl_sql.engine.impl.virtualdriver
{
	using com.ms.vjsharp.cor;
	using elmevio.odl.intf.types.datatypes;
	using elmevio.odl.intf.types.erschema;
	using elmevio.odl.intf.types.query ;
	using elmevio.odl.intf.types.server ;
	using elmevio.odl_sql.sql.types;
	
	[JavaInterface()]
	public interface SimpleSQLDriver
	{
		SQLQueryResult executeQuery(SelectStmt stmt, NamedParams @params) ;
		bool hierarchySupport() ;
		SQLMultiQueryResult executeQueries(string[] sql) ;
	}
}
