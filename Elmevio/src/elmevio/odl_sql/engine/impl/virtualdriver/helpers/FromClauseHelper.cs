/*
 * Treats a FROM clause as one flat sequence of positions, so a caller can address any node in its
 * join trees with a single integer. Each top-level item's tree is numbered in post-order: left
 * subtree, then right subtree, then the join node itself. The items follow one another in order,
 * so a plain table takes one slot and a join takes its two sides plus one. getSize counts slots,
 * getTableSource and setTableSource walk that numbering to read or rebuild a node, and
 * getRootNodes lists the slot of each top-level item.
 */
using System;
using ocean.common;

using elmevio.odl_sql.sql.types;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

using JavaExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers {
	public class FromClauseHelper {
		/// <summary>
		/// Returns the FROM clause of a plain select, which may be null; a union throws as not
		/// implemented and any other query kind fails.
		/// </summary>
		private static FromClause tryGetFrom(SelectStmt stmt) {
			QueryExpr query;

			query = stmt.getQueryExpr();
			if (query.isSelect()) {
				return query.asSelect().tryGetFrom();
			}
			if (query.isUnion()) {
				throw Err.err("not implemented");
			}
			throw ocean.common.Err.errM(query);
		}

		/// <summary>
		/// Same as tryGetFrom, but fails through Err.errN when the select has no FROM clause, so
		/// callers can rely on a non-null result.
		/// </summary>
		public static FromClause getFrom(SelectStmt stmt) {
			FromClause from;

			from = tryGetFrom(stmt);
			Err.errN(from);
			return from;
		}

		/// <summary>
		/// Returns a new statement whose select has the given FROM clause, or no FROM clause when
		/// null is passed; only plain selects are handled.
		/// </summary>
		public static SelectStmt setFrom(SelectStmt stmt, FromClause fromOrNull) {
			QueryExpr query;

			query = stmt.getQueryExpr();
			if (query.isSelect()) {
				return stmt.setQueryExpr(QueryExpr.createSelect(query.asSelect().setFrom(fromOrNull)));
			}
			if (query.isUnion()) {
				throw Err.err("not implemented");
			}
			throw ocean.common.Err.errM(query);
		}

		/// <summary>
		/// A plain table counts as one slot, and a join or cross join counts both sides plus one
		/// for itself. For example, (a JOIN b) CROSS JOIN c gives 3 + 1 + 1 = 5.
		/// </summary>
		public static int getSize(TableSource source) {
			if (source.isTable()) {
				return 1;
			}
			if (source.isJoinedTable()) {
				JoinedTable join;
				join = source.asJoinedTable();
				return getSize(join.getLeft()) + getSize(join.getRight()) + 1;
			}
			if (source.isCrossJoin()) {
				CrossJoinedTable join;
				join = source.asCrossJoin();
				return getSize(join.getLeft()) + getSize(join.getRight()) + 1;
			}
			throw Err.errM(source);
		}

		public static int getSize(FromClause from) {
			int size, i, length;

			size = 0;
			// i counts down from the item count while length - i walks the items from first to
			// last.
			for (i = from.size(), length = i; i > 0; i--) {
				size += getSize(from.get(length - i));
			}
			return size;
		}

		/// <summary>
		/// Finds the item that holds pos by keeping a running total of slots. sizeRow is the total
		/// before the current item, so pos - sizeRow is the position inside that item. Example:
		/// FROM a JOIN b, c has sizes 3 and 1, so pos 3 lands in the second item at local position
		/// 0.
		/// </summary>
		public static TableSource getTableSource(FromClause from, int pos) {
			int size, i, length, sizeRow;
			Err.ensure(pos >= 0);
			size = 0;
			sizeRow = 0;

			for (i = from.size(), length = i; i > 0; i--) {
				size += getSize(from.get(length - i));
				if (size > pos) {
					return getTableSource(from.get(length - i), pos - sizeRow);
				}
				sizeRow = size;
			}
			// Reached when pos is not less than the total slot count that getSize(from) returns.
			throw Err.err("pos out of bound");
		}

		/// <summary>
		/// Descends by local position. Positions below the left size go left, the next ones go
		/// right after the left size is subtracted, and the position just past both is the join
		/// node itself. Example: in a JOIN b, pos 0 is a, pos 1 is b and pos 2 is the join.
		/// </summary>
		private static TableSource getTableSource(TableSource source, int pos) {
			if (source.isTable()) {
				return source;
			}
			if (source.isJoinedTable()) {
				JoinedTable join;
				int size;
				join = source.asJoinedTable();
				size = getSize(join.getLeft());
				if (pos < size) {
					return getTableSource(join.getLeft(), pos);
				}
				size += getSize(join.getRight());
				if (pos < size) {
					return getTableSource(join.getRight(), pos - getSize(join.getLeft()));
				}
				// Any other position is out of range for this subtree and fails here.
				Err.ensure(pos == size);
				return source;
			}
			if (source.isCrossJoin()) {
				CrossJoinedTable join;
				int size;
				join = source.asCrossJoin();
				size = getSize(join.getLeft());
				if (pos < size) {
					return getTableSource(join.getLeft(), pos);
				}
				size += getSize(join.getRight());
				if (pos < size) {
					return getTableSource(join.getRight(), pos - getSize(join.getLeft()));
				}
				Err.ensure(pos == size);
				return source;
			}
			throw Err.errM(source);
		}

		/// <summary>
		/// Uses the same running-total search as getTableSource and returns a new clause in which
		/// only the affected top-level item is replaced.
		/// </summary>
		public static FromClause setTableSource(FromClause from, TableSource expr, int pos) {
			int size, i, length, sizeRow;

			Err.ensure(pos >= 0);
			size = 0;
			sizeRow = 0;

			for (i = from.size(), length = i; i > 0; i--) {
				size += getSize(from.get(length - i));
				if (size > pos) {
					return from.put(length - i, setTableSource(from.get(length - i), expr, pos - sizeRow));
				}
				sizeRow = size;
			}
			throw Err.err("pos out of bound");
		}

		/// <summary>
		/// Rebuilds the path from the subtree root down to the target, wrapping each changed side
		/// back into a new join of the same kind. Replacing the join's own slot substitutes the
		/// whole subtree with expr.
		/// </summary>
		private static TableSource setTableSource(TableSource source, TableSource expr, int pos) {
			if (source.isTable()) {
				// A table has only local position 0.
				Err.ensure(pos == 0);
				return expr;
			}
			if (source.isJoinedTable()) {
				JoinedTable join;
				int size;

				join = source.asJoinedTable();
				size = getSize(join.getLeft());
				if (pos < size) {
					return TableSource.createJoinedTable(join.setLeft(setTableSource(join.getLeft(), expr, pos)));
				}
				size += getSize(join.getRight());
				if (pos < size) {
					return TableSource.createJoinedTable(join.setRight(setTableSource(join.getRight(), expr, pos - getSize(join.getLeft()))));
				}
				Err.ensure(pos == size);
				return expr;
			}
			if (source.isCrossJoin()) {
				CrossJoinedTable join;
				int size;

				join = source.asCrossJoin();
				size = getSize(join.getLeft());
				if (pos < size) {
					return TableSource.createCrossJoin(join.setLeft(setTableSource(join.getLeft(), expr, pos)));
				}
				size += getSize(join.getRight());
				if (pos < size) {
					return TableSource.createCrossJoin(join.setRight(setTableSource(join.getRight(), expr, pos - getSize(join.getLeft()))));
				}
				Err.ensure(pos == size);
				return expr;
			}
			throw Err.errM(source);
		}

		/// <summary>
		/// Checks with == whether source is one of the top-level FROM items rather than a node
		/// nested inside a join.
		/// </summary>
		public static bool isRootTableSource(FromClause from, TableSource source) {
			int i;
			for (i = from.size(); i > 0; i--) {
				if (from.get(from.size() - i) == source) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// In post-order the last slot of each item is its root, so each entry is the running total
		/// minus one. For FROM a JOIN b, c the result is 2 and 3.
		/// </summary>
		public static RootNodes getRootNodes(FromClause from) {
			RootNodes nodes;
			int i, length, size;

			nodes = RootNodes.EMPTY;
			size = 0;

			for (i = from.size(), length = i; i > 0; i--) {
				size += getSize(from.get(length - i));
				nodes = nodes.add(size - 1);
			}
			return nodes;
		}

		/// <summary>
		/// Collects the names a column could be qualified with: the explicit alias, otherwise the
		/// table name or the where-table's table name. Derived tables and user functions without an
		/// alias add nothing, and each name maps to itself.
		/// </summary>
		public static StringMap getTableAliases(FromClause from) {
			int i, length;
			StringMap map;

			map = StringMap.EMPTY;
			for (i = from.size(), length = i; i > 0; i--) {
				map = getTableAliases(map, from.get(length - i));
			}
			return map;
		}

		private static StringMap getTableAliases(StringMap map, TableSource source) {
			if (source.isTable()) {
				TableAliasExpr expr;
				String alias;
				TableExpr table;
				String name;

				expr = source.asTable();
				alias = expr.tryGetAlias();
				if (alias != null) {
					map = map.put(alias, alias);
				} else {
					table = expr.getTable();
					if (table.isTableName()) {
						name = table.asTableName();
						map = map.put(name, name);
					} else if (table.isWhereTable()) {
						name = table.asWhereTable().getTableName();
						map = map.put(name, name);
					} else if (table.isDerivedTable() || table.isUserFunction()) {
					} else {
						throw Err.errM(table);
					}
				}

			} else if (source.isJoinedTable()) {
				JoinedTable join;

				join = source.asJoinedTable();
				map = getTableAliases(map, join.getLeft());
				map = getTableAliases(map, join.getRight());
			} else if (source.isCrossJoin()) {
				CrossJoinedTable join;
				join = source.asCrossJoin();
				map = getTableAliases(map, join.getLeft());
				map = getTableAliases(map, join.getRight());
			} else {
				throw Err.errM(source);
			}
			return map;
		}

		/// <summary>
		/// Only a plain table source yields a TableAliasExpr; asking for one on a join is treated
		/// as an internal error.
		/// </summary>
		public static TableAliasExpr getTable(TableSource ts) {
			if (ts.isTable()) {
				return ts.asTable();
			}
			if (ts.isJoinedTable() || ts.isCrossJoin()) {
				throw Err.err("internal error");
			}
			throw Err.errM(ts);
		}
	}
}
