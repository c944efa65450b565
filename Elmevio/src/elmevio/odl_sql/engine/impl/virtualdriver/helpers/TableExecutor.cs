/*
 * Executes one aliased table expression and returns its rows, column names and alias as a checked
 * rowset. Where tables, functions and derived tables become select statements run through
 * SimplifiedQueryExecutor, while procedures go directly to the driver's cached procedure call.
 * Plain table names and unknown expression kinds raise an error. A per-call instance holds the
 * driver and named parameters so the helpers can share them.
 */
namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers
{
	using System;

	using elmevio.odl_sql.sql.types;
	using elmevio.odl_sql.engine.impl.virtualdriver.types;

public class TableExecutor
	{
		private readonly CachedSQLDriver driver;
		private readonly NamedParams @params;
		
		private TableExecutor(CachedSQLDriver driver, NamedParams @params)
{
			
			this.driver = driver;
			this.@params = @params;
		}
		
		public static ExtSqlRowsetElem execute(CachedSQLDriver driver, NamedParams @params, TableAliasExpr table, UsedCols usedCols)
{
			TableExecutor visitor = new TableExecutor(driver, @params);
			return visitor.execute(table, usedCols);
		}
		
		private ExtSqlRowsetElem execute(TableAliasExpr table, UsedCols usedCols)
{
			
			TableExpr expr = table.getTable();
			System.String aliasOrNull = table.tryGetAlias();
			// Every result is labelled with the alias, so a table expression without one is an
			// error.
			ocean.common.Err.ensure(aliasOrNull != null);
			
			if (expr.isTableName())
{
				throw ocean.common.Err.err();
			}
			else if (expr.isWhereTable())
			{
				return this.executeWhere(expr.asWhereTable(), aliasOrNull, usedCols);
			}
			else if (expr.isDerivedTable())
			{
				return this.executeTable(expr.asDerivedTable(), aliasOrNull);
			}
			else if (expr.isUserFunction())
			{
				return this.executeUserFunction(expr.asUserFunction(), aliasOrNull, usedCols);
			}
			else
			{
				throw ocean.common.Err.errM(expr);
			}
		}
		
		private ExtSqlRowsetElem executeWhere(WhereTable table, System.String alias, UsedCols usedCols)
{
			SelectStmt stmt = TableExprCreator.getWhereSelect(table, alias, usedCols);
			return this.executeTable(stmt, alias);
		}
		
		private ExtSqlRowsetElem executeUserFunction(UserFunction function, System.String alias, UsedCols usedCols)
{
			SQLFunctKind functionKind = function.getKind();
			if (functionKind.isFunc())
{
				// Function arguments are unified with their types before the function is wrapped
				// in a select built with the used columns.
				function = function.setArgs(elmevio.odl_sql.engine.impl.virtualdriver.helpers.FunctionArgsUnifier.unifyWithTypes(function.getArgs()));
				SelectStmt stmt = TableExprCreator.getFunctionTable(function, usedCols, alias);
				return this.executeTable(stmt, alias);
			}
			else if (functionKind.isProc())
			{
				return this.executeProc(function, alias, functionKind.asProc());
			}
			else
			{
				throw ocean.common.Err.errM(functionKind);
			}
		}
		
		private ExtSqlRowsetElem executeProc(UserFunction function, System.String alias, RetColOrder order)
{
			// Procedure arguments are unified without types, and the connection error, SQL error
			// and no-SQL results each become their own exception.
			SQLProcQuerySimpleResult result = driver.executeCachedProc(elmevio.odl_sql.sql.types.ProcExecStmt.create(elmevio.odl_sql.sql.types.SqlProc.create(function.getName(), elmevio.odl_sql.engine.impl.virtualdriver.helpers.FunctionArgsUnifier.unify(function.getArgs()))));
			if (result.isConnectionError())
{
				throw new elmevio.odl_sql.engine.impl.virtualdriver.exception.ConnectionError();
			}
			else if (result.isSqlError())
			{
				throw elmevio.odl_sql.engine.impl.virtualdriver.exception.SqlError.create(result.asSqlError());
			}
			else if (result.isNoSql())
			{
				throw elmevio.odl_sql.engine.impl.virtualdriver.exception.NoSql.create();
			}
			else if (result.isData())
			{
				// Column names come from the procedure's return column order rather than from a
				// query expression.
				return elmevio.odl_sql.engine.impl.virtualdriver.helpers.ExtSqlRowsetChecker.check(ExtSqlRowsetElem.create(alias, ColNameHelper.getColNames(order), result.asData().getRowset()));
			}
			else
			{
				throw ocean.common.Err.errM(result);
			}
		}
		
		private ExtSqlRowsetElem executeTable(SelectStmt stmt, System.String alias)
{
			SqlRowset rowset = SimplifiedQueryExecutor.executeSimplifiedQuery(driver, @params, stmt);
			// Column names are read from the statement's own query expression and paired with the
			// fetched rows.
			ColNames cols = ColNameHelper.getColNames(stmt.getQueryExpr());
			return elmevio.odl_sql.engine.impl.virtualdriver.helpers.ExtSqlRowsetChecker.check(ExtSqlRowsetElem.create(alias, cols, rowset));
		}
	}
}
