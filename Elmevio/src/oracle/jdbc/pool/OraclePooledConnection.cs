/*
 * Wraps one physical JDBC connection so that a pool can hand out logical connection handles over
 * it and tell registered listeners when a handle closes or an error happens. The constructors open
 * or take the physical connection, then initialize sets up the listener table. getConnection
 * closes any earlier logical handle before wrapping the physical connection in a new
 * OracleConnection. Listener notifications all go through callListener, which sends one
 * ConnectionEvent carrying the last stored SQLException. The cache and statement methods forward
 * to the physical connection and return defaults once it is gone, and writeObject saves state into
 * the property table.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.pool
{
	
	[JavaInterfaces("2;javax/sql/PooledConnection;java/io/Serializable;")]
	public class OraclePooledConnection : javax.sql.PooledConnection, java.io.Serializable
	{
        /// <summary>
        /// Property-table key names, assigned in the static constructor; writeObject uses literal
        /// keys equal to several of these values.
        /// </summary>
        public static readonly string url_string;
        public static readonly string pool_auto_commit_string;
        public static readonly string object_type_map;
        public static readonly string transaction_isolation;
        public static readonly string statement_cache_size;
        public static readonly string connect_auto_commit_string;
        public static readonly string implicit_caching_enabled;
        public static readonly string explicit_caching_enabled;
        public static readonly string connection_properties_string;
        public static readonly string event_listener_string;
        public static readonly string sql_exception_string;
        public static readonly string close_callback_string;
        public static readonly string private_data;
        /// <summary>
        /// Each listener is stored as both key and value, so adding the same listener twice keeps
        /// one entry and it is notified once per event.
        /// </summary>
        private java.util.Hashtable m_eventListeners;
        /// <summary>
        /// The most recent error; every event built by callListener carries it, and nothing here
        /// clears it once set.
        /// </summary>
        private java.sql.SQLException m_sqlException;
        /// <summary>
        /// Passed to each new logical handle; the two-argument connection constructor overwrites it
        /// after initialize has run.
        /// </summary>
        private bool m_autoCommit = true;
        /// <summary>
        /// The handle from the latest getConnection call; the next call closes it and replaces it.
        /// </summary>
        [JavaFlags(0x84)]
		[NonSerialized]
		public java.sql.Connection m_logicalHandle;

		/// <summary>
		/// Becomes null after close, and the forwarding methods check for that before casting it to
		/// OracleConnection.
		/// </summary>
		[JavaFlags(0x84)]
		[NonSerialized]
		public java.sql.Connection m_physicalConn;

		private java.util.Hashtable m_connectionProperty;
		/// <summary>
		/// Set together with m_privData by registerCloseCallback; m_privData is passed to both
		/// close hooks.
		/// </summary>
		private oracle.jdbc.driver.OracleCloseCallback m_occ;
		private object m_privData;
		/// <summary>
		/// Zero after initialize and after close; otherwise holds whatever setLastAccessedTime last
		/// stored.
		/// </summary>
		private long m_lastAccessedTime;

		[JavaFlags(0x84)]
		[NonSerialized]
		public oracle.jdbc.driver.OracleDriver m_oracleDriver;

		/// <summary>
		/// No physical connection is attached here, so getConnection takes its error path.
		/// </summary>
		public OraclePooledConnection() : this((java.sql.Connection) null)
		{
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public OraclePooledConnection(string _param0)
		{
            
			m_oracleDriver = new oracle.jdbc.driver.OracleDriver();
			// Connects with an empty Properties set, so the driver gets nothing beyond the URL.
			java.sql.Connection connection = m_oracleDriver.connect(_param0, new java.util.Properties());
			initialize(connection);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OraclePooledConnection(string _param0, string _param1, string _param2)
		{
			m_oracleDriver = new oracle.jdbc.driver.OracleDriver();
			java.util.Properties properties = new java.util.Properties();
			// Both names refer to the same Properties object.
			java.util.Properties properties2 = properties;
			properties2.put("user", _param1);
			properties2.put("password", _param2);
			java.sql.Connection connection = m_oracleDriver.connect(_param0, properties2);
			initialize(connection);
		}

		public OraclePooledConnection(java.sql.Connection _param0)
		{
			m_oracleDriver = new oracle.jdbc.driver.OracleDriver();
			initialize(_param0);
		}

		public OraclePooledConnection(java.sql.Connection _param0, bool _param1) : this(_param0)
		{
			// initialize does not touch m_autoCommit, so this value survives the chained
			// constructor.
			m_autoCommit = _param1;
		}

		private void initialize(java.sql.Connection _param0)
		{
			m_physicalConn = _param0;
			// The initial capacity is 10, and the Hashtable grows past it as needed.
			m_eventListeners = new java.util.Hashtable(10); 
			m_occ = null;
			m_privData = null;
			m_lastAccessedTime = 0L;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void addConnectionEventListener(javax.sql.ConnectionEventListener _param0)
		{
			// A missing table is not thrown; the stored error travels in the next event
			// callListener sends.
			if (m_eventListeners == null) {
				m_sqlException = new java.sql.SQLException("Listener Hashtable Null");
				return;
			}
			m_eventListeners.put(_param0, _param0);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void close()
		{
			// The before-hook sees the physical connection while it is still open.
			if (m_occ != null)
			{
				m_occ.beforeClose((oracle.jdbc.driver.OracleConnection)m_physicalConn, m_privData);
			}
			// A second close finds the field null and skips the physical close, but the callback
			// hooks and listeners still run.
			if (m_physicalConn != null)
			{
				m_physicalConn.close();
				m_physicalConn = null;
			}
			if (m_occ != null)
			{
				m_occ.afterClose(m_privData);
			}
			m_lastAccessedTime = 0L;
			// Code 2 reaches listeners as connectionErrorOccurred, with m_sqlException, which may
			// be null.
			callListener(2);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual java.sql.Connection getConnection()
		{
			// With no physical connection, the error is stored, listeners get an error event, and
			// DBError is asked to throw code 8.
			if (m_physicalConn == null)
			{
				m_sqlException = new java.sql.SQLException("Physical Connection doesn't exis");
				callListener(2);
				oracle.jdbc.dbaccess.DBError.throwSqlException(8, null);
				return null;
			}
			try
			{
				// The earlier handle is flagged and closed before a new one is built, so only the
				// latest handle stays in m_logicalHandle.
				if (m_logicalHandle != null)
				{
					((oracle.jdbc.driver.OracleConnection)m_logicalHandle).setPhysicalStatus(false);
					m_logicalHandle.close();
				}
				// The new handle is given this pooled connection, the physical connection and the
				// auto-commit flag.
				oracle.jdbc.driver.OracleConnection connection = new oracle.jdbc.driver.OracleConnection(this, (oracle.jdbc.driver.OracleConnection)m_physicalConn, m_autoCommit);
				m_logicalHandle = connection;
			}
			catch (java.sql.SQLException exception)
			{
				// A failure while swapping handles goes down the same store, notify and throw path
				// as a missing connection.
				m_sqlException = exception;
				callListener(2);
				oracle.jdbc.dbaccess.DBError.throwSqlException(8, null);
				return null;
			}
			return m_logicalHandle;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual java.sql.Connection getLogicalHandle()
		{
			return m_logicalHandle;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setLastAccessedTime(long _param0)
		{
			m_lastAccessedTime = _param0;
		}

		/// <summary>
		/// Unlike the setter, this read is not synchronized.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long getLastAccessedTime()
		{
			return m_lastAccessedTime;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void registerCloseCallback(oracle.jdbc.driver.OracleCloseCallback _param0, object _param1)
		{
			// Only one callback is held; a second registration replaces the first along with its
			// data.
			m_occ = _param0;
			m_privData = _param1;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void removeConnectionEventListener(javax.sql.ConnectionEventListener _param0)
		{
			if (m_eventListeners == null) {
				m_sqlException = new java.sql.SQLException("Listener Hashtable Null");
				return;
			}
			m_eventListeners.remove(_param0);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void logicalClose()
		{
			// Code 1 makes callListener call connectionClosed on each listener.
			callListener(1);
		}

		/// <summary>
		/// Code 1 means closed and code 2 means error; any other code walks the listeners and calls
		/// nothing.
		/// </summary>
		private void callListener(int _param0)
		{
			if (m_eventListeners == null)
			{
				return;
			}
			java.util.Enumeration enumeration = m_eventListeners.keys();
			// One event object is shared by all listeners in this pass.
			javax.sql.ConnectionEvent connectionEvent = new javax.sql.ConnectionEvent(this, m_sqlException);
			javax.sql.ConnectionEvent event2 = connectionEvent;
			while (enumeration.hasMoreElements())
			{
				javax.sql.ConnectionEventListener event3 = (javax.sql.ConnectionEventListener)enumeration.nextElement();
				// Since keys and values are the same object, this lookup returns the key itself.
				javax.sql.ConnectionEventListener event4 = (javax.sql.ConnectionEventListener)m_eventListeners.get(event3);
				if (_param0 == 1)
				{
					event4.connectionClosed(event2);
				}
				else if (_param0 == 2)
				{
					event4.connectionErrorOccurred(event2);
				}
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[MethodImpl(MethodImplOptions.Synchronized)]
		[Obsolete]
		public virtual void setStmtCacheSize(int _param0)
		{
			setStmtCacheSize(_param0, false);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[MethodImpl(MethodImplOptions.Synchronized)]
		[Obsolete]
		public virtual void setStmtCacheSize(int _param0, bool _param1)
		{
			// Negative sizes throw DBError code 68, while zero is passed through.
			if (_param0 < 0)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, null);
			}
			// Without a physical connection the setting is dropped and no error is raised.
			if (m_physicalConn != null)
			{
				((oracle.jdbc.driver.OracleConnection)m_physicalConn).setStmtCacheSize(_param0, _param1);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[Obsolete]
		public virtual int getStmtCacheSize()
		{
			if (m_physicalConn != null)
			{
				return ((oracle.jdbc.driver.OracleConnection)m_physicalConn).getStmtCacheSize();
			}
			// Zero stands in for the size when there is no physical connection.
			return 0;
		}

		/// <summary>
		/// Unlike setStmtCacheSize, there is no negative check here; the value goes straight to the
		/// physical connection.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setStatementCacheSize(int cacheSize)
		{
			if (m_physicalConn != null)
			{
				((oracle.jdbc.driver.OracleConnection)m_physicalConn).setStatementCacheSize(cacheSize);
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getStatementCacheSize()
		{
			if (m_physicalConn != null)
			{
				return ((oracle.jdbc.driver.OracleConnection)m_physicalConn).getStatementCacheSize();
			}
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setImplicitCachingEnabled(bool _param0)
		{
			if (m_physicalConn != null)
			{
				((oracle.jdbc.driver.OracleConnection)m_physicalConn).setImplicitCachingEnabled(_param0);
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool getImplicitCachingEnabled()
		{
			if (m_physicalConn != null)
			{
				return ((oracle.jdbc.driver.OracleConnection)m_physicalConn).getImplicitCachingEnabled();
			}
			// False when there is no physical connection.
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setExplicitCachingEnabled(bool param0)
		{
			if (m_physicalConn != null)
			{
				((oracle.jdbc.driver.OracleConnection)m_physicalConn).setExplicitCachingEnabled(param0);
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool getExplicitCachingEnabled()
		{
			if (m_physicalConn != null)
			{
				return ((oracle.jdbc.driver.OracleConnection)m_physicalConn).getExplicitCachingEnabled();
			}
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void purgeImplicitCache()
		{
			if (m_physicalConn != null)
			{
				((oracle.jdbc.driver.OracleConnection)m_physicalConn).purgeImplicitCache();
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void purgeExplicitCache()
		{
			if (m_physicalConn != null)
			{
				((oracle.jdbc.driver.OracleConnection)m_physicalConn).purgeExplicitCache();
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.PreparedStatement getStatementWithKey(string key)
		{
			if (m_physicalConn != null)
			{
				return ((oracle.jdbc.driver.OracleConnection)m_physicalConn).getStatementWithKey(key);
			}
			// Null when there is no physical connection, the same as a cache miss would look to
			// the caller.
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.CallableStatement getCallWithKey(string key)
		{
			if (m_physicalConn != null)
			{
				return ((oracle.jdbc.driver.OracleConnection)m_physicalConn).getCallWithKey(key);
			}
			return null;
		}

		public virtual bool isStatementCacheInitialized()
		{
			if (m_physicalConn != null)
			{
				return ((oracle.jdbc.driver.OracleConnection)m_physicalConn).isStatementCacheInitialized();
			}
			return false;
		}

		[JavaFlags(17)]
		public void setProperties(java.util.Hashtable _param0)
		{
			// Stores the caller's table itself; writeObject later adds entries to this same
			// object.
			m_connectionProperty = _param0;
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(java.io.ObjectOutputStream _param0)
		{
			// Writes the serializable fields first; the NonSerialized connection and driver fields
			// are skipped.
			_param0.defaultWriteObject();
			try {
				((oracle.jdbc.driver.OracleConnection)m_physicalConn).getPropertyForPooledConnection(this);
				if (m_eventListeners != null)
				{
					m_connectionProperty.put("event_listener", m_eventListeners);
				}
				if (m_sqlException != null)
				{
					m_connectionProperty.put("sql_exception", m_sqlException);
				}
				// The auto-commit flag is stored as its string form, not as a boolean object.
				m_connectionProperty.put("pool_auto_commit", StringImpl.valueOf(m_autoCommit));
				if (m_occ != null)
				{
					m_connectionProperty.put("close_callback", m_occ);
				}
				if (m_privData != null)
				{
					m_connectionProperty.put("private_data", m_privData);
				}
				// The whole property table is written after the default fields.
				_param0.writeObject(m_connectionProperty);
				// Serializing closes the physical connection, but m_physicalConn keeps its
				// reference.
				m_physicalConn.close();
			}
			catch (java.sql.SQLException exception) {
				// A SQLException is printed and swallowed here, while an IOException from the
				// stream still propagates.
				exception.printStackTrace();
			}
		}

		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// ObjectImpl.clone runs first and its result is discarded; the returned copy is the
			// shallow MemberwiseClone.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		static OraclePooledConnection()
		{
			// Makes sure ObjectImpl's static setup has run before the key strings are assigned.
			RuntimeHelpers.RunClassConstructor(typeof(ObjectImpl).TypeHandle);
			url_string = "connection_url";
			pool_auto_commit_string = "pool_auto_commit";
			object_type_map = "obj_type_map";
			transaction_isolation = "trans_isolation";
			statement_cache_size = "stmt_cache_size";
			connect_auto_commit_string = "connect_auto_commit";
			implicit_caching_enabled = "implicit_cache_enabled";
			explicit_caching_enabled = "explict_cache_enabled";
			connection_properties_string = "connection_properties";
			event_listener_string = "event_listener";
			sql_exception_string = "sql_exception";
			close_callback_string = "close_callback";
			private_data = "private_data";
		}
	}
}
