namespace oracle.jdbc.pool
{
	using System;

	/// <summary>
	/// This class implements the ConnectionEventListener interface to listen to
	/// connection close and connection error events of pooled connections.
	/// When a connection error occurs, the pooled connection is closed.
	/// </summary>
	public partial class OracleConnectionEventListener : javax.sql.ConnectionEventListener, java.io.Serializable
	{
		public const System.Int32 _CLOSED_EVENT = 1;
		public const System.Int32 _ERROROCCURED_EVENT = 2;
		private javax.sql.DataSource m_ds;
		public System.Int64 m_lastCleanupTime;
		
		public OracleConnectionEventListener()
		{
			// -1 means no cleanup has run yet.
			m_lastCleanupTime = - 1;
			m_ds = null;
		}
		
		public OracleConnectionEventListener(javax.sql.DataSource dataSource)
		{
			m_lastCleanupTime = - 1;
			m_ds = dataSource;
		}
		
		public virtual void  setDataSource(javax.sql.DataSource dataSource)
		{
			lock (this)
			{
				m_ds = dataSource;
			}
			return ;
		}
		
		/// <param name="event">is a ConnectionEvent object containing the pooled connection as its source object.
		/// </param>
		public virtual void  connectionClosed(javax.sql.ConnectionEvent @event)
		{
			lock (this)
			{
				try
				{
					// Events are ignored unless the data source is an OracleConnectionCache.
					if ((m_ds == null) || (!(m_ds is oracle.jdbc.pool.OracleConnectionCache)))
						return ;
					((oracle.jdbc.pool.OracleConnectionCache) m_ds).reusePooledConnection((javax.sql.PooledConnection) @event.getSource());
				}
				catch (java.sql.SQLException)
				{
				}
			}
			return ;
		}
		
		/// <summary>
		/// This method is invoked when a database error occurs on a pooled
		/// connection. The connection is closed so that it is not reused.
		/// </summary>
		/// <param name="event">Event giving the connection object in error state.
		/// </param>
		public virtual void  connectionErrorOccurred(javax.sql.ConnectionEvent @event)
		{
			lock (this)
			{
				try
				{
					if ((m_ds == null) || (!(m_ds is oracle.jdbc.pool.OracleConnectionCache)))
						return ;
					((oracle.jdbc.pool.OracleConnectionCache) m_ds).closePooledConnection((javax.sql.PooledConnection) @event.getSource());
				}
				catch (java.sql.SQLException e)
				{
					// If closing the failed connection itself throws, the remaining invalid
					// connections are cleaned up using that error.
					cleanupInvalidConnections(e);
				}
			}
			return ;
		}

		/// <summary>
		/// After a fatal connection error the idle connections of the cache are closed as well,
		/// since they lead to the same failed database.
		/// </summary>
		private void cleanupInvalidConnections(java.sql.SQLException e)
		{
			OracleConnectionCacheImpl cache = m_ds as OracleConnectionCacheImpl;
			if (cache == null || !cache.isFatalConnectionError(e))
				return;
			lock (cache)
			{
				while (cache.m_cache.size() > 0)
				{
					try
					{
						cache.closeSingleConnection((javax.sql.PooledConnection)cache.m_cache.peek());
					}
					catch (java.sql.SQLException)
					{
					}
				}
			}
		}
	}
}
