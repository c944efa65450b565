namespace oracle.jdbc.pool {
	
	using System;

	using oracle.jdbc.driver;

	/// <summary>
	/// Background sweeper for one connection cache. It exits once neither timeout is positive or
	/// once the cache is gone.
	/// </summary>
	public class OracleConnectionCacheTimeOutThread : java.lang.Thread, java.io.Serializable {
		private OracleConnectionCacheImpl m_occi;
		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public OracleConnectionCacheTimeOutThread(OracleConnectionCacheImpl cacheImpl) {
			m_occi = cacheImpl;
		}
		
		public override void  run() {
			System.Int64 timeToLive = 0;
			System.Int64 inactivity = 0;
			System.Int32 running = 1;
			
			try {
				while (running != 0) {
					try {
						if ((timeToLive = m_occi.getCacheTimeToLiveTimeout()) > 0) {
							runTimeToLiveTimeOut(timeToLive);
						}
					
						if ((inactivity = m_occi.getCacheInactivityTimeout()) > 0) {
							runInactivityTimeOut(inactivity);
						}
					} catch (java.sql.SQLException) {
						// Ignored; the sweep runs again after the next sleep.
					}
				
					// Sleeps between sweeps. The wake-up interval is given in seconds.
					java.lang.Thread.sleep(m_occi.getThreadWakeUpInterval() * 1000L);
				
					// The timeouts are read again on each pass, so setting both to zero or less
					// ends the thread after the current sleep.
					if ((m_occi.m_cache == null) || ((timeToLive <= 0) && (inactivity <= 0)))
						running = 0;
				}
			
			} catch (java.sql.SQLException) {
				// Ignored
			} catch (java.lang.InterruptedException) {
				// Ignored
			}
			return ;
		}

		/// <summary>
		/// It iterates through the active cache and checks for the connections
		/// which are older than CacheTimeToLiveTimeout and closes them.
		/// </summary>
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  runTimeToLiveTimeOut(System.Int64 interval) {
			System.Int64 now = 0;
			System.Int64 startTime = 0;
			
			if (m_occi.getActiveSize() > 0) {
				java.util.Enumeration activeCacheKeys = m_occi.m_activeCache.keys();

				while (activeCacheKeys.hasMoreElements()) {
					javax.sql.PooledConnection pooled = (javax.sql.PooledConnection) activeCacheKeys.nextElement();
					java.sql.Connection conn = ((OraclePooledConnection) pooled).getLogicalHandle();

					if (conn != null) {
						// Without a logical handle, startTime keeps its earlier value, but such
						// entries are skipped below.
						startTime = ((oracle.jdbc.driver.OracleConnection) conn).getStartTime();
					}
					now = java.lang.System.currentTimeMillis();

					if (conn != null && now - startTime > interval * 1000L) {
						// Any running statement is cancelled first, so close does not wait on it.
						// A failed cancel does not stop the close.
						try {
							((oracle.jdbc.driver.OracleConnection) conn).cancel();
						} catch (java.sql.SQLException) {
							// Ignore
						}
						conn.close();
					}
				}
			}
		}

		/// <summary>
		/// It iterates through the entire cache and checks for the connections
		/// which are idle more than InactivityTimeout and closes them,
		/// as long as the cache size stays above its minimum limit.
		/// </summary>
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  runInactivityTimeOut(System.Int64 interval) {
			System.Int64 t1;
			System.Int64 t2;
			System.Int64 timeout = interval * 1000L;
			
			OraclePooledConnection pstmt;
			try {
				if ((m_occi.m_cache == null) || (((java.util.Vector) m_occi.m_cache).size() <= 0) || (m_occi.m_cacheSize <= m_occi._MIN_LIMIT))
					return ;

				java.util.Enumeration e = ((java.util.Vector) m_occi.m_cache).elements();
				// The minimum size is checked again after every close, so the sweep never shrinks
				// the cache below _MIN_LIMIT.
				while (m_occi.m_cacheSize > m_occi._MIN_LIMIT && e.hasMoreElements()) {
					pstmt = ((OraclePooledConnection)e.nextElement());
					t1 = pstmt.getLastAccessedTime();
					t2 = java.lang.System.currentTimeMillis();
					if (t2 - t1 > timeout) {
						m_occi.closeSingleConnection((javax.sql.PooledConnection) pstmt);
					}
				}
			} catch (java.util.NoSuchElementException) {
			}
		}
	}
}
