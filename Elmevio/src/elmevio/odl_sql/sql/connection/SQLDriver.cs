/*
 * Full SQL driver contract: bind a Server, run SelectStmt queries, raw SQL batches and
 * ProcExecStmt procedures, read metadata for a query string, report hierarchy support, and close.
 */
namespace elmevio.odl_sql.sql.connection
{
	using com.ms.vjsharp.cor;
	using elmevio.odl.intf.types.server;
	using elmevio.odl_sql.sql.types;
	
	[JavaInterface()]
	public interface SQLDriver
	{
		SetServerResult setServer(Server server) ;
		Server getServer() ;
		SQLQueryResult executeQuery(SelectStmt stmt, NamedParams @params) ;
		SQLMultiQueryResult executeQueries(string[] sql) ;
		SQLProcQueryResult executeProc(ProcExecStmt stmt) ;
		SQLMetadataQueryResult getQueryMetadata(string query) ;
		bool hierarchySupport() ;
		void close() ;
	}
}
