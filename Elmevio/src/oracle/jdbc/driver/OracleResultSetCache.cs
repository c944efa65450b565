namespace oracle.jdbc.driver
{
	/// <summary>
	/// The row cache of a scrollable result set, as the driver names it; the members are those of
	/// the public oracle.jdbc.OracleResultSetCache.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	[com.ms.vjsharp.cor.JavaInterfaces("1;oracle/jdbc/OracleResultSetCache;")]
	public interface OracleResultSetCache : oracle.jdbc.OracleResultSetCache
	{
	}
}
