using System;
using javax.sql;
using com.ms.vjsharp.cor;

namespace javax.sql
{
	/// <summary>
	/// A physical connection held by a pool; getConnection hands out a logical handle on it.
	/// </summary>
	[JavaInterface]
	public interface PooledConnection
	{
		void addConnectionEventListener(javax.sql.ConnectionEventListener param0);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void close();

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Connection getConnection();

		void removeConnectionEventListener(javax.sql.ConnectionEventListener param0);
	}
}
