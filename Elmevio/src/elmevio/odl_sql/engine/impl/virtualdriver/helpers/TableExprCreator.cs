/*
 * Builds SQL syntax trees for a virtual driver: derived tables holding one constant row, SELECTs
 * over named tables, where tables and user functions, and inner or cross joins with a rowset.
 * Select lists come from a UsedCols map keyed by table alias. When an alias has no entry, one
 * constant column constcol with value 1 is selected instead, so the list is never empty. Each
 * rowset side of a join is wrapped as a derived table that re-selects its own columns, qualified
 * by its alias. The outer list then names the left columns followed by the right ones. getColNames
 * reports which columns such a table exposes; for where tables and functions it uses the same
 * select-list rule the builders emit.
 */
using System;
using elmevio.odl_sql.sql.types;
using elmevio.odl_sql.engine.impl.virtualdriver.types;
using elmevio.odl_sql.engine.impl.virtualdriver.exception;
using ocean.common;

namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers
{
	public class TableExprCreator

	{
		/// <summary>
		/// Turns one row into a derived table with no FROM, such as (SELECT 'a' AS x, 5 AS y) AS
		/// tableAlias for row ('a', 5) and columns (x, y). Throws SqlError when the row and column
		/// counts differ or the row is empty.
		/// </summary>
		public static TableAliasExpr getSimpleTable(SqlRow row, ColNames cols, String tableAlias)
		{
			SelectList selectList = SelectList.EMPTY;
			if (row.size() != cols.size() || row.size() == 0){
				throw new SqlError(elmevio.odl.intf.types.datatypes.SqlErrorInfo.createDiffRowAndColSize());
			}

			int len = row.size();
			for (int i = 0; i < len; i++) {

				SqlScalar val = row.get(i);
				String tmp = val.tryGetValue();
				// A scalar with no value is emitted as the text null, so every column still gets
				// an item and positions stay aligned with cols.
				if (tmp == null) {
					tmp = "null";
				}
				selectList = selectList.add(createConstItem(tmp, cols.get(i), val.getIsString()));
			}

			TableAliasExpr ret = TableAliasExpr.create(
				TableExpr.createDerivedTable(
					SelectStmt.create(
					QueryExpr.createSelect(
						QuerySpec.create(
							MultiKind.createAll(), null, selectList, null, null, null, null)), null)), tableAlias);
			return ret;

		} // end of getSimpleTable

		/// <summary>
		/// Produces SELECT used-columns FROM function AS alias. The columns are those recorded for
		/// alias in usedCols, or the constcol fallback when none are recorded.
		/// </summary>
		public static SelectStmt getFunctionTable(UserFunction function, UsedCols usedCols, String alias)
		{
			SelectList selectList = getSelectList(usedCols.tryGet(alias));
			FromClause  fromClause = getFrom(function, alias);
			SelectStmt stmt = SelectStmt.create(
				QueryExpr.createSelect(
					QuerySpec.create(
						MultiKind.createAll(), null, selectList,fromClause , null, null, null)), null);

			return stmt;
		}

		private static FromClause getFrom(UserFunction function, String alias)
		{
			FromClause from =
				FromClause.EMPTY.add(
					TableSource.createTable(
						TableAliasExpr.create(
							TableExpr.createUserFunction(function), alias)));

			return from;
		} // end of getFrom

		/// <summary>
		/// isString picks a string constant or an other-kind constant for the same text, and the
		/// item is aliased to colAlias.
		/// </summary>
		private static SelectItem createConstItem(String val, String colAlias, bool isString)
		{
			SqlConstant expr;
			if(isString){
				expr= SqlConstant.createStringValue(val);
			}else {
				expr = SqlConstant.createOtherValue(val);
			}
			SelectItem ret = SelectItem.mkColAlias(colAlias, ColumnItem.createExpr(SqlExpr.createConstant(expr)));
			return ret;

		} // end of createConstItem


		/// <summary>
		/// The name serves both as an unqualified column reference (no table) and as that item's
		/// alias.
		/// </summary>
		private static SelectItem createColItem(String name)
		{
			SelectItem item = SelectItem.createColAlias(ColumnAliasItem.create(name, ColumnItem.createExpr(SqlExpr.createColumn(ColumnExpr.create(name,null)))));
			return item;
		}

		/// <summary>
		/// A null map means no column of the table was referenced, so a single constant 1 AS
		/// constcol keeps the SELECT valid. Otherwise one unqualified column item is added for each
		/// value in the map.
		/// </summary>
		public static SelectList getSelectList(StringMap colsOrNull) 
		{
			SelectList selectList = SelectList.EMPTY;

			if (colsOrNull == null) {
				selectList = selectList.add(createConstItem("1", "constcol", false));
			} else {
				foreach (string colName in colsOrNull.getAllValues()){
					Err.errN(colName);
					selectList = selectList.add(createColItem(colName));
				}
			}

			return selectList;
		} // end of getSelectList

		/// <summary>
		/// The alias must be non-null, since it is the key into usedCols and it becomes the FROM
		/// alias. The result carries curPos and the alias alongside the statement.
		/// </summary>
		public static SelectStmtWithPos getTableSelect(String tableName, String aliasOrNull, int curPos, UsedCols usedCols, java.lang.Integer limitOrNull)
		{
			Err.ensure(aliasOrNull!=null);
			StringMap colsOrNull = usedCols.tryGet(aliasOrNull);
			SelectList selectList = getSelectList(colsOrNull);
			FromClause fromClause = getFrom(tableName, aliasOrNull);

			SelectStmtWithPos ret = SelectStmtWithPos.create(SelectStmt.create(
				QueryExpr.createSelect(
					QuerySpec.create(
						MultiKind.createAll(), limitOrNull, selectList, fromClause , null, null, null)), null), curPos, aliasOrNull);
			return ret;
		} // end of getTableSelect

		private static FromClause getFrom(String tableName, String alias)
		{
			FromClause from =
				FromClause.EMPTY.add(
					TableSource.createTable(
						TableAliasExpr.create(
							TableExpr.createTableName(tableName), alias)));
			return from;
		} // end of getFrom

		public static SelectStmt getWhereSelect(WhereTable table, String alias, UsedCols usedCols)
		{
			SelectList selectList = getSelectList(usedCols.tryGet(alias));
			FromClause fromClause = getFrom(table, alias);

			SelectStmt ret = SelectStmt.create(
				QueryExpr.createSelect(
					QuerySpec.create(
						MultiKind.createAll(), null, selectList, fromClause , null, null, null)), null);
			return ret;
		} // end of getWhereSelect

		private static FromClause getFrom(WhereTable table, String alias)
		{
			FromClause from =
				FromClause.EMPTY.add(
					TableSource.createTable(
						TableAliasExpr.create(
							TableExpr.createWhereTable(table), alias)));
			return from;
		} // end of getFrom

		/// <summary>
		/// Inner-joins two rowsets on info's condition. Each side becomes a derived table, and the
		/// outer list selects the left columns then the right ones, each qualified by its own
		/// rowset alias.
		/// </summary>
		public static SelectStmt getJoinStmt(ExtSqlRowsetElem leftRowset, ExtSqlRowsetElem rightRowset, JoinInfo info)
		{
			SelectStmt stmt =
				SelectStmt.create(
					QueryExpr.createSelect(
						QuerySpec.create(
							MultiKind.createAll(), null, getSelectList(leftRowset, rightRowset), 
							getFrom(leftRowset, rightRowset, info), null, null, null)), null);
			return stmt;
		} // end of getJoinStmt

		private static FromClause getFrom(ExtSqlRowsetElem leftRowset, ExtSqlRowsetElem rightRowset, JoinInfo info)
		{
			TableAliasExpr leftDerivedTable = getJoinDerivedTable(leftRowset);
			TableAliasExpr rightDerivedTable = getJoinDerivedTable(rightRowset);

			FromClause fromClause = elmevio.odl_sql.sql.types.FromClause.EMPTY.add(
				TableSource.mkJoinedTable(
					TableSource.createTable(leftDerivedTable), TableSource.createTable(rightDerivedTable),
					info.getCondition(),
					JoinKind.createInnerJoin()));

			return fromClause;

		} // end of getFrom

		/// <summary>
		/// Re-selects each rowset column as alias.column in a FROM-less subquery, then gives that
		/// subquery the same alias. For example, alias t with columns (a, b) becomes (SELECT t.a,
		/// t.b) AS t, so outer references like t.a resolve against it.
		/// </summary>
		private static TableAliasExpr getJoinDerivedTable(ExtSqlRowsetElem rowset)
		{
			SelectList selectList = appendToList(SelectList.EMPTY, rowset.getCols(), rowset.getTableAlias());
			SelectStmt subQuery =
				SelectStmt.create(
					QueryExpr.createSelect(
						QuerySpec.create(
							MultiKind.createAll(), null, selectList, null, null, null, null)), null);
			TableAliasExpr tableExpr = TableAliasExpr.create(TableExpr.createDerivedTable(subQuery), rowset.getTableAlias());

			return tableExpr;
		} // end of getJoinDerivedTable

		private static SelectList getSelectList(ExtSqlRowsetElem leftRowset, ExtSqlRowsetElem rightRowset)
		{
			SelectList list = appendToList(SelectList.EMPTY, leftRowset.getCols(), leftRowset.getTableAlias());
			list = appendToList(list, rightRowset.getCols(), rightRowset.getTableAlias());
			return list;

		} // end of getSelectList

		/// <summary>
		/// Appends one qualified column item per name, in the order of cols, and returns the
		/// extended list. An empty cols returns selectList unchanged.
		/// </summary>
		private static SelectList appendToList(SelectList selectList, ColNames cols, String tableAlias)
		{
			int i = 0;
			int len = cols.size();
			for (; i < len; i++) {
				selectList = selectList.add(getColumnExpr(tableAlias, cols.get(i)));
			}
			return selectList;
		} // end of appendToList

		private static SelectItem getColumnExpr(String tableAlias, String columnName)
		{
			return SelectItem.createColumn(ColumnItem.createExpr(SqlExpr.mkColumn(columnName, tableAlias)));
		}

		/// <summary>
		/// Requires the table to carry an alias. Plain table names are rejected, and any kind not
		/// handled below raises an error naming that kind.
		/// </summary>
		public static ColNames getColNames(TableAliasExpr table, UsedCols usedCols)
		{
			TableExpr tableType = table.getTable();
			String tableAlias = table.tryGetAlias();
			Err.ensure(tableAlias !=null);

			if(tableType.isTableName()){
				throw Err.err();
			}else if(tableType.isWhereTable()){
				return getWhereColNames(tableType.asWhereTable(), usedCols, tableAlias);
			}else if(tableType.isDerivedTable()){
				return getDerivedColNames(tableType.asDerivedTable(), tableAlias);
			}else if(tableType.isUserFunction()){
				return getFunctionColNames(tableType.asUserFunction(), usedCols, tableAlias);
			}else {
				throw Err.errM(tableType);
			}

		}

		/// <summary>
		/// For a function, the names follow the same used-columns select list that getFunctionTable
		/// builds. A procedure takes its names from its procedure kind, and any other kind raises
		/// an error.
		/// </summary>
		private static ColNames getFunctionColNames(UserFunction function, UsedCols usedCols, String alias)
		{
			SQLFunctKind kind = function.getKind();
			if(kind.isFunc()){
				SelectList selectList = getSelectList(usedCols.tryGet(alias));
				ColNames ret = ColNameHelper.getColNames(selectList);
				return ret;
			}else if(kind.isProc()){
				ColNames ret = ColNameHelper.getColNames(kind.asProc());
				return ret;
			}
			throw Err.errM(kind);
		}


		/// <summary>
		/// Names come from the inner query expression itself, not from usedCols.
		/// </summary>
		private static ColNames getDerivedColNames(SelectStmt stmt, String alias)
		{
			ColNames ret = ColNameHelper.getColNames(stmt.getQueryExpr());
			return ret;
		}

		/// <summary>
		/// Derives the names from the select list getWhereSelect would build, so the two agree,
		/// including the constcol fallback.
		/// </summary>
		private static ColNames getWhereColNames(WhereTable table, UsedCols usedCols, String alias)
		{
			SelectList selectList = getSelectList(usedCols.tryGet(alias));
			ColNames ret = ColNameHelper.getColNames(selectList);
			return ret;
		}


		/// <summary>
		/// Inner-joins a rowset with an arbitrary aliased table whose column names the caller
		/// supplies. The right alias is checked with Err.errN and used to qualify rightColNames.
		/// </summary>
		public static SelectStmt getJoinStmt(ExtSqlRowsetElem leftRowset, TableAliasExpr right, ColNames rightColNames, JoinInfo info)
		{
			String alias = right.tryGetAlias();
			Err.errN(alias);
			SelectStmt stmt =
				SelectStmt.create(
					QueryExpr.createSelect(
						QuerySpec.create(
							MultiKind.createAll(), null, getSelectList(leftRowset, rightColNames, alias), 
							getFrom(leftRowset, right, info), null, null, null)), null);
			return stmt;
		}

		/// <summary>
		/// Only the left rowset is wrapped as a derived table; the right table is used as given. A
		/// null info produces a cross join, and otherwise an inner join on its condition.
		/// </summary>
		private static FromClause getFrom(ExtSqlRowsetElem leftRowset, TableAliasExpr rightTableExpr, JoinInfo infoOrNull)
		{
			TableAliasExpr leftTableExpr = getJoinDerivedTable(leftRowset);
			FromClause fromClause ;
			if(infoOrNull==null){
				fromClause = FromClause.EMPTY.add(
					TableSource.mkCrossJoin(
						TableSource.createTable(leftTableExpr), TableSource.createTable(rightTableExpr)));

			}else {
				fromClause = FromClause.EMPTY.add(
					TableSource.mkJoinedTable(
						TableSource.createTable(leftTableExpr), TableSource.createTable(rightTableExpr),infoOrNull.getCondition(), JoinKind.createInnerJoin()));
			}
			return fromClause;

		} // end of getFrom

		private static SelectList getSelectList(ExtSqlRowsetElem leftRowset, ColNames rightColNames, String rightAlias)
		{
			SelectList list = appendToList(SelectList.EMPTY, leftRowset.getCols(), leftRowset.getTableAlias());
			list = appendToList(list, rightColNames, rightAlias);
			return list;
		} // end of getSelectList

		/// <summary>
		/// Same as the other overload with a join condition, but passes null info, so the two sides
		/// are cross-joined.
		/// </summary>
		public static SelectStmt getJoinStmt(ExtSqlRowsetElem leftRowset, TableAliasExpr right, ColNames rightColNames)
		{
			String alias = right.tryGetAlias();
			Err.errN(alias);
			SelectStmt stmt =
				SelectStmt.create(
					QueryExpr.createSelect(
						QuerySpec.create(
							MultiKind.createAll(), null, getSelectList(leftRowset, rightColNames, alias), 
							getFrom(leftRowset, right, null), null, null, null)), null);
			return stmt;
		}

		/// <summary>
		/// Wraps a rowset as (SELECT alias.col, ...) AS alias, the same shape getJoinDerivedTable
		/// builds for join sides.
		/// </summary>
		public static TableAliasExpr getTable(ExtSqlRowsetElem rowset)
		{
		    TableAliasExpr tableExpr = TableAliasExpr.create(
			    TableExpr.createDerivedTable(
				    SelectStmt.create(
					    QueryExpr.createSelect(
						    QuerySpec.create(
							    MultiKind.createAll(), null, getSelectList(rowset), null, null, null, null)), null)), rowset.getTableAlias());

			return tableExpr;
		} // end of getTable

		private static SelectList getSelectList(ExtSqlRowsetElem rowset)
		{
			SelectList list = appendToList(SelectList.EMPTY, rowset.getCols(), rowset.getTableAlias());
			return list;
		} // end of getSelectList


	}
}
