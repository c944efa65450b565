using System;
using javax.sql;
using com.ms.vjsharp.cor;

namespace javax.sql
{
	/// <summary>
	/// A pooled connection that can take part in a distributed transaction through its XAResource.
	/// </summary>
	[JavaInterface]
	[JavaInterfaces("1;javax/sql/PooledConnection;")]
	public interface XAConnection : javax.sql.PooledConnection
	{
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		javax.transaction.xa.XAResource getXAResource();
	}
}
