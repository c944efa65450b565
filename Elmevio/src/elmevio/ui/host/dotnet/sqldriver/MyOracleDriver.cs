/*
 * Runs SQL text against an Oracle database through JDBC and turns the results into the program's
 * immutable rowset, metadata and error types. One connection is cached in stableConnOrNull and
 * shared by all calls. Each public query first calls tryEstablishConnection, which opens a new
 * connection when the cache is null or closed. A SQLException during a query closes that
 * connection, so the next call reconnects. SQL failures come back as connection-error or SQL-error
 * result objects, with the exception logged through Err.info.
 */
using System;
using ocean.common;

using java.lang;
using java.math;
using java.sql;
using oracle.jdbc;
using oracle.jdbc.driver;

using elmevio.odl.intf.types.server;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl_sql.sql.connection;
using elmevio.odl_sql.sql.types;
using OracleDriver = oracle.jdbc.OracleDriver;

namespace elmevio.ui.host.dotnet.sqldriver {
	internal class MyOracleDriver : OracleDriverIntf {
		private string connString;
		private Connection stableConnOrNull;


		/// <summary>
		/// Any exception here is logged and returned as a ConnectionError, including a failed first
		/// connection when connect is true; with connect false, no connection is opened until the
		/// first query.
		/// </summary>
		public static OracleDriverOrError create(string connString, bool connect) {
			MyOracleDriver oracleDriver;
			try {
				OracleDriver dr = new OracleDriver();
				oracleDriver = new MyOracleDriver(connString);
				if (connect) {
					Connection stableConnOrNull = oracleDriver.getNewConnection();
					oracleDriver.stableConnOrNull = stableConnOrNull;
				}
			} catch (System.Exception e) {
				Err.info(e);
				return new OracleDriverOrError(ConnectionError.createError(e.ToString()));
			}
			return new OracleDriverOrError(oracleDriver);
		}

		private MyOracleDriver(string connString) {
			this.connString = connString;
		}

		private Connection getNewConnection() {
			return DriverManager.getConnection(connString);
		}

		/// <summary>
		/// Returns the cached connection while it reports open, and otherwise opens a fresh one
		/// through trySetStableConn. If isClosed itself throws, the cache is cleared and null is
		/// returned, so this call fails but the next one reconnects.
		/// </summary>
		private Connection tryEstablishConnection() {
			Connection stableConnOrNull = this.stableConnOrNull;
			if (stableConnOrNull == null)
				return trySetStableConn();
			bool isClosed = false;
			try {
				isClosed = stableConnOrNull.isClosed();
			} catch (SQLException e) {
				this.stableConnOrNull = null;
				Err.info(e);
				return null;
			}
			if (isClosed)
				return trySetStableConn();
			return this.stableConnOrNull;
		}

		private Connection trySetStableConn() {
			try {
				stableConnOrNull = getNewConnection();
				return stableConnOrNull;
			} catch (SQLException e) {
				this.stableConnOrNull = null;
				Err.info(e);
				return null;
			}
		}


		/// <summary>
		/// Without arguments the query runs as a plain Statement. Errors are reported as query
		/// errors, whereas the overload that takes arguments reports untyped error info.
		/// </summary>
		public SQLQueryResult executeQuery(string query) {
			try {
				Connection conn = tryEstablishConnection();
				if (conn == null)
					return SQLQueryResult.createConnectionError();
				return SQLQueryResult.createData(
				  executeQuery(
				    conn,
				    query,
				    null));
			} catch (SQLException e) {
				closeConnection();
				Err.info(e);
				return SQLQueryResult.createSqlError(getSqlQueryErr(e));
			}
		}

		public SQLQueryResult executeQuery(string query, StmtArgs args) {
			try {
				Connection conn = tryEstablishConnection();
				if (conn == null)
					return SQLQueryResult.createConnectionError();
				return SQLQueryResult.createData(
					executeQuery(
						conn,
						query,
						args));
			} catch (SQLException e) {
				closeConnection();
				Err.info(e);
				return SQLQueryResult.createSqlError(getErrorInfo(e));
			}
		}

		/// <summary>
		/// A null args selects a plain Statement and anything else a PreparedStatement. The nested
		/// finally blocks close the result set and then the statement even when reading rows
		/// throws.
		/// </summary>
		private SqlRowset executeQuery(Connection conn, string query, StmtArgs args) {
			if (args == null) {
				Statement stmt = conn.createStatement();
				try {
					ResultSet rs = stmt.executeQuery(query);
					try {
						return getRowset(rs);
					} finally {
						rs.close();
					}
				} finally {
					stmt.close();
				}
			} else {
				PreparedStatement stmt = conn.prepareStatement(query);
				try {
					setArgs(stmt, args);
					ResultSet rs = stmt.executeQuery();
					try {
						return getRowset(rs);
					} finally {
						rs.close();
					}
				} finally {
					stmt.close();
				}
			}
		}

		/// <summary>
		/// JDBC parameters are 1-based, so args element 0 binds to the first '?', and every value
		/// is bound as a string.
		/// </summary>
		private void setArgs(PreparedStatement stmt, StmtArgs args) {
			for (int i = 0; i < args.size(); i++)
				stmt.setString(1 + i, args.get(i));
		}

		/// <summary>
		/// Column types are read again from the metadata for every row. A query with no rows yields
		/// SqlRowset.EMPTY.
		/// </summary>
		private SqlRowset getRowset(ResultSet rs) {
			SqlRowset rowset = SqlRowset.EMPTY;
			while (rs.next()) {
				SimpleColTypes colTypes = getColTypes(rs);
				rowset = rowset.add(getSqlRow(rs, colTypes));
			}
			return rowset;
		}

		/// <summary>
		/// Every value is read as a string. A SQL NULL is always marked non-simple, and non-null
		/// strings are interned so repeated values share one instance. For example, VARCHAR 'A'
		/// becomes ("A", true), NUMBER 5 becomes ("5", false) and NULL becomes (null, false).
		/// </summary>
		private SqlRow getSqlRow(ResultSet rs, SimpleColTypes colTypes) {
			int numcols = colTypes.size();
			SqlRow row = SqlRow.EMPTY;

			for (int i = 0; i < numcols; i++) {
				string str = rs.getString(1 + i);
				if (rs.wasNull())
					str = null;
				bool simpleColType;
				if (str == null)
					simpleColType = false;
				else {
					str = string.Intern(str);
					simpleColType = colTypes.get(i);
				}
				row = row.add(SqlScalar.create(str, simpleColType));
			}
			return row;
		}


		public SQLProcQueryResult executeProc(string execString) {
			Connection conn = tryEstablishConnection();
			if (conn == null)
				return SQLProcQueryResult.createConnectionError();

			try {
				return SQLProcQueryResult.createData(execProc(conn, execString));
			} catch (SQLException e) {
				closeConnection();
				Err.info(e);
				return SQLProcQueryResult.createSqlError(getErrorInfo(e));
			}
		}


		public SQLMetadataQueryResult getQueryMetadata(string query) {
			Connection conn = tryEstablishConnection();
			if (conn == null)
				return SQLMetadataQueryResult.createConnectionError();

			try {
				return SQLMetadataQueryResult.createData(getQueryMetadata(conn, query));
			} catch (SQLException e) {
				closeConnection();
				Err.info(e);
				return SQLMetadataQueryResult.createSqlError(getErrorInfo(e));
			}
		}


		/// <summary>
		/// Follows the JDBC multiple-results loop: it continues while the current result is a
		/// result set or an update count, and ends when there is no result set and getUpdateCount
		/// returns -1. Update counts are skipped, and result sets are added in the order they
		/// arrive.
		/// </summary>
		private SqlRowsetWithMetaArray execProc(Connection conn, string execString) {
			Statement stmt = conn.createStatement();
			SqlRowsetWithMetaArray array = SqlRowsetWithMetaArray.EMPTY;

			try {
				for (bool isRowset = stmt.execute(execString);
					 isRowset || stmt.getUpdateCount() != -1;
					 isRowset = stmt.getMoreResults()) {
					if (isRowset) {
						ResultSet rs = stmt.getResultSet();
						try {
							SqlRowsetWithMetadata rowsetWithMeta = fetchDataWithMetaInf(rs);
							array = array.add(rowsetWithMeta);
						} finally {
							rs.close();
						}
					}
				}
			} finally {
				stmt.close();
			}
			return array;
		}

		/// <summary>
		/// The wrapped query returns no rows but still carries full column metadata. A statement
		/// that yields no result set trips the debug assert and returns EMPTY.
		/// </summary>
		private ColsMetadata getQueryMetadata(Connection conn, string query) {
			query = prepQueryForMetadata(query);
			Statement stmt = conn.createStatement();
			ColsMetadata metadata = ColsMetadata.EMPTY;
			try {
				if (stmt.execute(query)) {
					ResultSet rs = stmt.getResultSet();
					try {
						metadata = fetchMetadata(rs);
					} finally {
						rs.close();
					}
				} else
					System.Diagnostics.Debug.Assert(false);
			} finally {
				stmt.close();
			}
			return metadata;
		}

		/// <summary>
		/// Builds the same column metadata as fetchMetadata and also reads every row.
		/// </summary>
		private SqlRowsetWithMetadata fetchDataWithMetaInf(ResultSet rs) {
			ResultSetMetaData meta = rs.getMetaData();
			int colCount = meta.getColumnCount();

			ColsMetadata colMeta = ColsMetadata.EMPTY;
			for (int i = 0; i < colCount; i++)
				colMeta = colMeta.add(ColMetadata.create(
					meta.getColumnName(1 + i),
					meta.getColumnTypeName(1 + i),
					isNullable(meta.isNullable(1 + i))));

			SqlRowset dataRows = SqlRowset.EMPTY;
			while (rs.next()) {
				SimpleColTypes colTypes = getColTypes(rs);
				dataRows = dataRows.add(getSqlRow(rs, colTypes));
			}

			return SqlRowsetWithMetadata.create(colMeta, dataRows);
		}

		private ColsMetadata fetchMetadata(ResultSet rs) {
			ResultSetMetaData meta = rs.getMetaData();
			int colCount = meta.getColumnCount();

			ColsMetadata colMeta = ColsMetadata.EMPTY;
			for (int i = 0; i < colCount; i++)
				colMeta = colMeta.add(ColMetadata.create(
					meta.getColumnName(1 + i),
					meta.getColumnTypeName(1 + i),
					isNullable(meta.isNullable(1 + i))));

			return colMeta;
		}

		/// <summary>
		/// Unknown nullability counts as nullable. Unexpected codes assert in debug builds and are
		/// also treated as nullable.
		/// </summary>
		private bool isNullable(int nullStat) {
			switch (nullStat) {
				case ResultSetMetaData.columnNoNulls: return false;
				case ResultSetMetaData.columnNullable: return true;
				case ResultSetMetaData.columnNullableUnknown: return true;
				default: System.Diagnostics.Debug.Assert(false); return true;
			}
		}

		private SimpleColTypes getColTypes(ResultSet rs) {
			int numcols = rs.getMetaData().getColumnCount();
			SimpleColTypes colTypes = SimpleColTypes.EMPTY;

			for (int i = 0; i < numcols; i++)
				colTypes = colTypes.add(getSimpleType(
					rs.getMetaData().getColumnType(1 + i)));
			return colTypes;
		}

		/// <summary>
		/// Character, binary and date/time types return true, while numeric types, BIT and NULL
		/// return false. Any other type asserts in debug builds and defaults to true.
		/// </summary>
		private bool getSimpleType(int columnType) {
			switch (columnType) {
				case Types.BINARY:
				case Types.CHAR:
				case Types.DATE:
				case Types.OTHER:
				case Types.TIME:
				case Types.TIMESTAMP:
				case Types.VARCHAR:
				case Types.LONGVARCHAR:
				case Types.VARBINARY:
				case Types.LONGVARBINARY:
					return true;

				case Types.BIT:
				case Types.BIGINT:
				case Types.DECIMAL:
				case Types.DOUBLE:
				case Types.FLOAT:
				case Types.INTEGER:
				case Types.NULL:
				case Types.NUMERIC:
				case Types.REAL:
				case Types.SMALLINT:
				case Types.TINYINT:
					return false;

				default:
					System.Diagnostics.Debug.Assert(false);
					return true;
			}
		}

		/// <summary>
		/// After a successful close the field still holds the closed connection, which
		/// tryEstablishConnection replaces on its next use. The field is cleared only when closing
		/// throws.
		/// </summary>
		private void closeConnection() {
			try {
				Connection conn = this.stableConnOrNull;
				if (conn != null)
					if (!conn.isClosed())
						conn.close();
			} catch (SQLException e) {
				Err.info(e);
				this.stableConnOrNull = null;
			}
		}

		public void close() {
			closeConnection();
		}


		/// <summary>
		/// For example, "select a from t" becomes "SELECT * FROM (select a from t) WHERE ROWNUM
		/// &lt; 1". ROWNUM starts at 1, so no row passes the filter.
		/// </summary>
		private static string prepQueryForMetadata(string query) {
			return "SELECT * FROM (" + query + ") WHERE ROWNUM < 1";
		}

		private static SqlErrorInfo getErrorInfo(SQLException e) {
			return SqlErrorInfo.createUntyped(getMsg(e));
		}

		private SqlErrorInfo getSqlQueryErr(SQLException e) {
			return SqlErrorInfo.createSqlQueryErr(getMsg(e));
		}

		/// <summary>
		/// Falls back from the localized message to the plain message and then to fixed text, so
		/// the error info never carries a null message.
		/// </summary>
		private static string getMsg(SQLException e) {
			string msg = e.getLocalizedMessage();
			if (msg == null) {
				msg = e.getMessage();
				if (msg == null)
					msg = "Unknown error";
			}
			return msg;
		}
	}
}
