/*
 * Gives access to a SQLDriver, an OracleDriverIntf and a flag, plus close.
 */
namespace elmevio.odl_sql.sql.connection
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface OracleSQLDriverIntf
	{
		SQLDriver getSQLDriver();
		
		OracleDriverIntf getDriver();
		
		bool getIsOracleDotnet();
		
		void close();
	}
}
