/*
 * Mirrors the JDBC javax.sql.ConnectionPoolDataSource as a J# Java interface that hands out
 * PooledConnection objects, with or without a pair of credential strings, plus log writer and
 * login timeout accessors.
 */
using System;
using javax.sql;
using com.ms.vjsharp.cor;

namespace javax.sql
{
	[JavaInterface]
	public interface ConnectionPoolDataSource
	{
		/// <summary>
		/// Each JavaThrownExceptions attribute records java.sql.SQLException as the one checked
		/// exception the Java-side method declares.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		java.io.PrintWriter getLogWriter();
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		int getLoginTimeout();
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		javax.sql.PooledConnection getPooledConnection();
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		javax.sql.PooledConnection getPooledConnection(String param0, String param1);
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void setLogWriter(java.io.PrintWriter param0);
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void setLoginTimeout(int param0);
	}
}
