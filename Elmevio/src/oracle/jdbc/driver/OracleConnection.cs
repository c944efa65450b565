/*
 * Represents one database session along with the settings, caches and transaction state tied to
 * it. The first constructor logs on through a DBAccess backend and yields a physical connection.
 * The second builds a logical handle over an existing physical connection for a pooled connection,
 * sharing its backend, conversion, type maps and descriptor cache, and routing transaction mode
 * and statement caching to it. Statement factories check the physical status and closed flag, then
 * search the LRU statement cache before creating a statement. Before a server round trip, needLine
 * frees any statement holding the line. close closes statements before logging off or handing the
 * handle back to the pool.
 */
#undef DEBUG
#pragma warning disable 108


namespace oracle.jdbc.driver {
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.sql;

/**
 * Connections represent a session between Java and some set of
 * SQL tables and other datasources.
 */
[JavaInterfaces("2;oracle/jdbc/internal/OracleConnection;oracle/jdbc/driver/ClientDataSupport;")]
public partial class OracleConnection : oracle.jdbc.@internal.OracleConnection, ClientDataSupport
	{
		
	// Value lost; no caller determines it.
	private static String dll_string; 	
	
	
	/// <summary>
	/// Connect URL. isDescriptorSharable compares it between connections, and
	/// getPropertyForPooledConnection copies it out.
	/// </summary>
	private  String  url;                               
	
	
	/// <summary>
	/// Stored upper-cased by initialize. When it is null, getUserName fills it from the server on
	/// first use.
	/// </summary>
	private  String  user;                                             
	
	
	/// <summary>
	/// Set only by the first constructor, even though connectionProperties has the password
	/// removed. getPropertyForPooledConnection copies this value into the pooled connection's
	/// properties.
	/// </summary>
	private  String  password;                                             

	
	
	/// <summary>
	/// Database name handed to logon. It is null on logical handles.
	/// </summary>
	[JavaFlags(4)]
	public String  database;                            

	/*
	 * All JDBC connections have an "autocommit" mode, when it is
	 * turned on (it's turned on by default) each SQL statement is
	 * immediately committed.
	 */
	private  bool auto_commit;

 
  	/// <summary>
  	/// Protocol name taken from the "protocol" property. isDescriptorSharable treats "oci8" and
  	/// "kprb" as special cases.
  	/// </summary>
  	private String protocol;

	/// <summary>
	/// Backend that carries the server operations of this class. cleanup sets it to null after a
	/// physical close, so later calls that reach it find null.
	/// </summary>
	public oracle.jdbc.dbaccess.DBAccess  db_access;

	/// <summary>
	/// Character-set conversion returned by logon. A logical handle reuses its physical
	/// connection's object, and the charset getters raise error 65 while this is null.
	/// </summary>
	public oracle.jdbc.dbaccess.DBConversion  conversion;

	public oracle.sql.LobDBAccessImpl lob_dbaccess;

	public bool  XA_wants_error;

	public bool  UsingXA;

	/// <summary>
	/// One of NO_TXN, LOCAL_TXN or GLOBAL_TXN. On a logical handle the methods here read and change
	/// m_opc_oc's field instead, so the handle's own copy changes only through setTxnMode.
	/// </summary>
	public int  m_txn_mode;

	public const int GLOBAL_TXN = 2;

	public const int LOCAL_TXN = 1;

	public const int NO_TXN = 0;

	/// <summary>
	/// Format descriptor bytes stored by setFDO. getBigEndian reads a flag out of them.
	/// </summary>
	private sbyte[]  fdo;

	/// <summary>
	/// Cached answer of getBigEndian; null until the first computation.
	/// </summary>
	private java.lang.Boolean  big_endian;

	/// <summary>
	/// Open statements keyed by themselves, filled by add_statement. cancel, commit and
	/// close_statements walk this table.
	/// </summary>
	[JavaFlags(0)]
	public java.util.Hashtable  statement_table;

	[JavaFlags(4)]
	public bool  closed;

	/// <summary>
	/// Becomes true once setClientIdentifier has run, and logicalClose then clears the identifier
	/// on the server. Only initialize sets it back to false.
	/// </summary>
	private bool  m_clientIdSet;

	private String  m_clientId;

	/// <summary>
	/// Batch size given to new prepared statements. It starts at 1, and setDefaultExecuteBatch
	/// accepts only positive values.
	/// </summary>
	[JavaFlags(0)]
	public int  default_batch;

	/// <summary>
	/// Prefetch row count passed to each new statement at creation. Changing it does not affect
	/// statements that already exist.
	/// </summary>
	[JavaFlags(0)]
	public int  default_row_prefetch;

	[JavaFlags(0)]
	public  bool report_remarks;

	[JavaFlags(0)]
	public  bool include_synonyms;

	[JavaFlags(0)]
	public  bool restrict_getTables;

	[JavaFlags(0)]
	public  bool m_accumulateBatchResult;

	[JavaFlags(0)]
	public  bool m_j2ee13Compliant;

	[JavaFlags(0)]
	public  bool m_v8compatible;

	/// <summary>
	/// Multiplier chosen by setDataSizeUnits: 1 for client bytes, or the backend's NLS ratio for
	/// server bytes.
	/// </summary>
	[JavaFlags(0)]
	public  int dataSizeScale;

	/// <summary>
	/// Isolation level the server last accepted, 2 by default. It is only updated after the ALTER
	/// SESSION succeeds.
	/// </summary>
	private  int trans_level;

	/// <summary>
	/// Type map holding both directions: SQL type name to Java class, and Java class name to SQL
	/// type name. It may be null until initializeClassMap creates it on demand.
	/// </summary>
	[JavaFlags(0)]
	public  java.util.Dictionary map;

	[JavaFlags(0)]
	public  java.util.Dictionary m_javaObjectMap;

	/// <summary>
	/// Type descriptors keyed either by SQL name string or by a ByteArrayKey over a type id. A
	/// logical handle shares its physical connection's table.
	/// </summary>
	[JavaFlags(0)]
	public  java.util.Hashtable descriptorCache;

	/// <summary>
	/// Statement that currently owns the line to the server. needLine asks it to free the line
	/// before another operation uses it.
	/// </summary>
	[JavaFlags(0)]
	public  oracle.jdbc.driver.OracleStatement statement_holding_line;

	[JavaFlags(0)]
	public  oracle.jdbc.OracleDatabaseMetaData m_dbMetaData;

	/// <summary>
	/// Turned false by logicalClose. Most entry points then raise error 73.
	/// </summary>
	private bool physicalStatus;

	/// <summary>
	/// True only for handles made by the pooled-connection constructor. It decides whether
	/// transaction mode and statement caching are routed to m_opc_oc.
	/// </summary>
	private bool logicalHandle;

	/// <summary>
	/// Pooled connection that owns this logical handle. It answers the statement-cache questions
	/// for the handle.
	/// </summary>
	private oracle.jdbc.pool.OraclePooledConnection  m_opc;

	/// <summary>
	/// Physical connection under a logical handle. Statements prepared through the pool cache are
	/// created on it.
	/// </summary>
	private OracleConnection  m_opc_oc;

	// The initializer was lost. initialize reads it before logon, which replaces it with the
	// DBAccess default; both DBAccess classes (TTC7Protocol, OCIDBAccess) give 10.
	[JavaFlags(8)]
	public static int DEFAULT_ROW_PREFETCH = 10;

	/// <summary>
	/// SQL parser created on the first nativeSQL call and reused afterwards.
	/// </summary>
	private OracleSql  m_osql;

	[JavaFlags(0)]
	public java.sql.SQLWarning  m_warning;

	[JavaFlags(0)]
	public bool  m_readOnly;

	/// <summary>
	/// Positive value stored by setStartTime; logicalClose resets it to 0.
	/// </summary>
	private long  m_startTime;

	/// <summary>
	/// LRU statement cache. It is null until a cache setter runs, and a size of 0 still counts as
	/// not initialized.
	/// </summary>
	private LRUStatementCache statementCache;

	/// <summary>
	/// Set to true when close_statements closes the cache, or when the two-argument
	/// setStmtCacheSize asks for it.
	/// </summary>
	[JavaFlags(0)]
	public  bool m_stmtClearMetaData;

	[JavaFlags(0)]
	public  bool m_process_escapes;

	[JavaFlags(0)]
	public bool  m_defaultAutoRefetch;

	/// <summary>
	/// Close callback and its private data. Each registerCloseCallback call replaces the previous
	/// pair.
	/// </summary>
	private oracle.jdbc.driver.OracleCloseCallback  m_occ;

	private Object  m_privData;

	[JavaFlags(0)]
	public bool defaultFixedString;

	/// <summary>
	/// Statement reused for every SAVEPOINT and ROLLBACK TO command; it is created on first use.
	/// </summary>
	private java.sql.Statement m_svptStmt;

	// Value lost; no caller determines it.
	private static readonly String svptPrefix;


	/// <summary>
	/// Outer connection that wraps this one. getWrapper returns it, or this connection when none is
	/// set.
	/// </summary>
	[JavaFlags(0)]
	public oracle.jdbc.OracleConnection wrapper;

	/// <summary>
	/// Clone of the constructor's info with the password entry removed. It is null when info was
	/// null, and on logical handles.
	/// </summary>
	[JavaFlags(0)]
	public java.util.Properties connectionProperties;

	/// <summary>
	/// Static flag, so one connection's trace call switches tracing for every connection.
	/// </summary>
	private static bool m_traceEnabled;

	[JavaFlags(24)]
	public  const int BINARYSTREAM = 0;

	[JavaFlags(24)]
	public  const int ASCIISTREAM = 1;

	[JavaFlags(24)]
	public  const int UNICODESTREAM = 2;

	[JavaFlags(24)]
	public  const int EOJ_NON = 0;

	[JavaFlags(24)]
	public  const int EOJ_B_TO_A = 1;

	[JavaFlags(24)]
	public  const int EOJ_B_TO_U = 2;

	[JavaFlags(24)]
	public const int EOJ_A_TO_U = 3;
	[JavaFlags(24)]
	public  const int EOJ_8_TO_A = 4;

	[JavaFlags(24)]
	public  const int EOJ_8_TO_U = 5;

	[JavaFlags(24)]
	public const int EOJ_U_TO_A = 6;

	[JavaFlags(24)]
	public  const int ASCII_CHARSET = 0;

	[JavaFlags(24)]
	public const int NLS_CHARSET = 1;

	public const int CHAR_TO_ASCII = 0;

	public  const int CHAR_TO_UNICODE = 1;

	public const int RAW_TO_ASCII = 2;

	public  const int RAW_TO_UNICODE = 3;

	public const int UNICODE_TO_CHAR = 4;

	public const int ASCII_TO_CHAR = 5;

	public  const int NONE = 6;

	public const int JAVACHAR_TO_CHAR = 7;

	public const int RAW_TO_JAVACHAR = 8;

	public const int CHAR_TO_JAVACHAR = 9;

	/// <summary>
	/// Per-connection client data table, created on the first setClientData call.
	/// </summary>
	private java.util.Hashtable m_clientData;

	private String m_sessionTimeZone;

	private java.util.Calendar m_dbTzCalendar;


	/// <summary>
	/// Opens a physical session: field defaults, property parsing, initialize, logon, then
	/// auto-commit and NLS setup. If any SQL step fails, the session is logged off again before the
	/// error propagates.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public OracleConnection(oracle.jdbc.dbaccess.DBAccess access, String connectUrl, String userName, String userPassword, String databaseName, java.util.Properties info) {
		// Both constructors start from the same field defaults before initialize fills in the
		// rest.
		m_txn_mode = 0;
		m_clientIdSet = false;
		include_synonyms = false;
		restrict_getTables = false;
		m_accumulateBatchResult = true;
		m_j2ee13Compliant = false;
		m_v8compatible = false;
		dataSizeScale = 1;
		m_readOnly = false;
		m_stmtClearMetaData = false;
		m_process_escapes = true;
		m_defaultAutoRefetch = true;
		defaultFixedString = false;
		String protocolName = null;

		// Auto-commit stays on unless the "autoCommit" property equals "false", ignoring case.
		bool autoCommitOn = true;
		String value;

		if((Object) info != (Object) null) {
			protocolName = (String) (Object) ((java.util.Hashtable) info).get((Object) "protocol");

			value = info.getProperty("processEscapes");

			// Only "false", in any case, turns escape processing off. For example "FALSE" disables
			// it and "no" leaves it on.
			if(value != null && StringImpl.equalsIgnoreCase(value, "false")) {
				m_process_escapes = false;
			}
	 
			// The properties are cloned, so removing the password below leaves the caller's object
			// intact. getProperties returns this copy.
			connectionProperties = (java.util.Properties) ((java.util.Hashtable) info).clone();

			((java.util.Hashtable) connectionProperties).remove((Object) "password");

		}
  
		password = userPassword;

		// initialize runs before logon. It receives no descriptor cache or maps, so it builds
		// fresh tables for the descriptors and Java object map.
		initialize(connectUrl, userName, protocolName, access, null, null, null, databaseName);

		logicalHandle = false;

		try {
			needLine();

			// logon returns the conversion object used by every later charset call. Its failures
			// land in the catch blocks below.
			conversion = db_access.logon(userName, userPassword, databaseName, info);
	  
			java.sql.SQLWarning logonWarnings = db_access.getWarnings();

			// Logon warnings start the chain when none exist yet; otherwise they are appended to
			// it.
			if((Object) m_warning == null) {
				m_warning = logonWarnings;
			}
			else {
				m_warning.setNextWarning(logonWarnings);
			}

			// Unless info carries the connection_pool marker, this step applies the backend's
			// prefetch default, the auto-commit choice and NLS initialisation.
			if((Object) info == (Object) null || (Object) info.getProperty("connection_pool") != (Object) "connection_pool") {
				default_row_prefetch = db_access.getDefaultPrefetch();

				if((Object) info != (Object) null) {
					String autoCommitValue = info.getProperty("autoCommit");

					if(autoCommitValue != null && StringImpl.equalsIgnoreCase(autoCommitValue, "false")) {
						autoCommitOn = false;
					}
				}
	   
				// setAutoCommit also sends the setting to the server, so it must come after logon.
				setAutoCommit(autoCommitOn);

				db_access.initNls(this);
			}

			value = (Object) info == (Object) null ? null : info.getProperty("oracle.jdbc.V8Compatible");

			// Without the V8Compatible property, compatibility follows the server version number.
			// For example 8170 gives true and 9200 gives false; with the property set, only "true"
			// in any case turns it on.
			if(value == null) {
				m_v8compatible = getVersionNumber() < 9000;
			}
			else {
				m_v8compatible = StringImpl.equalsIgnoreCase(value, "true");
			}
		}
		catch (java.io.IOException ioException) {
			// Network failures become SQLException without the logoff that SQL failures get.
			oracle.jdbc.dbaccess.DBError.throwSqlException(ioException);
		}
		catch (java.sql.SQLException) {
			// On a SQL failure the session is logged off, errors from that logoff are ignored, and
			// the original exception is rethrown.
			try {
				db_access.logoff();
			}
			catch (java.io.IOException ) {
			}
			catch (java.sql.SQLException ) {
			}

			throw;
		}

		// The mode is reset last. registerConnection then hands this connection to the backend.
		m_txn_mode = 0;

		db_access.registerConnection(this);
	}

	/// <summary>
	/// Builds a logical handle for a pooled connection. It shares the physical connection's
	/// backend, conversion and tables, and applies its own auto-commit setting.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public OracleConnection(oracle.jdbc.pool.OraclePooledConnection pooledConnection, OracleConnection physicalConnection, bool autoCommit) {
		m_txn_mode = 0;
		m_clientIdSet = false;
		include_synonyms = false;
		restrict_getTables = false;
		m_accumulateBatchResult = true;
		m_j2ee13Compliant = false;
		m_v8compatible = false;
		dataSizeScale = 1;
		m_readOnly = false;
		m_stmtClearMetaData = false;
		m_process_escapes = true;
		m_defaultAutoRefetch = true;
		defaultFixedString = false;
  
		// Passing the physical connection's descriptor cache and maps makes initialize share them
		// instead of creating new ones. The database name is null.
		initialize(physicalConnection.url, physicalConnection.user, physicalConnection.protocol, physicalConnection.db_access, physicalConnection.descriptorCache, physicalConnection.map, physicalConnection.m_javaObjectMap, null);

		// Must be set before setAutoCommit below, which routes transaction-mode checks through
		// m_opc_oc on logical handles.
		logicalHandle = true;

		// initialize reset trans_level to 2, so serializable isolation is reapplied when the
		// physical connection uses it.
		if(physicalConnection.trans_level == 8) {
			setTransactionIsolation(2);
		}
  
		m_opc = pooledConnection;

		m_opc_oc = physicalConnection;

		conversion = physicalConnection.conversion;

		m_v8compatible = physicalConnection.m_v8compatible;

		// Sends auto-commit through the shared backend. The closed check on the physical
		// connection only comes after this step.
		setAutoCommit(autoCommit);

		if(physicalConnection.closed) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(8, (Object) null);
		}
 
		m_v8compatible = physicalConnection.m_v8compatible;

		m_txn_mode = 0;
	}

	/// <summary>
	/// Returns the cleaned copy of the constructor properties, or null when there were none.
	/// </summary>
	public virtual java.util.Properties getProperties() {
		return connectionProperties;
	}

	/// <summary>
	/// Returns the physical connection for a logical handle, and null for a physical one.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[ObsoleteAttribute((string) null, false)]
	public virtual java.sql.Connection _getPC() {
		if(logicalHandle) {
			return m_opc_oc;
		}
		else {
			return null;
		}
	}

	/// <summary>
	/// Returns this object even on a logical handle, unlike _getPC.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual oracle.jdbc.@internal.OracleConnection getPhysicalConnection() {
		return this;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual bool isLogicalConnection() {
		return logicalHandle;
	}

 
	/// <summary>
	/// Resets the state shared by both constructors. Null descriptor or Java object tables get new
	/// 10-slot tables, while a null type map stays null until initializeClassMap runs.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	private void initialize(String connectUrl, String userName, String protocolName, oracle.jdbc.dbaccess.DBAccess access, java.util.Hashtable descriptors, java.util.Dictionary typeMap, java.util.Dictionary javaObjectMap, String databaseName) {
		m_clientData = null;

		statementCache = null;

		m_stmtClearMetaData = false;

		database = databaseName;

		url = connectUrl;

		if(userName != null) {
			// Names are stored upper-cased, for example "app_user" becomes "APP_USER". A null name
			// stays null.
			user = StringImpl.toUpperCase(userName);
		}
		else {
			user = userName;
		}

		db_access = access;

		protocol = protocolName;

		physicalStatus = true;

		// Prefetch starts from the static default; the first constructor replaces it with the
		// backend's value after logon.
		default_row_prefetch = DEFAULT_ROW_PREFETCH;

		default_batch = 1;

		statement_table = new java.util.Hashtable(10);

		if((Object) descriptors != (Object) null) {
			descriptorCache = descriptors;
		}
		else {
			descriptorCache = new java.util.Hashtable(10);
		}

		map = typeMap;

		if((Object) javaObjectMap != (Object) null) {
			m_javaObjectMap = javaObjectMap;
		}
		else {
			m_javaObjectMap = new java.util.Hashtable(10);
		}

		closed = false;

		trans_level = 2;

		XA_wants_error = false;

		UsingXA = false;

		fdo = null;

		big_endian = null;

		m_occ = null;

		m_privData = null;

		m_clientIdSet = false;

		m_clientId = null;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual void setPhysicalStatus(bool status) {
		physicalStatus = status;
	}

	/// <summary>
	/// Same test the public entry points repeat inline: error 73 once logicalClose has turned
	/// physical status off.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	private void checkPhyiscalStatus() {
		if(!physicalStatus) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(73, (Object) null);
		}
	}



	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.Statement createStatement() {
		// -1 for both arguments means the caller named no result-set type or concurrency.
		return privateCreateStatement(-1, -1);
	}


	/**
	 * Create an OracleStatement instance with the specified result set
	 * type and concurrency.
	 * @returns OracleStatement instance.
	 */

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.Statement createStatement(int resultSetType, int resultSetConcurrency) {
		return privateCreateStatement(resultSetType, resultSetConcurrency);
	}

	/// <summary>
	/// Physical status is checked before closed. A handle that close has turned into a logically
	/// closed one therefore reports 73 rather than 8.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	private java.sql.Statement privateCreateStatement(int resultSetType, int resultSetConcurrency) {
		if(!physicalStatus) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(73, (Object) null);
		}

		if(closed) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(8, (Object) null);
		}

		OracleStatement statement;

		// Any explicit type or concurrency selects the five-argument constructor; otherwise the
		// statement takes the default result-set type.
		if(resultSetType != -1 || resultSetConcurrency != -1) {
			statement = new OracleStatement(this, 1, default_row_prefetch, resultSetType, resultSetConcurrency);
		}
		else {
			statement = new OracleStatement(this, 1, default_row_prefetch);
		}

		return statement;
	}

	/**
	 * Create an OraclePreparedStatement instance with TYPE_FORWARD_ONLY type
	 * and CONCUR_READ_ONLY concurrency.
	 * Calls the instance method privatePrepareStatement with the specified
	 * JDBC SQL statement; sql.
	 * @returns OraclePreparedStatement instance.
	 * @exception SQLException raised if failed to create OraclePreparedStatement
	 */


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual PreparedStatement prepareStatement(String sql) {
		return privatePrepareStatement(sql, null, -1, -1);
	}

 
	/// <summary>
	/// A key needs an initialized statement cache, otherwise error 95 is raised. A null key returns
	/// null without touching the cache.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[ObsoleteAttribute((string) null, false)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual PreparedStatement prepareStatementWithKey(String key) {
		if(!physicalStatus) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(73, (Object) null);
		}

		if(closed) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(8, (Object) null);
		}

		if(key != null && !isStatementCacheInitialized()) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(95, (Object) null);
		}

		if(key == null) {
			return null;
		}

		// A key that misses the cache also yields null, because privatePrepareStatement creates
		// new statements only for SQL calls.
		return privatePrepareStatement(null, key, -1, -1);
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual PreparedStatement prepareStatement(String sql, int resultSetType, int resultSetConcurrency) {
		return privatePrepareStatement(sql, null, resultSetType, resultSetConcurrency);
	}

	/// <summary>
	/// Shared body of the prepareStatement variants: it checks the arguments and state, then either
	/// delegates to the pool's physical connection, searches the cache, or builds a new statement.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	private  PreparedStatement privatePrepareStatement(String sql, String key, int resultSetType, int resultSetConcurrency) {
		// Rejects a call that carries neither SQL nor a key.
		if((key == null && sql == null) || (Object) sql == (Object) "") {
			oracle.jdbc.dbaccess.DBError.throwSqlException(104, (Object) null);
		}

		if(!physicalStatus) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(73, (Object) null);
		}

		if(closed) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(8, (Object) null);
		}

		java.sql.PreparedStatement statement = null;

		// A logical handle whose pooled connection has caching on delegates to the physical
		// connection. The cache lives there, and the statement is created on that connection.
		if(logicalHandle && m_opc.isStatementCacheInitialized()) {
			statement = m_opc_oc.privatePrepareStatement(sql, key, resultSetType, resultSetConcurrency);
		}
		else {
			// The default type code is used unless the caller gave a type or concurrency. In that
			// case ResultSetUtil maps the pair to a code that is part of the implicit cache key.
			int rsetType = OracleStatement.DEFAULT_RSET_TYPE;

			if(resultSetType != -1 || resultSetConcurrency != -1) {
				rsetType = ResultSetUtil.getRsetTypeCode(resultSetType, resultSetConcurrency);
			}

			// Explicit lookups go by key. Implicit lookups go by SQL text, statement kind 1 and
			// result-set code.
			if(statementCache != null) {
				if(key != null) {
					statement = (OraclePreparedStatement) (Object) statementCache.searchExplicitCache(key);
				}
				else {
					statement = (OraclePreparedStatement) (Object) statementCache.searchImplicitCache(sql, 1, rsetType);
				}
			}

			// A new statement is built only for an SQL call whose search missed, or when there is
			// no cache. For example, a cache with nothing under key "k" leaves statement null for
			// a keyed call, and null is returned.
			if(statementCache == null || key == null) {
				if((Object) statement == null) {
					if(resultSetType != -1 || resultSetConcurrency != -1) {
						statement = new OraclePreparedStatement(this, sql, default_batch, default_row_prefetch, resultSetType, resultSetConcurrency);
					}
					else {
						statement = new OraclePreparedStatement(this, sql, default_batch, default_row_prefetch);
					}
				}
			}
		}

		return statement;
	}

	/**
	 * Create an OracleCallableStatement instance for calling stored
	 * procedures/functions with TYPE_FORWARD_ONLY and
	 * CONCUR_READ_ONLY ResultSet types.
	 * Calls the instance method privatePrepareCall with the specified
	 * JDBC SQL statement, sql.
	 * @returns OracleCallableStatement instance.
	 * @exception SQLException raised if fail to create OracleCallableStatement.
	 */


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.CallableStatement prepareCall(String sql) {
		// Forward-only, read-only call with no cache key.
		return privatePrepareCall(sql, null, -1, -1);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.CallableStatement prepareCall(String sql, int resultSetType, int resultSetConcurrency) {
		return privatePrepareCall(sql, null, resultSetType, resultSetConcurrency);
	}


	/// <summary>
	/// Same rules as prepareStatementWithKey: error 95 without an initialized cache, and null for a
	/// null key or a cache miss.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.CallableStatement prepareCallWithKey(String key) {
		if(!physicalStatus) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(73, (Object) null);
		}

		if(closed) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(8, (Object) null);
		}

		if(key != null && !isStatementCacheInitialized()) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(95, (Object) null);
		}

		if(key == null) {
			return null;
		}

		return privatePrepareCall(null, key, -1, -1);
	}

	/// <summary>
	/// Mirror of privatePrepareStatement for callable statements, using statement kind 2 in the
	/// shared cache.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	private java.sql.CallableStatement privatePrepareCall(String sql, String key, int resultSetType, int resultSetConcurrency) {
		if((key == null && sql == null) || (Object) sql == (Object) "") {
			oracle.jdbc.dbaccess.DBError.throwSqlException(104, (Object) null);
		}

		if(!physicalStatus) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(73, (Object) null);
		}

		if(closed) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(8, (Object) null);
		}

		java.sql.CallableStatement statement = null;

		if(logicalHandle && m_opc.isStatementCacheInitialized()) {
			statement = m_opc_oc.privatePrepareCall(sql, key, resultSetType, resultSetConcurrency);
		}
		else {
			int rsetType = OracleStatement.DEFAULT_RSET_TYPE;

			if(resultSetType != -1 || resultSetConcurrency != -1) {
				rsetType = ResultSetUtil.getRsetTypeCode(resultSetType, resultSetConcurrency);
			}

			if(statementCache != null) {
				if(key != null) {
					statement = (OracleCallableStatement) (Object) statementCache.searchExplicitCache(key);
				}
				else {
					statement = (OracleCallableStatement) (Object) statementCache.searchImplicitCache(sql, 2, rsetType);
				}
			}

			// Same creation rule as privatePrepareStatement, but the batch value passed is always
			// 1 instead of default_batch.
			if((statementCache == null || key == null) && (Object) statement == null) {
				if(resultSetType != -1 || resultSetConcurrency != -1) {
					statement = new OracleCallableStatement(this, sql, 1, default_row_prefetch, resultSetType, resultSetConcurrency);
				}
				else {
					statement = new OracleCallableStatement(this, sql, 1, default_row_prefetch);
				}
			}
		}

		return statement;
	}



	/// <summary>
	/// Converts JDBC escape syntax through the cached parser.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual String nativeSQL(String sql) {
		if(m_osql == null) {
			m_osql = new OracleSql();
		}

		// The V8 flag is copied onto the parser on every call before parsing, because the parser
		// object is reused.
		m_osql.isV8Compatible = m_v8compatible;

		String parsedSql = m_osql.parse(sql);

		return parsedSql;
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setAutoCommit(bool autoCommit) {
		if(!physicalStatus) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(73, (Object) null);
		}

		// Turning auto-commit on is refused while a global transaction is active on this handle or
		// its physical connection. Turning it off is not checked here.
		if(autoCommit) {
			if(m_txn_mode == 2 || (logicalHandle && m_opc_oc.m_txn_mode == 2)) {
				oracle.jdbc.dbaccess.DBError.throwSqlException(116, (Object) null);
			}
		}

		if(closed) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(8, (Object) null);
		}

		try {
			needLine();

			// The server is told first, so the cached flag changes only if that call returns.
			db_access.setAutoCommit(autoCommit);
		}
		catch (java.io.IOException ioException) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(ioException);
		}

		auto_commit = autoCommit;

		// Enabling auto-commit ends a local transaction: mode 1 becomes 0, while modes 0 and 2
		// stay as they are.
		if(autoCommit) {
			switchTxnMode(1, 0);
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual bool getAutoCommit() {
		return auto_commit;
	}

	/// <summary>
	/// Not synchronized, so it can run while another thread holds the connection's lock. It asks
	/// every registered statement to cancel and ignores per-statement failures.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void cancel() {
		java.util.Enumeration statements = statement_table.elements();

		while((Object) statements != null && statements.hasMoreElements()) {
			OracleStatement statement = (OracleStatement) statements.nextElement();

			if(statement != null) {
				try {
					statement.cancel();
				}
				catch (java.sql.SQLException ) {
				}

				continue;
			}
		}
	}

	/// <summary>
	/// Refused in a global transaction (114) and on a closed connection (8).
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void commit() {
		if(!physicalStatus) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(73, (Object) null);
		}

		if(m_txn_mode == 2 || (logicalHandle && m_opc_oc.m_txn_mode == 2)) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(114, (Object) null);
		}

		if(closed) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(8, (Object) null);
		}

		// Pending batches on every open statement are sent before the commit, so their rows are
		// committed with it.
		java.util.Enumeration statements = statement_table.elements();

		while(statements.hasMoreElements()) {
			OracleStatement statement = (OracleStatement) statements.nextElement();

			statement.sendBatch();
		}

		try {
			needLine();

			db_access.commit();
		}
		catch (java.io.IOException ioException) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(ioException);
		}

		// The mode is cleared where it is kept: on the physical connection for a logical handle,
		// otherwise here.
		if(logicalHandle) {
			m_opc_oc.m_txn_mode = 0;
		}
		else {
			m_txn_mode = 0;
		}
	}


	/// <summary>
	/// Unlike commit, queued batches are not sent first. The transaction mode is reset the same
	/// way.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void rollback() {
		if(!physicalStatus) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(73, (Object) null);
		}

		if(m_txn_mode == 2 || (logicalHandle && m_opc_oc.m_txn_mode == 2)) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(115, (Object) null);
		}

		if(closed) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(8, (Object) null);
		}

		try {
			needLine();

			db_access.rollback();
		}
		catch (java.io.IOException ioException) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(ioException);
		}

		if(logicalHandle) {
			m_opc_oc.m_txn_mode = 0;
		}
		else {
			m_txn_mode = 0;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void close() {
		// Repeated calls return at once. The flag is set before logoff, so a failed logoff is not
		// retried by a second close.
		if(closed) {
			return ;
		}

		// beforeClose runs before any statement is closed, with the private data given to
		// registerCloseCallback.
		if(m_occ != null) {
			m_occ.beforeClose(this, m_privData);
		}

		close_statements();
  
		closed = true;

		// A logical handle never logs off. It hands the session back through logicalClose and
		// leaves the backend to the physical connection.
		if(logicalHandle) {
			logicalClose();

			if(m_occ != null) {
				m_occ.afterClose(m_privData);
			}

			return;
		}

		try {
			needLine();

			// If logoff throws an IOException, cleanup and afterClose are skipped and the error
			// surfaces as SQLException.
			db_access.logoff();

			cleanup();
		}
		catch (java.io.IOException ioException) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(ioException);
		}

		if(m_occ != null) {
			m_occ.afterClose(m_privData);
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual bool isClosed() {
		return closed;
	}

	/// <summary>
	/// Drops references after logoff. Later calls that use db_access, conversion or statement_table
	/// find them null.
	/// </summary>
	private void cleanup() {
		fdo = null;

		db_access = null;

		conversion = null;

		statement_table = null;

		descriptorCache = null;

		map = null;

		m_javaObjectMap = null;

		statement_holding_line = null;

		m_opc = null;

		m_osql = null;
	}

	/// <summary>
	/// Builds the metadata object on first use and returns the same instance afterwards. Only the
	/// closed flag is checked.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.DatabaseMetaData getMetaData() {
		if(closed) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(8, (Object) null);
		}

		if(m_dbMetaData == null) {
			m_dbMetaData = new OracleDatabaseMetaData(this);
		}

		return m_dbMetaData;
	}


	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual bool isReadOnly() {
		return m_readOnly;
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setCatalog(String catalog) {
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual String getCatalog() {
		return null;
	}


	/// <summary>
	/// Sets the session's isolation level: 2 (read committed) or 8 (serializable), the two the
	/// server has; any other level is unsupported. The level is kept only once the server took it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setTransactionIsolation(int level) {
		String sql = null;
		if(level == 2) {
			sql = "ALTER SESSION SET ISOLATION_LEVEL = READ COMMITTED";
		}
		else if(level == 8) {
			sql = "ALTER SESSION SET ISOLATION_LEVEL = SERIALIZABLE";
		}
		else {
			oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
		}
		// Runs through a temporary statement that finally always closes. trans_level changes only
		// if execute returns.
		java.sql.Statement statement = createStatement();
		try {
			statement.execute(sql);
		}
		finally {
			statement.close();
		}
		trans_level = level;
	}


	/// <summary>
	/// Asks the server for the session's user when the connection was opened without a user
	/// name.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	private void initUserName() {
		// Leaves user null if the query returns no row. The value is stored as the server returns
		// it, without the upper-casing initialize applies.
		java.sql.Statement statement = createStatement();
		try {
			java.sql.ResultSet rows = statement.executeQuery("SELECT USER FROM DUAL");
			if(rows.next()) {
				user = rows.getString(1);
			}
			rows.close();
		}
		finally {
			statement.close();
		}
	}


	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual int getTransactionIsolation() {
		return trans_level;
	}
	

	/// <summary>
	/// Only true is accepted; false raises error 31, and getAutoClose always answers true.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setAutoClose(bool autoClose) {
		if(!autoClose) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(31, (Object) null);
		}
	}


	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual bool getAutoClose() {
		return true;
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.SQLWarning getWarnings() {
		// Replaces the stored chain with the backend's current warnings. Logon warnings chained in
		// the constructor are not kept past this call.
		m_warning = db_access.getWarnings();
		return m_warning;
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void clearWarnings() {
		m_warning = null;
	}

	/*
	 * Enables or disables trace logging according to the DriverManager log stream.
	 */
	public virtual void trace(String message) {
		// OracleLog is switched only when tracing turns on or off, so repeated calls with the same
		// stream do nothing extra.
		java.io.PrintStream logStream = java.sql.DriverManager.getLogStream();

		if((Object) logStream == null) {
			if(m_traceEnabled) {
				OracleLog.setLogStream(null);
			}

			m_traceEnabled = false;
			return;
		}

		if(!m_traceEnabled) {
			OracleLog.setLogStream(logStream);
		}

		m_traceEnabled = true;
	}


	/// <summary>
	/// Zero or negative values raise error 20. The new value reaches only statements created
	/// afterwards.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setDefaultRowPrefetch(int rowPrefetch) {
		if(rowPrefetch <= 0) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(20, (Object) null);
		}

		default_row_prefetch = rowPrefetch;
	}


	public virtual int getDefaultRowPrefetch() {
		return default_row_prefetch;
	}


	/// <summary>
	/// Zero or negative values raise error 42. New prepared statements take the value at creation.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setDefaultExecuteBatch(int batchValue) {
		if(batchValue <= 0) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(42, (Object) null);
		}

		default_batch = batchValue;
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual int getDefaultExecuteBatch() {
		return default_batch;
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual void setRemarksReporting(bool reportRemarks) {
		report_remarks = reportRemarks;
	}



	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual bool getRemarksReporting() {
		return report_remarks;
	}



	public virtual void setIncludeSynonyms(bool synonyms) {
		include_synonyms = synonyms;
	}



	public virtual bool getIncludeSynonyms() {
		return include_synonyms;
	}


	public virtual void setRestrictGetTables(bool restrict) {
		restrict_getTables = restrict;
	}



	public virtual bool getRestrictGetTables() {
		return restrict_getTables;
	}


	public virtual void setDefaultFixedString(bool fixedString) {
		defaultFixedString = fixedString;
	}


	public virtual bool getDefaultFixedString() {
		return defaultFixedString;
	}


	/// <summary>
	/// Matching ignores case, so "serverbytes" selects the backend ratio. Any other string,
	/// including an unrecognised unit, raises error 68.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setDataSizeUnits(String units) {
		if(StringImpl.equalsIgnoreCase(units, "ClientBytes")) {
			dataSizeScale = 1;
		}
		else if(StringImpl.equalsIgnoreCase(units, "ServerBytes")) {
			dataSizeScale = db_access.getNlsRatio();
		}
		else {
			oracle.jdbc.dbaccess.DBError.throwSqlException(68, (Object) null);
		}
	}


 
	/// <summary>
	/// Key and value are the same statement, so adding it twice keeps a single entry.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaFlags(32)]
	public virtual void add_statement(java.sql.Statement statement) {
		statement_table.put((Object) statement, (Object) statement);
	}



	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaFlags(32)]
	public virtual void remove_statement(java.sql.Statement statement) {
		statement_table.remove((Object) statement);
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void close_statements() {
		// A physical connection with an initialized cache closes through the cache, drops it and
		// sets m_stmtClearMetaData. Otherwise, and always on a logical handle, statements are
		// closed from statement_table.
		if(isStatementCacheInitialized() && !logicalHandle) {
			statementCache.close();

			statementCache = null;

			m_stmtClearMetaData = true;
		} else {
			java.util.Enumeration statements = statement_table.elements();
 
			while(statements.hasMoreElements()) {
				OracleStatement statement = (OracleStatement) statements.nextElement();

				// The first pass closes statements that hold server cursors and removes them from
				// the table.
				if(statement != null && statement.serverCursor) {
					statement.close();

					remove_statement((java.sql.Statement) statement);

				}
			}
 
			// The second pass closes everything still registered. It does not call
			// remove_statement itself.
			statements = statement_table.elements();

			while(statements.hasMoreElements()) {
				OracleStatement statement = (OracleStatement) statements.nextElement();

				if(statement != null) {
					statement.close();

				}
			}
		}
	}
  
	/// <summary>
	/// Called before backend round trips in this class, so a statement still holding the line
	/// releases it first. With no holder it does nothing.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void needLine() {
		if(statement_holding_line != null) {
			statement_holding_line.freeLine();
		}
	}

	/// <summary>
	/// Interface overload; it casts to the concrete statement type and stores it as the line
	/// holder.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual void holdLine(oracle.jdbc.@internal.OracleStatement statement) {
		holdLine((OracleStatement) (Object) statement);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual void holdLine(OracleStatement statement) {
		statement_holding_line = statement;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual void releaseLine() {
		releaseLineForCancel();
	}

	/// <summary>
	/// Not synchronized, unlike releaseLine, so the holder can be cleared without waiting for the
	/// connection's lock.
	/// </summary>
	[JavaFlags(0)]
	public virtual void releaseLineForCancel() {
		statement_holding_line = null;
	}


	/// <summary>
	/// Goes straight to the backend after the closed check. Unlike most calls here it neither
	/// checks physical status nor frees the line first.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void startup(String startupOptions, int mode) {
		if(closed) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(8, (Object) null);
		}

		db_access.startup(startupOptions, mode);
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void shutdown(int mode) {
		if(closed) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(8, (Object) null);
		}

		db_access.shutdown(mode);
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void archive(int mode, int sequence, String archiveText) {
		if(closed) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(8, (Object) null);
		}

		db_access.archive(mode, sequence, archiveText);
	}



	/// <summary>
	/// Loads the class by name and registers it through the Class overload. A missing class becomes
	/// SQLException code 1 with "Class not found: " followed by the name.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void registerSQLType(String sqlName, String javaClassName) {
		if(sqlName == null || javaClassName == null) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(68, (Object) null);
		}

		try {
			registerSQLType(sqlName, java.lang.Class.forName(javaClassName));
		}
		catch (java.lang.ClassNotFoundException ) {
			int errorCode = 1;
			java.lang.StringBuffer message = new java.lang.StringBuffer("Class not found: ");
			oracle.jdbc.dbaccess.DBError.throwSqlException(errorCode, (Object) message.append(javaClassName).ToString());
		}
	}

	/// <summary>
	/// Null name or class raises 68. The map is created on demand before the two entries are
	/// written.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void registerSQLType(String sqlName, java.lang.Class javaClass) {
		if(sqlName == null || (Object) javaClass == null) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(68, (Object) null);
		}

		if((Object) map == null) {
			initializeClassMap();
		}

		map.put((Object) sqlName, (Object) javaClass);

		// The reverse entry lets getSQLType work from an object's class name. For example,
		// registering "APP.POINT" with a class stores the class under "APP.POINT" and "APP.POINT"
		// under the class's full name.
		map.put((Object) javaClass.getName(), (Object) sqlName);
	}

	private void ensureClassMapExists() {
		if((Object) map == null) {
			initializeClassMap();
		}
	}

	/// <summary>
	/// Starts a fresh 10-slot table seeded with the SYS.XMLTYPE entry when that factory class can
	/// be loaded; otherwise the table starts empty.
	/// </summary>
	private void initializeClassMap() {
		java.util.Hashtable classMap = new java.util.Hashtable(10);

		if((Object) classMap != null) {
			addClassMapEntry("SYS.XMLTYPE", "oracle.xdb.XMLTypeFactory", classMap);
		}

		map = classMap;
	}

	/// <summary>
	/// Looks up the object's runtime class name in the reverse entries. It returns null for a null
	/// object, a missing map or an unregistered class.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual String getSQLType(Object obj) {
		if(obj != null && (Object) map != null) {
			String className = ObjectImpl.getClass(obj).getName();

			return (String) (Object) map.get((Object) className);
		}
		else {
			return null;
		}
	}


	/// <summary>
	/// Creates a new instance on each call through the registered class's no-argument constructor.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual Object getJavaObject(String sqlName) {
		Object javaObject = null;

		try {
			if(sqlName != null && (Object) map != null) {
				java.lang.Class javaClass = (java.lang.Class) (Object) map.get((Object) sqlName);
				// A name missing from the map gives a null class here, and the method returns null.
				// Access and instantiation failures only print a trace, and the method then
				// returns null.
				if((Object) javaClass != null) {
					javaObject = javaClass.newInstance();
				}
			}
		}
		catch (java.lang.IllegalAccessException illegalAccess) {
			((java.lang.Throwable) illegalAccess).printStackTrace();
		}
		catch (java.lang.InstantiationException instantiation) {
			((java.lang.Throwable) instantiation).printStackTrace();
		}


		return javaObject;
	}


	/// <summary>
	/// A null name or descriptor raises 68. The table is recreated when cleanup has dropped it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void putDescriptor(String sqlName, Object descriptor) {
		if(sqlName != null && descriptor != null) {
			if((Object) descriptorCache == null) {
				descriptorCache = new java.util.Hashtable(10);
			}

			descriptorCache.put((Object) sqlName, descriptor);
		}
		else {
			oracle.jdbc.dbaccess.DBError.throwSqlException(68, (Object) null);
		}
	}


	/// <summary>
	/// Returns null for a null name, a missing table or an unknown name.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual Object getDescriptor(String sqlName) {
		Object descriptor = null;

		if(sqlName != null && (Object) descriptorCache != null) {
			descriptor = descriptorCache.get((Object) sqlName);
		}

		return descriptor;
	}



	/// <summary>
	/// Old misspelled name kept as a forward to removeDescriptor.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[ObsoleteAttribute((string) null, false)]
	public virtual void removeDecriptor(String sqlName) {
		removeDescriptor(sqlName);
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual void removeDescriptor(String sqlName) {
		if(sqlName != null && (Object) descriptorCache != null) {
			descriptorCache.remove((Object) sqlName);
		}
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual void removeAllDescriptor() {
		if((Object) descriptorCache != null) {
			descriptorCache.clear();
		}
	}


	/// <summary>
	/// Reports 0 once cleanup has dropped the table.
	/// </summary>
	public virtual int numberOfDescriptorCacheEntries() {
		if((Object) descriptorCache != null) {
			return descriptorCache.size();
		}
		else {
			return 0;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void putDescriptor(sbyte[]  toid, Object descriptor) {
		if(toid != null && descriptor != null) {
			if((Object) descriptorCache == null) {
				descriptorCache = new java.util.Hashtable(10);
			}

			// Each call builds a new ByteArrayKey, so put, get and remove rely on ByteArrayKey
			// giving equal keys for equal bytes.
			ByteArrayKey key = new ByteArrayKey(toid);

			descriptorCache.put((Object) key, descriptor);
		}
		else {
			oracle.jdbc.dbaccess.DBError.throwSqlException(68, (Object) null);
		}
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual Object getDescriptor(sbyte[]  toid) {
		Object descriptor = null;

		if(toid != null && (Object) descriptorCache != null) {
			ByteArrayKey key = new ByteArrayKey(toid);

			descriptor = descriptorCache.get((Object) key);
		}

		return descriptor;
	}


	/// <summary>
	/// Byte-array counterpart of removeDescriptor; it does nothing for a null id or a missing
	/// table.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual void removeDecriptor(sbyte[]  toid) {
		if(toid != null && (Object) descriptorCache != null) {
			ByteArrayKey key = new ByteArrayKey(toid);

			descriptorCache.remove((Object) key);
		}
	}


	/// <summary>
	/// Error 65 when no conversion exists, for example after a physical close.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual short getJdbcCsId() {
		if(conversion == null) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(65, (Object) null);
		}

		return conversion.getAccessCharSet();
	}



	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual short getDbCsId() {
		if(conversion == null) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(65, (Object) null);
		}

		return conversion.getDbCharSet();
	}



	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual short getNCsId() {
		if(conversion == null) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(65, (Object) null);
		}

		return conversion.getNCharSet();
	}


	/// <summary>
	/// Struct attributes use the database character set, and getStructAttrNCsId below uses the
	/// national one.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual short getStructAttrCsId() {
		return getDbCsId();
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual short getStructAttrNCsId() {
		return getNCsId();
	}


	/// <summary>
	/// Builds the default map when none is set, so callers never receive null. The returned map is
	/// live, not a copy.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual java.util.Dictionary getTypeMap() {
		if((Object) map == null) {
			initializeClassMap();
		}

		return map;
	}


	/// <summary>
	/// Adds the SYS.XMLTYPE entry into the caller's own dictionary unless that name is already
	/// mapped, then adopts the dictionary without copying. Passing null clears the map, and the
	/// next getTypeMap rebuilds the default.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual void setTypeMap(java.util.Dictionary typeMap) {
		if((Object) typeMap != (Object) null) {
			addClassMapEntry("SYS.XMLTYPE", "oracle.xdb.XMLTypeFactory", typeMap);
		}

		map = typeMap;
	}

	private void addDefaultClassMapEntriesTo(java.util.Dictionary typeMap) {
		if((Object) typeMap != (Object) null) {
			addClassMapEntry("SYS.XMLTYPE", "oracle.xdb.XMLTypeFactory", typeMap);
		}
	}

	/// <summary>
	/// An existing mapping for the name is never overwritten. A class that cannot be loaded is
	/// skipped without error.
	/// </summary>
	private void addClassMapEntry(String sqlName, String className, java.util.Dictionary typeMap) {
		if((Object) typeMap.get((Object) sqlName) != (Object) null) {
			return ;
		}

		try {
			java.lang.Class javaClass = safelyGetClassForName(className);
			typeMap.put((Object) sqlName, (Object) javaClass);
		}
		catch (java.lang.ClassNotFoundException ) {
			return ;
		}
	}

	/// <summary>
	/// A key mapped to null counts as absent.
	/// </summary>
	private static bool containsKey(java.util.Dictionary dictionary, Object key) {
		if((Object) dictionary.get(key) == null) {
			return false;
		}
		else {
			return true;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual void setUsingXAFlag(bool usingXA) {
		UsingXA = usingXA;
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual bool getUsingXAFlag() {
		return UsingXA;
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual void setXAErrorFlag(bool wantsError) {
		XA_wants_error = wantsError;
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual bool getXAErrorFlag() {
		return XA_wants_error;
	}


	/// <summary>
	/// Fills a missing user name from the server on first use.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual String getUserName() {
		if(user == null) {
			initUserName();
		}

		return user;
	}


	public virtual oracle.jdbc.dbaccess.DBAccess getDBAccess() {
		return db_access;
	}


	/// <summary>
	/// Returns null once cleanup has dropped the backend.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.util.Properties getDBAccessProperties() {
		if(db_access == null) {
			return null;
		}

		return db_access.getDBAccessProperties();
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void logicalClose() {
		// The pooled connection is told only once; after this physicalStatus is false, so a second
		// call skips it.
		if(m_opc != null && physicalStatus) {
			m_opc.logicalClose();
		}

		setPhysicalStatus(false);

		if(m_clientIdSet) {
			// Clears the identifier on the server; m_clientIdSet stays true.
			clearClientIdentifier(m_clientId);
		}

		m_startTime = 0;
	}

	/// <summary>
	/// Zero or negative values raise 68 and leave the old value in place.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setStartTime(long startTime) {
		if(startTime <= 0) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(68, (Object) null);
		}
		else {
			m_startTime = startTime;
		}
	}


	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual long getStartTime() {
		return m_startTime;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setFDO(sbyte[]  fdoBytes) {
		fdo = fdoBytes;
	}


	/// <summary>
	/// The server's format descriptor (FDO) that object images are laid out by, as setFDO stored
	/// it. With none stored, init asks for it: how the connection fetched it from the server is
	/// lost and no caller determines it, so that is reported as an unsupported feature; without
	/// init the result is null.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual sbyte[] getFDO(bool init) {
		if((Object) fdo == null && init) {
			oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
		}
		return fdo;
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual bool getBigEndian() {
		if((Object) big_endian == null) {
			// Needs FDO bytes already stored, since getFDO(true) raises otherwise. The bytes are
			// first turned into values from 0 to 255.
			int[] fdoBytes = oracle.jdbc.oracore.Util.toJavaUnsignedBytes(getFDO(true));

			// Reads the byte at index 11 plus byte 5 plus byte 6. For example, byte 5 = 2 and byte
			// 6 = 3 select byte 16, and its mask-16 bit decides the answer.
			int flags = fdoBytes[6 + fdoBytes[5] + fdoBytes[6] + 5];

			int bigEndianBit = (sbyte) (flags & 16);

			if(bigEndianBit < 0) {
				bigEndianBit += 256;
			}

			if(bigEndianBit > 0) {
				big_endian = new java.lang.Boolean(true);
			}
			else {
				big_endian = new java.lang.Boolean(false);
			}
		}

		// Later calls return the cached Boolean without parsing again.
		return big_endian.booleanValue();
	}


	/// <summary>
	/// Holdability is not supported. Setting and getting it raise error 23, as do the holdability
	/// and generated-key statement factories below.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setHoldability(int holdability) {
		oracle.jdbc.dbaccess.DBError.throwSqlException(23, (Object) null);
	}


	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual int getHoldability() {
		oracle.jdbc.dbaccess.DBError.throwSqlException(23, (Object) null);
		return 0;
	}


	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.Statement createStatement(int resultSetType, int resultSetConcurrency, int resultSetHoldability) {
		oracle.jdbc.dbaccess.DBError.throwSqlException(23, (Object) null);
		return null;
	}


	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.PreparedStatement prepareStatement(String sql, int resultSetType, int resultSetConcurrency, int resultSetHoldability) {
		oracle.jdbc.dbaccess.DBError.throwSqlException(23, (Object) null);
		return null;
	}


	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.CallableStatement prepareCall(String sql, int resultSetType, int resultSetConcurrency, int resultSetHoldability) {
		oracle.jdbc.dbaccess.DBError.throwSqlException(23, (Object) null);
		return null;
	}


	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.PreparedStatement prepareStatement(String sql, int autoGeneratedKeys) {
		oracle.jdbc.dbaccess.DBError.throwSqlException(23, (Object) null);
		return null;
	}


	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.PreparedStatement prepareStatement(String sql, int[] columnIndexes) {
		oracle.jdbc.dbaccess.DBError.throwSqlException(23, (Object) null);
		return null;
	}


	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.PreparedStatement prepareStatement(String sql, String[] columnNames) {
		oracle.jdbc.dbaccess.DBError.throwSqlException(23, (Object) null);
		return null;
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual oracle.jdbc.OracleSavepoint oracleSetSavepoint() {
		// Savepoints are refused in a global transaction (117) and while auto-commit is on (120).
		if(m_txn_mode == 2 || (logicalHandle && m_opc_oc.m_txn_mode == 2)) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(117, (Object) null);
		}

		if(auto_commit) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(120, (Object) null);
		}

		if((Object) m_svptStmt == null) {
			m_svptStmt = createStatement();
		}

		// Unnamed savepoints are named ORACLE_SVPT_ followed by the savepoint's id, for example id
		// 7 gives SAVEPOINT ORACLE_SVPT_7.
		OracleSavepoint savepoint = new OracleSavepoint();

		java.lang.StringBuffer sqlBuffer = new java.lang.StringBuffer("SAVEPOINT ORACLE_SVPT_");

		String sql = sqlBuffer.append(savepoint.getSavepointId()).ToString();

		m_svptStmt.executeUpdate(sql);

		return savepoint;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual oracle.jdbc.OracleSavepoint oracleSetSavepoint(String name) {
		if(m_txn_mode == 2 || (logicalHandle && m_opc_oc.m_txn_mode == 2)) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(117, (Object) null);
		}

		if(auto_commit) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(120, (Object) null);
		}

		if((Object) m_svptStmt == null) {
			m_svptStmt = createStatement();
		}

		OracleSavepoint savepoint = new OracleSavepoint(name);

		String savepointName = savepoint.getSavepointName();

		// The name is spliced into the SQL text, so only simple identifiers pass. For example
		// "before_load" is accepted and "a b" raises 68.
		if(!isSimpleIdentifier(savepointName)) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(68, (Object) null);
		}

		java.lang.StringBuffer sqlBuffer = new java.lang.StringBuffer("SAVEPOINT ");

		String sql = sqlBuffer.append(savepointName).ToString();

		m_svptStmt.executeUpdate(sql);

		return savepoint;
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void oracleRollback(oracle.jdbc.OracleSavepoint savepoint) {
		// Refused in a global transaction (115) and while auto-commit is on (121).
		if(m_txn_mode == 2 || (logicalHandle && m_opc_oc.m_txn_mode == 2)) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(115, (Object) null);
		}

		if(auto_commit) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(121, (Object) null);
		}

		if((Object) m_svptStmt == null) {
			m_svptStmt = createStatement();
		}

		String savepointName; java.lang.StringBuffer sqlBuffer;

		// getSavepointName raises for an unnamed savepoint. The catch rebuilds the same
		// ORACLE_SVPT_ name oracleSetSavepoint used, so both kinds roll back by name.
		try {
			savepointName = savepoint.getSavepointName();
		}
		catch (java.sql.SQLException ) {
			sqlBuffer = new java.lang.StringBuffer("ORACLE_SVPT_");
			savepointName = sqlBuffer.append(savepoint.getSavepointId()).ToString();
		}

		if(!isSimpleIdentifier(savepointName)) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(68, (Object) null);
		}

		java.sql.Statement statement = m_svptStmt;

		sqlBuffer = new java.lang.StringBuffer("ROLLBACK TO ");

		statement.executeUpdate(sqlBuffer.append(savepointName).ToString());
	}

	/// <summary>
	/// Accepts letters, digits, underscore, dollar and hash, and lets null and empty strings pass.
	/// Char.IsLetterOrDigit is Unicode-aware, so accented letters also pass.
	/// </summary>
	private static bool isSimpleIdentifier(String name) {
		if(name == null) {
			return true;
		}

		for(int i = 0; i < name.Length; i++) {
			char ch = name[i];

			if(!Char.IsLetterOrDigit(ch) && ch != '_' && ch != '$' && ch != '#') {
				return false;
			}
		}

		return true;
	}


	/// <summary>
	/// Releasing a savepoint always raises error 23.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void oracleReleaseSavepoint(oracle.jdbc.OracleSavepoint savepoint) {
		oracle.jdbc.dbaccess.DBError.throwSqlException(23, (Object) null);
	}


	/// <summary>
	/// Changes the mode only if it currently equals fromMode, on the physical connection for a
	/// logical handle. For example, switchTxnMode(1, 0) ends a local transaction but leaves a
	/// global one (2) untouched.
	/// </summary>
	[JavaFlags(0)]
	public virtual void switchTxnMode(int fromMode, int toMode) {
		if(logicalHandle) {
			if(m_opc_oc.m_txn_mode == fromMode) {
				m_opc_oc.m_txn_mode = toMode;
			}
		}
		else {
    
			if(m_txn_mode == fromMode) {
				m_txn_mode = toMode;
			}
		}
	}

	/// <summary>
	/// Unconditional counterpart of switchTxnMode, also routed to the physical connection for
	/// logical handles.
	/// </summary>
	private void enterTxnMode(int mode) {
		if(logicalHandle) {
			m_opc_oc.m_txn_mode = mode;
		}
		else {
			m_txn_mode = mode;
		}
	}

	/// <summary>
	/// Same global-transaction test that commit, rollback and the savepoint methods perform inline,
	/// with the caller's error code.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	private void disallowGlobalTxnMode(int errorCode) {
		if(m_txn_mode == 2 || (logicalHandle && m_opc_oc.m_txn_mode == 2)) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(errorCode, (Object) null);
		}
	}


	/// <summary>
	/// Writes this object's own field, even on a logical handle whose checks read m_opc_oc.
	/// </summary>
	public virtual void setTxnMode(int mode) {m_txn_mode = mode;}



	public virtual int getTxnMode() {return m_txn_mode;}



	private void initClientDataSupport() {
		m_clientData = null;
	}


	/// <summary>
	/// Until setClientData has created the table, get and remove return null.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual Object getClientData(Object key) {
		if((Object) m_clientData == null) {
			return null;
		}

		return m_clientData.get(key);
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual Object setClientData(Object key, Object value) {
		if((Object) m_clientData == null) {
			m_clientData = new java.util.Hashtable();
		}

		// Returns the previous value for the key. As with any Hashtable, a null key or value is
		// rejected.
		return m_clientData.put(key, value);
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual Object removeClientData(Object key) {
		if((Object) m_clientData == null) {
			return null;
		}

		return m_clientData.remove(key);
	}
 

	/// <summary>
	/// The Blob, Clob and Bfile accessors share one LobDBAccessImpl, created by whichever is called
	/// first.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual oracle.sql.BlobDBAccess createBlobDBAccess() {
		if(lob_dbaccess == null) {
			lob_dbaccess = new oracle.sql.LobDBAccessImpl(this);
		}

		return lob_dbaccess;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual oracle.sql.ClobDBAccess createClobDBAccess() {
		if(lob_dbaccess == null) {
			lob_dbaccess = new oracle.sql.LobDBAccessImpl(this);
		}

		return lob_dbaccess;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual oracle.sql.BfileDBAccess createBfileDBAccess() {
		if(lob_dbaccess == null) {
			lob_dbaccess = new oracle.sql.LobDBAccessImpl(this);
		}

		return lob_dbaccess;
	}



	/// <summary>
	/// Calls the three charset getters. A failure such as a missing conversion only prints a stack
	/// trace.
	/// </summary>
	public virtual void printState() {
		try {
			int jdbcCsId = getJdbcCsId();

			int dbCsId = getDbCsId();

			int structAttrCsId = getStructAttrCsId();
		}
		catch (java.sql.SQLException sqlException) {
			((java.lang.Throwable) sqlException).printStackTrace();
		}
	}


	public virtual String getProtocolType() {
		return protocol;
	}


	public virtual String getURL() {
		return url;
	}


	/// <summary>
	/// Sets the size and turns both caching modes on. For example, setStmtCacheSize(5) creates an
	/// LRU cache of 5 on the first call and resizes it later.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[ObsoleteAttribute((string) null, false)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setStmtCacheSize(int size) {
		setStatementCacheSize(size);

		setImplicitCachingEnabled(true);

		setExplicitCachingEnabled(true);
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[ObsoleteAttribute((string) null, false)]
	public virtual void setStmtCacheSize(int size, bool clearMetaData) {
		setStatementCacheSize(size);

		setImplicitCachingEnabled(true);

		setExplicitCachingEnabled(true);

		m_stmtClearMetaData = clearMetaData;
	}


	/// <summary>
	/// Maps "no cache" (-1) to 0, and answers 0 when the size query raises.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[ObsoleteAttribute((string) null, false)]
	public virtual int getStmtCacheSize() {
		int size = 0;

		try {
			size = getStatementCacheSize();
		}
		catch (java.sql.SQLException ) {
		}

		if(size == -1) {
			size = 0;
		}

		return size;
	}

	/// <summary>
	/// Logical handles raise 96, because their cache belongs to the pooled connection. An existing
	/// cache is resized rather than replaced.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setStatementCacheSize(int size) {
		if(logicalHandle) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(96, (Object) null);
		}

		if(statementCache == null) {
			statementCache = new LRUStatementCache(size);
		}
		else
			statementCache.resize(size);
	}


	/// <summary>
	/// A logical handle asks its pooled connection. A physical one answers -1 when no cache exists.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual int getStatementCacheSize() {
		if(logicalHandle) {
			return m_opc.getStatementCacheSize();
		}

		if(statementCache == null) {
			return -1;
		}

		return statementCache.getCacheSize();
	}


	/// <summary>
	/// Creates a size-0 cache when none exists, which isStatementCacheInitialized still reports as
	/// not initialized until a size is set.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setImplicitCachingEnabled(bool enabled) {
		if(statementCache == null) {
			statementCache = new LRUStatementCache(0);
		}

		statementCache.setImplicitCachingEnabled(enabled);
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual bool getImplicitCachingEnabled() {
		if(statementCache == null) {
			return false;
		}

		return statementCache.getImplicitCachingEnabled();
	}


	/// <summary>
	/// Same lazy size-0 creation as the implicit switch.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setExplicitCachingEnabled(bool enabled) {
		if(statementCache == null) {
			statementCache = new LRUStatementCache(0);
		}

		statementCache.setExplicitCachingEnabled(enabled);
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual bool getExplicitCachingEnabled() {
		if(statementCache == null) {
			return false;
		}

		return statementCache.getExplicitCachingEnabled();
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void purgeImplicitCache() {
		if(statementCache != null) {
			statementCache.purgeImplicitCache();
		}
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void purgeExplicitCache() {
		if(statementCache != null) {
			statementCache.purgeExplicitCache();
		}
	}


	/// <summary>
	/// Explicit lookup that also checks the kind. A prepared statement (kind 1) or a miss is
	/// returned; a callable statement stored under the key raises 125. Without a cache the result
	/// is null.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.PreparedStatement getStatementWithKey(String key) {
		if(statementCache != null) {
			OracleStatement statement = statementCache.searchExplicitCache(key);

			if(statement == null || statement.statementType == 1) {
				return (java.sql.PreparedStatement) (Object) statement;
			}
			else {
				oracle.jdbc.dbaccess.DBError.throwSqlException(125, (Object) null);

				return null;
			}
		}
		else {
			return null;
		}
	}


	/// <summary>
	/// Callable counterpart: kind 2 or a miss is returned, anything else raises 125.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.CallableStatement getCallWithKey(String key) {
		if(statementCache != null) {
			OracleStatement statement = statementCache.searchExplicitCache(key);

			if(statement == null || statement.statementType == 2) {
				return (java.sql.CallableStatement) (Object) statement;
			}
			else {
				oracle.jdbc.dbaccess.DBError.throwSqlException(125, (Object) null);
				return null;
			}
		}
		else {
			return null;
		}
	}


	/// <summary>
	/// Needs only a cache object, even one of size 0; with no cache at all it raises 95.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void cacheImplicitStatement(oracle.jdbc.driver.OraclePreparedStatement statement, String sql, int statementType, int rsetType) {
		if(statementCache == null) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(95, (Object) null);
		}
		else {
			statementCache.addToImplicitCache(statement, sql, statementType, rsetType);
		}
	}


	/// <summary>
	/// Same rule as cacheImplicitStatement, storing the statement under the caller's key.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void cacheExplicitStatement(oracle.jdbc.driver.OraclePreparedStatement statement, String key) {
		if(statementCache == null) {
			oracle.jdbc.dbaccess.DBError.throwSqlException(95, (Object) null);
		}
		else {
			statementCache.addToExplicitCache(statement, key);
		}
	}


	/// <summary>
	/// A logical handle defers to its pooled connection. A physical one counts as initialized only
	/// with a cache of nonzero size.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual bool isStatementCacheInitialized() {
		if(logicalHandle) {
			return m_opc.isStatementCacheInitialized();
		}

		if(statementCache == null) {
			return false;
		}

		if(statementCache.getCacheSize() == 0) {
			return false;
		}

		return true;
	}


	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setDefaultAutoRefetch(bool autoRefetch) {
		m_defaultAutoRefetch = autoRefetch;
	}


	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual bool getDefaultAutoRefetch() {
		return m_defaultAutoRefetch;
	}


	/// <summary>
	/// Does nothing once cleanup has dropped the backend.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void registerTAFCallback(oracle.jdbc.driver.OracleOCIFailover callback, Object context) {
		if(db_access != null) {
			db_access.registerTAFCallback((java.sql.Connection) this, callback, context);
		}
	}


	/// <summary>
	/// A network failure returns null instead of raising. The version bytes are decoded through the
	/// conversion object.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual String getDatabaseProductVersion() {
		try {
			needLine();

			sbyte[]  version = db_access.getVersion();

			return conversion.CharBytesToString(version, version.Length);
		}
		catch (java.io.IOException ) {
		}

		return null;
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual bool getReportRemarks() {
		return report_remarks;
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual short getVersionNumber() {
		return db_access.getVersionNumber();
	}

	/// <summary>
	/// Holds one callback at a time; a later registration replaces the earlier one.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual void registerCloseCallback(oracle.jdbc.driver.OracleCloseCallback callback, Object privData) {
		m_occ = callback;

		m_privData = privData;
	}


	public virtual void setCreateStatementAsRefCursor(bool value) {
		db_access.setCreateStatementAsRefCursor(value);

	}


	public virtual bool getCreateStatementAsRefCursor() {
		return db_access.getCreateStatementAsRefCursor();
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual java.util.Dictionary getJavaObjectTypeMap() {
		return m_javaObjectMap;
	}


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public virtual void setJavaObjectTypeMap(java.util.Dictionary javaObjectMap) {
		m_javaObjectMap = javaObjectMap;
	}


	/// <summary>
	/// Clears on the server only when an identifier was set through this connection.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void clearClientIdentifier(String clientId) {
		if(m_clientIdSet) {
			db_access.clearClientIdentifier(this, clientId);
		}
	}


	/// <summary>
	/// The flag is set before the server call, so logicalClose tries to clear the identifier even
	/// if setting it failed.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void setClientIdentifier(String clientId) {
		m_clientIdSet = true;

		m_clientId = clientId;

		db_access.setClientIdentifier(this, clientId);
	}


	/// <summary>
	/// Obsolete members kept as no-ops or fixed answers.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[ObsoleteAttribute((string) null, false)]
	public virtual void assertComplete() {
	}


	[ObsoleteAttribute((string) null, false)]
	public virtual bool getSynchronousMode() {
		return true;
	}


	[ObsoleteAttribute((string) null, false)]
	public virtual void setSynchronousMode(bool synchronous) {
	}

	[ObsoleteAttribute((string) null, false)]
	public virtual void registerApiDescription(String apiName, short majorVersion, short minorVersion, String className) {
	}

	[ObsoleteAttribute((string) null, false)]
	public virtual Object openJoltConnection(String apiName, short majorVersion, short minorVersion) {
		return null;
	}


	public virtual String getSessionTimeZone() {
		return m_sessionTimeZone;
	}

	/// <summary>
	/// Copies the default zone and sets its raw offset to the named zone's offset minus 28800000
	/// milliseconds. For example, a zone at +3600000 gives -25200000 before the calendar is built.
	/// </summary>
	private void setDbTzCalendar(String timeZoneId) {
		long rawOffset = java.util.TimeZone.getTimeZone(timeZoneId).getRawOffset() - 28800000;

		java.util.TimeZone timeZone = java.util.TimeZone.getDefault();

		timeZone.setRawOffset((int) rawOffset);

		m_dbTzCalendar = new java.util.GregorianCalendar(timeZone);
	}

	public virtual java.util.Calendar getDbTzCalendar() {
		return m_dbTzCalendar;
	}

	public virtual void setAccumulateBatchResult(bool accumulate) {
		m_accumulateBatchResult = accumulate;
	}



	public virtual bool isAccumulateBatchResult() {
		return m_accumulateBatchResult;
	}



	public virtual void setJ2EE13Compliant(bool compliant) {
		m_j2ee13Compliant = compliant;
	}



	public virtual bool getJ2EE13Compliant() {
		return m_j2ee13Compliant;
	}


	[JavaThrownExceptions("1;java/lang/ClassNotFoundException;")]
	public virtual java.lang.Class classForNameAndSchema(String name, String schemaName) {
		return db_access.classForNameAndSchema(name, schemaName);
	}

	/// <summary>
	/// Class loading goes through the backend; addClassMapEntry relies on it for the XMLTYPE
	/// factory.
	/// </summary>
	[JavaThrownExceptions("1;java/lang/ClassNotFoundException;")]
	public virtual java.lang.Class safelyGetClassForName(String className) {
		return db_access.safelyGetClassForName(className);
	}


	/// <summary>
	/// Follows unwrap until it returns null and gives back the last connection reached. For
	/// example, a wrapper whose unwrap yields this class, whose unwrap is null, returns that inner
	/// connection; a null argument returns null.
	/// </summary>
	public static OracleConnection unwrapCompletely(oracle.jdbc.OracleConnection connection) {
		oracle.jdbc.OracleConnection current = connection;

		oracle.jdbc.OracleConnection next = current;

		while(true) {
			if(next == null) {
				return (OracleConnection) (Object) current;
			}

			current = next;
			next = current.unwrap();
		}
	}



	public virtual void setWrapper(oracle.jdbc.OracleConnection wrapperConnection) {
		wrapper = wrapperConnection;

	}


	/// <summary>
	/// This class ends every unwrap chain.
	/// </summary>
	public virtual oracle.jdbc.OracleConnection unwrap() {
		return null;
	}


	public virtual oracle.jdbc.OracleConnection getWrapper() {
		if(wrapper != null) {
			return wrapper;
		}
		else {
			return this;
		}
	}


	/// <summary>
	/// A null connection gives null; anything else is unwrapped all the way down.
	/// </summary>
	public static oracle.jdbc.@internal.OracleConnection physicalConnectionWithin(java.sql.Connection connection) {
		OracleConnection physical = null;

		if((Object) connection != (Object) null) {
			physical = unwrapCompletely((oracle.jdbc.OracleConnection) (Object) connection);
		}

		return physical;
	}



	/// <summary>
	/// Only sets the closed flag: no logoff, statement closing or callbacks, unlike close.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void internalClose(oracle.jdbc.dbaccess.DBAccess access) {
		closed = true;
	}


	/// <summary>
	/// Resolves both sides to their physical connections first. With "oci8" on this side only the
	/// same physical connection shares; "kprb" on either side always shares; otherwise sharing
	/// needs the same connection or an equal URL.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual bool isDescriptorSharable(oracle.jdbc.@internal.OracleConnection other) {
		OracleConnection thisPhysical = !logicalHandle ? this : m_opc_oc;

		OracleConnection otherPhysical = !((OracleConnection) (Object) other).logicalHandle ? (OracleConnection) (Object) other : ((OracleConnection) (Object) other).m_opc_oc;

		if((Object) thisPhysical.protocol != null && StringImpl.equals(thisPhysical.protocol, (Object) "oci8")) {
			if((Object) thisPhysical != (Object) otherPhysical) {
				return false;
			}

			return true;
		}

		if((Object) thisPhysical.protocol != null && StringImpl.equals(thisPhysical.protocol, (Object) "kprb") || (Object) otherPhysical.protocol != null && StringImpl.equals(otherPhysical.protocol, (Object) "kprb")) {
			return true;
		}

		if((Object) thisPhysical != (Object) otherPhysical && !StringImpl.equals(thisPhysical.url, (Object) otherPhysical.url)) {
			return false;
		}

		return true;
	}

 
	/// <summary>
	/// Snapshots this connection's settings into the pooled connection, including the password and
	/// the object type map. The key strings are written exactly as given, so renaming one changes
	/// what the pooled connection receives.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void getPropertyForPooledConnection(oracle.jdbc.pool.OraclePooledConnection pooledConnection) {
		java.util.Hashtable properties = new java.util.Hashtable();

		properties.put((Object) "obj_type_map", (Object) m_javaObjectMap);

		java.util.Properties connectionProps = new java.util.Properties();

		((java.util.Hashtable) connectionProps).put("user", user);

		((java.util.Hashtable) connectionProps).put("password", password);

		((java.util.Hashtable) connectionProps).put("connection_url", url);

		((java.util.Hashtable) connectionProps).put("connect_auto_commit", StringImpl.valueOf(auto_commit));

		((java.util.Hashtable) connectionProps).put("trans_isolation", StringImpl.valueOf(trans_level));

		// Cache entries are added only when a cache exists. On a logical handle the size comes
		// from the pooled connection.
		if(getStatementCacheSize() != -1) {
			((java.util.Hashtable) connectionProps).put("stmt_cache_size", StringImpl.valueOf(getStatementCacheSize()));

			((java.util.Hashtable) connectionProps).put("implicit_cache_enabled", StringImpl.valueOf(getImplicitCachingEnabled()));

			((java.util.Hashtable) connectionProps).put("explict_cache_enabled", StringImpl.valueOf(getExplicitCachingEnabled()));
		}

		((java.util.Hashtable) connectionProps).put("defaultExecuteBatch", StringImpl.valueOf(default_batch));

		((java.util.Hashtable) connectionProps).put("prefetch", StringImpl.valueOf(default_row_prefetch));

		((java.util.Hashtable) connectionProps).put("remarks", StringImpl.valueOf(report_remarks));

		((java.util.Hashtable) connectionProps).put("AccumulateBatchResult", StringImpl.valueOf(m_accumulateBatchResult));

		((java.util.Hashtable) connectionProps).put("processEscapes", StringImpl.valueOf(m_process_escapes));

		((java.util.Hashtable) connectionProps).put("restrictGetTables", StringImpl.valueOf(restrict_getTables));

		((java.util.Hashtable) connectionProps).put("synonyms", StringImpl.valueOf(include_synonyms));

		((java.util.Hashtable) connectionProps).put("fixedString", StringImpl.valueOf(defaultFixedString));

		properties.put((Object) "connection_properties", (Object) connectionProps);

		pooledConnection.setProperties(properties);
	}
    
	/// <summary>
	/// Uses the Java-style toString from ObjectImpl.
	/// </summary>
	[JavaFlags(4227072)]
	public override string ToString() {
		return ObjectImpl.jloToString(this);
	}

	/// <summary>
	/// Calls ObjectImpl.clone first and discards its result, then returns the shallow copy from the
	/// base MemberwiseClone.
	/// </summary>
	[JavaFlags(4227076)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}

}
