/*
 * Rewrites a select statement so one position of its FROM clause points at data already obtained.
 * substituteColNames renames columns through a change map and puts a table built from a fetched
 * rowset at that position. substituteVals puts a table built from a single row at the position,
 * then replaces that alias's column references with the row's values.
 */
namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers
{
	using System;

	using elmevio.odl_sql.sql.types;
	using elmevio.odl_sql.engine.impl.virtualdriver.types;

public class Substitutor
	{
		
		public Substitutor()
		{
		}
		
		public static SelectStmt substituteColNames(SelectStmt stmt, ColsChangeMap colsChangeMap, ExtSqlRowsetElem rowset, System.Int32 pos)
{
			ColNamesSubstituteVisitor visitor = new ColNamesSubstituteVisitor(colsChangeMap, rowset.getTableAlias());
			stmt = StatementWalker.walk(stmt, visitor);
			FromClause from = FromClauseHelper.getFrom(stmt);
			TableAliasExpr table = TableExprCreator.getTable(rowset);
			from = FromClauseHelper.setTableSource(from, TableSource.createTable(table), pos);
			stmt = FromClauseHelper.setFrom(stmt, from);
			return stmt;
		}
		
		public static SelectStmt substituteVals(SelectStmt stmt, SqlRow row, ColNames cols, System.String tableAlias, System.Int32 pos)
{
			FromClause from = FromClauseHelper.getFrom(stmt);
			TableAliasExpr table = TableExprCreator.getSimpleTable(row, cols, tableAlias);
			from = FromClauseHelper.setTableSource(from, TableSource.createTable(table), pos);
			stmt = FromClauseHelper.setFrom(stmt, from);
			SubsitutorVisitor visitor = new SubsitutorVisitor(tableAlias, getRowDict(row, cols));
			stmt = StatementWalker.walk(stmt, visitor);
			return stmt;
		}
		
		private static RowDict getRowDict(SqlRow row, ColNames cols)
{
			RowDict result = RowDict.EMPTY;
			// Values and column names are paired by index, so both lists must have the same
			// length.
			ocean.common.Err.ensure(row.size() == cols.size());
			System.Int32 n = row.size();
			for (System.Int32 i = 0; i < n; i++)
				
			{
				
				result = result.put(cols.get(i), row.get(i));
			}
			return result;
		}
	}
}
