/*
 * Adapts a wrapped Oracle driver, MyOracleDriver, to the SQLDriver interface: statements are
 * formatted by SqlFormatter and logged, then passed to the wrapped driver, with no lock or retry
 * at this level. A connection string is built only for Oracle servers with a JDBC thin descriptor;
 * every other server yields the "Invalid server" connection error. tryCreate gets a driver without
 * connecting, while setServer asks for a connected one and swaps driver and server only on
 * success.
 */
using ocean.common;
using elmevio.log.intf;
using elmevio.log.fact;
using elmevio.log.types;
using elmevio.odl.intf.types.server;
using elmevio.odl_sql.sql;
using elmevio.odl_sql.sql.types;
using elmevio.odl_sql.sql.connection;

namespace elmevio.ui.host.dotnet.sqldriver
{
	public class JdbcOracleDriver : OracleSQLDriverIntf, SQLDriver
	{
		private readonly ElmevioLog elmevioLog = ElmevioLogFact.getInstance();

		private static readonly Server DEFAULT_SERVER = Server.mkOracle(OracleServerDescriptor.mkJdbcThin("localhost:1521", "msdb.rd"), "scott", "tiger");

		private MyOracleDriver driver;
		private Server server;

		private JdbcOracleDriver(Server server, MyOracleDriver driver)
		{
			this.server = server;
			this.driver = driver;
		}

		public static JdbcOracleDriver tryCreate()
		{
			return tryCreate(DEFAULT_SERVER);
		}

		/// <summary>
		/// Returns null when no driver can be built, including for any server that tryGetConnStr
		/// does not handle.
		/// </summary>
		public static JdbcOracleDriver tryCreate(Server server)
		{
			OracleDriverOrError dcOrErr = getDriver(server, false);
			if (dcOrErr.isDriver()) return new JdbcOracleDriver(server, dcOrErr.asDriver());
			else return null;
		}

		private static OracleDriverOrError getDriver(Server server, bool connect)
		{
			string cs = tryGetConnStr(server);
			if (cs == null) return new OracleDriverOrError(ConnectionError.createError("Invalid server"));
			return MyOracleDriver.create(cs, connect);
		}

		/// <summary>
		/// A failed switch leaves the current driver and server in place; a result that is neither
		/// a driver nor an error makes Err.err throw.
		/// </summary>
		public SetServerResult setServer(Server server)
		{
			OracleDriverOrError dcOrErr = getDriver(server, true);
			if (dcOrErr.isDriver())
			{
				this.driver = dcOrErr.asDriver();
				this.server = server;
				return SetServerResult.createOk();
			}
			else if (dcOrErr.isError())
			{
				return SetServerResult.createError(SetServerError.createConnErr(dcOrErr.asError()));
			}
			else
			{
				throw Err.err();
			}
		}

		/// <summary>
		/// For example, user "u", password "p", address "host:1521" and database "db" give
		/// "jdbc:oracle:thin:u/p@//host:1521/db". OLE DB descriptors and SQL and XML servers fall
		/// through to null.
		/// </summary>
		private static string tryGetConnStr(Server srv)
		{
			if (srv.isOracle())
			{
				OracleServer serv = srv.asOracle();
				OracleServerDescriptor desc = serv.getDescriptor();
				if (desc.isJdbcThin())
				{
					OracleJdbcThinDescriptor thinDesc = desc.asJdbcThin();
					return
						"jdbc:oracle:thin:" +
						serv.getUser() +
						"/" +
						serv.getPassword() +
						"@//" + thinDesc.getAddress() + "/" + thinDesc.getDatabase();
				}
				else if (desc.isOleDb())
				{
				}
			}
			else if (srv.isSql())
			{
			}
			else if (srv.isXml())
			{
			}
			return null;
		}

		public Server getServer()
		{
			return server;
		}

		public SQLQueryResult executeQuery(SelectStmt stmt, NamedParams pars)
		{
			JDBCQuery jq = SqlFormatter.getOracleJDBCQuery(stmt);
			StmtArgs args = getStmtArgs(pars, jq.getParams());
			elmevioLog.log(InfoMsgType.createQuery(), "oracle: executing query: \n" + jq.getQueryStr());
			return driver.executeQuery(jq.getQueryStr(), args);
		}

		/// <summary>
		/// Produces one value per placeholder, in the formatted query's order, so a name used twice
		/// gets its value twice: placeholders a, b, a give the values of a, b, a.
		/// </summary>
		private static StmtArgs getStmtArgs(NamedParams args, JDBCParams pars)
		{
			StmtArgs a = StmtArgs.EMPTY;
			for (int i = 0; i < pars.size(); ++i)
			{
				a = a.add(findArgValue(args, pars.get(i)));
			}
			return a;
		}

		/// <summary>
		/// The first parameter whose name matches exactly wins; a missing name or a null value
		/// gives an empty string.
		/// </summary>
		private static string findArgValue(NamedParams args, string name)
		{
			for (int i = 0; i < args.size(); ++i)
			{
				NamedParam a = args.get(i);
				if (a.getName().Equals(name))
				{
					string vOrNull = a.tryGetValue();
					if (vOrNull == null) return "";
					return vOrNull;
				}
			}
			return "";
		}

		/// <summary>
		/// Runs the queries one by one; the first connection or SQL error is returned, and rowsets
		/// already collected are dropped.
		/// </summary>
		public SQLMultiQueryResult executeQueries(string[] queries)
		{
			SqlRowsetArray results = SqlRowsetArray.EMPTY;
			for (int i = 0; i < queries.Length; ++i)
			{
				string q = queries[i];
				SQLQueryResult result = driver.executeQuery(q);
				if (result.isConnectionError()) return SQLMultiQueryResult.createConnectionError();
				if (result.isSqlError()) return SQLMultiQueryResult.createSqlError(result.asSqlError());
				if (result.isData())
				{
					results = results.add(result.asData());
				}
				else
				{
					throw Err.errM(result);
				}
			}
			return SQLMultiQueryResult.createData(results);
		}

		public SQLMetadataQueryResult getQueryMetadata(string query)
		{
			elmevioLog.log(InfoMsgType.createQuery(), "JdbcMsSqlDriver: \nquery: " + query);
			return driver.getQueryMetadata(query);
		}

		public OracleDriverIntf getDriver()
		{
			return driver;
		}

		public SQLDriver getSQLDriver()
		{
			return this;
		}

		public bool getIsOracleDotnet()
		{
			return false;
		}

		public SQLProcQueryResult executeProc(ProcExecStmt stmt)
		{
			string sql = SqlFormatter.getExecString(stmt);
			elmevioLog.log(InfoMsgType.createQuery(), "JdbcMsSqlDriver: \nEXEC: " + sql);
			return driver.executeProc(sql);
		}

		public bool hierarchySupport()
		{
			return true;
		}

		public void close()
		{
			driver.close();
		}
	}

	/// <summary>
	/// Holds either a driver or the connection error that stopped one from being created: each
	/// constructor fills one field and leaves the other null, and asError and asDriver pass their
	/// field to Err.errN before returning it.
	/// </summary>
	internal class OracleDriverOrError
	{
		private readonly ConnectionError errorOrNull;
		private readonly MyOracleDriver driverOrNull;

		public OracleDriverOrError(MyOracleDriver driver)
		{
			this.errorOrNull = null;
			this.driverOrNull = driver;
		}

		public OracleDriverOrError(ConnectionError error)
		{
			this.errorOrNull = error;
			this.driverOrNull = null;
		}

		public bool isError()
		{
			return errorOrNull != null;
		}

		public ConnectionError asError()
		{
			ConnectionError e = errorOrNull;
			Err.errN(e);
			return e;
		}

		public bool isDriver()
		{
			return (driverOrNull != null);
		}

		public MyOracleDriver asDriver()
		{
			MyOracleDriver d = driverOrNull;
			Err.errN(d);
			return d;
		}
	}
}
