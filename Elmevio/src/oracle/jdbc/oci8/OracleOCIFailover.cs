namespace oracle.jdbc.oci8
{
	/// <summary>
	/// The application's transparent application failover callback: the native client calls
	/// callbackFn on the connection with the context object given at registration, the failover
	/// type and the failover event; the int returned goes back to the native client.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	public interface OracleOCIFailover
	{
		int callbackFn(java.sql.Connection param0, object param1, int param2, int param3);
	}
}
