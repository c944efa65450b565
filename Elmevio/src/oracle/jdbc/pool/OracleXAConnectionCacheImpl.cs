namespace oracle.jdbc.pool
{
	using System;
	using System.Windows.Forms;
	using oracle.jdbc.dbaccess;
	using oracle.jdbc.driver;
	using javax.sql;
	using oracle.jdbc.xa.client;
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using java.io;

	/// <summary>
	/// This class extends the OracleConnectionCacheImpl to provide XAConnection
	/// caching functionality. This is similar to the OracleConnectionCacheImpl except
	/// that it also implements the javax.sql.XADataSource interface. This class
	/// can be used along with an instance of the OracleXADataSource or, the other XADataSource
	/// implementations that are packaged as a part of the jdbc driver such as
	/// the OracleXAClientDataSource or the OracleXAServerDataSource to provide
	/// the following connection management functionality.
	/// <UL>
	/// <LI><B>Connection pooling:</B>
	/// This class internally maintains a cache of physical database connections.
	/// In applications that request for database connections frequently
	/// the use of a connection pool provides significant improvements in connection 
	/// obtention times. When the method "getConnection" is called on this
	/// class or extensions of this class, the connection request is serviced from the pool
	/// if a valid connection is available in the pool, reducing the JDBC connection
	/// requesting entity's responsibility of restoring connection state.
	/// When "close" is called on the Connection object obtained from a pool, the
	/// Connection object isn't really closed. Instead the underlying physical Connection
	/// is returned to the pool.
	/// <BR>
	/// </LI>
	/// <LI><B>Dynamically Configurable cache size:</B>
	/// The cache scheme may be set to be of fixed or dynamic size or even dynamically change
	/// the maxLimit of the size of the cache. In dynamic cache scheme, the cache manager
	/// dynamically bloats the cache when demand for connections increases but trims down
	/// the cache during periods of reduced throughput. <BR>
	/// </LI>
	/// <LI><B>Invalid connection handling:</B>
	/// The cache manager detects invalid connections and removes them
	/// from the cache. 
	/// <BR>
	/// </LI>
	/// <LI><B>Dead connection handling:</B>
	/// The cache can be configured to close connections that are inactive for 
	/// specified amount of time.
	/// <BR>
	/// </LI>
	/// <LI><B>XA/Distributed Transaction/JTA support</B>
	/// The cache acts as an XADataSource when XA objects are requested and supports
	/// distributed transactions.
	/// </LI>
	///	</UL>
	/// </summary>
	[JavaInterfaces("2;javax/sql/XADataSource;java/io/Serializable;")]
	public class OracleXAConnectionCacheImpl : OracleConnectionCacheImpl, XADataSource, Serializable
	{
		/// <summary>
		/// Whether native XA is enabled.
		/// </summary>
		private bool m_nativeXA = false;
		/// <summary>
		/// Class names for the client-side and server-side XA data sources.
		/// </summary>
		private static readonly String clientXADS = "oracle.jdbc.xa.client.OracleXADataSource";
		private static readonly String serverXADS = "oracle.jdbc.xa.server.OracleXADataSource";

		/// <summary>
		/// <P>Creates an OracleXAConnectionCacheImpl instance. OracleXAConnectionCacheImpl
		/// extends the OracleConnectionCacheImpl</P>
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Exception thrown if error occurs.</exception>
		public OracleXAConnectionCacheImpl() : this(null)
		{
		}

		/// <summary>
		/// <P>Creates an OracleXAConnectionCacheImpl instance and obtains a
		/// PooledConnection using the ConnectionPoolDataSource passed in, to
		/// be used as a template to fill the connections in the cache.
		/// OracleXAConnectionCacheImpl extends the OracleConnectionCacheImpl.
		/// </P>
		/// </summary>
		/// <param name="cpds">ConnectionPoolDataSource used as the template</param>
		/// <exception cref="java.sql.SQLException">If properties set either
		/// directly to the ConnectionPoolDataSource (if passed in) or through
		/// this class cannot create a valid connection</exception>
		public OracleXAConnectionCacheImpl(ConnectionPoolDataSource cpds) : base(cpds)
		{
			// Native XA starts off until setNativeXA turns it on.
			m_nativeXA      = false;
			m_dataSourceName        = "OracleXAConnectionCacheImpl";
		}

		/// <summary>
		/// Returns an XAConnection.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual javax.sql.XAConnection getXAConnection() //throws SQLException
		{
			// The cast needs the shared pooling path to return an XAConnection, which holds only
			// when the template data source produces XA connections; otherwise it throws an
			// invalid cast.
			javax.sql.XAConnection paramout = (javax.sql.XAConnection)base.getPooledConnection(m_user, m_password);

			return paramout;
		}
		
		/// <summary>
		/// Returns an XAConnection.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual javax.sql.XAConnection getXAConnection(String user, String password) // throws SQLException
		{
			// Same cast rule as the parameterless overload, using the given credentials.
			javax.sql.XAConnection paramout = (javax.sql.XAConnection)base.getPooledConnection(user, password);
			
			return paramout;
		}

		/// <summary>
		/// Whether JDBC NativeXA is enabled.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual bool getNativeXA() //throws SQLException
		{
			return m_nativeXA;
		}
		
		/// <summary> Sets whether JDBC NativeXA is enabled.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setNativeXA(bool value)
		{
			// Stored only; nothing shown reads this flag apart from getNativeXA.
			m_nativeXA = value;
		}

		/// <summary>
		/// Closes the physical XA connection.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void closeActualConnection(javax.sql.PooledConnection pc) //throws SQLException
		{
			((oracle.jdbc.xa.OracleXAConnection)pc).close();
		}
	}
}
