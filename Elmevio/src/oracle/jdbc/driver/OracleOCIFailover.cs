namespace oracle.jdbc.driver
{
	/// <summary>
	/// The failover callback as a connection takes it (OracleConnection.registerTAFCallback); the
	/// connection hands it on to its access layer as oracle.jdbc.oci8.OracleOCIFailover.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	[com.ms.vjsharp.cor.JavaInterfaces("1;oracle/jdbc/oci8/OracleOCIFailover;")]
	public interface OracleOCIFailover : oracle.jdbc.oci8.OracleOCIFailover
	{
	}
}
