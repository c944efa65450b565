/*
 * Runs a database connection and its statements through a native client layer, which every method
 * from make_c_state to the end of the class stands in for. In this class each of those methods
 * throws UnsatisfiedLinkError. Public methods turn strings and driver objects into byte arrays and
 * lengths, call one of these methods, and pass its int status to check_error. check_error returns
 * counts that are zero or more unchanged and turns negative codes into a SQLException or a
 * warning. logon has to run first, because it builds the conversion that check_error and the
 * name-decoding helpers use. executeFetch and fetch record the define arrays of the last call in
 * curr_out_values and curr_out_types, and read walks the start_index/end_index window over them to
 * stream one column at a time.
 */
using java.lang;
namespace oracle.jdbc.oci8
{
	using oracle.jdbc.dbaccess;
	using oracle.jdbc.oracore;
	using java.sql;
	using java.util;
	using oracle.jdbc.driver;
	using oracle.sql;
	
	/// <summary>
	/// Database access for one connection. Most public members are synchronized on the instance, so
	/// threads using the same object take turns on its fields and on the statement state passed to
	/// the native calls. cancel and a few LOB helpers are not synchronized.
	/// </summary>
	public class OCIDBAccess : oracle.jdbc.dbaccess.DBAccess
	{
		/// <summary>
		/// Set to true by logon. logoff reads it to choose free_c_state(true) plus release of the
		/// shared environment, or free_c_state(false) with the environment left alone.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public bool new_connection;
		/// <summary>
		/// Created once in the constructor and reused: getDBAccessProperties overwrites the same
		/// four keys on each call and returns this same object.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.Properties dbinfo;
		/// <summary>
		/// Built at the end of logon. check_error, enterColumnName, initObjectFields,
		/// initRefFields, setObjectFields, getForm and getOracleTypeADT all dereference it, so they
		/// need a completed logon.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public oracle.jdbc.dbaccess.DBConversion conversion;
		/// <summary>
		/// Define values of the latest executeFetch or fetch that had defines. read looks up the
		/// column at end_index here, and read sets it back to null once every column has been
		/// copied.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public oracle.jdbc.dbaccess.DBData[] curr_out_values;
		/// <summary>
		/// Define types matching curr_out_values index for index. A null entry marks a slot that
		/// the copy-back loops skip.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public oracle.jdbc.dbaccess.DBType[] curr_out_types;
		/// <summary>
		/// First define index that the next copy-back pass looks at. read moves it past a stream
		/// column once that column has been fully read.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public int start_index;
		/// <summary>
		/// Where the last copy-back pass stopped: either at a stream column that is still waiting
		/// to be read, or at the array length once every column is done.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public int end_index;
		/// <summary>
		/// Client character set taken from get_char_set(false) in logon. The int is narrowed to
		/// short, so a value above 32767 would wrap to a negative number.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public short char_set;
		/// <summary>
		/// Database character set read in logon and passed as the first argument when DBConversion
		/// is built.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public short db_char_set;
		/// <summary>
		/// National character set of the database. clobRead and clobWrite pass it only when the
		/// locator is an NCLOB; otherwise they pass 0.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public short db_nchar_set;
		/// <summary>
		/// Passed to each OCIDBType created by createDBType and to each OCIDBDataSet created by
		/// createDBDataSet.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public short version_num;
		/// <summary>
		/// Zero means the pointer size has not been asked for yet. getPointerSize fills it on first
		/// use and returns the cached value afterwards.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public short m_pointerSize;
		/// <summary>
		/// Zero means the ratio has not been computed. If the native call itself returns 0, the
		/// value is fetched again on every call to getC2SNlsRatio.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public int m_c2s_nls_ratio;
		/// <summary>
		/// Same zero-means-unknown cache for getS2CNlsRatio, and it is also computed from char_set.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public int m_s2c_nls_ratio;
		/// <summary>
		/// Set to true as soon as logon takes the environment handle. logoff frees that environment
		/// once and clears the flag, so a second logoff on a new connection does not release it
		/// again.
		/// </summary>
		public bool shared_env;
		/// <summary>
		/// Logon mode sent to do_open. logon resets it on every call and then picks default, sysdba
		/// or sysoper.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public int logon_mode;
		/// <summary>
		/// Environment handle taken from OCIEnv.getEnv(this) during logon and passed as the first
		/// argument of do_open.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public long OCIEnvHandle;
		/// <summary>
		/// Zeroed by the constructor.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public long c_state;
		/// <summary>
		/// Failover callback saved by registerTAFCallback. When it is null, callTAFCallbackMethod
		/// returns 0 without calling anything.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public oracle.jdbc.oci8.OracleOCIFailover m_appCbk;
		/// <summary>
		/// Opaque object saved by registerTAFCallback and passed back unchanged as the second
		/// argument of each callback call.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public object m_cbkObj;
		/// <summary>
		/// Connection saved by registerTAFCallback and handed to the callback as its first
		/// argument.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.sql.Connection m_conn;
		/// <summary>
		/// Connection saved by registerConnection. check_error calls its internalClose for a fixed
		/// set of vendor error codes, and skips this when nothing has been registered.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public oracle.jdbc.driver.OracleConnection m_connection;

		// Value lost; no caller determines it.
		private static bool loaded_library;
		/// <summary>
		/// Logon modes passed to do_open. Of these, logon only ever chooses DEFAULT, SYSDBA and
		/// SYSOPER, depending on the internal_logon property.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int EOJ_LOGON_MODE_DEFAULT = 0;
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int EOJ_LOGON_MODE_SYSDBA = 2;
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int EOJ_LOGON_MODE_SYSOPER = 4;
		/// <summary>
		/// Pool-related logon modes 5 to 8. None of the methods in this class assigns them to
		/// logon_mode.
		/// </summary>
		public const int EOJ_LOGON_MODE_CONNECTION_POOL = 5;
		public const int EOJ_LOGON_MODE_CONNPOOL_CONNECTION = 6;
		public const int EOJ_LOGON_MODE_CONNPOOL_PROXY_CONNECTION = 7;
		public const int EOJ_LOGON_MODE_CONNPOOL_ALIASED_CONNECTION = 8;
		/// <summary>
		/// Status codes returned by the native calls. check_error treats any value below
		/// EOJ_SUCCESS as a failure and any value of zero or more as a result to pass through.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int EOJ_SUCCESS = 0;
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int EOJ_ERROR = -1;
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int EOJ_CLOSED_CONNECTION = -8;
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int EOJ_CLOSED_STATEMENT = -9;
		/// <summary>
		/// check_error turns this code into a warning added to the chain instead of an exception,
		/// and then returns EOJ_SUCCESS.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int EOJ_WARN_SUCCESS_WITH_INFO = -93;
		
		/// <summary>
		/// Creates the object without connecting. Handles start at 0, no shared environment is
		/// held, and dbinfo is empty until logon and getDBAccessProperties fill things in.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public OCIDBAccess() : base()
		{
			c_state = 0;
			m_pointerSize = 0;
			dbinfo = new java.util.Properties();
			OCIEnvHandle = 0;
			shared_env = false;
		}
		
		/// <summary>
		/// Logs on through the native client library: takes the shared environment, builds this
		/// connection's native state, opens the session for user, password and database (with the
		/// new password of OCINewPassword when one is given) in the logon mode of internal_logon,
		/// and reads the client, database and national character sets for the conversion. The
		/// native library is not part of this build, so its first call fails with
		/// UnsatisfiedLinkError.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override oracle.jdbc.dbaccess.DBConversion logon(string user, string password, string database, java.util.Properties info)
		{
			// Reset on every call so that a mode chosen by an earlier logon on this object does
			// not carry over.
			logon_mode = EOJ_LOGON_MODE_DEFAULT;
			// A null info is allowed. Both property reads then give null and the default mode
			// stays.
			string internalLogon = info == null ? null : info.getProperty("internal_logon");
			// The comparison ignores case, so "SYSDBA" or "SysDba" selects mode 2. Any other text,
			// including an empty string, leaves the default mode.
			if (internalLogon != null && com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(internalLogon, "sysdba"))
				logon_mode = EOJ_LOGON_MODE_SYSDBA;
			else if (internalLogon != null && com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(internalLogon, "sysoper"))
				logon_mode = EOJ_LOGON_MODE_SYSOPER;
			// The environment is taken before make_c_state runs. shared_env is set right away, so
			// logoff still releases the environment even if a later step here throws.
			OCIEnvHandle = oracle.jdbc.oci8.OCIEnv.getEnv(this).getEnvHandle();
			shared_env = true;
			new_connection = true;
			// Native connection state is created before do_open. A failing status is thrown here,
			// and the session is then never opened.
			check_error(make_c_state(true, false), null);
			// Null user, password and database become empty strings, so getBytes and .Length never
			// see null. Each array travels with its own length.
			sbyte[] userBytes = com.ms.vjsharp.lang.StringImpl.getBytes(user == null ? "" : user);
			sbyte[] passwordBytes = com.ms.vjsharp.lang.StringImpl.getBytes(password == null ? "" : password);
			sbyte[] databaseBytes = com.ms.vjsharp.lang.StringImpl.getBytes(database == null ? "" : database);
			// Optional new password taken from info under the NEW_PASSWORD key. When it is absent,
			// an empty array of length 0 is sent.
			string newPassword = info == null ? null : info.getProperty(oracle.jdbc.oci.OracleOCIConnection.NEW_PASSWORD);
			sbyte[] newPasswordBytes = com.ms.vjsharp.lang.StringImpl.getBytes(newPassword == null ? "" : newPassword);
			// Opens the session in logon_mode. The last argument hands this object to the native
			// side.
			check_error(do_open(OCIEnvHandle, userBytes, userBytes.Length, passwordBytes, passwordBytes.Length, databaseBytes, databaseBytes.Length, newPasswordBytes, newPasswordBytes.Length, logon_mode, this), null);
			// Character sets are read only after do_open has succeeded. Each int result is
			// narrowed to short.
			char_set = (short)get_char_set(false);
			db_char_set = (short)get_db_char_set();
			db_nchar_set = (short)get_db_nchar_set();
			// The conversion takes database, client and national sets in that order. It is stored
			// in the field and also returned to the caller.
			conversion = new oracle.jdbc.dbaccess.DBConversion(db_char_set, char_set, db_nchar_set);
			return conversion;
		}

		/// <summary>
		/// Frees the native state that logon or another setup made. The argument to free_c_state
		/// tells the native side whether this object created the connection itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override void  logoff()
		{
			// For a connection made by logon, the connection state is freed first and the shared
			// environment afterwards. If free_c_state fails, check_error throws and the
			// environment is not released.
			if (new_connection)
			{
				check_error(free_c_state(true), null);
				if (shared_env)
				{
					oracle.jdbc.oci8.OCIEnv env = oracle.jdbc.oci8.OCIEnv.getEnv(this);
					env.freeEnvHandle();
					shared_env = false;
				}
			}
			else
			{
				check_error(free_c_state(false), null);
			}
		}
		
		/// <summary>
		/// Passes the connection on to the base class setNlsParamsClient to set up client NLS
		/// parameters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  initNls(oracle.jdbc.driver.OracleConnection connection)
		{
			((oracle.jdbc.dbaccess.DBAccess) this).setNlsParamsClient(connection);
		}
		
		/// <summary>
		/// One native commit. A null statement makes check_error describe any error without a
		/// statement.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override void  commit()
		{
			check_error(do_commit(), null);
		}
		
		/// <summary>
		/// One native rollback, with status handling the same as commit.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override void  rollback()
		{
			check_error(do_rollback(), null);
		}
		
		/// <summary>
		/// Passes the auto-commit flag straight to the native layer, and any negative status
		/// becomes a SQLException or a warning.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override void  setAutoCommit(bool autoCommit)
		{
			check_error(set_auto_commit(autoCommit), null);
		}
		
		/// <summary>
		/// Three steps in order: build the statement object, create its native state, open it. Each
		/// status is checked against the new statement, and a failure at the second step stops the
		/// third.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override oracle.jdbc.dbaccess.DBStatement open()
		{
			// The statement keeps a reference to this access object.
			oracle.jdbc.oci8.OCIDBStatement stmt = new oracle.jdbc.oci8.OCIDBStatement(this);
			check_error(make_statement_c_state(stmt), stmt);
			check_error(open_statement(stmt), stmt);
			return stmt;
		}
		
		/// <summary>
		/// Ends the current query of the statement but keeps the statement itself. The cast
		/// requires an OCIDBStatement.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override void  closeQuery(oracle.jdbc.dbaccess.DBStatement statement)
		{
			check_error(close_query((oracle.jdbc.oci8.OCIDBStatement) statement), (oracle.jdbc.oci8.OCIDBStatement) statement);
		}
		
		/// <summary>
		/// Clears both setup flags before closing, so any later executeFetch on the same object
		/// sets up native binds and defines from scratch.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  close(oracle.jdbc.dbaccess.DBStatement statement)
		{
			((oracle.jdbc.oci8.OCIDBStatement) statement).binds_initialized = false;
			((oracle.jdbc.oci8.OCIDBStatement) statement).defines_initialized = false;
			check_error(close_stmt((oracle.jdbc.oci8.OCIDBStatement) statement), (oracle.jdbc.oci8.OCIDBStatement) statement);
		}
		
		/// <summary>
		/// Returns the array length. A null array throws, because the code reads .Length directly.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual int getByteArrayLength(sbyte[] param0)
		{
			return param0.Length;
		}
		
		/// <summary>
		/// Builds one DBColumn per select-list column and fills each from the native describe data.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override oracle.jdbc.dbaccess.DBColumn[] describe(oracle.jdbc.dbaccess.DBStatement statement)
		{
			// The count is also a status. check_error throws for -1, but -93 only records a
			// warning and returns, so the size check below then throws NegativeArraySizeException.
			int num_cols = get_column_count((oracle.jdbc.oci8.OCIDBStatement) statement);
			check_error(num_cols, (oracle.jdbc.oci8.OCIDBStatement) statement);
			if (num_cols <= - 1)
				throw new java.lang.NegativeArraySizeException();
			oracle.jdbc.dbaccess.DBColumn[] columns = new oracle.jdbc.dbaccess.DBColumn[num_cols];
			((oracle.jdbc.oci8.OCIDBStatement) statement).defines_initialized = false;
			// Native column positions start at 1: i = 0 asks for column 1, and so on.
			for (int i = 0; i < columns.Length; i = i + 1)
			{
				columns[i] = new oracle.jdbc.dbaccess.DBColumn();
				// get_describe fills the column object and returns the column name as raw bytes in
				// the client character set.
				sbyte[] b = get_describe((oracle.jdbc.oci8.OCIDBStatement) statement, columns[i], i + 1);
				// A null name is reported as EOJ_ERROR, so check_error builds a SQLException from
				// the statement's native error.
				if (b != null)
				{
					enterColumnName(b, columns[i]);
				}
				else
				{
					check_error(oracle.jdbc.oci8.OCIDBAccess.EOJ_ERROR, (oracle.jdbc.oci8.OCIDBStatement) statement);
				}
			}
			return columns;
		}
		
		/// <summary>
		/// Decodes the whole byte array with the connection's conversion and stores the result as
		/// the column name.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual void  enterColumnName(sbyte[] param0, oracle.jdbc.dbaccess.DBColumn param1)
		{
			param1.name = conversion.CharBytesToString(param0, param0.Length);
		}
		
		/// <summary>
		/// Makes a new ADT type from the decoded type name only. No native type pointer is
		/// attached, so getTDOPtr returns whatever the ADT holds by default.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  initObjectFields(oracle.jdbc.dbaccess.DBColumn param0, sbyte[] param1)
		{
			string sname = conversion.CharBytesToString(param1, param1.Length);
			param0.otype = new OracleTypeADT(sname);
		}
		
		/// <summary>
		/// Like initObjectFields but for a DBType, and it also saves the native type pointer param2
		/// on the ADT. getTDOPtr later returns that pointer for this type.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  setObjectFields(oracle.jdbc.dbaccess.DBType param0, sbyte[] param1, long param2)
		{
			string sname = conversion.CharBytesToString(param1, param1.Length);
			param0.otype = new OracleTypeADT(sname);
			((oracle.jdbc.oracore.OracleTypeADT) param0.otype).setTDO_C_STATE(param2);
		}
		
		/// <summary>
		/// Same as initObjectFields, applied to a REF column: the decoded name becomes a new ADT
		/// type on the column.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  initRefFields(oracle.jdbc.dbaccess.DBColumn param0, sbyte[] param1)
		{
			string sname = conversion.CharBytesToString(param1, param1.Length);
			param0.otype = new OracleTypeADT(sname);
		}
		
		/// <summary>
		/// Returns 0 when there is no type or no object type. Otherwise it casts otype to
		/// OracleTypeADT, which throws if otype is some other kind, and returns its saved pointer.
		/// The result goes into set_up_bind_column and set_up_define_column.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual long getTDOPtr(oracle.jdbc.dbaccess.DBType param0)
		{
			if (param0 == null || param0.otype == null)
				return 0;
			return ((oracle.jdbc.oracore.OracleTypeADT) param0.otype).getTDO_C_STATE();
		}
		
		/// <summary>
		/// Does nothing when the CLOB type is null. Otherwise it asks the native layer for the form
		/// of use of the CLOB attribute, identified by the owning type's quoted name and by param2.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  getForm(oracle.jdbc.oracore.OracleTypeADT param0, oracle.jdbc.oracore.OracleTypeCLOB param1, int param2)
		{
			if (param1 != null)
			{
				SQLName sqlName = new SQLName(param0.getFullName(), (OracleConnection) param0.getConnection());
				// Builds a quoted two-part name, for example schema HR and name POINT give
				// "HR"."POINT". It is then encoded in the client character set.
				string s = ("\"" + sqlName.getSchema() + "\".\"" + sqlName.getSimpleName() + "\"");
				sbyte[] b = conversion.StringToCharBytes(s);
				check_error(getFormOfUse(param1, b, b.Length, param2), null);
			}
		}
		
		/// <summary>
		/// Copies native define buffers into the DBItems of curr_out_values, starting at
		/// start_index. param1 is the fetch status, for example a row count.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual void  copy_back_to_next_stream(oracle.jdbc.oci8.OCIDBStatement param0, int param1)
		{
			// Nothing to do when no defines have been recorded.
			if (curr_out_types == null)
				return ;
			// The walk starts again at the window start, and end_index is left at the place where
			// it stops.
			end_index = start_index;
			while (end_index < curr_out_types.Length)
			{
				// A null type marks an unused slot, which is skipped without copying.
				if (curr_out_types[end_index] == null)
				{
					end_index++;
					continue;
				}
				// With a positive status, rows 0 to param1-1 of each column are copied, and stream
				// columns do not stop the walk. For example, status 3 copies rows 0, 1 and 2 of
				// every column to the end.
				if (param1 > 0)
				{
					for (int j = 0; j < param1; j = j + 1)
					{
						oracle.jdbc.dbaccess.DBItem temp_item = curr_out_values[end_index].getItem(j);
						int cntr_value = 0;
						if (temp_item.byte_value != null)
						{
							// Passes the length of the item's existing byte buffer, or 0 when the
							// item has none.
							cntr_value = temp_item.byte_value.Length;
						}
						copy_value_from_defines(param0, end_index, j, temp_item, cntr_value);
					}
				}
				else
				{
					// With a status of 0 or less, only row 0 is copied.
					oracle.jdbc.dbaccess.DBItem temp_item = curr_out_values[end_index].getItem(0);
					int cntr_value = 0;
					if (temp_item.byte_value != null)
					{
						cntr_value = temp_item.byte_value.Length;
					}
					copy_value_from_defines(param0, end_index, 0, temp_item, cntr_value);
					// The walk stops at the first stream column, with end_index left on it for
					// read. For example, with types [A, null, S, B], S a stream and start 0: A is
					// copied, the null is skipped, S row 0 is copied and end_index stays 2.
					if (curr_out_types[end_index].is_stream)
						break;
				}
				end_index++;
			}
		}
		
		/// <summary>
		/// Walks the same window as copy_back_to_next_stream but copies only row 0 from the native
		/// bind buffers. executeFetch uses it for out values when kind is 1.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual void  copy_back_to_next_stream_from_binds(oracle.jdbc.oci8.OCIDBStatement param0)
		{
			// Nothing to do when no define slots were recorded for the last execution.
			if (curr_out_types == null)
				return ;
			end_index = start_index;
			while (end_index < curr_out_types.Length)
			{
				if (curr_out_types[end_index] == null)
				{
					end_index++;
					continue;
				}
				{
					oracle.jdbc.dbaccess.DBItem temp_item = curr_out_values[end_index].getItem(0);
					int cntr_value = 0;
					if (temp_item.byte_value != null)
					{
						cntr_value = temp_item.byte_value.Length;
					}
					// The last argument is true only for the final index of curr_out_types. For
					// example, with 4 slots only index 3 passes true.
					copy_value_from_binds(param0, end_index, 0, temp_item, cntr_value, (end_index == curr_out_types.Length - 1)?true:false);
					// As with the define walk, the pass stops on the first stream column and
					// leaves end_index there for read.
					if (curr_out_types[end_index].is_stream)
						break;
				}
				end_index++;
			}
		}
		
		/// <summary>
		/// Binds rows into native buffers, executes, and for kinds other than 1 also sets up
		/// defines and fetches the first batch. It returns the last native status.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override int executeFetch(oracle.jdbc.dbaccess.DBStatement statement, sbyte kind, oracle.jdbc.dbaccess.DBDataSet binds, int bindRows, oracle.jdbc.dbaccess.DBDataSet defines, int rowCount)
		{
			// Always true, so each comparison "!= OK_to_proceed" below is the same as testing that
			// the flag is false.
			const bool OK_to_proceed = true;
			int fetch_status = 0;
			int num_cols = 0;
			oracle.jdbc.dbaccess.DBType[] bind_types = null;
			oracle.jdbc.dbaccess.DBData[] bind_values = null;
			oracle.jdbc.dbaccess.DBType[] define_types = null;
			oracle.jdbc.dbaccess.DBData[] define_values = null;
			// Both data sets are cast to DBDataSetImpl to reach their type and value arrays, and a
			// null set just leaves the arrays null.
			if (binds != null)
			{
				bind_types = ((oracle.jdbc.dbaccess.DBDataSetImpl) binds).getDBTypes();
				bind_values = ((oracle.jdbc.dbaccess.DBDataSetImpl) binds).getDBData();
			}
			if (defines != null)
			{
				define_types = ((oracle.jdbc.dbaccess.DBDataSetImpl) defines).getDBTypes();
				define_values = ((oracle.jdbc.dbaccess.DBDataSetImpl) defines).getDBData();
			}
			int num_binds, num_defines;
			if (bind_types != null)
				num_binds = bind_types.Length;
			else
				num_binds = 0;
			// A new set of defines resets the streaming window to 0, so read and copy-back start
			// again from the first column.
			if (define_types != null)
			{
				curr_out_values = define_values;
				curr_out_types = define_types;
				start_index = 0;
				end_index = 0;
				num_defines = define_types.Length;
			}
			else
				num_defines = 0;
			// Number of slots to set up, the larger of the two counts. For example, 3 binds and 5
			// defines give 5.
			if (num_binds < num_defines)
				num_cols = num_defines;
			else
				num_cols = num_binds;
			// For kind 1, defines are bound as extra bind slots merged with binds by index. An
			// index with both a bind value and a define value is bound with flag 17. An index with
			// only a define value, or one beyond the binds, is bound with flag 16. An index with
			// only a bind value, or one beyond the defines, is bound with the bind type.
			if (kind == 1)
			{
				// The native bind arrays are sized once per parse for num_cols slots of bindRows
				// rows. Later executions skip this and only refresh the row values.
				if (((oracle.jdbc.oci8.OCIDBStatement) statement).binds_initialized != OK_to_proceed)
				{
					check_error(initialize_bind_columns((oracle.jdbc.oci8.OCIDBStatement) statement, num_cols, bindRows), null);
				}
				for (int i = 0; i < num_cols; i = i + 1)
				{
					// Index i is covered by both arrays, so the value arrays decide which of the
					// three binding forms is used.
					if ((i < num_binds) && (i < num_defines))
					{
						// Reached when a bind value is present. When there is no define value,
						// this is bound as a plain bind, and for kind 1 the flag works out to 1.
						if (bind_values[i] != null)
						{
							if (define_values[i] == null)
							{
								// The column shape is sent only on the first execution after a
								// parse. set_up_bind_rows below runs on every execution to refresh
								// the values.
								if (((oracle.jdbc.oci8.OCIDBStatement) statement).binds_initialized != OK_to_proceed)
								{
									check_error(set_up_bind_column((oracle.jdbc.oci8.OCIDBStatement) statement, i, bind_types[i], bindRows, (sbyte) (kind == 1?1:0), kind, getTDOPtr(bind_types[i])), (oracle.jdbc.oci8.OCIDBStatement) statement);
								}
								// Each of the bindRows rows is sent with its byte length. A null
								// item is sent with length 0.
								for (int j = 0; j < bindRows; j = j + 1)
								{
									oracle.jdbc.dbaccess.DBItem temp_item = bind_values[i].getItem(j);
									int cntr_value = 0;
									if (temp_item != null)
										cntr_value = temp_item.getBytesLength();
									check_error(set_up_bind_rows((oracle.jdbc.oci8.OCIDBStatement) statement, i, j, temp_item, cntr_value), (oracle.jdbc.oci8.OCIDBStatement) statement);
								}
							}
							else
							{
								// When the types match, the larger max_length wins. For example, a
								// bind of 10 and a define of 40 use the define type with 40, so
								// the buffer can hold the longer returned value.
								oracle.jdbc.dbaccess.DBType maxlen_type = bind_types[i];
								if ((bind_types[i].type == define_types[i].type) && (bind_types[i].max_length < define_types[i].max_length))
									maxlen_type = define_types[i];
								if (((oracle.jdbc.oci8.OCIDBStatement) statement).binds_initialized != OK_to_proceed)
								{
									check_error(set_up_bind_column((oracle.jdbc.oci8.OCIDBStatement) statement, i, maxlen_type, bindRows, (sbyte) 17, kind, getTDOPtr(maxlen_type)), (oracle.jdbc.oci8.OCIDBStatement) statement);
								}
								for (int j = 0; j < bindRows; j = j + 1)
								{
									oracle.jdbc.dbaccess.DBItem temp_item = bind_values[i].getItem(j);
									int cntr_value = 0;
									if (temp_item != null)
										cntr_value = temp_item.getBytesLength();
									// For type 998, the define item at the same row is reset with
									// setPlsqlIndexTableItemFields before the row is bound. The
									// cast works because createDBItem makes an OCIDBItem for that
									// type.
									if (bind_types[i].type == 998)
									{
										((oracle.jdbc.oci8.OCIDBItem) define_values[i].getItem(j)).setPlsqlIndexTableItemFields(null, 0, ((oracle.jdbc.oci8.OCIDBType) define_types[i]));
									}
									check_error(set_up_bind_rows((oracle.jdbc.oci8.OCIDBStatement) statement, i, j, temp_item, cntr_value), (oracle.jdbc.oci8.OCIDBStatement) statement);
								}
							}
						}
						else
						{
							// When both the bind value and the define value at this index are
							// null, the method returns 0 at once. Nothing is executed, and
							// binds_initialized stays as it was.
							if (define_values[i] == null)
								return 0;
							// Reached when only the define value is present. It is bound with flag
							// 16, using the define type and the define items as the row values.
							if (((oracle.jdbc.oci8.OCIDBStatement) statement).binds_initialized != OK_to_proceed)
							{
								check_error(set_up_bind_column((oracle.jdbc.oci8.OCIDBStatement) statement, i, define_types[i], bindRows, (sbyte) 16, kind, getTDOPtr(define_types[i])), (oracle.jdbc.oci8.OCIDBStatement) statement);
							}
							for (int j = 0; j < bindRows; j = j + 1)
							{
								oracle.jdbc.dbaccess.DBItem temp_item = define_values[i].getItem(j);
								int cntr_value = 0;
								if (temp_item != null)
									cntr_value = temp_item.getBytesLength();
								if (define_types[i].type == 998)
								{
									((oracle.jdbc.oci8.OCIDBItem) temp_item).setPlsqlIndexTableItemFields(null, 0, ((oracle.jdbc.oci8.OCIDBType) define_types[i]));
								}
								check_error(set_up_bind_rows((oracle.jdbc.oci8.OCIDBStatement) statement, i, j, temp_item, cntr_value), (oracle.jdbc.oci8.OCIDBStatement) statement);
							}
						}
					}
					else if ((i >= num_binds) && (i < num_defines))
					{
						// Indexes beyond the last bind take only define data, bound with flag 16
						// as in the branch above.
						if (((oracle.jdbc.oci8.OCIDBStatement) statement).binds_initialized != OK_to_proceed)
						{
							check_error(set_up_bind_column((oracle.jdbc.oci8.OCIDBStatement) statement, i, define_types[i], bindRows, (sbyte) 16, kind, getTDOPtr(define_types[i])), (oracle.jdbc.oci8.OCIDBStatement) statement);
						}
						for (int j = 0; j < bindRows; j = j + 1)
						{
							int cntr_value = 0;
							oracle.jdbc.dbaccess.DBItem temp_item = define_values[i].getItem(j);
							if (temp_item != null)
								cntr_value = temp_item.getBytesLength();
							if (define_types[i].type == 998)
							{
								((oracle.jdbc.oci8.OCIDBItem) temp_item).setPlsqlIndexTableItemFields(null, 0, ((oracle.jdbc.oci8.OCIDBType) define_types[i]));
							}
							check_error(set_up_bind_rows((oracle.jdbc.oci8.OCIDBStatement) statement, i, j, temp_item, cntr_value), (oracle.jdbc.oci8.OCIDBStatement) statement);
						}
					}
					else if ((i >= num_defines) && (i < num_binds))
					{
						// Indexes beyond the last define take only bind data, in the same way as a
						// bind with no define value.
						if (((oracle.jdbc.oci8.OCIDBStatement) statement).binds_initialized != OK_to_proceed)
						{
							check_error(set_up_bind_column((oracle.jdbc.oci8.OCIDBStatement) statement, i, bind_types[i], bindRows, (sbyte) (kind == 1?1:0), kind, getTDOPtr(bind_types[i])), (oracle.jdbc.oci8.OCIDBStatement) statement);
						}
						for (int j = 0; j < bindRows; j = j + 1)
						{
							oracle.jdbc.dbaccess.DBItem temp_item = bind_values[i].getItem(j);
							int cntr_value = 0;
							if (temp_item != null)
								cntr_value = temp_item.getBytesLength();
							check_error(set_up_bind_rows((oracle.jdbc.oci8.OCIDBStatement) statement, i, j, temp_item, cntr_value), (oracle.jdbc.oci8.OCIDBStatement) statement);
						}
					}
				}
			}
			else if (num_binds != 0)
			{
				if (((oracle.jdbc.oci8.OCIDBStatement) statement).binds_initialized != OK_to_proceed)
				{
					// The bind buffers are sized to the bind array length and not to num_cols.
					check_error(initialize_bind_columns((oracle.jdbc.oci8.OCIDBStatement) statement, bind_types.Length, bindRows), null);
				}
				for (int i = 0; i < bind_types.Length; i = i + 1)
				{
					if (bind_types[i] != null)
					{
						if (((oracle.jdbc.oci8.OCIDBStatement) statement).binds_initialized != OK_to_proceed)
						{
							check_error(set_up_bind_column((oracle.jdbc.oci8.OCIDBStatement) statement, i, bind_types[i], bindRows, (sbyte) 1, kind, getTDOPtr(bind_types[i])), (oracle.jdbc.oci8.OCIDBStatement) statement);
						}
						for (int j = 0; j < bindRows; j = j + 1)
						{
							oracle.jdbc.dbaccess.DBItem temp_item = bind_values[i].getItem(j);
							int cntr_value = 0;
							if (temp_item != null)
								cntr_value = temp_item.getBytesLength();
							check_error(set_up_bind_rows((oracle.jdbc.oci8.OCIDBStatement) statement, i, j, temp_item, cntr_value), (oracle.jdbc.oci8.OCIDBStatement) statement);
						}
					}
				}
			}
			((oracle.jdbc.oci8.OCIDBStatement) statement).binds_initialized = true;
			// For kinds other than 1, the define buffers are rebuilt when they were never set up
			// or when the requested row count changed. For example, a prefetch of 10 followed by
			// rowCount 20 rebuilds them for 20 rows.
			if ((kind != 1) && (define_values != null))
			{
				// num_binds is reused here to hold the define count, which is only checked for
				// zero.
				if (define_values != null)
					num_binds = define_values.Length;
				else
					num_binds = 0;
				if (num_binds != 0)
				{
					if ((((oracle.jdbc.oci8.OCIDBStatement) statement).defines_initialized != OK_to_proceed) || (((oracle.jdbc.oci8.OCIDBStatement) statement).row_prefetch != rowCount))
					{
						check_error(initialize_define_columns((oracle.jdbc.oci8.OCIDBStatement) statement, define_types.Length, rowCount), null);
						for (int i = 0; i < define_types.Length; i = i + 1)
						{
							if (define_types[i] != null)
								check_error(set_up_define_column((oracle.jdbc.oci8.OCIDBStatement) statement, i, define_types[i], rowCount, getTDOPtr(define_types[i])), (oracle.jdbc.oci8.OCIDBStatement) statement);
						}
						((oracle.jdbc.oci8.OCIDBStatement) statement).defines_initialized = true;
					}
				}
			}
			// The execute status is read before the row count. rows_processed is recorded before
			// check_error, so it is already set when check_error throws.
			fetch_status = do_execute((oracle.jdbc.oci8.OCIDBStatement) statement, rowCount);
			int rows = get_number_of_rows_processed((oracle.jdbc.oci8.OCIDBStatement) statement);
			// A negative row count from the native layer is stored as 0.
			if (rows < 0)
				statement.rows_processed = 0;
			else
				statement.rows_processed = rows;
			check_error(fetch_status, (oracle.jdbc.oci8.OCIDBStatement) statement);
			// For kinds other than 1 with defines, the first batch of rowCount rows is fetched
			// right away. row_prefetch is saved so a later fetch can tell whether the buffers
			// still fit.
			if ((kind != 1) && (num_defines > 0))
			{
				((oracle.jdbc.oci8.OCIDBStatement) statement).row_prefetch = rowCount;
				fetch_status = do_fetch((oracle.jdbc.oci8.OCIDBStatement) statement, rowCount, 0);
				// A status of -2 is let through without an error check. Any other negative status
				// goes to check_error.
				if ((fetch_status != -2) && (fetch_status < 0))
				{
					check_error(fetch_status, (oracle.jdbc.oci8.OCIDBStatement) statement);
				}
			}
			// Kind 0 copies fetched define values using the fetch status, and kind 1 copies out
			// values from the bind buffers. For any other kind nothing is copied back.
			if (define_values != null)
			{
				if (kind == 0)
				{
					copy_back_to_next_stream((oracle.jdbc.oci8.OCIDBStatement) statement, fetch_status);
				}
				else if (kind == 1)
				{
					copy_back_to_next_stream_from_binds((oracle.jdbc.oci8.OCIDBStatement) statement);
				}
			}
			// Temporary native allocations are freed after a kind other than 1, except when the
			// status is -2.
			if ((fetch_status != -2) && (kind != 1))
				free_temp_alloc();

			// Returns the fetch status when a fetch ran, and otherwise the execute status.
			return fetch_status;
		}

		/// <summary>
		/// Hands the SQL bytes to the statement's native state, parses them, and then runs
		/// executeFetch with both setup flags cleared.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override int parseExecuteFetch(oracle.jdbc.dbaccess.DBStatement statement, sbyte kind, sbyte[] sql, oracle.jdbc.dbaccess.DBDataSet binds, int bindRows, oracle.jdbc.dbaccess.DBDataSet defines, int rowCount)
		{
			check_error(create_stmt_c_copy((oracle.jdbc.oci8.OCIDBStatement) statement, sql), (oracle.jdbc.oci8.OCIDBStatement) statement);
			// A parse is always followed by full bind and define setup, because column shapes from
			// the previous SQL text may not match the new one.
			check_error(do_parse((oracle.jdbc.oci8.OCIDBStatement) statement, sql), (oracle.jdbc.oci8.OCIDBStatement) statement);
			((oracle.jdbc.oci8.OCIDBStatement) statement).defines_initialized = false;
			((oracle.jdbc.oci8.OCIDBStatement) statement).binds_initialized = false;
			int status = executeFetch(statement, kind, binds, bindRows, defines, rowCount);
			return status;
		}
		
		/// <summary>
		/// Fetches the next batch into dataSet, using the same define setup rules as executeFetch.
		/// With no define types, nothing is fetched and the status stays 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override int fetch(oracle.jdbc.dbaccess.DBStatement statement, oracle.jdbc.dbaccess.DBDataSet dataSet, int rowCount)
		{
			const bool OK_to_proceed = true;
			int num_cols = 0;
			int fetch_status = 0;
			oracle.jdbc.dbaccess.DBType[] define_types = null;
			oracle.jdbc.dbaccess.DBData[] define_values = null;
			if (dataSet != null)
			{
				define_types = ((oracle.jdbc.dbaccess.DBDataSetImpl) dataSet).getDBTypes();
				define_values = ((oracle.jdbc.dbaccess.DBDataSetImpl) dataSet).getDBData();
			}
			if (define_types != null)
				num_cols = define_types.Length;
			else
				num_cols = 0;
			// Recording the defines resets the streaming window, so read starts again at the first
			// column of this batch.
			if (num_cols != 0)
			{
				curr_out_values = define_values;
				curr_out_types = define_types;
				start_index = 0;
				end_index = 0;
				// The define buffers are rebuilt when the statement has none ready or when
				// rowCount differs from the last prefetch, for example after moving from 10 to 25
				// rows.
				if ((((oracle.jdbc.oci8.OCIDBStatement) statement).defines_initialized != OK_to_proceed) || (((oracle.jdbc.oci8.OCIDBStatement) statement).row_prefetch != rowCount))
				{
					check_error(initialize_define_columns((oracle.jdbc.oci8.OCIDBStatement) statement, define_types.Length, rowCount), null);
					for (int i = 0; i < define_types.Length; i = i + 1)
					{
						if (define_types[i] != null)
							check_error(set_up_define_column((oracle.jdbc.oci8.OCIDBStatement) statement, i, define_types[i], rowCount, getTDOPtr(define_types[i])), (oracle.jdbc.oci8.OCIDBStatement) statement);
					}
					((oracle.jdbc.oci8.OCIDBStatement) statement).defines_initialized = true;
				}
				((oracle.jdbc.oci8.OCIDBStatement) statement).row_prefetch = rowCount;
				fetch_status = do_fetch((oracle.jdbc.oci8.OCIDBStatement) statement, rowCount, 0);
				// A status of -2 skips both the error check and nothing else. Any other status of
				// zero or more leads to copying the batch out, using the status as the row count.
				if ((fetch_status != -2) && (fetch_status < 0))
				{
					check_error(fetch_status, (oracle.jdbc.oci8.OCIDBStatement) statement);
				}
				else
				{
					copy_back_to_next_stream((oracle.jdbc.oci8.OCIDBStatement) statement, fetch_status);
				}
			}
			// Temporary allocations are freed when the status is not -2 and below rowCount. For
			// example, 4 rows out of 10 frees them, while a full batch of 10 keeps them. A call
			// with no defines and a positive rowCount also frees them, because its status is 0.
			if ((fetch_status != -2) && (fetch_status < rowCount))
				free_temp_alloc();

			return fetch_status;
		}
		
		/// <summary>
		/// This overload returns 0 and does not use its arguments.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override int fetch(oracle.jdbc.dbaccess.DBStatement statement, oracle.jdbc.dbaccess.DBDataSet dataSet, int row, int column)
		{
			return 0;
		}
		
		/// <summary>
		/// Raises DBError 89 through throwSqlException. The EOJ_ERROR return is reached only if
		/// that call comes back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override int read(oracle.jdbc.dbaccess.DBStatement statement, sbyte[] buffer, int length)
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(89, null);
			return oracle.jdbc.oci8.OCIDBAccess.EOJ_ERROR;
		}
		
		/// <summary>
		/// Reads the next piece of the stream column at end_index into param1. It returns -1 when
		/// that column is finished and otherwise passes the native status back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override int read(oracle.jdbc.dbaccess.DBStatement param0, sbyte[] param1, int param2, int param3)
		{
			int length_to_read = param2;
			int cntr = 0;
			// The request is capped at the current column's max_out_size. For example, asking for
			// 4096 bytes when max_out_size is 2000 reads 2000. Without recorded defines, param2 is
			// used as it is.
			if (curr_out_values != null)
			{
				cntr = curr_out_values[end_index].getItem(0).max_out_size;
				if (cntr < param2)
				{
					length_to_read = cntr;
				}
				else
				{
					length_to_read = param2;
				}
			}
			int status = do_read((oracle.jdbc.oci8.OCIDBStatement) param0, param1, length_to_read, 0, param3);
			// Only -1 goes to check_error here. Other negative codes come back to the caller
			// unchanged.
			if (status == oracle.jdbc.oci8.OCIDBAccess.EOJ_ERROR)
			{
				check_error(status, (oracle.jdbc.oci8.OCIDBStatement) param0);
			}
			// A status of 0 means the stream column is done. The window moves past it, and columns
			// up to the next stream are copied from row 0.
			if (status == 0)
			{
				start_index = end_index + 1;
				copy_back_to_next_stream((oracle.jdbc.oci8.OCIDBStatement) param0, status);
				// Once the walk passes the last column, the temporary allocations are freed and
				// all streaming state is cleared, so a later read uses the caller's length without
				// a cap.
				if ((curr_out_values != null) && (end_index >= curr_out_values.Length))
				{
					free_temp_alloc();
					start_index = 0;
					end_index = 0;
					curr_out_values = null;
					curr_out_types = null;
				}
				// -1 tells the caller that this stream has ended, even though the native layer
				// returned 0.
				return - 1;
			}
			else
				return status;
		}
		
		/// <summary>
		/// Returns the raw version bytes from the native layer, with no status check and no
		/// decoding.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override sbyte[] getVersion()
		{
			return get_database_version();
		}
		
		/// <summary>
		/// A size of 0 gives null and not an empty array, and a negative size throws
		/// NegativeArraySizeException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual sbyte[] makeByteArray(int param0)
		{
			if (param0 == 0)
				return null;
			if (param0 <= - 1)
				throw new java.lang.NegativeArraySizeException();
			return new sbyte[param0];
		}
		
		/// <summary>
		/// Fixed default of 10 rows.
		/// </summary>
		public override int getDefaultPrefetch()
		{
			return 10;
		}
		
		/// <summary>
		/// Fixed default chunk size of 2000.
		/// </summary>
		public override int getDefaultStreamChunkSize()
		{
			return 2000;
		}
		
		/// <summary>
		/// Opens a new connection on every call through DriverManager, using a fixed oci8 URL and
		/// fixed login arguments.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public static java.sql.Connection defaultConnection()
		{
			java.sql.Connection conn;
			conn = java.sql.DriverManager.getConnection("jdbc:oracle:oci8:@", "scott", "tiger");
			return conn;
		}
		
		/// <summary>
		/// Not synchronized, so it does not wait for the lock held by a running executeFetch or
		/// fetch on this object.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  cancel()
		{
			check_error(conn_cancel(), null);
		}
		
		/// <summary>
		/// Turns a native status into a result. A value of zero or more is returned unchanged, so
		/// callers can pass counts through it. A negative value frees temporary allocations first
		/// and then throws or records a warning.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int check_error(int param0, oracle.jdbc.oci8.OCIDBStatement param1)
		{
			if (param0 < oracle.jdbc.oci8.OCIDBAccess.EOJ_SUCCESS)
			{
				// Temporary allocations are released before any exception is built, so a failed
				// call does not leave them behind.
				free_temp_alloc();
				switch (param0)
				{
					
					case oracle.jdbc.oci8.OCIDBAccess.EOJ_WARN_SUCCESS_WITH_INFO:
					case oracle.jdbc.oci8.OCIDBAccess.EOJ_ERROR:
					{
                        // describe_error fills this object from the statement's native error, or
                        // from the connection's error when param1 is null.
                        oracle.jdbc.oci8.OCIDBError err = new oracle.jdbc.oci8.OCIDBError();
                        describe_error(param1, err);
						string reason;
						string sqlState;
                        sbyte[] tmp0 = err.reason;
                        // The reason text is decoded with the connection's conversion.
                        reason = conversion.CharBytesToString(tmp0, tmp0.Length);
                        // When the native error has no SQLState, one is derived from the vendor
                        // code through DBError.ErrorToSQLState.
                        if (err.SQLState == null || err.SQLState.Length == 0)
                        {
							sqlState = oracle.jdbc.dbaccess.DBError.ErrorToSQLState(err.vendorCode);
                        }
                        else
                        {
                            sbyte[] tmp1 = err.SQLState;
							sqlState = conversion.CharBytesToString(tmp1, tmp1.Length);
                        }
                        // These vendor codes make the registered connection close itself through
                        // internalClose before the exception or warning. When no connection is
                        // registered, nothing is closed.
                        switch (err.vendorCode)
                        {
                            case 28:
                            case 600:
                            case 1012:
                            case 3113:
                            case 3114:
                                if (m_connection != null)
                                    ((oracle.jdbc.driver.OracleConnection) m_connection).internalClose(this);
                                break;
                        }
						
                        // EOJ_ERROR throws a SQLException carrying reason, state and vendor code.
                        // EOJ_WARN_SUCCESS_WITH_INFO adds a warning to the existing chain instead.
                        if (param0 == oracle.jdbc.oci8.OCIDBAccess.EOJ_ERROR)
                        {
                            throw (new java.sql.SQLException(reason, sqlState, err.vendorCode));
                        }
                        else
                        {
							setWarnings(oracle.jdbc.dbaccess.DBError.addSqlWarning(getWarnings(), reason, sqlState, err.vendorCode));
                        }

                        break;
                    }
					
					// Any other negative code is passed negated to DBError.throwSqlException. For
					// example, EOJ_CLOSED_STATEMENT, -9, becomes 9.
					default:
					{
						oracle.jdbc.dbaccess.DBError.throwSqlException(- 1 * param0, param1);
						break;
					}
					
				}
			}
			else
				return param0;
			// Reached after a warning, or if throwSqlException comes back. Either way the caller
			// sees success.
			return EOJ_SUCCESS;
		}
		
		/// <summary>
		/// Builds a statement from ref cursor bytes without a parent statement, so a native parent
		/// state of 0 is passed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.jdbc.dbaccess.DBStatement RefCursorBytesToDBStatement(sbyte[] cursorBytes)
		{
			return RefCursorBytesToDBStatement(null, cursorBytes);
		}
		
		/// <summary>
		/// Wraps ref cursor bytes in a new statement. The parent statement's native state is passed
		/// along when one is given.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.jdbc.dbaccess.DBStatement RefCursorBytesToDBStatement(oracle.jdbc.dbaccess.DBStatement param0, sbyte[] param1)
		{
			long c_state = 0;
			oracle.jdbc.oci8.OCIDBStatement stmt = new oracle.jdbc.oci8.OCIDBStatement(this);
			if (param0 != null)
				c_state = ((oracle.jdbc.oci8.OCIDBStatement) param0).c_state;
			// The status of make_statement is not checked. Only the column count below goes
			// through check_error.
			make_statement(stmt, param1, c_state);
			int num_cols = get_column_count(stmt);
			// When the column count is a failing status, the new statement is closed before the
			// exception is rethrown. A -93 count is recorded as a warning, and the statement is
			// returned.
			try
			{
				check_error(num_cols, stmt);
			}
			catch (java.sql.SQLException e)
			{
				close(stmt);
				throw e;
			}
			return stmt;
		}
		
		/// <summary>
		/// Turns a statement back into ref cursor bytes through get_cursor_bytes, without a status
		/// check.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] DBStatementToRefCursorBytes(oracle.jdbc.dbaccess.DBStatement statement)
		{
			return get_cursor_bytes((oracle.jdbc.oci8.OCIDBStatement) statement);
		}
		
		/// <summary>
		/// Passes the parameter file name to the native startup as a byte array plus the requested
		/// mode.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  startup(string pfile, int mode)
		{
			// The string's length in chars is used as the byte count. The four-argument getBytes
			// copies the low 8 bits of each char into one byte, so a name of 12 chars gives 12
			// bytes.
			int len = com.ms.vjsharp.lang.StringImpl.length(pfile);
			if (len <= - 1)
				throw new java.lang.NegativeArraySizeException();
			sbyte[] b = new sbyte[len];
			com.ms.vjsharp.lang.StringImpl.getBytes(pfile, 0, len, b, 0);

			check_error(startup_db(b, len, mode), null);
		}
		
		/// <summary>
		/// Passes the shutdown mode straight to the native layer and checks the result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  shutdown(int mode)
		{
			check_error(shutdown_db(mode), null);
		}
		
		/// <summary>
		/// Encodes text one byte per char in the same way as startup, then passes it with mode and
		/// sequence to the native archive call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  archive(int mode, int sequence, string text)
		{
			int len = com.ms.vjsharp.lang.StringImpl.length(text);
			if (len <= - 1)
				throw new java.lang.NegativeArraySizeException();
			sbyte[] b = new sbyte[len];
			com.ms.vjsharp.lang.StringImpl.getBytes(text, 0, len, b, 0);
			check_error(archive_db(mode, sequence, b, len), null);
		}
		
		/// <summary>
		/// Gives the native layer the type's quoted "SCHEMA"."NAME" in the client character set, so
		/// it can attach the type pointer to this ADT. A null type does nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  getOracleTypeADT(oracle.jdbc.oracore.OracleTypeADT type)
		{
			if (type != null)
			{
				SQLName sqlName = new SQLName(type.getFullName(), (OracleConnection) type.getConnection());
				string s = ("\"" + sqlName.getSchema() + "\".\"" + sqlName.getSimpleName() + "\"");
				sbyte[] b = conversion.StringToCharBytes(s);
				check_error(get_tdo_ptr(type, b, b.Length), null);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  getObjectValueFromRef(oracle.jdbc.dbaccess.DBItem refItem, oracle.jdbc.dbaccess.DBType refType, oracle.jdbc.dbaccess.DBItem valueItem, oracle.jdbc.dbaccess.DBType valueType)
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  setObjectValueFromRef(oracle.jdbc.dbaccess.DBItem refItem, oracle.jdbc.dbaccess.DBType refType, oracle.jdbc.dbaccess.DBItem valueItem, oracle.jdbc.dbaccess.DBType valueType)
		{
		}
		
		/// <summary>
		/// Asks the native layer once and caches the result. A size of 0 would be asked for again
		/// on every call.
		/// </summary>
		private short getPointerSize()
		{
			if (m_pointerSize == 0)
			{
				m_pointerSize = get_pointer_size();
			}
			return m_pointerSize;
		}
		
		/// <summary>
		/// Picks a buffer size for the native type code. 102 uses the native cursor size, 104 uses
		/// 4096, and 112 to 114, the codes the LOB methods use for locators, use 1024. Every other
		/// code uses the constructor without a size.
		/// </summary>
		public override oracle.jdbc.dbaccess.DBType createDBType(int n, bool bUseStream)
		{
			
			switch (n)
			{
				
				case 102: 
				{
					return new oracle.jdbc.oci8.OCIDBType(this, n, get_cursor_size(), version_num, bUseStream);
					
				}
				
				case 104: 
				{
					return new oracle.jdbc.oci8.OCIDBType(this, 104, 4096, version_num, bUseStream);
					
				}
				
				case 112: 
				case 113: 
				case 114: 
				{
					return new oracle.jdbc.oci8.OCIDBType(this, n, 1024, version_num, bUseStream);
					
				}
				
				default: 
				{
					return new oracle.jdbc.oci8.OCIDBType(this, n, version_num, bUseStream);
				}
				
			}
		}
		
		/// <summary>
		/// The caller's bUseStream only decides setPlsqlMaxLength, which is applied when
		/// bIsPlsqlArray is true and bUseStream is false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.jdbc.dbaccess.DBType createDBType(int n, bool bUseStream, bool bIsPlsqlArray)
		{
			// The type is created with bUseStream set to true here.
			oracle.jdbc.dbaccess.DBType dbType = createDBType(n, true);
			if (bIsPlsqlArray && !bUseStream)
				dbType.setPlsqlMaxLength();
			return dbType;
		}
		
		/// <summary>
		/// Chooses the item class from the type code. The executeFetch code for type 998 casts its
		/// items to OCIDBItem, so this method must keep returning that class for 998.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.jdbc.dbaccess.DBItem createDBItem(oracle.jdbc.dbaccess.DBType dbType)
		{
			// For type 109, an object type whose simple name is ANYDATA gets an OCIDBItem. C# ==
			// compares string contents, so any equal name matches. Other 109 types get a plain
			// DBItem.
			if (dbType.type == 109)
			{
				OracleTypeADT otype = (oracle.jdbc.oracore.OracleTypeADT) dbType.otype;
				if (otype != null && (otype.getSimpleName() == "ANYDATA"))
					return new oracle.jdbc.oci8.OCIDBItem();
				else
					return new oracle.jdbc.dbaccess.DBItem(dbType.max_length);
			}
			else if (dbType.type == 998)
			{
				return new oracle.jdbc.oci8.OCIDBItem();
			}
			else
				return new oracle.jdbc.dbaccess.DBItem(dbType.max_length);
		}
		
		/// <summary>
		/// Reads BLOB bytes at offset into buffer and returns the count from blobRead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override long lobRead(oracle.sql.BLOB lob, long offset, long length, sbyte[] buffer)
		{
			sbyte[] loc = null;
			// A null LOB or locator raises DBError 54.
			if (lob == null || (loc = lob.getLocator()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}
			// A non-positive length or a null buffer returns 0 without a native call.
			if (length <= 0 || buffer == null)
				return 0;
			// The length is capped at the buffer size. For example, 5000 requested into a 4096
			// buffer reads at most 4096.
			if (length > buffer.Length)
				length = buffer.Length;
			return blobRead(loc, offset, length, buffer);
		}
		
		/// <summary>
		/// A BFILE is read through the same blobRead path as a BLOB, with the same checks.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override long lobRead(oracle.sql.BFILE file, long offset, long length, sbyte[] buffer)
		{
			sbyte[] loc = null;
			if (file == null || (loc = file.getLocator()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}
			if (length <= 0 || buffer == null)
				return 0;
			if (length > buffer.Length)
				length = buffer.Length;
			return blobRead(loc, offset, length, buffer);
		}
		
		/// <summary>
		/// A CLOB is read into chars, and isNCLOB chooses whether the national character set is
		/// passed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override long lobRead(oracle.sql.CLOB lob, long offset, long length, char[] buffer)
		{
			sbyte[] loc = null;
			if (lob == null || (loc = lob.getLocator()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}
			if (length <= 0 || buffer == null)
				return 0;
			if (length > buffer.Length)
				length = buffer.Length;
			return clobRead(loc, offset, length, buffer, lob.isNCLOB());
		}
		
		/// <summary>
		/// Offset and length are narrowed to int, so values above int.MaxValue wrap. A negative
		/// result raises an error through check_error, and otherwise it is the count returned.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		private long blobRead(sbyte[] param0, long param1, long param2, sbyte[] param3)
		{
			int num_bytes = 0;
			num_bytes = blob_read(param0, param0.Length, (int) param1, (int) param2, param3, param3.Length);
			check_error(num_bytes, null);
			return num_bytes;
		}
		
		/// <summary>
		/// An NCLOB passes db_nchar_set as the last argument and any other CLOB passes 0.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		private long clobRead(sbyte[] param0, long param1, long param2, char[] param3, bool param4)
		{
			const bool OK_to_proceed = true;
			int num_bytes = 0;
			num_bytes = clob_read(param0, param0.Length, (int) param1, (int) param2, param3, param3.Length, param4, (param4 == OK_to_proceed)?db_nchar_set:0);
			check_error(num_bytes, null);
			return num_bytes;
		}
		
		/// <summary>
		/// Writes data at offset, and the native layer returns a new locator that replaces the
		/// LOB's locator.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override long lobWrite(oracle.sql.BLOB lob, long offset, sbyte[] data, int length)
		{
			sbyte[] loc = null;
			if (lob == null || (loc = lob.getLocator()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}
			// Null data returns 0 and leaves the locator as it is.
			if (data == null)
				return 0;
			// The new locator buffer takes its size from type code 113, 1024 bytes according to
			// createDBType.
			oracle.jdbc.dbaccess.DBType tmp = createDBType(113, false);
			if (tmp.max_length <= - 1)
				throw new java.lang.NegativeArraySizeException();
			sbyte[] nloc = new sbyte[tmp.max_length];
			// If blobWrite throws, setLocator is skipped and the old locator stays.
			long num_bytes_written = blobWrite(loc, offset, data, nloc, length);
			lob.setLocator(nloc);
			return num_bytes_written;
		}
		
		/// <summary>
		/// Like the BLOB write, but for chars, using a locator buffer from type code 112 and the
		/// NCLOB flag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override long lobWrite(oracle.sql.CLOB lob, long offset, char[] data, int length)
		{
			sbyte[] loc = null;
			if (lob == null || (loc = lob.getLocator()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}
			if (data == null)
				return 0;
			oracle.jdbc.dbaccess.DBType tmp = createDBType(112, false);
			if (tmp.max_length <= - 1)
				throw new java.lang.NegativeArraySizeException();
			sbyte[] nloc = new sbyte[tmp.max_length];
			long num_chars_written = clobWrite(loc, offset, data, nloc, lob.isNCLOB(), length);
			lob.setLocator(nloc);
			return num_chars_written;
		}
		
		/// <summary>
		/// Argument order for the native call: locator, locator length, offset narrowed to int,
		/// count, data, new locator buffer, buffer length.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		private long blobWrite(sbyte[] param0, long param1, sbyte[] param2, sbyte[] param3, int param4)
		{
			int num_bytes_written = 0;
			num_bytes_written = blob_write(param0, param0.Length, (int) param1, param4, param2, param3, param3.Length);
			check_error(num_bytes_written, null);
			return num_bytes_written;
		}
		
		/// <summary>
		/// Same order as blobWrite, followed by the NCLOB flag and, only for an NCLOB, the national
		/// character set.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		private int clobWrite(sbyte[] param0, long param1, char[] param2, sbyte[] param3, bool param4, int param5)
		{
			const bool OK_to_proceed = true;
			int num_chars_written = 0;
			num_chars_written = clob_write(param0, param0.Length, (int) param1, param5, param2, param3, param3.Length, param4, (param4 == OK_to_proceed)?db_nchar_set:0);
			check_error(num_chars_written, null);
			return num_chars_written;
		}
		
		/// <summary>
		/// The three lobLength overloads check the locator and then share the private helper below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override long lobLength(oracle.sql.BLOB lob)
		{
			sbyte[] loc = null;
			if (lob == null || (loc = lob.getLocator()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}
			return lobLength(loc);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override long lobLength(oracle.sql.BFILE file)
		{
			sbyte[] loc = null;
			if (file == null || (loc = file.getLocator()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}
			return lobLength(loc);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override long lobLength(oracle.sql.CLOB lob)
		{
			sbyte[] loc = null;
			if (lob == null || (loc = lob.getLocator()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}
			return lobLength(loc);
		}
		
		/// <summary>
		/// The length comes back as an int. A negative value is treated as a failing status.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		private long lobLength(sbyte[] param0)
		{
			int num_bytes = 0;
			num_bytes = lob_getlength(param0, param0.Length);
			check_error(num_bytes, null);
			return num_bytes;
		}
		
		/// <summary>
		/// Opens the file and replaces its locator with the one the native layer fills into a
		/// buffer sized from type code 114. On failure the old locator stays.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  fileOpen(oracle.sql.BFILE file)
		{
			sbyte[] loc = null;
			if (file == null || (loc = file.getLocator()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}
			
			oracle.jdbc.dbaccess.DBType tmp = createDBType(114, false);
			if (tmp.max_length <= - 1)
				throw new java.lang.NegativeArraySizeException();
			sbyte[] nloc = new sbyte[tmp.max_length];
			check_error(bfile_open(loc, loc.Length, nloc, nloc.Length), null);
			file.setLocator(nloc);
		}
		
		/// <summary>
		/// Only 1 means open. 0 or any other status that check_error lets through means false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool fileIsOpen(oracle.sql.BFILE file)
		{
			sbyte[] loc = null;
			int is_open = 0;
			if (file == null || (loc = file.getLocator()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}

			is_open = bfile_isOpen(loc, loc.Length);
			check_error(is_open, null);
			if (is_open == 1)
			{
				return true;
			}
			else
				return false;
		}
		
		/// <summary>
		/// Only 1 means the file exists, checked in the same way as fileIsOpen.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool fileExists(oracle.sql.BFILE file)
		{
			int is_exists = 0;
			sbyte[] loc = null;
			if (file == null || (loc = file.getLocator()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}
			is_exists = bfile_exists(loc, loc.Length);
			check_error(is_exists, null);
			if (is_exists == 1)
			{
				return true;
			}
			else
				return false;
		}
		
		/// <summary>
		/// The string length stands in for a status, and every length is zero or more, so this
		/// check passes for any string returned, including an empty one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override string fileGetName(oracle.sql.BFILE param0)
		{
			sbyte[] loc = null;
			if (param0 == null || (loc = param0.getLocator()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}
			string dirname = bfile_getName(loc, loc.Length);
			check_error(com.ms.vjsharp.lang.StringImpl.length(dirname), null);
			return dirname;
		}
		
		/// <summary>
		/// Same pattern as fileGetName, returning the directory alias text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override string fileGetDirAlias(oracle.sql.BFILE param0)
		{
			sbyte[] loc = null;
			if (param0 == null || (loc = param0.getLocator()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}
			string dirname = bfile_getDirAlias(loc, loc.Length);
			check_error(com.ms.vjsharp.lang.StringImpl.length(dirname), null);
			return dirname;
		}
		
		/// <summary>
		/// Closes the file and swaps in the locator returned by the native layer, sized from type
		/// code 114.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  fileClose(oracle.sql.BFILE file)
		{
			sbyte[] loc = null;
			if (file == null || (loc = file.getLocator()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}

			oracle.jdbc.dbaccess.DBType tmp = createDBType(114, false);
			if (tmp.max_length <= - 1)
				throw new java.lang.NegativeArraySizeException();
			sbyte[] nloc = new sbyte[tmp.max_length];
			check_error(bfile_close(loc, loc.Length, nloc, nloc.Length), null);
			file.setLocator(nloc);
		}
		
		/// <summary>
		/// Not synchronized itself. The lock is taken inside lobGetChunkSize.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override long getLobChunkSize(oracle.sql.BLOB lob)
		{
			sbyte[] loc = null;
			if (lob == null || (loc = lob.getLocator()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}
			return lobGetChunkSize(loc);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override long getLobChunkSize(oracle.sql.CLOB lob)
		{
			sbyte[] loc = null;
			if (lob == null || (loc = lob.getLocator()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}
			return lobGetChunkSize(loc);
		}
		
		/// <summary>
		/// Returns the native chunk size as a long after check_error. Negative values raise an
		/// error.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		private long lobGetChunkSize(sbyte[] param0)
		{
			int chunk_size = 0;
			chunk_size = lob_getChunkSize(param0, param0.Length);
			check_error(chunk_size, null);
			return chunk_size;
		}
		
		/// <summary>
		/// lobType picks the locator buffer size: -13 gives 114, 2004 gives 113 and 2005 gives 112.
		/// These match BFILE, BLOB and CLOB in createTemporaryLob. Any other type returns without a
		/// native call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  trimLob(java.sql.Connection connection, oracle.sql.Datum lob, int lobType, long newLength)
		{
			sbyte[] loc = null;
			// These methods work on shareBytes rather than getLocator, so they accept any Datum.
			if (lob == null || (loc = lob.shareBytes()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}

            oracle.jdbc.dbaccess.DBType tmp = null;
            switch (lobType)
            {
                
                case -13: 
                {
					tmp = createDBType(114, false);
                    break;
                    
                }
                
                case 2004: 
                {
					tmp = createDBType(113, false);
                    break;
                    
                }
                
                case 2005: 
                {
					tmp = createDBType(112, false);
                    break;
                    
                }
                
                default: 
                {
                    return ;
                }
                
            }
            if (tmp.max_length <= - 1)
                throw new java.lang.NegativeArraySizeException();
            sbyte[] nloc = new sbyte[tmp.max_length];
			check_error(lob_trim(lobType, newLength, loc, loc.Length, nloc, nloc.Length), null);
			// The trimmed LOB's bytes are replaced only after check_error has passed.
			lob.setShareBytes(nloc);
		}
		
		/// <summary>
		/// Creates an empty BFILE, BLOB or CLOB for the connection, fills its locator through
		/// lob_createTemporary, and returns it. An unknown lobType returns null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.Datum createTemporaryLob(java.sql.Connection connection, bool cache, int duration, int lobType, short charsetForm)
		{
            oracle.jdbc.dbaccess.DBType tmp = null;
			oracle.sql.DatumWithConnection retval = null;

            switch (lobType)
            {
                
                case -13: 
                {
                    tmp = createDBType(114, false);
					retval = new oracle.sql.BFILE((oracle.jdbc.driver.OracleConnection) connection);
                    break;
                    
                }
                
                case 2004: 
                {
                    tmp = createDBType(113, false);
					retval = new oracle.sql.BLOB((oracle.jdbc.driver.OracleConnection) connection);
                    break;
                    
                }
                
                case 2005: 
                {
                    tmp = createDBType(112, false);
					// For a CLOB, the form of use goes both on the sizing type and on the new CLOB
					// object.
					tmp.FormOfUse = charsetForm;
					retval = new oracle.sql.CLOB((oracle.jdbc.driver.OracleConnection) connection, charsetForm);
                    break;
                    
                }
                
                default: 
                {
                    return null;
                }
                
            }
            if (tmp.max_length <= - 1)
                throw new java.lang.NegativeArraySizeException();
            sbyte[] loc = new sbyte[tmp.max_length];
			// Cache flag, duration and charsetForm go to the native call as given, and the filled
			// locator is attached to the returned object.
			check_error(lob_createTemporary(lobType, cache, duration, loc, loc.Length, charsetForm), null);
			retval.setShareBytes(loc);
			return retval;
		}
		
		/// <summary>
		/// Frees a temporary LOB and stores the locator the native layer writes back. Unknown types
		/// return without doing anything.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  freeTemporaryLob(java.sql.Connection connection, oracle.sql.Datum lob, int lobType)
		{
			sbyte[] loc = null;
			if (lob == null || (loc = lob.shareBytes()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}

            oracle.jdbc.dbaccess.DBType tmp = null;
            switch (lobType)
            {
                
                case -13: 
                {
                    tmp = createDBType(114, false);
                    break;
                    
                }
                
                case 2004: 
                {
                    tmp = createDBType(113, false);
                    break;
                    
                }
                
                case 2005: 
                {
                    tmp = createDBType(112, false);
                    break;
                    
                }
                
                default: 
                {
                    return ;
                }
                
            }
            if (tmp.max_length <= - 1)
                throw new java.lang.NegativeArraySizeException();
            sbyte[] nloc = new sbyte[tmp.max_length];
			check_error(lob_freeTemporary(lobType, loc, loc.Length, nloc, nloc.Length), null);
			lob.setShareBytes(nloc);
		}
		
		/// <summary>
		/// param2 is passed to the native call without the type check that the other LOB helpers
		/// do. Only a result of 1 means temporary.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool isTemporaryLob(java.sql.Connection param0, oracle.sql.Datum param1, int param2)
		{
			sbyte[] loc = null;
			int temp = 0;
			if (param1 == null || (loc = param1.shareBytes()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}

			temp = lob_isTemporary(param2, loc, loc.Length);
			check_error(temp, null);
			if (temp != 1)
			{
				return false;
			}
			else
				return true;
		}
		
		/// <summary>
		/// Opens the LOB in mode and replaces its bytes with the returned locator. Unknown types
		/// return without doing anything.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  openLob(java.sql.Connection connection, oracle.sql.Datum lob, int mode, int lobType)
		{
			sbyte[] loc = null;
			if (lob == null || (loc = lob.shareBytes()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}

            oracle.jdbc.dbaccess.DBType tmp = null;
            switch (lobType)
            {
                
                case -13: 
                {
                    tmp = createDBType(114, false);
                    break;
                    
                }
                
                case 2004: 
                {
                    tmp = createDBType(113, false);
                    break;
                    
                }
                
                case 2005: 
                {
                    tmp = createDBType(112, false);
                    break;
                    
                }
                
                default: 
                {
                    return ;
                }
                
            }
            if (tmp.max_length <= - 1)
                throw new java.lang.NegativeArraySizeException();
            sbyte[] nloc = new sbyte[tmp.max_length];
			check_error(lob_open(lobType, loc, loc.Length, mode, nloc, nloc.Length), null);
			lob.setShareBytes(nloc);
		}
		
		/// <summary>
		/// Only a result of 1 counts as open.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool isLobOpen(java.sql.Connection connection, oracle.sql.Datum lob, int lobType)
		{
			sbyte[] loc = null;
			int temp = 0;
			if (lob == null || (loc = lob.shareBytes()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}

			temp = lob_isOpen(lobType, loc, loc.Length);
			check_error(temp, null);
			if (temp != 1)
			{
				return false;
			}
			else
				return true;
		}
		
		/// <summary>
		/// Closes the LOB and stores the returned locator. Unknown lobType values return without a
		/// native call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  closeLob(java.sql.Connection connection, oracle.sql.Datum lob, int lobType)
		{
			sbyte[] loc = null;
			if (lob == null || (loc = lob.shareBytes()) == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(54, null);
			}

            oracle.jdbc.dbaccess.DBType tmp = null;
            switch (lobType)
            {
                
                case -13: 
                {
                    tmp = createDBType(114, false);
                    break;
                    
                }
                
                case 2004: 
                {
                    tmp = createDBType(113, false);
                    break;
                    
                }
                
                case 2005: 
                {
                    tmp = createDBType(112, false);
                    break;
                    
                }
                
                default: 
                {
                    return ;
                }
                
            }
            if (tmp.max_length <= - 1)
                throw new java.lang.NegativeArraySizeException();
            sbyte[] nloc = new sbyte[tmp.max_length];
			check_error(lob_close(lobType, loc, loc.Length, nloc, nloc.Length), null);
			lob.setShareBytes(nloc);
		}
		
		/// <summary>
		/// Both ratio getters use the client char_set read in logon. If they run before logon, they
		/// pass 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public override int getC2SNlsRatio()
		{
			if (m_c2s_nls_ratio == 0)
				m_c2s_nls_ratio = get_client_server_nls_ratio(char_set);
			return m_c2s_nls_ratio;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual int getS2CNlsRatio()
		{
			if (m_s2c_nls_ratio == 0)
				m_s2c_nls_ratio = get_server_client_nls_ratio(char_set);
			return m_s2c_nls_ratio;
		}
		
		/// <summary>
		/// Fills dbinfo with the three native handles and the client character set as decimal
		/// strings. The shared dbinfo object is returned, so callers see later updates.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override java.util.Properties getDBAccessProperties()
		{
			const int EOJ_OCIENV_HANDLE_INDEX = 0;
			const int EOJ_SVCCTX_HANDLE_INDEX = 1;
			const int EOJ_ERR_HANDLE_INDEX = 2;
			const int NUM_HANDLE_INDICES = 3;
			if (NUM_HANDLE_INDICES <= - 1)
				throw new java.lang.NegativeArraySizeException();
			// Slots in order: environment, service context, error handle. getHandles fills all
			// three.
			long[] handles = new long[NUM_HANDLE_INDICES];

            check_error(getHandles(handles), null);
            ((java.util.Hashtable)dbinfo).put((object)"OCIEnvHandle", (object)handles[EOJ_OCIENV_HANDLE_INDEX].ToString());
            dbinfo.put("OCISvcCtxHandle", new Long(handles[EOJ_SVCCTX_HANDLE_INDEX]).toString());
            dbinfo.put("OCIErrHandle", new Long(handles[EOJ_ERR_HANDLE_INDEX]).toString());
            dbinfo.put("ClientCharSet", new Integer(char_set).toString());
			return dbinfo;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public virtual sbyte[] getConnectionId()
		{
			// Raw connection id from the native layer, with no status check.
			sbyte[] cid = get_connection_id();

            return cid;
        }
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override java.util.Properties getConnectionPoolInfo()
		{
			// A new Properties object on each call, filled by the native layer.
			java.util.Properties pty = new java.util.Properties();
			check_error(get_conn_pool_info(pty), null);
			return (java.util.Properties) pty;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  setConnectionPoolInfo(java.util.Properties param0, oracle.jdbc.oci.OracleOCIConnection param1)
		{
			// Stores pool settings through the access object of the given connection. Its
			// db_access must be an OCIDBAccess, or the cast throws.
			check_error(set_conn_pool_info(param0, (oracle.jdbc.oci8.OCIDBAccess) param1.db_access), null);
		}

		/// <summary>
		/// Called with two ints that are passed through unchanged to the registered callback.
		/// Returns the callback's result, or 0 when none is registered.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual int callTAFCallbackMethod(int param0, int param1)
		{
			int returnVal = 0;
			if (m_appCbk != null)
			{
				returnVal = m_appCbk.callbackFn(m_conn, m_cbkObj, param0, param1);
			}
			return returnVal;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  registerTAFCallback(java.sql.Connection param0, oracle.jdbc.oci8.OracleOCIFailover param1, object param2)
		{
			// The three fields are set before register_TAF. If registration fails they stay set,
			// and callTAFCallbackMethod would use them.
			m_conn = param0;
			m_appCbk = param1;
			m_cbkObj = param2;
			check_error(register_TAF(), null);
		}

		/// <summary>
		/// Asks the native layer for the position of the data embedded in an ANYDATA value, for the
		/// given statement and two indexes.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int getAnyDataEmbDataPos(oracle.jdbc.dbaccess.DBStatement param0, int param1, int param2)
		{
			return get_anydata_offset_of_type((oracle.jdbc.oci8.OCIDBStatement) param0, param1, param2);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.TypeDescriptor getAnyDataEmbTypeDesc(oracle.jdbc.dbaccess.DBStatement param0, oracle.jdbc.dbaccess.DBDataSet param1, oracle.jdbc.oracore.OracleTypeADT param2, int param3, int param4)
		{
			// The item is fetched with param4 before param3, while the native calls below take
			// param3 before param4.
			oracle.jdbc.oci8.OCIDBItem item = (oracle.jdbc.oci8.OCIDBItem)((oracle.jdbc.dbaccess.DBDataSetImpl)param1)._getDBItem(param4, param3);
			string p5 = get_anydata_type((oracle.jdbc.oci8.OCIDBStatement) param0, param3, param4);
			// The native typecode chooses the descriptor: 2003 an array, 2002 and 2008 a struct,
			// 2007 an opaque type. Any other code raises DBError 23.
			switch (get_anydata_typecode((oracle.jdbc.oci8.OCIDBStatement) param0, param3, param4))
			{
			case 2003:
				item.m_anydata_desc = oracle.sql.ArrayDescriptor.createDescriptor(p5, ((oracle.jdbc.oracore.OracleNamedType) param2).getConnection());
				break;
			case 2002:
			case 2008:
				item.m_anydata_desc = oracle.sql.StructDescriptor.createDescriptor(p5, ((oracle.jdbc.oracore.OracleNamedType) param2).getConnection());
				break;
			case 2007:
				item.m_anydata_desc = oracle.sql.OpaqueDescriptor.createDescriptor(p5, ((oracle.jdbc.oracore.OracleNamedType) param2).getConnection());
				break;
			default:
				oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
				break;
			}
			// The descriptor is saved on the item and also returned.
			return item.m_anydata_desc;
		}

		/// <summary>
		/// New data sets carry this connection's version_num.
		/// </summary>
		public override oracle.jdbc.dbaccess.DBDataSet createDBDataSet(oracle.jdbc.driver.OracleConnection param0, oracle.jdbc.driver.OracleStatement param1, int param2, int param3)
		{
			return ((oracle.jdbc.dbaccess.DBDataSet) new oracle.jdbc.oci8.OCIDBDataSet(param0, param1, param2, param3, version_num));
		}
		
		/// <summary>
		/// Loads the class directly through Class.forName, and ClassNotFoundException reaches the
		/// caller.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/ClassNotFoundException;")]
		public override java.lang.Class safelyGetClassForName(string className)
		{
			return java.lang.Class.forName(className);
		}

        /// <summary>
        /// Saves the connection that check_error closes for certain vendor errors.
        /// </summary>
        public override void registerConnection(oracle.jdbc.driver.OracleConnection param0)
        {
            m_connection = param0;
        }
		
		/// <summary>
		/// Each method from here to the end throws UnsatisfiedLinkError when called in this class.
		/// Status-returning ones are expected to give a negative EOJ_ code on failure, for
		/// check_error.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int make_c_state(bool param0, bool param1)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int register_TAF()
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int free_c_state(bool param0)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		/// <summary>
		/// Argument order as logon uses it: environment handle, then user, password, database and
		/// new password, each followed by its length, then logon mode and this object.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int do_open(long param0, sbyte[] param1, int param2, sbyte[] param3, int param4, sbyte[] param5, int param6, sbyte[] param7, int param8, int param9, object param10)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int use_connection(long param0, long param1, long param2)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int get_char_set(bool param0)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int get_db_char_set()
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int get_db_nchar_set()
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int do_commit()
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int do_rollback()
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int set_auto_commit(bool param0)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int make_statement_c_state(oracle.jdbc.oci8.OCIDBStatement param0)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int open_statement(oracle.jdbc.oci8.OCIDBStatement param0)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int close_query(oracle.jdbc.oci8.OCIDBStatement param0)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int close_stmt(oracle.jdbc.oci8.OCIDBStatement param0)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int do_parse(oracle.jdbc.oci8.OCIDBStatement param0, sbyte[] param1)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int create_stmt_c_copy(oracle.jdbc.oci8.OCIDBStatement param0, sbyte[] param1)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		/// <summary>
		/// Its result is used both as a count and as a status by describe and
		/// RefCursorBytesToDBStatement.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int get_column_count(oracle.jdbc.oci8.OCIDBStatement param0)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual sbyte[] get_describe(oracle.jdbc.oci8.OCIDBStatement param0, oracle.jdbc.dbaccess.DBColumn param1, int param2)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int getFormOfUse(oracle.jdbc.oracore.OracleTypeCLOB param0, sbyte[] param1, int param2, int param3)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int initialize_bind_columns(oracle.jdbc.oci8.OCIDBStatement param0, int param1, int param2)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		/// <summary>
		/// param4 carries the flag that executeFetch sends (1, 16 or 17), and param6 carries the
		/// type pointer from getTDOPtr.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int set_up_bind_column(oracle.jdbc.oci8.OCIDBStatement param0, int param1, oracle.jdbc.dbaccess.DBType param2, int param3, sbyte param4, sbyte param5, long param6)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int set_up_bind_rows(oracle.jdbc.oci8.OCIDBStatement param0, int param1, int param2, oracle.jdbc.dbaccess.DBItem param3, int param4)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int do_execute(oracle.jdbc.oci8.OCIDBStatement param0, int param1)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257)]
		public virtual string get_anydata_type(oracle.jdbc.oci8.OCIDBStatement param0, int param1, int param2)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257)]
		public virtual int get_anydata_typecode(oracle.jdbc.oci8.OCIDBStatement param0, int param1, int param2)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257)]
		public virtual int get_anydata_offset_of_type(oracle.jdbc.oci8.OCIDBStatement param0, int param1, int param2)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		/// <summary>
		/// Called by check_error on every negative status and by fetch, read and executeFetch after
		/// a batch.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual void  free_temp_alloc()
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int initialize_define_columns(oracle.jdbc.oci8.OCIDBStatement param0, int param1, int param2)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int get_number_of_rows_processed(oracle.jdbc.oci8.OCIDBStatement param0)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int set_up_define_column(oracle.jdbc.oci8.OCIDBStatement param0, int param1, oracle.jdbc.dbaccess.DBType param2, int param3, long param4)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual void  copy_value_from_binds(oracle.jdbc.oci8.OCIDBStatement param0, int param1, int param2, oracle.jdbc.dbaccess.DBItem param3, int param4, bool param5)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual void  copy_value_from_defines(oracle.jdbc.oci8.OCIDBStatement param0, int param1, int param2, oracle.jdbc.dbaccess.DBItem param3, int param4)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		/// <summary>
		/// The last argument is 0 at every call site in this class. -2 is the one negative result
		/// that callers pass on without check_error.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int do_fetch(oracle.jdbc.oci8.OCIDBStatement param0, int param1, int param2)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		/// <summary>
		/// read passes the capped length and 0 for param3 at its only call site.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int do_read(oracle.jdbc.oci8.OCIDBStatement param0, sbyte[] param1, int param2, int param3, int param4)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual sbyte[] get_database_version()
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int conn_cancel()
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual void  describe_error(oracle.jdbc.oci8.OCIDBStatement param0, oracle.jdbc.oci8.OCIDBError param1)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int make_statement(oracle.jdbc.oci8.OCIDBStatement param0, sbyte[] param1, long param2)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual sbyte[] get_cursor_bytes(oracle.jdbc.oci8.OCIDBStatement param0)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int get_cursor_size()
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int startup_db(sbyte[] param0, int param1, int param2)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int shutdown_db(int param0)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int archive_db(int param0, int param1, sbyte[] param2, int param3)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int get_tdo_ptr(oracle.jdbc.oracore.OracleTypeADT param0, sbyte[] param1, int param2)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual short get_pointer_size()
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int blob_read(sbyte[] param0, int param1, int param2, int param3, sbyte[] param4, int param5)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int clob_read(sbyte[] param0, int param1, int param2, int param3, char[] param4, int param5, bool param6, int param7)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int blob_write(sbyte[] param0, int param1, int param2, int param3, sbyte[] param4, sbyte[] param5, int param6)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int clob_write(sbyte[] param0, int param1, int param2, int param3, char[] param4, sbyte[] param5, int param6, bool param7, int param8)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int lob_getlength(sbyte[] param0, int param1)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int bfile_open(sbyte[] param0, int param1, sbyte[] param2, int param3)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int bfile_isOpen(sbyte[] param0, int param1)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int bfile_exists(sbyte[] param0, int param1)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual string bfile_getName(sbyte[] param0, int param1)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual string bfile_getDirAlias(sbyte[] param0, int param1)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int bfile_close(sbyte[] param0, int param1, sbyte[] param2, int param3)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int lob_getChunkSize(sbyte[] param0, int param1)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int lob_trim(int param0, long param1, sbyte[] param2, int param3, sbyte[] param4, int param5)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int lob_createTemporary(int param0, bool param1, int param2, sbyte[] param3, int param4, short param5)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int lob_freeTemporary(int param0, sbyte[] param1, int param2, sbyte[] param3, int param4)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int lob_isTemporary(int param0, sbyte[] param1, int param2)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int lob_open(int param0, sbyte[] param1, int param2, int param3, sbyte[] param4, int param5)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int lob_isOpen(int param0, sbyte[] param1, int param2)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int lob_close(int param0, sbyte[] param1, int param2, sbyte[] param3, int param4)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int get_client_server_nls_ratio(int param0)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int get_server_client_nls_ratio(int param0)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		/// <summary>
		/// Expects an array of three slots: environment, service context and error handle.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int getHandles(long[] param0)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual sbyte[] get_connection_id()
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int get_conn_pool_info(java.util.Properties param0)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(256)]
		public virtual int set_conn_pool_info(java.util.Properties param0, oracle.jdbc.oci8.OCIDBAccess param1)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
	}
}
