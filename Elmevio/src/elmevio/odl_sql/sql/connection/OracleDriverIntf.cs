/*
 * Driver that runs a raw SQL string and can be closed.
 */
namespace elmevio.odl_sql.sql.connection
{
	using com.ms.vjsharp.cor;
	using elmevio.odl_sql.sql.types;
	
	[JavaInterface()]
	public interface OracleDriverIntf
	{
		SQLQueryResult executeQuery(string query);
		
		void close();
	}
}
