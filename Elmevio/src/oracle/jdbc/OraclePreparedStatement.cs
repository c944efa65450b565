using System;
using com.ms.vjsharp.cor;

namespace oracle.jdbc
{
	/// <summary>
	/// The public Oracle prepared statement: java.sql.PreparedStatement with the Oracle statement
	/// extensions.
	/// </summary>
	[JavaInterface]
	[JavaInterfaces("2;java/sql/PreparedStatement;oracle/jdbc/OracleStatement;")]
	public interface OraclePreparedStatement : java.sql.PreparedStatement, oracle.jdbc.OracleStatement
	{
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void setArray(int parameterIndex, oracle.jdbc2.Array x);
	}
}
