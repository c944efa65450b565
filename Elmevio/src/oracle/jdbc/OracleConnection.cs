using System;
using com.ms.vjsharp.cor;

namespace oracle.jdbc
{
	/// <summary>
	/// The public Oracle connection contract: java.sql.Connection plus the descriptor cache, the
	/// user name and session time zone that the oracle.sql types read from it.
	/// oracle.jdbc.driver.OracleConnection implements it through oracle.jdbc.internal.OracleConnection.
	/// </summary>
	[JavaInterface]
	[JavaInterfaces("1;java/sql/Connection;")]
	public interface OracleConnection : java.sql.Connection
	{
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		String getUserName();

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void putDescriptor(String sqlName, Object descriptor);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		Object getDescriptor(String sqlName);

		String getSessionTimeZone();

		oracle.jdbc.OracleConnection unwrap();
	}
}
