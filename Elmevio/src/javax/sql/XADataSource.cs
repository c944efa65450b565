/*
 * Declares how XAConnection objects are opened, with no arguments or with two strings, and the log
 * writer and login timeout kept for that.
 */
using System;
using javax.sql;
using com.ms.vjsharp.cor;

namespace javax.sql
{
	/// <summary>
	/// A factory of XAConnection objects.
	/// </summary>
	[JavaInterface]
	public interface XADataSource
	{
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		java.io.PrintWriter getLogWriter();

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		int getLoginTimeout();

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		javax.sql.XAConnection getXAConnection();

		/// <summary>
		/// In the JDBC contract this interface follows, param0 and param1 are a user name and
		/// password.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		javax.sql.XAConnection getXAConnection(String param0, String param1);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void setLogWriter(java.io.PrintWriter param0);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void setLoginTimeout(int param0);
	}
}
