namespace oracle.jdbc.pool
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;
	using oracle.jdbc.dbaccess;
	using oracle.jdbc.driver;
	using java.sql;
	using javax.sql;
	using javax.naming;
	using oracle.jdbc.xa.client;
	using java.io;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	/// <summary>
	/// A pool of cached Oracle physical connections. This is the default 
	/// implementation of the OracleConnectionCache interface and is used
	/// with the OracleConnectionPoolDataSource and the OracleXADataSource
	/// to offer connection management functionality. 
	/// This class or its extensions is usually plugged in with either the
	/// OracleConnectionPoolDataSource or the OracleXADataSource to provide
	/// the following connection management functionality.
	/// <UL>
	/// <LI><B>Connection pooling:</B>
	/// This class internally maintains a cache of physical database connections.
	/// In applications that request for database connections frequently
	/// the use of a connection pool provides significant improvements in connection 
	/// obtention times. When the method "getConnection" is called on this
	/// class or its extensions, the connection request is serviced from the pool
	/// if a valid connection is available in the pool, reducing the JDBC connection
	/// requesting entity's responsibility of restoring connection state.
	/// When "close" is called on the Connection object obtained from a pool, the
	/// Connection object isn't really closed. Instead the underlying physical Connection
	/// is returned to the pool.
	/// <BR>
	/// </LI>
	/// <LI><B>Configurable cache size:</B>
	/// The cache scheme may be set to be of fixed or dynamic size. 
	/// <BR>
	/// </LI>
	/// <LI><B>Invalid connection handling:</B>
	/// The cache manager detects fatal connection errors and discards the
	/// error connections from the cache. 
	/// <BR>
	/// </LI>
	/// <LI><B>Dead connection handling:</B>
	/// The cache can be configured to close connections that are inactive for 
	/// specified amount of time.
	/// <BR></LI>
	///	</UL>
	/// </summary>
	[JavaInterfaces("3;oracle/jdbc/pool/OracleConnectionCache;java/io/Serializable;javax/naming/Referenceable;")]
	public partial class OracleConnectionCacheImpl : OracleDataSource, OracleConnectionCache, Serializable, Referenceable
	{
		/// <summary>
		/// Template data source for new physical connections; when null, the first call to
		/// getNewPoolOrXAConnection builds one from this instance's own properties.
		/// </summary>
		public ConnectionPoolDataSource m_cpds = null;

		/// <summary>
		/// Minimum of zero means no connections are opened ahead of demand.
		/// </summary>
		public static int _DEFAULT_MIN_LIMIT = 0;

		/// <summary>
		/// int.MaxValue acts as "no limit"; getReference leaves maxLimit out of the reference while
		/// it holds this value.
		/// </summary>
		public static int _DEFAULT_MAX_LIMIT = int.MaxValue;

		public int _MIN_LIMIT = _DEFAULT_MIN_LIMIT;

		public int _MAX_LIMIT = _DEFAULT_MAX_LIMIT;

		// the following constants are used for the cache properties
		// DEFAULT signifies the Object not being present in the cache
		// Can be solely used to reset the value eg pcl.setTTLTimeout(OracleConnectionPoolCache.DEFAULT);
		public const int DEFAULT_CACHE_TIMEOUT = -1;

		/// <summary>
		/// Fifteen minutes expressed in seconds: 15 * 60 = 900.
		/// </summary>
		public const int DEFAULT_THREAD_INTERVAL = 15 * 60;

		/// <summary>
		/// The error codes from here down form the built-in fatal set that isFatalConnectionError
		/// always checks before any codes added through setConnectionErrorCodes.
		/// </summary>
		public const int ORAERROR_END_OF_FILE_ON_COM_CHANNEL = 3113;

		public const int ORAERROR_NOT_CONNECTED_TO_ORACLE = 3114;

		public const int ORAERROR_INIT_SHUTDOWN_IN_PROGRESS = 1033;

		public const int ORAERROR_ORACLE_NOT_AVAILABLE = 1034;

		public const int ORAERROR_IMMEDIATE_SHUTDOWN_IN_PROGRESS = 1089;

		public const int ORAERROR_SHUTDOWN_IN_PROGRESS_NO_CONN = 1090;

		public const int ORAERROR_NET_IO_EXCEPTION = 17002;

		/// <summary>
		/// Each timeout starts at DEFAULT_CACHE_TIMEOUT (-1), meaning "not set"; the setters store
		/// -1 again for any value of zero or less.
		/// </summary>
		public long m_cacheTTLTimeOut = DEFAULT_CACHE_TIMEOUT;

		public long m_cacheInactivityTimeOut = DEFAULT_CACHE_TIMEOUT;

		public long m_cacheFixedWaitTimeOut = DEFAULT_CACHE_TIMEOUT;

		public long m_threadInterval = DEFAULT_THREAD_INTERVAL;

		/// <summary>
		/// Idle connections sit on a stack, so the most recently pushed one is the first popped and
		/// idle connections are reused last-in, first-out.
		/// </summary>
		public java.util.Stack m_cache = new java.util.Stack();
		/// <summary>
		/// Keyed by PooledConnection; m_activeSize is reset to this table's size after each
		/// removal, so it tracks this table rather than being counted by hand.
		/// </summary>
		public java.util.Hashtable m_activeCache = new java.util.Hashtable();
		/// <summary>
		/// Counts every connection the cache owns, idle or handed out; setMinLimit, setMaxLimit and
		/// closeSingleConnection adjust it directly.
		/// </summary>
		public int m_cacheSize = 0;
		public int m_activeSize = 0;

		public int m_cacheScheme = DYNAMIC_SCHEME;

		/// <summary>
		/// Period of time in seconds between connection health checks.
		/// </summary>
		public long m_cleanupInterval = DEFAULT_FIXED_WAIT_IDLE_TIME;

		/// <summary>
		/// Codes added on top of the built-in set; null means only the built-in set applies.
		/// </summary>
		public int[] m_fatalErrorCodes = null; // extended error codes

		/// <summary>
		/// Wait duration on connections in seconds for fixed wait cache scheme.
		/// </summary>
		public const long DEFAULT_FIXED_WAIT_IDLE_TIME = 30;

		/// <summary>
		/// Holds -1 until set; getCacheFixedWaitIdleTime reports DEFAULT_FIXED_WAIT_IDLE_TIME (30)
		/// in that case.
		/// </summary>
		public long m_fixedWaitIdleTime = DEFAULT_CACHE_TIMEOUT;

		public const int DYNAMIC_SCHEME = 1;

		public const int FIXED_WAIT_SCHEME = 2;

		public const int FIXED_RETURN_NULL_SCHEME = 3;
		public OracleConnectionEventListener m_ocel = null;
		public int m_stmtCacheSize = 0;
		public bool m_stmtClearMetaData = false;
		public OracleConnectionCacheTimeOutThread m_timeOutThread = null;
		/// <summary>
		/// Warnings form a chain, and each setter that rejects a value appends to it; they stay
		/// until clearWarnings or close.
		/// </summary>
		public SQLWarning m_warning = null;



		/// <summary>
		/// Creates an OracleConnectionCacheImpl instance
		/// </summary>
		public OracleConnectionCacheImpl() : this(null)
		{
		}

		/// <summary>
		/// Creates an OracleConnectionCacheImpl instance and obtains a
		/// PooledConnection using the ConnectionPoolDataSource passed in, to
		/// be used as a template to fill the connections in the cache.
		/// </summary>
		/// <param name="cpds"> ConnectionPoolDataSource used as the template.
		/// </param>
		/// <exception cref="java.sql.SQLException">If properties set either
		/// directly to the ConnectionPoolDataSource (if passed in) or through
		/// this class cannot create a valid connection</exception>
		public OracleConnectionCacheImpl(ConnectionPoolDataSource cpds)
		{
            // The stack and table are created again here even though the field initializers
            // already create them, so every constructor path starts with empty collections.
            java.util.Stack stack = new java.util.Stack();
            this.m_cache = stack;
            java.util.Hashtable hashTable = new java.util.Hashtable();
            this.m_activeCache = hashTable;

            m_cpds = cpds;

            // A single listener, built over this data source, is shared by every pooled
            // connection; detachSingleConnection removes it from a connection using this same
            // reference.
            OracleConnectionEventListener p_Event = new OracleConnectionEventListener((DataSource)this);
            this.m_ocel = p_Event;
			m_dataSourceName = "OracleConnectionCacheImpl";
		}
				
		/// <summary>
		/// Assigns a ConnectionPoolDataSource to this cache. This
		/// method shouldn't be called when connections are requested
		/// through this cache.
		/// <BR>
		/// Note: If a ConnectionPoolDataSource is not explicitly set
		/// through this method, before the invocation of an operation 
		/// requiring one, an OracleConnectionPoolDataSource is assigned
		/// internally, copying all attributes set on this instance. 
		/// Attributes set on the cache after the invocation of an operation
		/// that sets the CPDS internally, will not be reflected in the
		/// CPDS.
		/// </summary>
		/// <param name="cpds">ConnectionPoolDataSource to be assigned to
		/// this cache</param>
		/// <exception cref="java.sql.SQLException"> If an attempt is made
		/// to assign a ConnectionPoolDataSource to this cache after a
		/// connection is requested from it </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public /*synchronized*/ virtual void setConnectionPoolDataSource(ConnectionPoolDataSource cpds) //throws SQLException
		{
			// Once any connection exists, the template may no longer be swapped, because existing
			// connections would come from a different source than new ones.
			if (m_cacheSize > 0)
				DBError.throwSqlException(78, null);
			m_cpds = cpds;
		}
		
		/// <summary>
		/// Create an Oracle specific connection using the 
		/// data in this OracleConnectionCacheImpl datasource
		/// instance.  
		/// <BR> Note: You should change the default behavior for your datasource 
		/// before to attempt any connection.  Once a connection has been 
		/// established, the property changes will not affect the 
		/// OracleConnectionCacheImpl properties. 
		/// 
		/// </summary>
		/// <returns> A Connection initialized with the OracleConnectionCacheImpl
		/// properties
		/// 
		/// </returns>
		/// <exception cref="java.sql.SQLException">An error occurred while
		/// establishing the connection</exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override /*synchronized*/ Connection getConnection() //throws SQLException
		{
			// Uses the credentials stored on this data source, which may be null.
			return getConnection( m_user, m_password);
		}

		/// <summary>
		/// 
		/// Create an Oracle specific connection using the 
		/// user/password pair in this OracleConnectionCacheImpl datasource
		/// <BR> Note: You should change the default behavior for your datasource 
		/// before to attempt any connection.  Once a connection has been 
		/// established, the property changes will not affect the 
		/// OracleConnectionCacheImpl properties. 
		/// 
		/// </summary>
		/// <returns> A Connection initialized with the OracleConnectionCacheImpl
		/// properties
		/// 
		/// </returns>
		/// <exception cref="java.sql.SQLException">An error occurred while
		/// establishing the connection</exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override /*synchronized*/ Connection getConnection(String user, String password) //throws SQLException
		{		
			// A null pooled connection is passed on to the caller as a null Connection, with no
			// exception.
			PooledConnection pc = getPooledConnection(user, password);
			
			if (pc != null)
			{
				Connection c = pc.getConnection();
				// time assignment done for timed cache scheme
				if (c != null)
					((oracle.jdbc.driver.OracleConnection)c).setStartTime(java.lang.System.currentTimeMillis());
				return c;
			}
			else
				return null;
		}

		/// <summary>
		/// Creates a new PooledConnection or XAConnection using the
		/// ConnectionPoolDataSource or XADataSource, associated with
		/// this cache, as a template.
		/// </summary>
		/// <exception cref="java.sql.SQLException">If the cpds or xads
		/// is not assigned or has invalid connection properties set</exception>
		public virtual PooledConnection getNewPoolOrXAConnection() //throws SQLException
		{
			// Lazily builds a template data source the first time one is needed; properties
			// changed on this cache afterwards are no longer copied into it.
			if (m_cpds == null)
			{
				// Both user and password must be set before a template can be built; otherwise
				// error 79 is thrown.
				if (m_user == null ||
					m_password == null)
					DBError.throwSqlException(79, null);
				
				OracleConnectionPoolDataSource temp2 = new OracleConnectionPoolDataSource();
				this.m_cpds = temp2;

				((OracleDataSource)this).copy((OracleDataSource)m_cpds);
			}

			// The cast below requires the template to return an OraclePooledConnection, and every
			// new connection inherits the statement cache settings current at creation time.
			PooledConnection pc = m_cpds.getPooledConnection();
			((OraclePooledConnection)pc).setStmtCacheSize(m_stmtCacheSize, m_stmtClearMetaData);
			return pc;
		}

		/// <summary>
		/// Returns a physical connection to the connection pool.
		/// <BR> Note: Changes to the Connection behavior made by the user
		/// should be set correctly before returning them as the cache
		/// does not attempt to keep track of how the Connection was changed
		/// when handing it out, or when being put back into the cache.
		/// </summary>
		/// <param name="pc">PooledConnection to be returned to the cache</param>
		/// <exception cref="java.sql.SQLException">If the physical
		/// connection cannot be pooled</exception>
		public virtual void reusePooledConnection(PooledConnection pc) //throws SQLException
		{	
			// removed the active connection listener
			detachSingleConnection(pc);

			// if the number of connections is too big and there is a limit on
			// the number of connections that can be in the cache then close
			// the connection otherwise put it back in the cache

			if (m_cacheSize > _MAX_LIMIT && m_cacheScheme == DYNAMIC_SCHEME )
			{
				// Only the dynamic scheme shrinks on return: once the total exceeds the maximum,
				// the returned connection is closed instead of being reused.
				closeSingleConnection(pc);
			}
			else
			{
				// Fixed schemes always keep the returned connection, even if the total count is
				// above the maximum.
				putConnectionToCache(pc);
			}
		}

		/// <summary>
		/// Method to close a connection in the cache.
		/// </summary>
		/// <param name="pc">PooledConnection to be closed.
		/// </param>
		/// <exception cref="java.sql.SQLException"> If an error occurs while
		/// closing the physical connection .
		/// </exception>
		public virtual void closePooledConnection(PooledConnection pc) //throws SQLException
		{
			// removed the active connection listener
			// Detaching comes first so that closing the connection cannot raise events to the
			// cache's listener.
			this.detachSingleConnection(pc);
			closeSingleConnection(pc);
		}
		
	    /// <summary>
	    /// Stops event delivery to the cache and drops the connection from the active table; the
	    /// total count is left unchanged.
	    /// </summary>
	    private void detachSingleConnection(PooledConnection pc)
		{
			pc.removeConnectionEventListener(m_ocel);
			m_activeCache.remove(pc);
			m_activeSize = m_activeCache.size();
		}

		/// <summary>
		/// Closes the specified connection and removes it from the
		/// cache. Assumptions: The connection is known to be present 
		/// in the cache. The method is only called in case of Dynamic
		/// cache scheme because in fixed cache scheme, the connection
		/// is never really closed.
		/// </summary>
		/// <param name="pc">Connection to be closed and removed
		/// from cache</param>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void closeSingleConnection(PooledConnection pc) //throws SQLException
		{
			// The count drops even if pc is not on the idle stack, as when it was handed out, so
			// it must be called only for connections that are counted.
			m_cacheSize--;
			m_cache.removeElement(pc);
			// The connection is closed after it leaves the stack, so a failure in close still
			// leaves the bookkeeping updated.
			pc.close();
		}
		
		/// <summary>
		/// Closes all Connections in the cache and releases any 
		/// cache and database resources it may be using.  After a 
		/// close, accessing any methods of this class will 
		/// throw a null pointer exception.
		/// </summary>
		/// <exception cref="java.sql.SQLException"> If an error occurs 
		/// while closing the physical connections</exception>
		public virtual void close() // throws SQLException
		{
			// Connections are closed before the collections are nulled; afterwards almost every
			// member hits a null reference.
			closeConnections();	
			m_cache = null;
			m_activeCache = null;
			m_ocel = null;
			m_cpds = null;
			m_timeOutThread = null;
			// Warnings are dropped as well, so getWarnings returns null after close.
			clearWarnings();
		}

		/// <summary>
		/// This method sets the frequency in seconds at which the cleanup
		/// thread should run. It is a straightforward method, no relation
		/// to any other pool settings or timeouts. The cleanup thread runs
		/// at the interval specified by this method, wakes up and goes around 
		/// closing the connections that have fatal errors.
		/// </summary>
		/// <param name="p_cleanupInterval"> time in seconds.</param>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setConnectionCleanupInterval(long p_cleanupInterval) //throws SQLException
		{
			// do nothing if a negative/zero value is supplied
			if (p_cleanupInterval > 0)
				m_cleanupInterval = p_cleanupInterval;
		}

		/// <summary>
		/// Gets the time interval between connection health checks.
		/// </summary>
		/// <returns>
		///	Time interval in seconds.
		/// </returns>
		public virtual long getConnectionCleanupInterval() //throws SQLException
		{
			// Returns the stored value; setConnectionCleanupInterval never stores zero or a
			// negative value.
			return m_cleanupInterval;
		}


		/// <summary>
		/// This method sets the database error codes on which the cleanup
		/// thread closes the pooled connections (in the OracleConnectionCacheImpl) 
		/// or XAConnections (in the OracleXAConnectionCacheImpl). The default 
		/// set of error codes include the following:
		///   17002, 3113, 3114, 1033, 1034, 1089, 1090
		/// The errors codes specified in this method are in addition to the
		///	default set of error codes.
		/// </summary>
		/// <param name="p_errorCodes">array of error codes.</param>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setConnectionErrorCodes(int[] p_errorCodes) //throws SQLException
		{
			// do nothing if the value supplied is null
			if (p_errorCodes != null)
				m_fatalErrorCodes = p_errorCodes;
		}

		/// <summary>
		/// Retrieves the array of database error codes set in addition to the
		/// default ones by using the method setConnectionErrorCodes.
		/// </summary>
		/// <returns>
		/// Array of database error codes.
		/// </returns>
		public virtual int[] getConnectionErrorCodes() //throws SQLException
		{
			return m_fatalErrorCodes;
		}

		/// <summary>
		/// This method determines if the error occured is indicative of the
		/// connection being invalid.
		/// </summary>
		/// <param name="sqle">the exception whose return code tells whether this is a
		///         fatal or a normal error.</param>
		/// <returns>
		/// True if the connection is fatal.
		/// False if the connection is good.
		/// </returns>
		public virtual bool isFatalConnectionError(SQLException sqle)
		{
			// Returns false for every error while m_cleanupInterval is negative, so negative
			// intervals turn off fatal-error detection entirely.
			bool flag = false;
			if (m_cleanupInterval < 0)
				return flag;

			int errorCode = sqle.getErrorCode();
			if (errorCode == ORAERROR_END_OF_FILE_ON_COM_CHANNEL ||
				errorCode == ORAERROR_NOT_CONNECTED_TO_ORACLE ||
				errorCode == ORAERROR_INIT_SHUTDOWN_IN_PROGRESS ||
				errorCode == ORAERROR_ORACLE_NOT_AVAILABLE ||
				errorCode == ORAERROR_IMMEDIATE_SHUTDOWN_IN_PROGRESS ||
				errorCode == ORAERROR_SHUTDOWN_IN_PROGRESS_NO_CONN ||
				errorCode == ORAERROR_NET_IO_EXCEPTION)
			{
				flag = true;
			}
			else if (m_fatalErrorCodes != null)
			{
				// The loop scans the whole array with no early exit; duplicate codes have no
				// effect.
				for (int j = 0; j < m_fatalErrorCodes.Length; j++)
				{
					if (errorCode == m_fatalErrorCodes[j])
						flag = true;
				}
			}
			return flag;
		}

		/// <summary> <P>Set the minimum number of connections in this cache.
		/// If the current number of connections in this cache is lesser
		/// than the value passed in, new connections are created
		/// and added to this cache to return the total number of connections
		/// in this cache to the number passed in.
		///</P>
		///
		/// @param minLimit Minimum number of connections to be returned
		///
		/// @exception  java.sql.SQLException In this implementation when
		///   the minLimit passed in - is less than 0,
		///   or the minLimit passed in is greater than the MaxLimit set
		///
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setMinLimit(int p_minLimit) //throws SQLException
		{
			// Error 68 is thrown if the new minimum is negative or exceeds the current maximum.
			if (p_minLimit < 0 ||
				p_minLimit > _MAX_LIMIT)
				DBError.throwSqlException(68, null);

			_MIN_LIMIT = p_minLimit;

			if (m_cacheSize < _MIN_LIMIT)
			{
				// Tops up the cache with new idle connections. For example, a size of 2 and a
				// minimum of 5 opens 3 more, and the count is then set to 5.
				for (int i = m_cacheSize; i < _MIN_LIMIT; i++)
				{
					PooledConnection pc = this.getNewPoolOrXAConnection();

					// If opening a connection throws partway through, the connections already
					// pushed stay on the stack but m_cacheSize is not raised to include them.
					this.putConnectionToCache(pc);
				}
				m_cacheSize = _MIN_LIMIT;
			}
		}

		/// <summary> Get the minimum number of connections in this cache.
		///
		/// @return Minimum number of connections in this instance of Cache
		///
		/// @exception  java.sql.SQLException In this implementation,
		///	this exception does not occur
		///
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int getMinLimit() //throws SQLException
		{
			return _MIN_LIMIT;
		}

	   /// <summary> set the maximum number of connections in the cache
	   /// <para> If the current number of connections in this cache is greater
	   /// than the value passed in and the cache scheme is not dynamic, then
	   /// this method closes idle connections in the cache to acheive the number.
	   /// Setting this limit will never close connections that are handed
	   /// out.</para>
	   /// </summary>
	   /// <param name="p_maxLimit">maximum number of connections to be returned</param>
	   /// <exception cref="java.sql.SQLException">In this implementation,
	   /// thrown when maximum limit is lesser than 0 or lesser than
	   /// the minimum limit.</exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setMaxLimit(int p_maxLimit) // throws SQLException
		{
			// Error 68 is thrown for a negative maximum or one below the current minimum.
			if (p_maxLimit < 0 || p_maxLimit < _MIN_LIMIT)
				DBError.throwSqlException(68, null);

			_MAX_LIMIT = p_maxLimit;

			// Trimming happens only under the fixed schemes; the dynamic scheme shrinks later, as
			// connections are returned.
			if (m_cacheSize > _MAX_LIMIT && m_cacheScheme != DYNAMIC_SCHEME)
			{
				// Removes m_cacheSize - _MAX_LIMIT idle connections. For example, a size of 8 and
				// a new limit of 5 pops 3. If the stack runs dry because the rest are handed out,
				// error 78 is thrown.
				for (int i = _MAX_LIMIT; i < m_cacheSize; i++)
				{
					if (m_cache.empty())
						DBError.throwSqlException(78, null);
					else
						((PooledConnection)m_cache.pop()).close();
				}

				// Reached only when enough idle connections were closed; after an exception the
				// count keeps its old value.
				m_cacheSize = _MAX_LIMIT;
			}
		}

	   /// <summary> get the maximum number of connections in this cache.</summary>
	   /// <returns>Maximum number of connections that are returned by this cache
	   /// </returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int getMaxLimit() //throws SQLException
		{

			return _MAX_LIMIT;
		}
		
		/// <summary>
		/// Gets the cache scheme used.
		/// </summary>
		/// <returns>
		/// The cache scheme.
		/// </returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int getCacheScheme() //throws SQLException
		{
		    return m_cacheScheme;
		}

		/// <summary>
		/// Sets the caching scheme on this cache.
		/// </summary>
		/// <param name="p_cacheScheme">
		/// The caching scheme. Supported values include
		/// DYNAMIC_SCHEME, FIXED_WAIT_SCHEME, FIXED_RETURN_NULL_SCHEME.
		/// </param>
		/// <exception cref="java.sql.SQLException">
		///	If the caching scheme is not one of the supported values.
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setCacheScheme(int p_cacheScheme) //throws SQLException
		{
			// Only the three scheme constants are accepted; any other value throws error 68 and
			// leaves the current scheme unchanged.
			switch(p_cacheScheme) {
				case DYNAMIC_SCHEME: 
				case FIXED_WAIT_SCHEME: 
				case FIXED_RETURN_NULL_SCHEME: 
				{
					m_cacheScheme = p_cacheScheme;
					break;
				}
				default:
				{
					DBError.throwSqlException(68, null);
					break;
				}
			}
		}

		/// <summary>
		/// Sets the caching scheme on this cache.
		/// </summary>
		/// <param name="p_cacheScheme">
		/// The caching scheme to be used. Supported values are
		/// "DYNAMIC_SCHEME", "FIXED_WAIT_SCHEME", "FIXED_RETURN_NULL_SCHEME" .
		/// </param>
		/// <exception cref="java.sql.SQLException">
		/// If cache scheme is not a valid value (matching one of
		/// "DYNAMIC_SCHEME", "FIXED_WAIT_SCHEME" or "FIXED_RETURN_NULL_SCHEME")
		///	or is null.
		///	</exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setCacheScheme(String p_cacheScheme) //throws SQLException
		{
			// Matching ignores case; null or any other text throws error 68.
			if (StringImpl.equalsIgnoreCase(p_cacheScheme, "DYNAMIC_SCHEME"))
			{
				m_cacheScheme = DYNAMIC_SCHEME;
			}
			else if (StringImpl.equalsIgnoreCase(p_cacheScheme, "FIXED_RETURN_NULL_SCHEME"))
			{
				m_cacheScheme = FIXED_RETURN_NULL_SCHEME;
			}
			else if (StringImpl.equalsIgnoreCase(p_cacheScheme, "FIXED_WAIT_SCHEME"))
			{
				m_cacheScheme = FIXED_WAIT_SCHEME;
			}
			else
				DBError.throwSqlException(68, null);
		}

		/// <summary>
		/// Gets the number of connections handed out by this cache instance.
		/// </summary>
		/// <returns>
		/// The number of connections handed out.
		/// </returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int getActiveSize() //throws SQLException
		{
			return m_activeSize;
		}

		/// <summary>
		/// Gets the total count of connections in this cache instance, 
		/// active and inactive.
		/// </summary>
		/// <returns>
		/// The total count of connections.
		/// </returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int getCacheSize() //throws SQLException
		{
			return m_cacheSize;
		}

		/// <summary>
		/// This method sets the time to live timeout on a connection. This 
		/// is the amount of time a connection can exist and is not dependent on
		/// the caching policy specified.
		/// A value of zero or less disables the timeout and records a warning.
		/// </summary>
		/// <param name="p_timeOut">
		/// Time in seconds after which connections should be closed.
		///	</param>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setCacheTimeToLiveTimeout(long p_timeOut) //throws SQLException
		{
			// The timeout thread object is created on first use, even when the timeout is then
			// disabled, but it is only started when a positive timeout is given.
			if (m_timeOutThread == null)
			{
				OracleConnectionCacheTimeOutThread p_conncct = new OracleConnectionCacheTimeOutThread(this);
				this.m_timeOutThread      = p_conncct;
			}

            // If time out is negative or zero - make time out value
			// set to DEFAULT_CACHE_TIMEOUT (no connection alive timeout)

			if (p_timeOut <= 0)
			{
				// A value of zero or less resets the timeout to -1 and records warning 111; no
				// error is thrown.
				m_cacheTTLTimeOut = DEFAULT_CACHE_TIMEOUT;
                SQLWarning sw = m_warning;
				this.m_warning = DBError.addSqlWarning( sw, 111, null );
			}
			else
			{
				m_cacheTTLTimeOut = p_timeOut;
                this.checkAndStartTimeOutThread();
            }
		}

		/// <summary>
		/// This method sets the inactivity timeout on a connection. This is 
		/// is the amount of time a connection should be inactive - it is closed if
		/// connections are inactive for the specified amount of time (could be a
		/// little over).
		/// </summary>
		/// <param name="p_timeOut"> the timeout in seconds</param>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setCacheInactivityTimeout(long p_timeOut) //throws SQLException
		{
			// Same lazy creation as in setCacheTimeToLiveTimeout.
			if (m_timeOutThread == null)
			{
				OracleConnectionCacheTimeOutThread p_conncct = new OracleConnectionCacheTimeOutThread(this);
				this.m_timeOutThread      = p_conncct;
			}

            // If time out is negative or zero - make time out value
			// set to DEFAULT_CACHE_TIMEOUT (no connection inactivity timeout)

			if (p_timeOut <= 0)
			{
				// A value of zero or less resets the timeout to -1 and records warning 124.
				m_cacheInactivityTimeOut = DEFAULT_CACHE_TIMEOUT;
                SQLWarning sw = m_warning;
				this.m_warning = DBError.addSqlWarning( sw, 124, null );
			}
			else
			{
				m_cacheInactivityTimeOut = p_timeOut;
                this.checkAndStartTimeOutThread();
            }
		}

		/// <summary>
		/// This method sets the time out for the fixed wait cache scheme.
		/// A value of zero or less disables the timeout and records a warning.
		/// </summary>
		/// <param name="p_timeOut"> time in seconds for the fixed wait cache
		/// scheme..</param>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setCacheFixedWaitTimeout(long p_timeOut) //throws SQLException
		{
			// If time out is negative or zero - make time out value
			// set to DEFAULT_CACHE_TIMEOUT (no fixed wait timeout)
			if (p_timeOut <= 0)
			{
				// A value of zero or less resets the timeout to -1 and records warning 127; this
				// setter never creates or starts the timeout thread.
				m_cacheFixedWaitTimeOut = DEFAULT_CACHE_TIMEOUT;
                SQLWarning sw = m_warning;
				this.m_warning = DBError.addSqlWarning( sw, 127, null );
			}
			else
				m_cacheFixedWaitTimeOut = p_timeOut;
		}

		/// <summary>
		/// Gets the amount of time a connection can exist and is not dependent
		/// on the caching policy specified in the unit of time (seconds).
		/// This value can be reset by the invokation of the
		/// setCacheTimeToLiveTimeout method.
		/// </summary>
		/// <returns>
		/// Amount of time that each connection can be alive.
		/// -1 (DEFAULT_CACHE_TIMEOUT) if no such value is set (set through
		/// the setCacheTimeToLiveTimeout method, to set it back to
		/// -1 after setting it - call
		///  <![CDATA[setCacheTimeToLiveTimeout(OracleConnectionCacheImpl.DEFAULT_CACHE_TIMEOUT)]]>
		/// </returns>
		public virtual long getCacheTimeToLiveTimeout() //throws SQLException
		{
			long ret =  m_cacheTTLTimeOut;
			return ret;
		}

		/// <summary>
		/// Gets the amount of time a connection can be idle to be closed with
		/// the next invocation of the cleanup thread.
		/// This value can be reset by specifying a new value using the
		/// setCacheInactivityTimeout method.
		/// </summary>
		/// <returns>
		///	The timeout value in seconds beyond which the connections
		/// in the cache will be closed at cleanup thread intervals.
		///  -1 (DEFAULT_CACHE_TIMEOUT) if no such value is set (set through
		/// the setCacheInactivityTimeout method, to set it back to
		/// -1 after setting it - call
		///  <![CDATA[setCacheInactivityTimeout(OracleConnectionCacheImpl.DEFAULT_CACHE_TIMEOUT)]]>
		/// </returns>
		public virtual long getCacheInactivityTimeout() //throws SQLException
		{
			return m_cacheInactivityTimeOut;
		}


		/// <summary>
		/// Gets the amount of time a connection call can wait for a connection to
		/// be returned by the cache if the number of active connections are
		/// higher than the number of allowed connections. This value can be reset
		/// by calling the method setCacheFixedWaitTimeout. The connection needing
		/// the connection will wait for the amount of time specified
		/// for this method.
		/// </summary>
		/// <returns>
		/// The amount of time in seconds that the cache will wait for a connection
		/// to be returned to it if the call was made using the FIXED_WAIT_SCHEME
		/// </returns>
		public virtual long getCacheFixedWaitTimeout() //throws SQLException
		{
			return m_cacheFixedWaitTimeOut;
		}

		/// <summary>
		/// This method sets how often the cleanup thread makes its rounds in
		/// the case where its needed. It sets how often the cleanup thread will
		/// run. This is relevant for the two cases of cleanup time out and
		/// inactivity timeout.
		/// </summary>
		/// <param name="p_timeOut">
		/// The interval in seconds at which the cleanup thread is to be woken up.
		///	</param>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setThreadWakeUpInterval(long p_timeOut) //throws SQLException
		{
			// A value of zero or less falls back to 900 seconds and records warning 112.
			if( p_timeOut <= 0 ) {
				m_threadInterval = DEFAULT_THREAD_INTERVAL;
                SQLWarning sw = m_warning;
				this.m_warning = DBError.addSqlWarning( sw, 112, null);
			} else
				m_threadInterval = p_timeOut;
			
			// Records warning 113 when the wake-up interval is longer than a positive TTL or
			// inactivity timeout, because the thread would then enforce that timeout late. For
			// example, an interval of 900 with a TTL of 60 can let a connection live about 15
			// minutes.
			if ((m_cacheTTLTimeOut > 0 && (m_threadInterval > m_cacheTTLTimeOut)) ||
				(m_cacheInactivityTimeOut > 0 && (m_threadInterval > m_cacheInactivityTimeOut)) )
			{	
                SQLWarning sw = m_warning;
				this.m_warning = DBError.addSqlWarning( sw, 113, null);
			}
		}

		/// <summary>
		/// This method gets the the interval that the cleanup thread spawned by the
		/// cache wakes up after to enforce the timeouts.
		///</summary>
		/// <returns>
		/// The time interval set for each spawned thread by the cache.
		/// </returns>
		public virtual long getThreadWakeUpInterval() //throws SQLException
		{
			return m_threadInterval;
		}

		/// <summary>
		/// Gets the first warning caused by a method on this object returned
		/// as a SQLWarning object. Warning objects are cleared by invocations
		/// of the methods clearWarnings or close
		/// </summary>
		/// <returns>
		/// The first SQLWarning by a method on this object returned as a
		/// SQLWarning object.
		/// </returns>
		public virtual SQLWarning getWarnings() //throws SQLException
		{
			return m_warning;
		}

		/// <summary>
		/// This method clears all previously set warnings.
		///</summary>
		public virtual void clearWarnings() //throws SQLException
		{
			m_warning = null;
		}

		/// <summary>
		/// This method raises a exception when the user name and 
		/// password passed to an instance method (getConnection(userid, password))
		/// is different from the user name and password set to the connection pooled
		/// data source.
		/// </summary>
		/// <param name="userid"> the user id.
		///</param>
		/// <param name="password"> the password
		///</param>
		/// <exception cref="java.sql.SQLException">
		/// the exception if the combination is wrong.
		///</exception>
		private void checkCredentials(String userid, String password) //throws SQLException
		{			
			String cpdsUserid = null;
			String cpdsPassword = null;

			// Without a template, both expected values stay null, so any non-null userid or
			// password fails the check.
			if( m_cpds != null ) {
				cpdsUserid   = ( (OracleConnectionPoolDataSource)m_cpds).getUser();
				cpdsPassword = ( (OracleConnectionPoolDataSource)m_cpds).getPassword();
			}
			// A null argument skips its own comparison, so null means "accept whatever the
			// template holds".
			if( ( userid != null && !StringImpl.equals( userid, cpdsUserid ) ) ||
				( password != null && !StringImpl.equals( password, cpdsPassword ) ) )
				DBError.throwSqlException( 79, null );
		}

		/// <summary>
		/// Returns a Reference representing this DataSource. This method is 
		/// required for a JNDI store to maintain this object as a
		/// Referenceable object.
		///
		/// All information that has to be maintained from one instance to
		/// another in a serializable fashion has to be encoded as RefAddr
		/// objects.
		/// </summary>
		/// <returns>
		/// Reference representing this instance of the OracleConnectionCacheImpl
		/// </returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override Reference getReference() //throws NamingException
		{
			// The reference names OracleDataSourceFactory as the object factory that rebuilds this
			// object during directory lookup.
			Reference oref = new Reference(ObjectImpl.getClass(this).getName(),
											  "oracle.jdbc.pool.OracleDataSourceFactory",
											  null);

			Reference osref = oref;
			// The base data source properties go in first; the cache-specific values below are
			// added only when they differ from their defaults.
			base.addRefProperties(osref);

			/* Update the connection properties if they are not the default ones */

			if (_MIN_LIMIT != _DEFAULT_MIN_LIMIT)
			{
				Reference osref2 = osref;
				StringRefAddr srefa = new StringRefAddr("minLimit",
									   java.lang.Integer.toString(_MIN_LIMIT));

				osref2.add(srefa);
			}

			if (_MAX_LIMIT != _DEFAULT_MAX_LIMIT)
			{
				Reference osref3 = osref;
				StringRefAddr srefa = new StringRefAddr("maxLimit",
									   java.lang.Integer.toString(_MAX_LIMIT));

				osref3.add(srefa);
			}

			if (m_cacheScheme != DYNAMIC_SCHEME)
			{
				Reference osref4 = osref;
				StringRefAddr srefa = new StringRefAddr("cacheScheme",
									   java.lang.Integer.toString(m_cacheScheme));

				osref4.add(srefa);
			}

			return osref;
		}
	
		/// <summary>
		/// <P>Sets this connection cache's statement cache size.  0 means the
		///  cache is disabled.
		///</P>
		///
		///</summary>
		/// <param name="p_stmtCacheSize">new statement cache size
		///</param>
		/// <exception cref="java.sql.SQLException">If new cache size is negative
		///</exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setStmtCacheSize(int p_stmtCacheSize) //throws SQLException
		{
			setStmtCacheSize(p_stmtCacheSize, false);
		}

		/// <summary>
		/// <P>Support for stmt cache and statement meta data flag.
		///</P>
		///
		///</summary>
		/// <param name="p_stmtCacheSize">new statement cache size
		/// </param>
		/// <param name="p_stmtClearMetaData">new statement meta data flag
		///</param>
		/// <exception cref="java.sql.SQLException">If new cache size is negative
		///</exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setStmtCacheSize(int p_stmtCacheSize, bool p_stmtClearMetaData) //throws SQLException
		{
			// Zero is accepted and turns statement caching off; only negative sizes throw. The new
			// size affects only connections created afterwards.
			if (p_stmtCacheSize < 0)
				DBError.throwSqlException ( 68, null );
			
			m_stmtCacheSize = p_stmtCacheSize ;
			m_stmtClearMetaData = p_stmtClearMetaData;
		}

		/// <summary>
		/// <P>Gets this connection cache's statement cache size.  0 means the
		/// cache is disabled.
		///</P>
		///
		///</summary>
		/// <returns>Statement cache size:
		///</returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int getStmtCacheSize() //throws SQLException
		{
			return m_stmtCacheSize;
		}

		/// <summary>
		/// Returns true if and only if a statement cache size is set on this cache
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaFlags(32)]
		public virtual bool isStmtCacheEnabled() //throws SQLException
		{
			// Enabled means a size strictly greater than zero.
			if( m_stmtCacheSize > 0 ) return true;
			return false;
		}

		/// <summary>
		/// A pooled connection for user and password, which must match the template's: an idle one
		/// from the cache, else a new one while the scheme allows (the dynamic scheme always, the
		/// fixed ones below the maximum). At the maximum the fixed-return-null scheme gives null and
		/// the fixed-wait scheme waits for a connection to come back, up to the fixed wait idle time
		/// (null when none does). The connection is then active and reports its events to the cache.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual PooledConnection getPooledConnection(String user, String password) //throws SQLException
		{
			if (m_cpds != null)
				checkCredentials(user, password);
			PooledConnection pc = null;
			if (m_cache.size() > 0)
				pc = removeConnectionFromCache();
			else if (m_cacheSize < _MAX_LIMIT || m_cacheScheme == DYNAMIC_SCHEME)
			{
				pc = getNewPoolOrXAConnection();
				m_cacheSize++;
			}
			else if (m_cacheScheme == FIXED_WAIT_SCHEME)
			{
				long waitSeconds = m_fixedWaitIdleTime > 0 ? m_fixedWaitIdleTime : DEFAULT_FIXED_WAIT_IDLE_TIME;
				long until = java.lang.System.currentTimeMillis() + waitSeconds * 1000L;
				while (m_cache.size() == 0)
				{
					long left = until - java.lang.System.currentTimeMillis();
					if (left <= 0)
						return null;
					System.Threading.Monitor.Wait(this, (int)left);
				}
				pc = removeConnectionFromCache();
			}
			if (pc == null)
				return null;
			pc.addConnectionEventListener(m_ocel);
			m_activeCache.put(pc, pc);
			m_activeSize = m_activeCache.size();
			return pc;
		}

		/// <summary>
		/// Puts a connection back on the idle stack and wakes a caller waiting for one.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void putConnectionToCache(PooledConnection pc) //throws SQLException
		{
			m_cache.push(pc);
			System.Threading.Monitor.PulseAll(this);
		}

		/// <summary>
		/// Closes every connection of the cache, idle or handed out.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void closeConnections() //throws SQLException
		{
			while (m_cache.size() > 0)
				closeSingleConnection(removeConnectionFromCache());
			java.util.Enumeration active = m_activeCache.keys();
			while (active.hasMoreElements())
			{
				PooledConnection pc = (PooledConnection)active.nextElement();
				detachSingleConnection(pc);
				closeSingleConnection(pc);
			}
		}

		/// <summary>
		/// Starts the thread that enforces the timeouts, once one is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void checkAndStartTimeOutThread() //throws SQLException
		{
			if (m_timeOutThread != null && !m_timeOutThread.isAlive())
				m_timeOutThread.start();
		}

		/// <summary>
		/// Returns the currently available PooledConnection
		/// </summary>
		private PooledConnection removeConnectionFromCache() //throws SQLException
		{
			// Throws if the stack is empty, so callers must check that an idle connection exists
			// first.
			return (PooledConnection)m_cache.pop();
		}

		/// <summary>
		/// Removes a specified connection from connection cache (without closing it). Used only
		/// to tie lose ends when an unusual error occurs (in xa code).
		/// </summary>
		private void removeConnectionFromCache(PooledConnection pc) //throws SQLException
		{
			// Removes only the stack entry; the connection stays open and m_cacheSize is
			// unchanged.
			m_cache.removeElement(pc);
		}
		
		/// <summary>
		/// Sets the amount of time a connection call can wait for a connection to
		/// be returned by the cache if the number of active connections are
		/// higher than the number of allowed connections. The default value
		/// is DEFAULT_FIXED_WAIT_IDLE_TIME seconds (30 seconds)
		///</summary>
		/// <param name="p_timeOut">
		/// Time in seconds that the cache will wait for a connection to
		/// be returned if the connection call was made using the 
        /// FIXED_WAIT_SCHEME
		///</param>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setCacheFixedWaitIdleTime(long p_timeOut) //throws SQLException
		{
			SQLWarning sqlWarning;
			// Outside the fixed-wait scheme, the value is ignored and only a warning is recorded.
			if( m_cacheScheme == FIXED_WAIT_SCHEME ) {
				if( p_timeOut <= 0 ) {
					// A value of zero or less falls back to 30 seconds and records warning 68.
					m_warning = DBError.addSqlWarning(m_warning, 68, null );
					m_fixedWaitIdleTime = DEFAULT_FIXED_WAIT_IDLE_TIME;
				} else
					m_fixedWaitIdleTime = p_timeOut;
			} else {
				sqlWarning = m_warning;
				SQLWarning newError = new SQLWarning("Caching scheme is not FIXED_WAIT_SCHEME");
				// The new warning is linked through setNextWarning on the first warning in the
				// chain.
				if (sqlWarning != null)
					sqlWarning.setNextWarning(newError);
				else
					m_warning = newError;
			}
		}

		/// <summary>
		/// Gets the amount of time a connection call can wait for a connection to
		/// be returned by the cache if the number of active connections are
		/// higher than the number of allowed connections. 
		/// DEFAULT_FIXED_WAIT_IDLE_TIME seconds (30 seconds) if no such value is set.
		/// </summary>
		/// <returns>
		/// Time in seconds.
		/// </returns>
		public virtual long getCacheFixedWaitIdleTime() //throws SQLException
		{
			// -1 is the "not set" marker; callers never receive it from this getter.
			if( m_fixedWaitIdleTime == DEFAULT_CACHE_TIMEOUT )
				return DEFAULT_FIXED_WAIT_IDLE_TIME;
			return m_fixedWaitIdleTime;
		}
	}
}
