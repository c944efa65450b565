/*
 * Runs a SELECT through the cached driver in one of three ways: a constant statement is answered
 * locally, a statement the checker accepts goes straight to the driver, and any other is broken
 * down. When broken down, independent subqueries run recursively and go into a rowset dictionary
 * keyed by FROM position as a string, and root tables and joins are fetched into it. The statement
 * is then re-run once per combination of root rows, with their values substituted, and the results
 * are concatenated. Aggregates are removed before this and applied afterwards, then distinct. One
 * instance shares its driver and params across all the nested calls.
 */
namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers;

public class SimplifiedQueryExecutor
{
	private readonly CachedSQLDriver driver;
	private readonly elmevio.odl_sql.sql.types.NamedParams @params;

	private SimplifiedQueryExecutor(CachedSQLDriver driver, elmevio.odl_sql.sql.types.NamedParams @params)
	{
		this.driver = driver;
		this.@params = @params;
	}

	/// <summary>
	/// Builds a fresh instance per call, so nested subquery runs reuse the same driver and named
	/// params without any other shared state.
	/// </summary>
	public static elmevio.odl_sql.sql.types.SqlRowset executeSimplifiedQuery(CachedSQLDriver driver, elmevio.odl_sql.sql.types.NamedParams @params, elmevio.odl_sql.sql.types.SelectStmt stmt)
	{
		SimplifiedQueryExecutor sqe = new SimplifiedQueryExecutor(driver, @params);
		elmevio.odl_sql.sql.types.SqlRowset ret = sqe.executeSimplifiedQuery(stmt);
		return ret;
	}

	/// <summary>
	/// Tries in a fixed order: constant evaluation, then direct execution, then decomposition. A
	/// connection error or SQL error becomes its own exception, and any other non-data result is
	/// passed to Err.errM.
	/// </summary>
	private elmevio.odl_sql.sql.types.SqlRowset executeSimplifiedQuery(elmevio.odl_sql.sql.types.SelectStmt stmt)
	{
		elmevio.odl_sql.sql.types.SqlRowset ret;
		elmevio.odl_sql.sql.types.SqlRowset suggestedRet = ConstStatementProcessor.tryExecuteConstStmt(stmt);
		if (suggestedRet != null)
		{
			ret = suggestedRet;
		}
		else if (StmtChecker.isSupportedStmt(stmt))
		{
			elmevio.odl_sql.sql.types.SQLQueryResult queryRes = driver.executeQuery(stmt, @params);
			if (queryRes.isConnectionError())
			{
				throw new elmevio.odl_sql.engine.impl.virtualdriver.exception.ConnectionError();
			}
			if (queryRes.isSqlError())
			{
				throw new elmevio.odl_sql.engine.impl.virtualdriver.exception.SqlError(queryRes.asSqlError());
			}
			if (!queryRes.isData())
			{
				throw ocean.common.Err.errM(queryRes);
			}
			ret = queryRes.asData();
		}
		else
		{
			// Used columns are gathered from the whole statement first, because both subquery
			// extraction and the per-table fetches further down receive them.
			elmevio.odl_sql.engine.impl.virtualdriver.types.UsedCols usedCols = getUsedTableCols(stmt);
			elmevio.odl_sql.sql.types.FromClause from = FromClauseHelper.getFrom(stmt);
			// neededSize comes from the FROM clause and bounds every position loop below,
			// including the subquery extraction.
			int neededSize = StmtChecker.getNeededSize(from);
			elmevio.odl_sql.engine.impl.virtualdriver.types.SelectStmtsWithPos subqueries = SubqueryExtractor.getIndependedStmts(stmt, usedCols, neededSize);
			elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict rowsets = executeStmts(subqueries);
			ret = execute(stmt, rowsets, usedCols, neededSize);
		}
		return ret;
	}

	private elmevio.odl_sql.engine.impl.virtualdriver.types.UsedCols getUsedTableCols(elmevio.odl_sql.sql.types.SelectStmt stmt)
	{
		UsedColsVisitor usedColsVisitor = new UsedColsVisitor();
		StatementWalker.walk(stmt, usedColsVisitor);
		elmevio.odl_sql.engine.impl.virtualdriver.types.UsedCols usedCols = usedColsVisitor.getResult();
		return usedCols;
	}

	private elmevio.odl_sql.sql.types.SqlRowset execute(elmevio.odl_sql.sql.types.SelectStmt stmt, elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict rDict, elmevio.odl_sql.engine.impl.virtualdriver.types.UsedCols usedCols, int neededSize)
	{
		elmevio.odl_sql.sql.types.SqlRowset ret = elmevio.odl_sql.sql.types.SqlRowset.EMPTY;
		// The aggregation signature and distinct flag are read from the original statement,
		// because removeAggrs returns a statement without them. The GROUP BY test at the end also
		// reads the original.
		elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig aggrSig = AggregationProcessor.getAggrSig(stmt);
		bool hasAggrs = AggregationProcessor.hasAggr(aggrSig);
		bool isDistinct = AggregationProcessor.isDistinct(stmt);
		ExtSqlRowsetChecker.printStmt(stmt);
		elmevio.odl_sql.sql.types.SelectStmt resolvedStmt = stmt;
		if (hasAggrs)
		{
			resolvedStmt = AggregationProcessor.removeAggrs(stmt);
		}
		elmevio.odl_sql.sql.types.FromClause from = FromClauseHelper.getFrom(resolvedStmt);
		elmevio.odl_sql.engine.impl.virtualdriver.types.RootNodes rootNodes = FromClauseHelper.getRootNodes(from);
		elmevio.odl_sql.engine.impl.virtualdriver.types.ExecuteRes executeRes = doExecute(resolvedStmt, rDict, usedCols, neededSize);
		ret = execute(executeRes, rootNodes, neededSize);
		if (hasAggrs)
		{
			ret = AggregationProcessor.process(aggrSig, ret, stmt.getQueryExpr().asSelect().tryGetGroupBy() != null);
		}
		if (isDistinct)
		{
			ret = AggregationProcessor.doDinstinct(ret);
		}
		return ret;
	}

	private elmevio.odl_sql.sql.types.SqlRowset execute(elmevio.odl_sql.engine.impl.virtualdriver.types.ExecuteRes executeRes, elmevio.odl_sql.engine.impl.virtualdriver.types.RootNodes rootNodes, int neededSize)
	{
		elmevio.odl_sql.sql.types.SelectStmt stmt = executeRes.getStmt();
		elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict rDict = executeRes.getRowsets();
		elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetArray rowsetArray = elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetArray.EMPTY;
		int size, i;
		// The loop stops at the first root position at or beyond neededSize rather than skipping
		// it, so any later roots are also left out. Each remaining root must already have an entry
		// in the dictionary, which Err.errN is given.
		for (size = rootNodes.size(), i = 0; i < size; i++)
		{
			if (rootNodes.get(i) >= neededSize)
			{
				break;
			}
			elmevio.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem nullableElem = rDict.tryGet("" + rootNodes.get(i));
			ocean.common.Err.errN(nullableElem);
			rowsetArray = rowsetArray.add(nullableElem);
		}
		elmevio.odl_sql.sql.types.SqlRowset ret = elmevio.odl_sql.sql.types.SqlRowset.EMPTY;
		return execute(ret, stmt, rowsetArray, 0);
	}

	/// <summary>
	/// Nested loop over the root rowsets, one level per pos. Example: roots with 2 and 3 rows give
	/// 2×3 = 6 substituted statements, each run and appended in loop order. If any root rowset is
	/// empty, nothing runs and res comes back unchanged. With no roots at all, the statement runs
	/// once.
	/// </summary>
	private elmevio.odl_sql.sql.types.SqlRowset execute(elmevio.odl_sql.sql.types.SqlRowset res, elmevio.odl_sql.sql.types.SelectStmt stmt, elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetArray rowsetArray, int pos)
	{
		elmevio.odl_sql.sql.types.SqlRowset ret;
		if (pos >= rowsetArray.size())
		{
			ret = execute(res, stmt);
		}
		else
		{
			elmevio.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem extRowset = rowsetArray.get(pos);
			elmevio.odl_sql.sql.types.SqlRowset currRes = extRowset.getRowset();
			int size, i;
			for (size = currRes.size(), i = 0; i < size; i++)
			{
				// pos is passed to the substitution together with the row, its columns and the
				// table alias, so each nesting level fills in the values of its own root.
				elmevio.odl_sql.sql.types.SelectStmt newStmt = Substitutor.substituteVals(stmt, currRes.get(i), extRowset.getCols(), extRowset.getTableAlias(), pos);
				res = execute(res, newStmt, rowsetArray, pos + 1);
			}
			ret = res;
		}
		return ret;
	}

	/// <summary>
	/// Dictionary keys are i + crossCount. When a join or cross join is handled, the returned
	/// statement replaces stmt, and crossCount grows by 2 while neededSize and i both shrink by 2.
	/// Example: neededSize 3 with a join at i = 1 gives crossCount 2, neededSize 1 and i = -1. The
	/// next pass then has i = 0 and checks key "2". Positions that already hold a subquery result
	/// are skipped.
	/// </summary>
	private elmevio.odl_sql.engine.impl.virtualdriver.types.ExecuteRes doExecute(elmevio.odl_sql.sql.types.SelectStmt stmt, elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict rDict, elmevio.odl_sql.engine.impl.virtualdriver.types.UsedCols usedCols, int neededSize)
	{
		int crossCount = 0;
		int i;
		for (i = 0; i < neededSize; i++)
		{
			if (!rDict.hasKey("" + (i + crossCount)))
			{
				elmevio.odl_sql.engine.impl.virtualdriver.types.ExtExecuteResult extRes = getRes(stmt, rDict, usedCols, i, crossCount);
				elmevio.odl_sql.engine.impl.virtualdriver.types.ExecuteRes res = extRes.getRes();
				// The dictionary is replaced on every call, because getRes and the join executor
				// return an updated dictionary.
				rDict = res.getRowsets();
				if (extRes.getCrossCut())
				{
					stmt = res.getStmt();
					crossCount += 2;
					neededSize = neededSize - 2;
					i = i - 2;
				}
			}
		}
		return elmevio.odl_sql.engine.impl.virtualdriver.types.ExecuteRes.create(rDict, stmt);
	}

	private elmevio.odl_sql.engine.impl.virtualdriver.types.ExtExecuteResult getRes(elmevio.odl_sql.sql.types.SelectStmt stmt, elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict rDict, elmevio.odl_sql.engine.impl.virtualdriver.types.UsedCols usedCols, int pos, int dictOffset)
	{
		elmevio.odl_sql.sql.types.FromClause from = FromClauseHelper.getFrom(stmt);
		elmevio.odl_sql.sql.types.TableSource tableSource = FromClauseHelper.getTableSource(from, pos);
		elmevio.odl_sql.engine.impl.virtualdriver.types.ExtExecuteResult executeRes;
		if (tableSource.isTable())
		{
			// Only a root table is fetched and stored under pos + dictOffset. A non-root plain
			// table leaves the dictionary as it is. Both cases report no cross cut, so the
			// counters in doExecute stay the same.
			if (FromClauseHelper.isRootTableSource(from, tableSource))
			{
				elmevio.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem extendedRowset = TableExecutor.execute(driver, @params, tableSource.asTable(), usedCols);
				rDict = rDict.put("" + (pos + dictOffset), extendedRowset);
			}
			executeRes = elmevio.odl_sql.engine.impl.virtualdriver.types.ExtExecuteResult.create(false, elmevio.odl_sql.engine.impl.virtualdriver.types.ExecuteRes.create(rDict, stmt));
		}
		else if (tableSource.isJoinedTable())
		{
			elmevio.odl_sql.sql.types.JoinedTable joinedTableSource = tableSource.asJoinedTable();
			// A joined table passes on its join kind and search condition, while a cross join gets
			// a dedicated kind. Both are marked as a cross cut, so doExecute takes up the
			// statement and dictionary the join executor returns.
			elmevio.odl_sql.engine.impl.virtualdriver.types.ExecuteRes res = JoinExecutor.execute(driver, @params, stmt, rDict, FromClauseHelper.getTable(joinedTableSource.getLeft()), FromClauseHelper.getTable(joinedTableSource.getRight()), elmevio.odl_sql.engine.impl.virtualdriver.types.TableJoinKind.mkOther(joinedTableSource.getJoinKind(), joinedTableSource.getSearchCondition()), usedCols, pos, dictOffset);
			executeRes = elmevio.odl_sql.engine.impl.virtualdriver.types.ExtExecuteResult.create(true, res);
		}
		else if (tableSource.isCrossJoin())
		{
			elmevio.odl_sql.sql.types.CrossJoinedTable crossJoinedTable = tableSource.asCrossJoin();
			elmevio.odl_sql.engine.impl.virtualdriver.types.ExecuteRes res = JoinExecutor.execute(driver, @params, stmt, rDict, FromClauseHelper.getTable(crossJoinedTable.getLeft()), FromClauseHelper.getTable(crossJoinedTable.getRight()), elmevio.odl_sql.engine.impl.virtualdriver.types.TableJoinKind.createCross(), usedCols, pos, dictOffset);
			executeRes = elmevio.odl_sql.engine.impl.virtualdriver.types.ExtExecuteResult.create(true, res);
		}
		else
		{
			// A table source that is neither a table, a joined table nor a cross join is passed to
			// Err.errM.
			throw ocean.common.Err.errM(tableSource);
		}
		return executeRes;
	}

	private elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict executeStmts(elmevio.odl_sql.engine.impl.virtualdriver.types.SelectStmtsWithPos subqueries)
	{
		// Each independent subquery goes back through the full executeSimplifiedQuery path, so it
		// can itself be constant, direct or decomposed.
		elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict rDict = elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict.EMPTY;
		int size, i;
		for (size = subqueries.size(), i = 0; i < size; i++)
		{
			elmevio.odl_sql.engine.impl.virtualdriver.types.SelectStmtWithPos stmt = subqueries.get(i);
			elmevio.odl_sql.sql.types.SqlRowset sqlRowset = executeSimplifiedQuery(stmt.getSelect());
			// The result is stored under the subquery's FROM position with its alias and the
			// column names of its query expression, so doExecute skips that position and
			// substitution can match values by column. It is passed through
			// ExtSqlRowsetChecker.check before being stored.
			rDict = rDict.put("" + stmt.getPos(), ExtSqlRowsetChecker.check(elmevio.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem.create(stmt.getTableAlias(), ColNameHelper.getColNames(stmt.getSelect().getQueryExpr()), sqlRowset)));
		}
		return rDict;
	}

	/// <summary>
	/// Runs one fully substituted statement with the same constant-then-driver order and the same
	/// error mapping as the entry path. The rows are concatenated onto the running result, so the
	/// output order follows the nested loop order.
	/// </summary>
	private elmevio.odl_sql.sql.types.SqlRowset execute(elmevio.odl_sql.sql.types.SqlRowset ret, elmevio.odl_sql.sql.types.SelectStmt stmt)
	{
		elmevio.odl_sql.sql.types.SqlRowset suggestedRet = ConstStatementProcessor.tryExecuteConstStmt(stmt);
		if (suggestedRet == null)
		{
			elmevio.odl_sql.sql.types.SQLQueryResult queryRes = driver.executeQuery(stmt, @params);
			if (queryRes.isConnectionError())
			{
				throw new elmevio.odl_sql.engine.impl.virtualdriver.exception.ConnectionError();
			}
			if (queryRes.isSqlError())
			{
				throw new elmevio.odl_sql.engine.impl.virtualdriver.exception.SqlError(queryRes.asSqlError());
			}
			if (!queryRes.isData())
			{
				throw ocean.common.Err.errM(queryRes);
			}
			suggestedRet = queryRes.asData();
		}
		ret = ret.concat(suggestedRet);
		return ret;
	}
}
