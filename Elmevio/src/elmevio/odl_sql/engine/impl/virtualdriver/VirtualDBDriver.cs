/*
 * Offers a SimpleSQLDriver over a standard SQLDriver, sending single SELECT statements through a
 * virtual layer and batches straight to the standard driver. For each statement a stateless helper
 * either runs it directly when supported or simplifies its function parameters and runs it through
 * SimplifiedQueryExecutor. Failures travel inside the helper as ConnectionError or SqlError
 * exceptions and become SQLQueryResult values again before returning.
 */
using java.lang;
using elmevio.odl_sql.sql.connection;
using elmevio.odl_sql.sql.types;
using elmevio.odl_sql.engine.planner;
using elmevio.odl_sql.engine.impl.virtualdriver.helpers;
using elmevio.odl_sql.common;
using elmevio.odl_sql.engine.impl.virtualdriver.exception;
using ocean.common;

namespace elmevio.odl_sql.engine.impl.virtualdriver
{
	public class VirtualDBDriver
	{
		private readonly elmevio.odl_sql.sql.connection.SQLDriver driver;

		private VirtualDBDriver(SQLDriver standardDriver)
		{
			this.driver = standardDriver;
		}

		/// <summary>
		/// A new StateLessVirtualDriver, with its own CachedSQLDriver, is built for every call;
		/// connection and SQL exceptions from either path come back as result values, the SQL error
		/// keeping its info.
		/// </summary>
		private elmevio.odl_sql.sql.types.SQLQueryResult executeQuery(elmevio.odl_sql.sql.types.SelectStmt stmt, elmevio.odl_sql.sql.types.NamedParams @params)
		{
			try
			{
				elmevio.odl_sql.sql.types.SqlRowset exec = new StateLessVirtualDriver(driver, @params).executeQuery(stmt);
				return elmevio.odl_sql.sql.types.SQLQueryResult.createData(exec);
			}
			catch (ConnectionError)
			{
				return elmevio.odl_sql.sql.types.SQLQueryResult.createConnectionError();
			}
			catch (SqlError e)
			{
				Err.info(e);
				return elmevio.odl_sql.sql.types.SQLQueryResult.createSqlError(e.getInfo());
			}    
		}

		public static SimpleSQLDriver create(elmevio.odl_sql.sql.connection.SQLDriver standardDriver)
		{
			return new SimpleVirtualDriver(standardDriver);
		}

		private class StateLessVirtualDriver
		{
			private readonly CachedSQLDriver driver;
			private readonly NamedParams @params;

			public StateLessVirtualDriver(SQLDriver standardDriver, NamedParams @params)
			{
				this.driver = new CachedSQLDriver(standardDriver);
				this.@params = @params;
			}

			public virtual elmevio.odl_sql.sql.types.SqlRowset executeQuery(SelectStmt stmt)
			{
				SQLQueryResult qr;
				SqlRowset rowset; 
				// Statements StmtChecker accepts go to the driver unchanged; the rest take the
				// extended path.
				if(StmtChecker.isSupportedStmt(stmt))
				{
					qr = driver.executeQuery(stmt, @params);
					// Error results are thrown so the outer executeQuery reports both paths the
					// same way.
					if (qr.isConnectionError())
					{
						throw new ConnectionError();
					}
					else if (qr.isSqlError())
					{
						throw new SqlError(qr.asSqlError());
					}
					else if (qr.isData())
					{
						return qr.asData();
					}
					throw Err.errM(qr);
				}
				else
				{
                    rowset = executeExtendedQuery(stmt);
				}
				return rowset;
			}

			private elmevio.odl_sql.sql.types.SqlRowset executeExtendedQuery(SelectStmt stmt)
			{
				// Parameters of functions are simplified first, then the statement runs with the
				// same cached driver and parameters.
				stmt = FuncParamsSimplifier.simplify(stmt);
				SqlRowset res = SimplifiedQueryExecutor.executeSimplifiedQuery(driver, @params, stmt);
				return res;
			}
		}

		private class SimpleVirtualDriver : SimpleSQLDriver
		{
			private readonly elmevio.odl_sql.sql.connection.SQLDriver driver;
			private readonly VirtualDBDriver virtDriver;

			public SimpleVirtualDriver(elmevio.odl_sql.sql.connection.SQLDriver driver)
			{
				this.driver = driver;
				this.virtDriver = new VirtualDBDriver(driver);
			}

			public virtual SQLQueryResult executeQuery(SelectStmt stmt, NamedParams @params)
			{
				SQLQueryResult sqlQueryRes = virtDriver.executeQuery(stmt, @params);
				return sqlQueryRes;
			}

			public virtual bool hierarchySupport()
			{   
				return driver.hierarchySupport();
			}

			public virtual elmevio.odl_sql.sql.types.SQLMultiQueryResult executeQueries(string[] sql)
			{
				// Batches bypass the virtual layer and StmtChecker.
				elmevio.odl_sql.sql.types.SQLMultiQueryResult multiRes = driver.executeQueries(sql);
				return multiRes;
			}
		}
		/// <summary>
		/// Closes the standard driver, the same instance SimpleVirtualDriver passes in when
		/// building its VirtualDBDriver.
		/// </summary>
		public virtual void close()
		{ 
			driver.close();
		}
	}
}
