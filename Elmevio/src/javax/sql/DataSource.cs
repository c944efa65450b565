/*
 * Mirrors the JDBC javax.sql.DataSource for J#, returning java.sql.Connection objects, with an
 * overload that takes two credential strings, plus log writer and login timeout accessors.
 */
using System;
using javax.sql;
using com.ms.vjsharp.cor;

namespace javax.sql
{
	[JavaInterface]
	public interface DataSource
	{
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Connection getConnection();
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Connection getConnection(String param0, String param1);
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		java.io.PrintWriter getLogWriter();
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		int getLoginTimeout();
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void setLogWriter(java.io.PrintWriter param0);
		
		/// <summary>
		/// In JDBC the login timeout is measured in seconds.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void setLoginTimeout(int param0);
	}
}
