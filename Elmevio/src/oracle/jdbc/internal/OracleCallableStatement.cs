namespace oracle.jdbc.@internal
{
	/// <summary>
	/// Driver-internal callable statement contract: the internal prepared statement together with
	/// java.sql.CallableStatement.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	[com.ms.vjsharp.cor.JavaInterfaces("2;oracle/jdbc/internal/OraclePreparedStatement;java/sql/CallableStatement;")]
	public interface OracleCallableStatement : OraclePreparedStatement, java.sql.CallableStatement
	{
	}
}
