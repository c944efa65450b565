/*
 * Rewrites a select so that where-tables and user functions in its FROM clause receive only
 * arguments that StmtChecker accepts. Rejected arguments are moved into the select list of an
 * auxiliary derived table with a fresh aux_tN alias. That table is cross joined in front of the
 * item, and the item's arguments become column references to it. One instance is made per query
 * spec that has a FROM clause, seeded with the aliases already in use there, and derived tables
 * are simplified recursively with their own instance. Unions are not handled.
 */
using System;
using com.ms.vjsharp.util;

using ocean.common;

using elmevio.odl_sql.sql.types;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

using JavaExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers {
	public class FuncParamsSimplifier {
		/// <summary>
		/// Auxiliary columns are named with this prefix plus the argument's index, e.g. p1 for the
		/// second argument, so the names line up between getSelectList and getArgs.
		/// </summary>
		private const String paramColPrefix = "p";
		/// <summary>
		/// Grows as getNewAlias hands out names, so it must start with every alias visible in the
		/// FROM clause.
		/// </summary>
		private UsedTableAliases usedAliases;

		private FuncParamsSimplifier(UsedTableAliases usedAliases) {
			this.usedAliases = usedAliases;
		}

		public static SelectStmt simplify(SelectStmt stmt) {
			return doSimplify(stmt);
		}

		private static SelectStmt doSimplify(SelectStmt stmt) {
			QueryExpr query;
			query = stmt.getQueryExpr();
			query = simplify(query);

			return stmt.setQueryExpr(query);
		}

		private static QueryExpr simplify(QueryExpr query) {
			if (query.isSelect()) {
				return QueryExpr.createSelect(simplify(query.asSelect()));
			}
			if (query.isUnion()) {
				throw Err.err("not implemented");
			}
			throw ocean.common.Err.errM(query);
		}

		private static QuerySpec simplify(QuerySpec spec) {
			FromClause from;
			from = spec.tryGetFrom();
			if (from != null) {
				FuncParamsSimplifier simplifier;
				simplifier = new FuncParamsSimplifier(getUsedAliases(from));
				from = simplifier.simplify(from);
				spec = spec.setFrom(from);
			}
			return spec;
		}

		/// <summary>
		/// Each top-level item is rewritten in place. The simplified flag is dropped here, because
		/// a cross join at the top level needs no reshaping.
		/// </summary>
		private FromClause simplify(FromClause from) {
			int i;
			for (i = 0; i < from.size(); i++) {
				from = from.put(i, this.simplify(from.get(i)).getTs());
			}
			return from;
		}

		private CrossJoinedTable tryAsCrossJoin(TableSource source) {
			if (source.isTable()) {
				return null;
			}
			if (source.isCrossJoin()) {
				return source.asCrossJoin();
			}
			if (source.isJoinedTable()) {
				return null;
			}
			throw Err.errM(source);
		}

		/// <summary>
		/// The flag is true only when a plain table item was expanded into a cross join with an
		/// auxiliary table, telling the caller it may need to reshape. Joins and cross joins are
		/// already reshaped below and report false.
		/// </summary>
		private SimplifyRes simplify(TableSource source) {
			if (source.isTable()) {
				source = this.simplify(source.asTable());
				if (this.tryAsCrossJoin(source) != null)
					return SimplifyRes.create(true, source);

				return SimplifyRes.create(false, source);
			}
			if (source.isJoinedTable()) {
				JoinedTable join;
				TableSource left, right;

				join = source.asJoinedTable();
				left = join.getLeft();
				right = join.getRight();
				CrossJoinedTable tmpTable;
				tmpTable = this.simplify(left, right);
				return SimplifyRes.create(false, TableSource.createJoinedTable(join.setLeft(tmpTable.getLeft()).setRight(tmpTable.getRight())));
			}
			if (source.isCrossJoin()) {
				CrossJoinedTable join;
				TableSource left, right;

				join = source.asCrossJoin();
				left = join.getLeft();
				right = join.getRight();
				join = this.simplify(left, right);
				return SimplifyRes.create(false, TableSource.createCrossJoin(CrossJoinedTable.create(join.getLeft(), join.getRight())));
			}
			throw Err.errM(source);
		}

		/// <summary>
		/// Simplifies both sides. When the right side was expanded into aux CROSS JOIN f, the
		/// result is (left CROSS JOIN aux) CROSS JOIN f, which keeps f as the right child. A left
		/// side that expands stays as aux CROSS JOIN f. For a JoinedTable only the two sides of
		/// this result are reused, and the join node itself is kept.
		/// </summary>
		private CrossJoinedTable simplify(TableSource left, TableSource right) {
			left = this.simplify(left).getTs();
			SimplifyRes tableRes;
			tableRes = this.simplify(right);
			right = tableRes.getTs();
			if (tableRes.getSimplified()) {
				CrossJoinedTable cross;
				cross = this.tryAsCrossJoin(right);
				Err.errN(cross);
				left = TableSource.mkCrossJoin(left, cross.getLeft());
				right = cross.getRight();
			}

			return CrossJoinedTable.create(left, right);

		}

		/// <summary>
		/// Plain table names pass through unchanged and derived tables are simplified as whole
		/// statements. Where-tables and user functions get the argument rewrite, with their alias
		/// kept.
		/// </summary>
		private TableSource simplify(TableAliasExpr expr) {
			TableExpr table;

			table = expr.getTable();
			if (table.isTableName()) {
				return TableSource.createTable(expr);
			}
			if (table.isWhereTable()) {
				return this.simplify(table.asWhereTable(), expr.tryGetAlias());
			}
			if (table.isDerivedTable()) {
				expr = expr.setTable(TableExpr.createDerivedTable(doSimplify(table.asDerivedTable())));
				return TableSource.createTable(expr);
			}
			if (table.isUserFunction()) {
				return this.simplify(table.asUserFunction(), expr.tryGetAlias());
			}
			throw Err.errM(table);
		}

		/// <summary>
		/// The condition is treated as a one-element argument list, so after a rewrite the single
		/// returned expression becomes the new condition. For example, a rejected condition c
		/// becomes aux_t1.p0, with c selected as p0 in the auxiliary table.
		/// </summary>
		private TableSource simplify(WhereTable table, String aliasOrNull) {
			ParamArray @params;
			SqlExprs argsTmp;
			String auxTableAlias;
			argsTmp = SqlExprs.EMPTY.add(table.getCondition());
			@params = this.getParamsArray(argsTmp);

			if (this.isSupported(@params)) {
				return TableSource.createTable(TableAliasExpr.create(TableExpr.createWhereTable(table), aliasOrNull));
			}

			auxTableAlias = this.getNewAlias();
			SelectStmt auxStmt;
			auxStmt = this.getAuxStmt(@params);
			argsTmp = this.getArgs(@params, auxTableAlias);

			table = table.setCondition(argsTmp.get(0));
			return TableSource.mkCrossJoin(TableSource.mkTable(TableExpr.createDerivedTable(auxStmt), auxTableAlias), TableSource.mkTable(TableExpr.createWhereTable(table), aliasOrNull));

		}

		private TableSource simplify(UserFunction function, String aliasOrNull) {
			ParamArray @params;
			SqlExprs argsTmp;
			String auxTableAlias;
			// Argument types are stripped for the check and restored by position when the
			// rewritten list is put back.
			argsTmp = FunctionArgsHelper.toSqlExprs(function.getArgs());
			@params = this.getParamsArray(argsTmp);

			if (this.isSupported(@params)) {
				return TableSource.createTable(TableAliasExpr.create(TableExpr.createUserFunction(function), aliasOrNull));
			}

			auxTableAlias = this.getNewAlias();
			SelectStmt auxStmt;
			auxStmt = this.getAuxStmt(@params);
			argsTmp = this.getArgs(@params, auxTableAlias);

			function = function.setArgs(FunctionArgsHelper.fromSqlExprs(argsTmp, function.getArgs()));
			return TableSource.mkCrossJoin(TableSource.mkTable(TableExpr.createDerivedTable(auxStmt), auxTableAlias), TableSource.mkTable(TableExpr.createUserFunction(function), aliasOrNull));
		}

		/// <summary>
		/// Builds the new argument list in the original order: accepted expressions stay as they
		/// are, and each rejected one becomes a column auxAlias.p&lt;i&gt;. Example: arguments x,
		/// g(y), z with only g(y) rejected give x, aux_t1.p1, z.
		/// </summary>
		private SqlExprs getArgs(ParamArray @params, String auxTableAlias) {
			int i;
			SqlExprs args;
			SQLFuncParam param;

			args = SqlExprs.EMPTY;
			for (i = 0; i < @params.size(); i++) {
				param = @params.get(i);
				if (param.isSupported()) {
					args = args.add(param.asSupported());
				} else if (param.isOther()) {
					args = args.add(SqlExpr.createColumn(ColumnExpr.create(paramColPrefix + i, auxTableAlias)));
				} else {
					throw Err.errM(param);
				}
			}
			return args;
		}


		/// <summary>
		/// The auxiliary statement is a select of all rows that has only a select list; every other
		/// part is passed as null.
		/// </summary>
		private SelectStmt getAuxStmt(ParamArray array) {
			return SelectStmt.create(QueryExpr.createSelect(QuerySpec.create(MultiKind.createAll(), null, this.getSelectList(array), null, null, null, null)), null);
		}

		/// <summary>
		/// Selects each rejected argument under the name p&lt;i&gt;, with i its original index, to
		/// match getArgs. Accepted arguments are skipped, so the indexes can have gaps.
		/// </summary>
		private SelectList getSelectList(ParamArray @params) {
			int i;
			SQLFuncParam param;
			SelectList list;

			list = SelectList.EMPTY;
			for (i = 0; i < @params.size(); i++) {
				param = @params.get(i);
				if (param.isSupported()) {
					continue;
				} else if (param.isOther()) {
					list = list.add(SelectItem.mkColAlias(paramColPrefix + i, ColumnItem.createExpr(param.asOther())));
				} else {
					throw Err.errM(param);
				}
			}
			return list;
		}

		/// <summary>
		/// Tries aux_t1, aux_t2 and so on until it finds a name not in usedAliases, then records
		/// that name so the next call moves past it.
		/// </summary>
		private String getNewAlias() {
			String prefix = "aux_t", proposedAlias;
			int number = 1;
			proposedAlias = prefix + number;
			while (usedAliases.hasKey(proposedAlias)) {
				number++;
				proposedAlias = prefix + number;
			}
			usedAliases = usedAliases.put(proposedAlias, proposedAlias);
			return proposedAlias;

		}

		/// <summary>
		/// True when no argument was classified as other, so the item needs no rewrite; an empty
		/// list counts as supported.
		/// </summary>
		private bool isSupported(ParamArray @params) {
			int i;
			SQLFuncParam param;

			for (i = 0; i < @params.size(); i++) {
				param = @params.get(i);
				if (param.isSupported()) {
					continue;
				} else if (param.isOther()) {
					return false;
				} else {
					throw Err.errM(param);
				}
			}
			return true;
		}

		/// <summary>
		/// Wraps each argument with its StmtChecker verdict, keeping order and count so the indexes
		/// stay aligned with the argument list.
		/// </summary>
		private ParamArray getParamsArray(SqlExprs args) {
			int i;
			ParamArray array;
			SqlExpr param;

			array = ParamArray.EMPTY;
			for (i = 0; i < args.size(); i++) {
				param = args.get(i);
				if (StmtChecker.isSupported(param)) {
					array = array.add(SQLFuncParam.createSupported(param));
				} else {
					array = array.add(SQLFuncParam.createOther(param));
				}
			}
			return array;
		}


		/// <summary>
		/// Gathers explicit and implicit aliases from every top-level item and, through joins, from
		/// every nested table.
		/// </summary>
		private static UsedTableAliases getUsedAliases(FromClause from) {
			int i, length;
			UsedTableAliases aliases;
			aliases = UsedTableAliases.EMPTY;
			for (i = from.size(), length = i; i > 0; i--) {
				aliases = getUsedAliases(aliases, from.get(from.size() - i));
			}
			return aliases;
		}

		private static UsedTableAliases getUsedAliases(UsedTableAliases aliases, TableSource source) {
			if (source.isTable()) {
				String alias;
				alias = tryGetAlias(source.asTable());
				if (alias != null)
					aliases = aliases.put(alias, alias);
			} else if (source.isJoinedTable()) {
				aliases = getUsedAliases(aliases, source.asJoinedTable());
			} else if (source.isCrossJoin()) {
				aliases = getUsedAliases(aliases, source.asCrossJoin());
			} else {
				throw Err.errM(source);
			}
			return aliases;
		}

		private static UsedTableAliases getUsedAliases(UsedTableAliases aliases, CrossJoinedTable source) {
			aliases = getUsedAliases(aliases, source.getLeft());
			aliases = getUsedAliases(aliases, source.getRight());
			return aliases;
		}

		private static UsedTableAliases getUsedAliases(UsedTableAliases aliases, JoinedTable source) {
			aliases = getUsedAliases(aliases, source.getLeft());
			aliases = getUsedAliases(aliases, source.getRight());
			return aliases;
		}


		/// <summary>
		/// Without an explicit alias the implicit one is used: the part after the first dot of a
		/// table or function name, or the where-table's table name. An unaliased derived table has
		/// none.
		/// </summary>
		private static String tryGetAlias(TableAliasExpr expr) {
			String alias;
			alias = expr.tryGetAlias();
			if (alias == null) {
				TableExpr table;
				table = expr.getTable();
				if (table.isTableName()) {
					alias = getNameSuffix(table.asTableName());
				} else if (table.isWhereTable()) {
					alias = table.asWhereTable().getTableName();
				} else if (table.isDerivedTable()) {
				} else if (table.isUserFunction()) {
					alias = getNameSuffix(table.asUserFunction().getName());
				} else {
					throw Err.errM(table);
				}
			}

			return alias;
		}

		/// <summary>
		/// Drops everything up to and including the first dot, so schema.orders gives orders and
		/// a.b.c gives b.c. A name without a dot is returned whole.
		/// </summary>
		private static String getNameSuffix(String name) {
			int ind;
			String retVal;
			ind = name.IndexOf('.');
			if (ind == -1) {
				retVal = name;
			} else {
				retVal = name.Substring(ind + 1);
			}
			return retVal;
		}
	}
}
