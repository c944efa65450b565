/*
 * Walks a parsed query tree, collects the special SQL texts embedded in it and notes whether a
 * today marker appears. It then runs them through a SimpleSQLDriver and returns each scalar result
 * keyed by its SQL text. A fresh instance does the collecting: its process overloads recurse from
 * the root node through variables, iterators, filters, grouping and sort orders into value
 * expressions, filling specials and setting todayFound. The static side then runs every collected
 * text in one batch and, only when today was seen, runs a separate timestamp query.
 */
using System;
using elmevio.odl_sql.common;
using elmevio.odl_sql.sql.types;
using elmevio.odl.intf.types.query;
using elmevio.odl_sql.engine.planner.sqlproducer;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl_sql.engine.sqlplan;
using ocean.common;
using elmevio.odl_sql.engine.impl.virtualdriver;
using elmevio.odl.helpers;
using GroupByExpr = elmevio.odl.intf.types.query.GroupByExpr;

namespace elmevio.odl_sql.engine.impl
{
	/// <summary>This class collects the special SQL expressions found inside a query
	/// and executes them
	/// </summary>
	public class SqlSpecialExpr
	{
		/// <summary>
		/// Collected special queries; starts empty and is replaced by the value each put returns.
		/// </summary>
		private elmevio.odl_sql.engine.sqlplan.SqlSpecialQueries specials = elmevio.odl_sql.engine.sqlplan.SqlSpecialQueries.EMPTY;

		/// <summary>
		/// Set when a today expression is met; today is not added to specials but queried on its
		/// own afterwards.
		/// </summary>
		private bool todayFound = false;

		/// <summary>
		/// One new collector per call keeps earlier queries' findings out; the whole tree must be
		/// processed before getResult and todayFound are read.
		/// </summary>
		public static SqlSpecialResults executeSqlSpecialExprs(RSQuery query, SimpleSQLDriver driver, bool isOracle)
		{
			SqlSpecialExpr specialExpr = new SqlSpecialExpr();
			specialExpr.process(query.getRoot());
			SqlSpecialQueries queries = specialExpr.getResult();
			bool queryToday = specialExpr.todayFound;
			return SqlSpecialExpr.executeQueries(queries, queryToday, driver, isOracle);
		}

		private static SqlSpecialResults executeQueries(SqlSpecialQueries queries, bool queryToday, SimpleSQLDriver driver, bool isOracle)
		{
			// The batch runs first; the today result is then added under the fixed key "today()",
			// so callers find it by that text rather than by SQL.
			SqlSpecialResults res = executeQueries(queries, driver);
			if (queryToday)
			{
				SqlSpecialResult today = SqlSpecialExpr.queryToday(driver, isOracle);
				res = res.put("today()", today);
			}
			return res;
		}

		private static SqlSpecialResult queryToday(SimpleSQLDriver driver, bool isOracle)
		{
			SQLQueryResult r = driver.executeQuery(mkTodaySqlExr(isOracle), NamedParams.EMPTY);
			return getResult(r);
		}

		/// <summary>
		/// Oracle gets SYSTIMESTAMP written as a bare column name, other databases the GETDATE()
		/// function with no arguments.
		/// </summary>
		private static SelectStmt mkTodaySqlExr(bool isOracle)
		{
			if (isOracle)
			{
				SqlExpr exp = SqlExpr.mkColumn("SYSTIMESTAMP", null);
				return getTodayStmt(isOracle, exp);
			}
			else
			{
				SqlExpr exp = SqlExpr.mkScalarFunc("GETDATE", SqlExprs.EMPTY);	
				return getTodayStmt(isOracle, exp);
			}
					
		}

		private static SelectStmt getTodayStmt(bool isOracle, SqlExpr expr)
		{       
			// Builds SELECT ALL over a one-item select list typed as datetime, passing null for
			// every other clause argument.
			return SelectStmt.create(QueryExpr.createSelect(QuerySpec.create(MultiKind.createAll(), null, SelectList.EMPTY.add(SQL.mkSelectItem(expr, DataType.createDatetime(), isOracle, true)), null, null, null, null)), null);		
		}

		private static SqlSpecialResults executeQueries(SqlSpecialQueries queries, SimpleSQLDriver driver)
		{
			SqlSpecialResults res = SqlSpecialResults.EMPTY;
			// sql[i] comes from the i-th entry of getAll and the batch result is read at the same
			// position, so this order ties each result to its query.
			String[] sql = getQueries(queries);
			SQLMultiQueryResult multiRes = driver.executeQueries(sql);
			for (int i = 0; i < queries.size(); i++)
			{
				// If the whole batch failed, every query gets the same connection or SQL error
				// entry.
				SqlSpecialResult qRes = getResult(i, multiRes);
				String qSql = sql[i];
				Err.errN(qSql);
				res = res.put(qSql, qRes);
			}
			return res;
		}

		private static SqlSpecialResult getResult(SQLQueryResult res)
		{
			if (res.isConnectionError())
			{
				return SqlSpecialResult.createConnectionError();
			}
			else if (res.isSqlError())
			{
				return SqlSpecialResult.createSqlError(res.asSqlError());
			}
			else if (res.isData())
			{
				return SqlSpecialResult.createData(getScalar(res.asData()));
			}
			// A result that is neither connection error, SQL error nor data ends in an exception.
			throw Err.errM(res);
		}

		private static SqlSpecialResult getResult(int pos, SQLMultiQueryResult queryRes)
		{
			if (queryRes.isConnectionError())
			{
				return SqlSpecialResult.createConnectionError();
			}
			else if (queryRes.isSqlError())
			{
				return SqlSpecialResult.createSqlError(queryRes.asSqlError());
			}
			else if (queryRes.isData())
			{
				return SqlSpecialResult.createData(getScalar(queryRes.asData().get(pos)));
			}
			throw Err.errM(queryRes);
		}

		private static String[] getQueries(SqlSpecialQueries queries)
		{
			SqlSpecialQuery[] all = queries.getAll();
			String[] vals = new String[all.Length];
			for (int i = 0; i < all.Length; i++)
			{
				SqlSpecialQuery g = all[i];
				Err.errN(g);
				vals[i] = g.getSql();
			}
			return vals;
		}

		/// <summary>
		/// Takes the first column of the first row; an empty rowset, an empty first row or a null
		/// value all give "", e.g. one row whose first cell has no value yields "" rather than
		/// null.
		/// </summary>
		private static String getScalar(SqlRowset rowset)
		{
			if (rowset.size() == 0)
				return "";
			if (rowset.get(0).size() == 0)
				return "";
			SqlScalar s = rowset.get(0).get(0);
			String val = s.tryGetValue();
			return val != null ? val : "";
		}

		private SqlSpecialQueries getResult()
		{
			return specials;
		}

		private void processSpecialSql(String sql)
		{
			specials = specials.put(SqlSpecialQuery.create(sql));
		}

		/// <summary>
		/// Depth-first: variable expressions first, then for each iterator its for-expression, its
		/// sort order and finally its child node.
		/// </summary>
		private void process(RSQueryNode node)
		{
			QueryVars vars = node.getVars();
			for (int i = 0; i < vars.size(); i++)
			{
				this.process(vars.get(i).getExpr());
			}
			QueryIters iters = node.getIters();
			for (int i = 0; i < iters.size(); i++)
			{
				QueryIter iter = iters.get(i);
				process(iter.getExpr().getIter());
				process(iter.getExpr().getSortOrder());	
				process(iter.getNode());
			}
		}

		private void process(QueryVarExpr expr)
		{
			if (expr.isValueExpr())
			{
				this.process(expr.asValueExpr());
			}
			else if (expr.isIdentExpr())
			{
				// ignoring
			}
			else
			{
				throw Err.errM(expr);
			}
		}

		/// <summary>
		/// Join iterators are rejected with an exception, while error iterators are passed over.
		/// </summary>
		private void process(ForExpr iter)
		{
			if (iter.isForEntity())
			{
				process(iter.asForEntity());
			}
			else if (iter.isForJoin())
			{
				throw ODLSqlErr.err();
			}
			else if (iter.isGroupBy())
			{
				process(iter.asGroupBy());
			}
			else if (iter.isIterGroup())
			{
				process(iter.asIterGroup());
			}
			else if (iter.isError())
			{
				// do nothing
			}
			else
			{
				throw Err.errM(iter);
			}
		}

		private void process(IterGroupExpr iter)
		{            
			process(iter.getFilter());
		}		

		private void process(ForEntity iter)
		{			
			process(iter.getFilter());
		}

		private void process(ValueExprWithText filter)
		{			
			this.process(filter.getExpr());
		}

		private void process(GroupByExpr expr)
		{
			// The grouped iterator is turned into a ForExpr and searched like any other, before
			// the group items and the filter.
			this.process(ForExprHelpers.toForExpr(expr.getIter()));
			process(expr.getGroupItems());            
			this.process(expr.getFilter());
		}

		private void process(GroupItems items)
		{
			for (int j = 0; j < items.size(); j++)
			{
				process(items.get(j));
			}
		}

		private void process(GroupItem group)
		{
			if (group.isExpr())
			{
				process(group.asExpr());
			}
			else if (group.isEntity())
			{
				// do nothing
			}
			else
			{
				throw Err.errM(group);
			}
		}

		private void process(SortOrder exprs)
		{
			for (int j = 0; j < exprs.size(); j++)
			{
				process(exprs.get(j).getExpr());
			}
		}

		private void process(ValueExpr expr)
		{
			this.process(VExprHelper.toVExpr(expr));
		}

		/// <summary>
		/// Composite kinds recurse into their operands, special SQL is recorded, leaf and reference
		/// kinds are not descended into, and an unknown kind throws.
		/// </summary>
		private void process(VExpr expr)
		{
			if (expr.isConstVal())
			{
				// Ignoring
			}
			else if (expr.isParentheses())
			{
				this.process(expr.asParentheses());
			}
			else if (expr.isValueParam())
			{
				// Ignoring
			}
			else if (expr.isUnary())
			{
				this.process(expr.asUnary().getExpr());
			}
			else if (expr.isBinaryExpr())
			{
				BinaryValueExpr binaryExpr = expr.asBinaryExpr();
				this.process(binaryExpr.getE1());
				this.process(binaryExpr.getE2());
			}
			else if (expr.isMultiExpr())
			{
				this.process(expr.asMultiExpr());
			}
			else if (expr.isAttribute())
			{
				// Ignoring
			}
			else if (expr.isValueRef())
			{
				// Ignoring
			}
			else if (expr.isAggregation())
			{
				this.process(expr.asAggregation());
			}
			else if (expr.isCmpMany())
			{
				this.process(expr.asCmpMany());
			}
			else if (expr.isExists())
			{
				this.process(expr.asExists());
			}
			else if (expr.isCount())
			{
				this.process(expr.asCount());
			}
			else if (expr.isSpecialSql())
			{
				this.processSpecialSql(expr.asSpecialSql());
			}
			else if (expr.isError())
			{
				// Ignoring
			}
			else if (expr.isExprRef())
			{
				// Ignoring
			}
			else if (expr.isHierarchyExpr())
			{
				this.process(expr.asHierarchyExpr());
			}
			else
			{
				throw Err.errM(expr);
			}
		}

		private void process(MultiValueExpr expr)
		{
			// A today expression only sets the flag, so its sub-expressions are not visited; any
			// other kind recurses into its expressions.
			if (expr.getKind().eq(elmevio.odl.intf.types.query.MultiExprKind.createToday()))
			{ 
				todayFound = true;
			}
			else
			{
				process(expr.getExprs());
			}
		}

		private void process(HierarchyExpr expr)
		{
			HierarchyExprKind kind = expr.getKind();
			// Only a path hierarchy is searched, through its path element; levels are passed over
			// and other kinds throw.
			if (kind.isPath())
			{
				process(kind.asPath().getPathElem());
			}
			else if (kind.isLevel())
			{
				// Ignoring
			}
			else
			{
				throw Err.errM(kind);
			}
		}

		private void process(AggregationWithRefExpr expr)
		{
			this.process(expr.getIter());
			this.process(expr.getExpr());
		}

		private void process(CmpManyWithRefExpr expr)
		{
			this.process(expr.getValueExpr());
			this.process(expr.getIter());
			this.process(expr.getExpr());
		}

		private void process(ForExprVal iter)
		{
			if (iter.isForExpr())
			{
				process(iter.asForExpr());
			}
			else if (iter.isRef())
			{
				// Ignore... referenced to another expression
			}
			else
			{
				throw Err.errM(iter);
			}
		}

		private void process(ValueExprs exprs)
		{
			for (int i = 0; i < exprs.size(); i++)
			{
				this.process(exprs.get(i));
			}
		}
	}
}
