namespace oracle.jdbc.@internal
{
	/// <summary>
	/// Driver-internal result-set metadata contract, layered on the public one.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	[com.ms.vjsharp.cor.JavaInterfaces("1;oracle/jdbc/OracleResultSetMetaData;")]
	public interface OracleResultSetMetaData : oracle.jdbc.OracleResultSetMetaData
	{
	}
}
