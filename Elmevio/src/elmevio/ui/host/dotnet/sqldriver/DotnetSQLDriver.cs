/*
 * Runs SQL Server queries, batches, stored procedures and column-metadata probes over one shared
 * SqlConnection, and converts the readers into the program's rowset types. Each public operation
 * retries its private do* counterpart up to TRIALS_NUM times. Each do* call holds the sync lock
 * while tryEstablishConnection works out which connection to use: it reuses the stored one,
 * reopens it if it is missing or not open, or replaces it when getServer no longer equals the
 * server it was opened for. Any exception during execution closes the connection, so the next
 * attempt starts from a fresh one. setServer only tests and stores the new server; the live
 * connection switches on the next call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ocean.common;
using elmevio.log.fact;
using elmevio.log.intf;
using elmevio.log.types;
using elmevio.odl;
using elmevio.odl.intf.types.server;
using elmevio.odl_sql.sql;
using elmevio.odl_sql.sql.connection;
using elmevio.odl_sql.sql.types;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ui.host.dotnet.sqldriver
{

	public class DotnetSQLDriver : SQLDriver
	{
		/// <summary>
		/// Used only as the object locked by every do* method, setServer and getServer; getServer
		/// is also called while the lock is already held, which Monitor allows because it is
		/// reentrant.
		/// </summary>
		private readonly Monitor sync = new Monitor();
		private static readonly Server DEFAULT_SERVER = Server.createSql(SQLServer.create(@".\CDN_OPTIMA", "CDN_DEMO", "sa", ""));
		/// <summary>
		/// With 2, a failing operation runs at most twice: a first SQL error closes the connection,
		/// the second attempt reopens it, and the second result is returned either way.
		/// </summary>
		private static readonly int TRIALS_NUM = 2;
		private readonly ElmevioLog elmevioLog = ElmevioLogFact.getInstance();
		private Server server;
		/// <summary>
		/// The connection reused across calls and the server it was opened for; trySetStableConn
		/// writes both together, and they are read under the lock.
		/// </summary>
		private SqlConnection stableConnOrNull;
		private Server stableConnServerOrNull;

		public static SQLDriver create()
		{
			return new DotnetSQLDriver(DEFAULT_SERVER);
		}

		private DotnetSQLDriver(Server server)
		{
			this.server = server;
		}

		/// <summary>
		/// Builds an ADO.NET connection string from the SQL server description; a non-SQL server
		/// makes getSQLServer throw.
		/// </summary>
		private static string mkConnectString(Server server)
		{
			SQLServer sqlServer = getSQLServer(server);
			return System.String.Format(
				"Server={0};Database={1};User ID={2};Password={3}",
				sqlServer.getAddress(),
				sqlServer.getDatabase(),
				sqlServer.getUser(),
				sqlServer.getPassword());
		}

		/// <summary>
		/// Records the server before opening, so a failed open still leaves stableConnServerOrNull
		/// set to it while stableConnOrNull becomes null.
		/// </summary>
		private SqlConnection trySetStableConn(Server newServer)
		{
			stableConnServerOrNull = newServer;
			stableConnOrNull = tryInitConnection(mkConnectString(newServer));
			return stableConnOrNull;
		}

		/// <summary>
		/// Three cases open a new connection: none is stored, the stored one is not Open, or it was
		/// opened for a different server, in which case the old one is closed first. Otherwise the
		/// stored connection is returned unchanged, and a null result means the open failed.
		/// </summary>
		private SqlConnection tryEstablishConnection()
		{
			SqlConnection stableConnOrNull_ = stableConnOrNull;
			if (stableConnOrNull_ == null)
			{
				return trySetStableConn(getServer());
			}

			if (!stableConnOrNull_.State.Equals(ConnectionState.Open))
			{
				return trySetStableConn(getServer());
			}

			Server curServer = getServer();
			Server stableConnServerOrNull_ = stableConnServerOrNull;
			if (stableConnServerOrNull_ == null || !curServer.eq(stableConnServerOrNull_))
			{
				closeConnection();
				return trySetStableConn(curServer);
			}
			else
			{
				return stableConnOrNull;
			}
		}

		/// <summary>
		/// Returns on the first result that is data; after TRIALS_NUM connection or SQL errors it
		/// returns the last error.
		/// </summary>
		public SQLQueryResult executeQuery(SelectStmt stmt, NamedParams args)
		{
			SQLQueryResult res = SQLQueryResult.createConnectionError();
			for (int tryIdx = 0; tryIdx < TRIALS_NUM; ++tryIdx)
			{
				res = doExecuteQuery(stmt, args);
				if (isOK(res))
				{
					return res;
				}
			}
			return res;
		}

		/// <summary>
		/// Connection and SQL errors count as failures worth retrying, and data counts as success;
		/// a result in any other state is passed to Err.errM and thrown, which ends the retry loop.
		/// </summary>
		private bool isOK(SQLQueryResult res)
		{
			if (res.isConnectionError() || res.isSqlError()) return false;
			if (res.isData()) return true;
			throw Err.errM(res);
		}

		private bool isOK(SQLMultiQueryResult res)
		{
			if (res.isConnectionError() || res.isSqlError()) return false;
			if (res.isData()) return true;
			throw Err.errM(res);
		}

		private bool isOK(SQLProcQueryResult res)
		{
			if (res.isConnectionError() || res.isSqlError()) return false;
			if (res.isData()) return true;
			throw Err.errM(res);
		}

		private bool isOK(SQLMetadataQueryResult res)
		{
			if (res.isConnectionError() || res.isSqlError()) return false;
			if (res.isData()) return true;
			throw Err.errM(res);
		}

		private SQLQueryResult doExecuteQuery(SelectStmt stmt, NamedParams args)
		{
			System.Threading.Monitor.Enter(sync);
			try
			{
				SqlConnection connOrNull = tryEstablishConnection();
				if (connOrNull == null)
				{
					return SQLQueryResult.createConnectionError();
				}
				else
				{
					return execQuery(connOrNull, stmt, args, elmevioLog);
				}
			}
			catch (System.Exception e)
			{
				info(e);
				// Closing here makes tryEstablishConnection see a connection that is not open on
				// the retry, so it opens a new one.
				closeConnection();
				return SQLQueryResult.createSqlError(getErrorInfo(e));
			}
			finally
			{
				System.Threading.Monitor.Exit(sync);
			}
		}

		private Exception err(Exception e)
		{
			throw e;
		}

		public SQLMultiQueryResult executeQueries(String[] sqls)
		{
			SQLMultiQueryResult res = SQLMultiQueryResult.createConnectionError();
			for (int tryIdx = 0; tryIdx < TRIALS_NUM; ++tryIdx)
			{
				res = doExecuteQueries(sqls);
				if (isOK(res))
				{
					return res;
				}
			}
			return res;
		}

		/// <summary>
		/// Runs all statements in order on one connection and collects one rowset per statement.
		/// Any exception drops the rowsets gathered so far and is reported as a query error through
		/// getSqlQueryErr, not the untyped error used by the other operations.
		/// </summary>
		private SQLMultiQueryResult doExecuteQueries(String[] sqls)
		{
			System.Threading.Monitor.Enter(sync);
			try
			{
				SqlConnection connOrNull = tryEstablishConnection();
				if (connOrNull == null)
				{
					return SQLMultiQueryResult.createConnectionError();
				}
				else
				{
					SqlRowsetArray rsas = SqlRowsetArray.EMPTY;
					for (int i = 0; i < sqls.Length; ++i)
					{
						String sql = sqls[i];
						Err.errN(sql);
						rsas = rsas.add(execQuery(connOrNull, sql));
					}
					return SQLMultiQueryResult.createData(rsas);
				}
			}
			catch (System.Exception e)
			{
				info(e);
				closeConnection();
				return SQLMultiQueryResult.createSqlError(getSqlQueryErr(e));
			}
			finally
			{
				System.Threading.Monitor.Exit(sync);
			}
		}

		/// <summary>
		/// Parameters are bound by name with an "@" prefix, matching placeholders in the text
		/// produced by SqlFormatter.
		/// </summary>
		private static SQLQueryResult execQuery(
			SqlConnection conn, SelectStmt selStmt, NamedParams args, ElmevioLog elmevioLog)
		{
			String sql = SqlFormatter.getSqlString(selStmt);
			elmevioLog.log(InfoMsgType.createQuery(), "Executing SQL:\n" + sql);
			SqlCommand stmt = new SqlCommand(sql, conn);
			setArgs(args, stmt);
			return SQLQueryResult.createData(execute(stmt));
		}

		private static SqlRowset execQuery(SqlConnection conn, String sql)
		{
			return execute(new SqlCommand(sql, conn));
		}

		/// <summary>
		/// The reader is closed in finally, so a failure while reading rows still releases it
		/// before the connection is used again.
		/// </summary>
		private static SqlRowset execute(SqlCommand stmt)
		{
			SqlDataReader rs = stmt.ExecuteReader();
			try
			{
				return fetchData(rs);
			}
			finally
			{
				rs.Close();
			}
		}

		/// <summary>
		/// Column types are read from the reader before each row; for every column they decide
		/// whether getRow marks the value as a string.
		/// </summary>
		private static SqlRowset fetchData(SqlDataReader rs)
		{
			SqlRowset rowset = SqlRowset.EMPTY;
			while (rs.Read())
			{
				SimpleColTypes tys = getColTypes(rs);
				rowset = rowset.add(getRow(rs, tys));
			}
			return rowset;
		}

		private static SimpleColTypes getColTypes(SqlDataReader rs)
		{
			int n = rs.FieldCount;
			SimpleColTypes tys = SimpleColTypes.EMPTY;
			for (int i = 0; i < n; ++i)
			{
				tys = tys.add(getSimpleType(rs.GetDataTypeName(i)));
			}
			return tys;
		}

		/// <summary>
		/// True when the lowercased type name contains any listed fragment, so character, text,
		/// date/time, binary and image columns count as string-like. For example, "nvarchar" and
		/// "datetime2" give true, while "int", "decimal" and "bit" give false.
		/// </summary>
		private static bool getSimpleType(String typeName)
		{
			typeName = typeName.ToLower();
			if (
				typeName.IndexOf("char", 0) != -1 ||
				typeName.IndexOf("text", 0) != -1 ||
				typeName.IndexOf("string", 0) != -1 ||
				typeName.IndexOf("time", 0) != -1 ||
				typeName.IndexOf("date", 0) != -1 ||
				typeName.IndexOf("binary", 0) != -1 ||
				typeName.IndexOf("image", 0) != -1
			)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// colTypes.size() equals the reader's FieldCount, so every column of the current row
		/// becomes one SqlScalar.
		/// </summary>
		private static SqlRow getRow(SqlDataReader rs, SimpleColTypes colTypes)
		{
			int colsNbr = colTypes.size();
			SqlRow row = SqlRow.EMPTY;
			for (int c = 0; c < colsNbr; ++c)
			{
				// получить объект и преобразовать его в скаляр
				object valueOrNull;
				if (rs.IsDBNull(c))
				{
					valueOrNull = null;
				}
				else
				{
					valueOrNull = rs.GetValue(c);
				}
				String strValOrNull;
				bool isStr;
				// SQL NULL becomes a null value that is never flagged as a string, whatever the
				// column type.
				if (valueOrNull == null)
				{
					strValOrNull = null;
					isStr = false;
				}
				else if (valueOrNull is Decimal)
				{
					// Invariant formatting keeps a dot separator, so 1234.50m becomes "1234.50" on
					// any machine culture.
					strValOrNull = ((Decimal)valueOrNull).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
					// Interning makes equal values in different rows share one string instance.
					strValOrNull = System.String.Intern(strValOrNull);

					isStr = colTypes.get(c); // Это чтобы не делать SqlScalar строку
				}
				else if (valueOrNull is DateTime)
				{
					// Dates are always formatted with the pl-PL culture, whatever the machine
					// settings, and are not interned.
					strValOrNull = ((DateTime)valueOrNull).ToString(new System.Globalization.CultureInfo("pl-PL", false));
					isStr = colTypes.get(c); // Это чтобы не делать SqlScalar строку
				}
				else
				{
					strValOrNull = valueOrNull.ToString();
					strValOrNull = System.String.Intern(strValOrNull);

					isStr = colTypes.get(c); // Это чтобы не делать SqlScalar строку
				}
				row = row.add(SqlScalar.create(strValOrNull, isStr));
			}
			return row;
		}

		/// <summary>
		/// Earlier parameters are cleared first, then each named parameter is added as "@" plus its
		/// name; a null value is sent as an empty string, not as DBNull.
		/// </summary>
		private static void setArgs(NamedParams args, SqlCommand stmt)
		{
			stmt.Parameters.Clear();
			for (int paramIdx = 0; paramIdx < args.size(); ++paramIdx)
			{
				NamedParam arg = args.get(paramIdx);
				setArg(stmt, arg.tryGetValue(), "@" + arg.getName());
			}
		}

		private static void setArg(SqlCommand stmt, String value, String name)
		{
			if (value == null)
			{
				stmt.Parameters.Add(name, (object)"");
			}
			else
			{
				stmt.Parameters.Add(name, (object)value);
			}
		}

		/// <summary>
		/// Closes the stored connection unless it is already closed; the field keeps the closed
		/// object, which tryEstablishConnection then replaces. If Close throws, the exception is
		/// logged and the field is cleared instead.
		/// </summary>
		private void closeConnection()
		{
			try
			{
				SqlConnection stableConnOrNull_ = stableConnOrNull;
				if (stableConnOrNull_ != null && !stableConnOrNull_.State.Equals(ConnectionState.Closed))
				{
					stableConnOrNull_.Close();
				}
			}
			catch (System.Exception e)
			{
				info(e);
				stableConnOrNull = null;
			}
		}

		/// <summary>
		/// Returns an opened connection, or null after logging any exception; the do* methods
		/// report null as a connection error.
		/// </summary>
		private static SqlConnection tryInitConnection(String server)
		{
			try
			{
				SqlConnection conn = new SqlConnection(server);
				conn.Open();
				return conn;
			}
			catch (System.Exception e)
			{
				info(e);
			}
			return null;
		}

		/// <summary>
		/// Checks the new server by opening and closing a throwaway connection, and stores it only
		/// if that succeeds. The stored connection stays as it is until the next operation sees the
		/// server mismatch and reconnects. On failure the old server remains, and the exception
		/// message becomes a connection error.
		/// </summary>
		public SetServerResult setServer(Server server)
		{
			System.Threading.Monitor.Enter(sync);
			try
			{
				server = convertToNetDriver(server);
				String connStr = mkConnectString(server);
				SqlConnection conn = new SqlConnection(connStr);
				{
					conn.Open();
					conn.Close();
					this.server = server;
					return SetServerResult.createOk();
				}
			}
			catch (System.Exception e)
			{
				info(e);
				return SetServerResult.createError(
					SetServerError.createConnErr(ConnectionError.createError(e.Message)));
			}
			finally
			{
				System.Threading.Monitor.Exit(sync);
			}
		}

		/// <summary>
		/// Rewrites an address that starts with "localhost", in any letter case, to start with "."
		/// instead, by dropping its first 9 characters: "localhost\INST" becomes ".\INST".
		/// </summary>
		private Server convertToNetDriver(Server server)
		{
			SQLServer c = getSQLServer(server);
			String addr = c.getAddress();
			if (addr.ToLower().StartsWith("localhost"))
			{
				addr = "." + addr.Substring(9);
			}
			c = c.setAddress(addr);
			return Server.createSql(c);
		}

		public Server getServer()
		{
			System.Threading.Monitor.Enter(sync);
			try
			{
				return server;
			}
			finally
			{
				System.Threading.Monitor.Exit(sync);
			}
		}

		private static void info(Exception e)
		{
			Err.info(e);
		}

		public SQLProcQueryResult executeProc(ProcExecStmt stmt)
		{
			SQLProcQueryResult res = SQLProcQueryResult.createConnectionError();
			for (int tryIdx = 0; tryIdx < TRIALS_NUM; ++tryIdx)
			{
				res = doExecuteProc(stmt);
				if (isOK(res))
				{
					return res;
				}
			}
			return res;
		}

		private SQLProcQueryResult doExecuteProc(ProcExecStmt stmt)
		{
			System.Threading.Monitor.Enter(sync);
			try
			{
				SqlConnection connOrNull = tryEstablishConnection();
				if (connOrNull == null)
				{
					return SQLProcQueryResult.createConnectionError();
				}
				// Failures to connect come back as connection errors above this point; only
				// exceptions from running the procedure are caught here, and they close the
				// connection and return an untyped SQL error.
				try
				{
					return SQLProcQueryResult.createData(execProc(connOrNull, stmt));
				}
				catch (System.Exception e)
				{
					Err.info(e);
					closeConnection();
					return SQLProcQueryResult.createSqlError(getErrorInfo(e));
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(sync);
			}
		}

		public SQLMetadataQueryResult getQueryMetadata(String query)
		{
			SQLMetadataQueryResult res = SQLMetadataQueryResult.createConnectionError();
			for (int tryIdx = 0; tryIdx < TRIALS_NUM; ++tryIdx)
			{
				res = doGetQueryMetadata(query);
				if (isOK(res))
				{
					return res;
				}
			}
			return res;
		}

		private SQLMetadataQueryResult doGetQueryMetadata(String query)
		{
			System.Threading.Monitor.Enter(sync);
			try
			{
				SqlConnection connOrNull = tryEstablishConnection();
				if (connOrNull == null)
				{
					return SQLMetadataQueryResult.createConnectionError();
				}
				try
				{
					return SQLMetadataQueryResult.createData(getQueryMetadata(connOrNull, query));
				}
				catch (System.Exception e)
				{
					Err.info(e);
					closeConnection();
					return SQLMetadataQueryResult.createSqlError(getErrorInfo(e));
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(sync);
			}
		}

		private static SQLServer getSQLServer(Server server)
		{
			if (server.isSql())
			{
				return server.asSql();
			}
			else if (server.isXml())
			{
				throw Err.err("SQL server required");
			}
			else
			{
				throw Err.errM(server);
			}
		}

		/// <summary>
		/// Reads every result set the procedure returns and advances with NextResult until it
		/// reports no more; the first set is read before NextResult is checked.
		/// </summary>
		private SqlRowsetWithMetaArray execProc(SqlConnection conn, ProcExecStmt execStmt)
		{
			String sql = SqlFormatter.getExecString(execStmt);
			elmevioLog.log(InfoMsgType.createQuery(), "JdbcMsSqlDriver: \nEXEC: " + sql);
			SqlCommand stmt = new SqlCommand(sql, conn);
			SqlRowsetWithMetaArray rsas = SqlRowsetWithMetaArray.EMPTY;
			SqlDataReader rs = stmt.ExecuteReader();
			try
			{
				for (bool hasData = true; hasData; )
				{
					SqlRowsetWithMetadata rsm = fetchDataWithMetaInf(rs);
					rsas = rsas.add(rsm);
					hasData = rs.NextResult();
				}
			}
			finally
			{
				rs.Close();
			}
			return rsas;
		}

		/// <summary>
		/// prepQueryForMetadata wraps the query so the server returns its column names and type
		/// names without rows; the reader is closed in finally.
		/// </summary>
		private ColsMetadata getQueryMetadata(SqlConnection conn, String query)
		{
			elmevioLog.log(InfoMsgType.createQuery(), "JdbcMsSqlDriver: \nquery: " + query);
			query = prepQueryForMetadata(query);
			SqlCommand stmt = new SqlCommand(query, conn);
			ColsMetadata metaInf = ColsMetadata.EMPTY;
			SqlDataReader rs = stmt.ExecuteReader();
			try
			{
				metaInf = fetchMetadata(rs);
			}
			finally
			{
				rs.Close();
			}
			return metaInf;
		}

		private SqlRowsetWithMetadata fetchDataWithMetaInf(SqlDataReader rs)
		{
			int n = rs.FieldCount;
			ColsMetadata metadata = ColsMetadata.EMPTY;
			int i;
			for (i = 0; i < n; ++i)
			{
				metadata = metadata.add(ColMetadata.create(rs.GetName(i), rs.GetDataTypeName(i), true));
			}
			SqlRowset rowset = SqlRowset.EMPTY;
			while (rs.Read())
			{
				SimpleColTypes tys = getColTypes(rs);
				rowset = rowset.add(getRow(rs, tys));
			}
			return SqlRowsetWithMetadata.create(metadata, rowset);
		}

		private ColsMetadata fetchMetadata(SqlDataReader rs)
		{
			int n = rs.FieldCount;
			ColsMetadata metadata = ColsMetadata.EMPTY;
			for (int i = 0; i < n; ++i)
			{
				metadata = metadata.add(ColMetadata.create(rs.GetName(i), rs.GetDataTypeName(i), true));
			}
			return metadata;
		}

		public bool hierarchySupport()
		{
			return false;
		}

		public void close()
		{
			closeConnection();
		}

		/// <summary>
		/// For example, "SELECT a FROM t" becomes "SELECT TOP 0 * FROM (SELECT a FROM t) AS QUERY",
		/// which yields the column list and no rows.
		/// </summary>
		private static string prepQueryForMetadata(string query)
		{
			return "SELECT TOP 0 * FROM (" + query + ") AS QUERY";
		}

		private static SqlErrorInfo getErrorInfo(Exception e)
		{
			return SqlErrorInfo.createUntyped(getMsg(e));
		}

		private SqlErrorInfo getSqlQueryErr(Exception e)
		{
			return SqlErrorInfo.createSqlQueryErr(getMsg(e));
		}

		/// <summary>
		/// Substitutes "Unknown error" when the exception has no message, so error results always
		/// hold text.
		/// </summary>
		private static string getMsg(Exception e)
		{
			string msg = e.Message;
			if (null == msg)
			{
				msg = "Unknown error";
			}
			return msg;
		}
	}
}
