using System.Runtime.CompilerServices;

using oracle.jdbc.pool;

namespace oracle.jdbc.xa
{
	/// <summary>
	/// A pooled connection that can take part in a distributed transaction: the physical
	/// connection and its logical handle come from OraclePooledConnection; the subclass of each
	/// kind (client, heterogeneous) supplies the XAResource, kept in m_xarsrc.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;javax/sql/XAConnection;")]
	public abstract class OracleXAConnection : OraclePooledConnection, javax.sql.XAConnection
	{
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public javax.transaction.xa.XAResource m_xarsrc;

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public OracleXAConnection() : base()
		{
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
		public OracleXAConnection(java.sql.Connection physicalConn) : base(physicalConn)
		{
		}

		public abstract javax.transaction.xa.XAResource getXAResource();
	}
}
