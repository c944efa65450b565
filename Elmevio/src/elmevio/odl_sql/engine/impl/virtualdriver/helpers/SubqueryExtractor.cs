/*
 * Collects the table sources in a single-select statement's FROM clause that must be fetched
 * separately, each paired with its position among the clause's sources. The walk goes left to
 * right, visiting a join's left side before its right. A running position advances by each part's
 * size, and parts are skipped once it reaches neededSize. Plain table names become selects that
 * carry the outer query's limit, derived tables that StmtChecker rejects are kept as they are, and
 * union queries raise an error.
 */
namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers
{
	using System;

	using elmevio.odl_sql.sql.types;
	using elmevio.odl_sql.engine.impl.virtualdriver.types;

	public class SubqueryExtractor
	{
		/// <summary>
		/// The outer query's limit, or null when it has none; it is passed into each table-name
		/// select built here.
		/// </summary>
		private readonly java.lang.Integer limitOrNull;
		
		private SubqueryExtractor(java.lang.Integer limitOrNull)
{
			
			this.limitOrNull = limitOrNull;
		}
		
		public static SelectStmtsWithPos getIndependedStmts(SelectStmt stmt, UsedCols usedCols, System.Int32 neededSize)
{
			QueryExpr queryExpr = stmt.getQueryExpr();
			if (queryExpr.isSelect())
			{
				return getIndependedStmts(queryExpr.asSelect(), usedCols, neededSize);
			}
			if (queryExpr.isUnion())
			{
				throw ocean.common.Err.err("not implemented");
			}
			throw ocean.common.Err.errM(queryExpr);
		}
		
		private static SelectStmtsWithPos getIndependedStmts(QuerySpec spec, UsedCols usedCols, System.Int32 neededSize)
{
			// A fresh instance per call lets the limit read from this spec travel with the walk
			// without being passed through each helper.
			SubqueryExtractor visitor = new SubqueryExtractor(spec.tryGetLimit());
			return visitor.goGetIndependedStmts(spec, usedCols, neededSize);
		}
		
		private SelectStmtsWithPos goGetIndependedStmts(QuerySpec spec, UsedCols usedCols, System.Int32 neededSize)
{
			SelectStmtsWithPos result = SelectStmtsWithPos.EMPTY;
			FromClause from = spec.tryGetFrom();
			if (from != null)
			{
				System.Int32 n = from.size();
				System.Int32 curPos = 0;
				// For example, with items of size 2 and 3 and neededSize 3, the second item is
				// still visited at position 2; curPos then becomes 5 and the loop stops.
				for (System.Int32 i = 0; i < n; ++i)
				{
					result = this.getIndependedStmts(result, from.get(i), curPos, usedCols, neededSize);
					curPos += FromClauseHelper.getSize(from.get(i));
					if (curPos >= neededSize)
					{
						break;
					}
				}
			}
			return result;
		}
		
		private SelectStmtsWithPos getIndependedStmts(SelectStmtsWithPos stmts, TableSource source, System.Int32 curPos, UsedCols usedCols, System.Int32 neededSize)
{
			
			if (source.isTable())
			{
				
				// A table at a position at or past neededSize is not collected, even when its
				// enclosing join was entered.
				if (curPos < neededSize)
{
					
					stmts = this.getIndependedStmts(stmts, source.asTable().getTable(), source.asTable().tryGetAlias(), curPos, usedCols);
				}
			}
			else if (source.isJoinedTable())
			{
				
				JoinedTable joinedTable = source.asJoinedTable();
				stmts = this.getIndependedStmts(stmts, joinedTable.getLeft(), curPos, usedCols, neededSize);
				// The right side's sources follow all of the left side's, so its position is
				// offset by the left size.
				curPos += FromClauseHelper.getSize(joinedTable.getLeft());
				if (curPos < neededSize)
{
					
					stmts = this.getIndependedStmts(stmts, joinedTable.getRight(), curPos, usedCols, neededSize);
				}
			}
			else if (source.isCrossJoin())
			{
				
				CrossJoinedTable joinedTable = source.asCrossJoin();
				stmts = this.getIndependedStmts(stmts, joinedTable.getLeft(), curPos, usedCols, neededSize);
				curPos += FromClauseHelper.getSize(joinedTable.getLeft());
				if (curPos < neededSize)
{
					
					stmts = this.getIndependedStmts(stmts, joinedTable.getRight(), curPos, usedCols, neededSize);
				}
			}
			else
			{
				
				throw ocean.common.Err.errM(source);
			}
			return stmts;
		}
		
		private SelectStmtsWithPos getIndependedStmts(SelectStmtsWithPos stmts, TableExpr table, System.String aliasOrNull, System.Int32 curPos, UsedCols usedCols)
{
			
			// User functions, where tables and supported derived tables add nothing here, so only
			// table names and rejected derived tables produce a statement.
			if (table.isUserFunction())
{
			}
			else if (table.isWhereTable())
{
			}
			else if (table.isTableName())
			{
				stmts = stmts.add(TableExprCreator.getTableSelect(table.asTableName(), aliasOrNull, curPos, usedCols, this.limitOrNull));
			}
			else if (table.isDerivedTable())
			{
				if (!StmtChecker.isSupportedStmt(table.asDerivedTable()))
				{
					// A derived table is recorded together with its alias, so a missing alias is
					// an error here.
					ocean.common.Err.ensure(aliasOrNull != null);
					stmts = stmts.add(SelectStmtWithPos.create(table.asDerivedTable(), curPos, aliasOrNull));
				}
			}
			else
			{
				throw ocean.common.Err.errM(table);
			}
			return stmts;
		}
	}
}
