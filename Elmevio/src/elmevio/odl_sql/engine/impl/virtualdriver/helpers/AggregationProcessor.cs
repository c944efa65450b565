/*
 * Evaluates aggregate functions, grouping and DISTINCT in memory over rowsets, for a plain SELECT
 * only; every union is rejected as not implemented. getAggrSig classifies each select-list
 * position as an aggregate with its kind, a group column, or none. removeAggrs rewrites the
 * statement so the source returns raw per-row values in the same positions and drops GROUP BY.
 * process then sorts the returned rows by the group columns, splits them into runs of equal keys
 * and builds one output row per run. The signature must come from the unrewritten statement and
 * its positions must line up with the rowset's columns; doDinstinct reuses the same grouping with
 * every column as a key.
 */
namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers {
	
	using System;
	
	
	public class AggregationProcessor {
		
		/// <summary>
		/// Only a SELECT query expression is handled; a union throws "not implemented" and any
		/// other kind throws through Err.errM.
		/// </summary>
		public static elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig getAggrSig(elmevio.odl_sql.sql.types.SelectStmt stmt) {
			elmevio.odl_sql.sql.types.QueryExpr queryExpr = stmt.getQueryExpr();
			elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig result;
			if (queryExpr.isSelect()) {
				result = getAggrSig(queryExpr.asSelect());
			}
			else {
				if (queryExpr.isUnion()) {
					throw ocean.common.Err.err("not implemented");
				}
				throw ocean.common.Err.errM(queryExpr);
			}
			return result;
		}
		
		/// <summary>
		/// Gives one element per select item. If any item is an aggregate, each item becomes either
		/// an aggregate or a group element; otherwise every item is None. Example: "a, COUNT(*),
		/// SUM(b)" gives [group, count, sum], while "a, b" gives [none, none]. A match-all star
		/// counts as non-aggregate, so it becomes a group element in an aggregate list.
		/// </summary>
		private static elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig getAggrSig(elmevio.odl_sql.sql.types.QuerySpec spec) {
			elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig = elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig.EMPTY;
			elmevio.odl_sql.sql.types.SelectList list = spec.getSelectList();
			int size = list.size();
			if (isAggr(list)) {
				int i;
				for (i = 0; i < size; i++) {
					if (isAggr(list.get(i))) {
						sig = sig.add(elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem.createAggr(getKind(list.get(i))));
					}
					else {
						sig = sig.add(elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem.createGroupElem());
					}
				}
			}
			else {
				int i;
				for (i = 0; i < size; i++) {
					sig = sig.add(elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem.createNone());
				}
			}
			return sig;
		}
		
		/// <summary>
		/// Called only for items that isAggr judged to be aggregates, so a star reaching this point
		/// is reported as an internal error.
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlAggrKind getKind(elmevio.odl_sql.sql.types.SelectItem item) {
			elmevio.odl_sql.sql.types.SqlAggrKind result;
			if (item.isColumn()) {
				result = getKind(item.asColumn());
			}
			else {
				if (item.isColAlias()) {
					result = getKind(item.asColAlias().getExpr());
				}
				else {
					if (item.isMatchAllStar()) {
						throw ocean.common.Err.err("internal error");
					}
					throw ocean.common.Err.errM(item);
				}
			}
			return result;
		}
		
		/// <summary>
		/// An expression item has no aggregate kind here and raises an internal error. A count-rows
		/// item maps to a plain count, and an aggregate expression keeps the kind it carries.
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlAggrKind getKind(elmevio.odl_sql.sql.types.ColumnItem item) {
			if (item.isExpr()) {
				throw ocean.common.Err.err("internal error");
			}
			elmevio.odl_sql.sql.types.SqlAggrKind result;
			if (item.isCountRows()) {
				result = elmevio.odl_sql.sql.types.SqlAggrKind.createCount();
			}
			else {
				if (item.isAggrExpr()) {
					result = item.asAggrExpr().getKind();
				}
				else {
					throw ocean.common.Err.errM(item);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Column and alias items are judged by their column expression, and a star is never an
		/// aggregate. Any other item kind throws.
		/// </summary>
		private static bool isAggr(elmevio.odl_sql.sql.types.SelectItem item) {
			bool result;
			if (item.isColumn()) {
				if (isAggr(item.asColumn())) {
					result = true;
					return result;
				}
			}
			else {
				if (item.isColAlias()) {
					if (isAggr(item.asColAlias().getExpr())) {
						result = true;
						return result;
					}
				}
				else {
					if (!item.isMatchAllStar()) {
						throw ocean.common.Err.errM(item);
					}
				}
			}
			result = false;
			return result;
		}
		
		/// <summary>
		/// Applies the same per-item test and stops at the first aggregate. An empty list yields
		/// false.
		/// </summary>
		private static bool isAggr(elmevio.odl_sql.sql.types.SelectList list) {
			int size = list.size();
			int i;
			for (i = 0; i < size; i++) {
				elmevio.odl_sql.sql.types.SelectItem item = list.get(i);
				if (item.isColumn()) {
					if (isAggr(item.asColumn())) {
						return true;
					}
				}
				else {
					if (item.isColAlias()) {
						if (isAggr(item.asColAlias().getExpr())) {
							return true;
						}
					}
					else {
						if (!item.isMatchAllStar()) {
							throw ocean.common.Err.errM(item);
						}
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Count-rows and aggregate expressions are always aggregates. A plain expression counts as
		/// one only when isNullAggr says so.
		/// </summary>
		private static bool isAggr(elmevio.odl_sql.sql.types.ColumnItem item) {
			bool result;
			if (item.isExpr()) {
				result = isNullAggr(item.asExpr());
			}
			else {
				if (item.isCountRows() || item.isAggrExpr()) {
					result = true;
				}
				else {
					throw ocean.common.Err.errM(item);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Only a predicate can make an expression count as an aggregate. Every other listed
		/// expression kind gives false, and an unlisted kind throws.
		/// </summary>
		private static bool isNullAggr(elmevio.odl_sql.sql.types.SqlExpr expr) {
			bool result;
			if (expr.isPredicate()) {
				result = isNullAggr(expr.asPredicate());
			}
			else {
				if (expr.isConstant() || expr.isColumn() || expr.isParam() || expr.isScalarFunc() || expr.isCast() || expr.isConvert() || expr.isScalarSubquery() || expr.isUnaryExpr() || expr.isBinaryExpr() || expr.isCaseSimple() || expr.isCaseSearched() || expr.isKeyword() || expr.isPrior() || expr.isLevel() || expr.isPath()) {
					result = false;
				}
				else {
					throw ocean.common.Err.errM(expr);
				}
			}
			return result;
		}
		
		/// <summary>
		/// A null-check predicate yields its getNot() flag; each of the other listed predicate
		/// kinds gives false.
		/// </summary>
		private static bool isNullAggr(elmevio.odl_sql.sql.types.Predicate predicate) {
			bool result;
			if (predicate.isCheckNull()) {
				result = predicate.asCheckNull().getNot();
			}
			else {
				if (predicate.isExpr() || predicate.isNegation() || predicate.isConjunction() || predicate.isAlternative() || predicate.isComparision() || predicate.isStringLike() || predicate.isBetween() || predicate.isBelongsTo() || predicate.isExists() || predicate.isCmpMany()) {
					result = false;
				}
				else {
					throw ocean.common.Err.errM(predicate);
				}
			}
			return result;
		}
		
		/// <summary>
		/// True as soon as one element is a group or aggregate element. An empty or all-None
		/// signature gives false. Because getAggrSig never mixes None with other elements, this
		/// tells whether the select list held any aggregate.
		/// </summary>
		public static bool hasAggr(elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig) {
			int size = sig.size();
			int i;
			for (i = 0; i < size; i++) {
				elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem elem = sig.get(i);
				if (elem.isNone()) {
					continue;
				}
				if (elem.isGroupElem() || elem.isAggr()) {
					return true;
				}
				throw ocean.common.Err.errM(elem);
			}
			return false;
		}
		
		/// <summary>
		/// Returns the statement with its query expression rewritten, under the same SELECT-only
		/// restriction as getAggrSig.
		/// </summary>
		public static elmevio.odl_sql.sql.types.SelectStmt removeAggrs(elmevio.odl_sql.sql.types.SelectStmt stmt) {
			elmevio.odl_sql.sql.types.SelectStmt result = stmt.setQueryExpr(removeAggrs(stmt.getQueryExpr()));
			return result;
		}
		
		private static elmevio.odl_sql.sql.types.QueryExpr removeAggrs(elmevio.odl_sql.sql.types.QueryExpr queryExpr) {
			elmevio.odl_sql.sql.types.QueryExpr result;
			if (queryExpr.isSelect()) {
				result = elmevio.odl_sql.sql.types.QueryExpr.createSelect(removeAggrs(queryExpr.asSelect()));
			}
			else {
				if (queryExpr.isUnion()) {
					throw ocean.common.Err.err("not implemented");
				}
				throw ocean.common.Err.errM(queryExpr);
			}
			return result;
		}
		
		/// <summary>
		/// Clearing GROUP BY makes the source return every row ungrouped, since grouping is redone
		/// in process. A caller that needs the hasGroupBy flag for process therefore has to read it
		/// before this rewrite.
		/// </summary>
		private static elmevio.odl_sql.sql.types.QuerySpec removeAggrs(elmevio.odl_sql.sql.types.QuerySpec spec) {
			spec = spec.setSelectList(removeAggrs(spec.getSelectList()));
			spec = spec.setGroupBy(((elmevio.odl_sql.sql.types.GroupByClause)(null)));
			return spec;
		}
		
		/// <summary>
		/// Each item is replaced at its own index, so the rewritten columns keep the positions the
		/// signature refers to. A star throws an internal error here.
		/// </summary>
		private static elmevio.odl_sql.sql.types.SelectList removeAggrs(elmevio.odl_sql.sql.types.SelectList selectList) {
			int size = selectList.size();
			int i;
			for (i = 0; i < size; i++) {
				elmevio.odl_sql.sql.types.SelectItem item = selectList.get(i);
				if (item.isColumn()) {
					item = elmevio.odl_sql.sql.types.SelectItem.createColumn(removeAggrs(item.asColumn()));
				}
				else {
					if (item.isColAlias()) {
						elmevio.odl_sql.sql.types.ColumnAliasItem data = item.asColAlias();
						data = data.setExpr(removeAggrs(data.getExpr()));
						item = elmevio.odl_sql.sql.types.SelectItem.createColAlias(data);
					}
					else {
						if (item.isMatchAllStar()) {
							throw ocean.common.Err.err("internal error");
						}
						throw ocean.common.Err.errM(item);
					}
				}
				// The list is reassigned from the value put returns rather than changed in place.
				selectList = selectList.put(i, item);
			}
			return selectList;
		}
		
		/// <summary>
		/// Turns an aggregate into its per-row input. For example, SUM(b) becomes b, and a
		/// count-rows item becomes the constant 1 so that its position still exists in each row.
		/// evaluateCount later counts rows rather than reading this value.
		/// </summary>
		private static elmevio.odl_sql.sql.types.ColumnItem removeAggrs(elmevio.odl_sql.sql.types.ColumnItem item) {
			elmevio.odl_sql.sql.types.ColumnItem result;
			if (item.isExpr()) {
				result = elmevio.odl_sql.sql.types.ColumnItem.createExpr(removeAggrs(item.asExpr()));
			}
			else {
				if (item.isCountRows()) {
					result = elmevio.odl_sql.sql.types.ColumnItem.createExpr(elmevio.odl_sql.sql.types.SqlExpr.createConstant(elmevio.odl_sql.sql.types.SqlConstant.createIntValue("1")));
				}
				else {
					if (item.isAggrExpr()) {
						result = elmevio.odl_sql.sql.types.ColumnItem.createExpr(item.asAggrExpr().getExpr());
					}
					else {
						throw ocean.common.Err.errM(item);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Expressions other than predicates pass through unchanged; a predicate goes to
		/// removeAggr.
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlExpr removeAggrs(elmevio.odl_sql.sql.types.SqlExpr expr) {
			elmevio.odl_sql.sql.types.SqlExpr result;
			if (expr.isPredicate()) {
				result = removeAggr(expr.asPredicate());
			}
			else {
				if (expr.isConstant() || expr.isColumn() || expr.isParam() || expr.isScalarFunc() || expr.isCast() || expr.isConvert() || expr.isScalarSubquery() || expr.isUnaryExpr() || expr.isBinaryExpr() || expr.isCaseSimple() || expr.isCaseSearched() || expr.isKeyword() || expr.isPrior() || expr.isLevel() || expr.isPath()) {
					result = expr;
				}
				else {
					throw ocean.common.Err.errM(expr);
				}
			}
			return result;
		}
		
		/// <summary>
		/// A null-check predicate is replaced by the expression it tests, for example "x IS NULL"
		/// becomes x. Every other listed predicate is wrapped back as an expression unchanged.
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlExpr removeAggr(elmevio.odl_sql.sql.types.Predicate predicate) {
			elmevio.odl_sql.sql.types.SqlExpr result;
			if (predicate.isCheckNull()) {
				elmevio.odl_sql.sql.types.CheckNullPredicate check = predicate.asCheckNull();
				result = check.getExpr();
			}
			else {
				if (predicate.isExpr() || predicate.isNegation() || predicate.isConjunction() || predicate.isAlternative() || predicate.isComparision() || predicate.isStringLike() || predicate.isBetween() || predicate.isBelongsTo() || predicate.isExists() || predicate.isCmpMany()) {
					result = elmevio.odl_sql.sql.types.SqlExpr.createPredicate(predicate);
				}
				else {
					throw ocean.common.Err.errM(predicate);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Without GROUP BY, an empty input still goes through group(), which returns one empty
		/// group. The result is then exactly one row, as SQL requires for aggregates over no rows;
		/// for example COUNT gives "0" and MIN gives null.
		/// </summary>
		public static elmevio.odl_sql.sql.types.SqlRowset process(elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig, elmevio.odl_sql.sql.types.SqlRowset ret, bool hasGroupBy) {
			// With GROUP BY, zero rows give zero groups and so an empty result.
			elmevio.odl_sql.sql.types.SqlRowsetArray groups = hasGroupBy && ret.size() == 0 ? elmevio.odl_sql.sql.types.SqlRowsetArray.EMPTY : group(sig, ret);
			elmevio.odl_sql.sql.types.SqlRowset result = computeAggrs(groups, sig);
			return result;
		}
		
		/// <summary>
		/// Produces one output row per group, in the order the groups arrive, which after sorting
		/// is the order of the group keys.
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlRowset computeAggrs(elmevio.odl_sql.sql.types.SqlRowsetArray rowsets, elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig) {
			elmevio.odl_sql.sql.types.SqlRowset ret = elmevio.odl_sql.sql.types.SqlRowset.EMPTY;
			int size = rowsets.size();
			int i;
			for (i = 0; i < size; i++) {
				elmevio.odl_sql.sql.types.SqlRow temp = getAggrRow(rowsets.get(i), sig);
				ret = ret.add(temp);
			}
			return ret;
		}
		
		/// <summary>
		/// Starts from a row of nulls as wide as the signature. Group columns are copied from the
		/// group's first row, since every row in a group has equal key values under RowComparator.
		/// Aggregate columns are then overwritten with computed values. With an empty group, the
		/// group columns stay null.
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlRow getAggrRow(elmevio.odl_sql.sql.types.SqlRowset rowset, elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig) {
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColumnArray aggrColumns = getAggrColumns(sig);
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColumnArray groupColumns = getGroupColumns(sig);
			elmevio.odl_sql.sql.types.SqlRow ret = getEmpltyRow(sig.size());
			int size = groupColumns.size();
			// An empty rowset reaches this method only without GROUP BY, because process() passes
			// no empty group otherwise.
			if (rowset.size() != 0) {
				elmevio.odl_sql.sql.types.SqlRow curRow = rowset.get(0);
				int i;
				for (i = 0; i < size; i++) {
					int index = groupColumns.get(i);
					ret = ret.put(index, curRow.get(index));
				}
			}
			size = aggrColumns.size();
			int j;
			for (j = 0; j < size; j++) {
				int index = aggrColumns.get(j);
				elmevio.odl_sql.sql.types.SqlScalar newValue = evaluateAggr(rowset, index, getAggrElem(sig.get(index)));
				ret = ret.put(index, newValue);
			}
			return ret;
		}
		
		/// <summary>
		/// Dispatches on the aggregate kind. The DISTINCT variants of sum, average and count throw
		/// "not implemented".
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlScalar evaluateAggr(elmevio.odl_sql.sql.types.SqlRowset rowset, int col, elmevio.odl_sql.sql.types.SqlAggrKind aggrElem) {
			elmevio.odl_sql.sql.types.SqlScalar result;
			if (aggrElem.isSum()) {
				result = evaluateSum(rowset, col);
			}
			else {
				if (aggrElem.isAvg()) {
					result = evaluateAvg(rowset, col);
				}
				else {
					if (aggrElem.isCount()) {
						result = evaluateCount(rowset, col);
					}
					else {
						if (aggrElem.isMax()) {
							result = evaluateMax(rowset, col);
						}
						else {
							if (aggrElem.isMin()) {
								result = evaluateMin(rowset, col);
							}
							else {
								if (aggrElem.isSumDistinct() || aggrElem.isAvgDistinct() || aggrElem.isCountDistinct()) {
									throw ocean.common.Err.err("not implemented");
								}
								throw ocean.common.Err.errM(aggrElem);
							}
						}
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// An empty group gives a null scalar. Null values are skipped, and non-string values that
		/// fail decimal parsing are skipped too. The result starts as the first row's value, so if
		/// every value is null that null scalar is returned. Example with numeric values "5", null,
		/// "3": minNum is set to 5, the null is skipped, then 3 replaces it, giving "3". String
		/// values use the Polish-locale comparison instead of numeric order.
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlScalar evaluateMin(elmevio.odl_sql.sql.types.SqlRowset rowset, int col) {
			elmevio.odl_sql.sql.types.SqlScalar result;
			if (rowset.size() == 0) {
				result = elmevio.odl_sql.sql.types.SqlScalar.create(((string)(null)), false);
			}
			else {
				int size = rowset.size();
				elmevio.odl_sql.sql.types.SqlScalar minValue = rowset.get(0).get(col);
				ocean.common.BigNum minNum = null;
				int i;
				for (i = 0; i < size; i++) {
					elmevio.odl_sql.sql.types.SqlRow row = rowset.get(i);
					elmevio.odl_sql.sql.types.SqlScalar value = row.get(col);
					string valueStr = value.tryGetValue();
					if (valueStr == null) {
						continue;
					}
					if (value.getIsString()) {
						if (isLessString(minValue.tryGetValue(), valueStr)) {
							minValue = value;
						}
					}
					else {
						ocean.common.BigNum valueNum = ocean.common.BigNum.tryParseDecimal(valueStr);
						// minNum starts as null, so the first parseable number always becomes the
						// current minimum.
						if (valueNum != null && isLessNum(minNum, valueNum)) {
							minNum = valueNum;
							minValue = value;
						}
					}
				}
				result = minValue;
			}
			return result;
		}
		
		/// <summary>
		/// True when there is no minimum yet or the current number is strictly smaller. On a tie
		/// the earlier value is kept.
		/// </summary>
		private static bool isLessNum(ocean.common.BigNum minNumOrNull, ocean.common.BigNum curNum) {
			bool result;
			if (minNumOrNull == null) {
				result = true;
			}
			else {
				if (ocean.common.BigNum.cmp(minNumOrNull, curNum) > 0) {
					result = true;
				}
				else {
					result = false;
				}
			}
			return result;
		}
		
		/// <summary>
		/// The string counterpart of isLessNum: a null minimum always loses, and ties keep the
		/// earlier value.
		/// </summary>
		private static bool isLessString(string minValOrNull, string curVal) {
			bool result;
			if (minValOrNull == null) {
				result = true;
			}
			else {
				if (cmpStringPolish(minValOrNull, curVal) > 0) {
					result = true;
				}
				else {
					result = false;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Mirrors evaluateMin, keeping the greatest value instead. Numbers are compared as
		/// decimals and strings with the Polish-locale comparison, while nulls and unparseable
		/// numbers are skipped.
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlScalar evaluateMax(elmevio.odl_sql.sql.types.SqlRowset rowset, int col) {
			elmevio.odl_sql.sql.types.SqlScalar result;
			if (rowset.size() == 0) {
				result = elmevio.odl_sql.sql.types.SqlScalar.create(((string)(null)), false);
			}
			else {
				int size = rowset.size();
				elmevio.odl_sql.sql.types.SqlScalar maxValue = rowset.get(0).get(col);
				ocean.common.BigNum maxNum = null;
				int i;
				for (i = 0; i < size; i++) {
					elmevio.odl_sql.sql.types.SqlRow row = rowset.get(i);
					elmevio.odl_sql.sql.types.SqlScalar value = row.get(col);
					string valueStr = value.tryGetValue();
					if (valueStr == null) {
						continue;
					}
					if (value.getIsString()) {
						if (isGtrString(maxValue.tryGetValue(), valueStr)) {
							maxValue = value;
						}
					}
					else {
						ocean.common.BigNum valueNum = ocean.common.BigNum.tryParseDecimal(valueStr);
						if (valueNum != null && isGtrNum(maxNum, valueNum)) {
							maxNum = valueNum;
							maxValue = value;
						}
					}
				}
				result = maxValue;
			}
			return result;
		}
		
		/// <summary>
		/// True when there is no maximum yet or the current number is strictly greater, so ties
		/// keep the first value seen.
		/// </summary>
		private static bool isGtrNum(ocean.common.BigNum maxNumOrNull, ocean.common.BigNum curNum) {
			bool result;
			if (maxNumOrNull == null) {
				result = true;
			}
			else {
				if (ocean.common.BigNum.cmp(maxNumOrNull, curNum) < 0) {
					result = true;
				}
				else {
					result = false;
				}
			}
			return result;
		}
		
		/// <summary>
		/// The string counterpart of isGtrNum, using the Polish-locale comparison.
		/// </summary>
		private static bool isGtrString(string maxValOrNull, string curVal) {
			bool result;
			if (maxValOrNull == null) {
				result = true;
			}
			else {
				if (cmpStringPolish(maxValOrNull, curVal) < 0) {
					result = true;
				}
				else {
					result = false;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Obtains a comparer from ODLFactory.create() on every call. Only the sign of the result
		/// is used by callers.
		/// </summary>
		private static int cmpStringPolish(string s1, string s2) {
			int result = elmevio.odl.ODLFactory.create().compareLocalePL(s1, s2);
			return result;
		}
		
		private static elmevio.odl_sql.sql.types.SqlScalar evaluateCount(elmevio.odl_sql.sql.types.SqlRowset rowset, int col) {
			// Counts every row in the group, including rows whose value is null. Three rows give
			// "3", and an empty group gives "0".
			elmevio.odl_sql.sql.types.SqlScalar result = elmevio.odl_sql.sql.types.SqlScalar.create((new System.Text.StringBuilder("").Append(rowset.size())).ToString(), false);
			return result;
		}
		
		/// <summary>
		/// Averages only the non-null values that parse as decimals. Example: "2", "4", null gives
		/// a sum of 6 over a count of 2, so the result is "3". When there is no such value the
		/// result is "0", not null.
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlScalar evaluateAvg(elmevio.odl_sql.sql.types.SqlRowset rowset, int col) {
			ocean.common.BigNum sum = ocean.common.BigNum.ZERO;
			int size = rowset.size();
			int count = 0;
			int i;
			for (i = 0; i < size; i++) {
				elmevio.odl_sql.sql.types.SqlRow curRow = rowset.get(i);
				elmevio.odl_sql.sql.types.SqlScalar value = curRow.get(col);
				string valueStr = value.tryGetValue();
				if (valueStr == null) {
					continue;
				}
				ocean.common.BigNum valueNum = ocean.common.BigNum.tryParseDecimal(valueStr);
				if (valueNum == null) {
					continue;
				}
				++count;
				sum = ocean.common.BigNum.add(sum, valueNum);
			}
			elmevio.odl_sql.sql.types.SqlScalar result;
			if (count == 0) {
				result = elmevio.odl_sql.sql.types.SqlScalar.create("0", false);
			}
			else {
				// count is at least one on this path; a null from tryDiv is treated as an internal
				// error.
				sum = ocean.common.BigNum.tryDiv(sum, ocean.common.BigNum.fromInt(count));
				if (sum == null) {
					throw ocean.common.Err.err("internal error");
				}
				result = elmevio.odl_sql.sql.types.SqlScalar.create(ocean.common.BigNum.toStringDecimal(sum), false);
			}
			return result;
		}
		
		/// <summary>
		/// Adds the non-null values that parse as decimals and skips the rest. With no such value
		/// the result is the decimal text of zero.
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlScalar evaluateSum(elmevio.odl_sql.sql.types.SqlRowset rowset, int col) {
			ocean.common.BigNum sum = ocean.common.BigNum.ZERO;
			int size = rowset.size();
			int i;
			for (i = 0; i < size; i++) {
				elmevio.odl_sql.sql.types.SqlRow curRow = rowset.get(i);
				elmevio.odl_sql.sql.types.SqlScalar value = curRow.get(col);
				string valueStr = value.tryGetValue();
				if (valueStr == null) {
					continue;
				}
				ocean.common.BigNum valueNum = ocean.common.BigNum.tryParseDecimal(valueStr);
				if (valueNum == null) {
					continue;
				}
				sum = ocean.common.BigNum.add(sum, valueNum);
			}
			elmevio.odl_sql.sql.types.SqlScalar result = elmevio.odl_sql.sql.types.SqlScalar.create(ocean.common.BigNum.toStringDecimal(sum), false);
			return result;
		}
		
		/// <summary>
		/// Only aggregate columns are evaluated, so a None or group element reaching here is an
		/// internal error.
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlAggrKind getAggrElem(elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem elem) {
			if (elem.isNone() || elem.isGroupElem()) {
				throw ocean.common.Err.err("internal error");
			}
			elmevio.odl_sql.sql.types.SqlAggrKind result;
			if (elem.isAggr()) {
				result = elem.asAggr();
			}
			else {
				throw ocean.common.Err.errM(elem);
			}
			return result;
		}
		
		/// <summary>
		/// Builds a row of the given width where each cell is a null, non-string scalar.
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlRow getEmpltyRow(int size) {
			elmevio.odl_sql.sql.types.SqlRow ret = elmevio.odl_sql.sql.types.SqlRow.EMPTY;
			int i;
			for (i = 0; i < size; i++) {
				ret = ret.add(elmevio.odl_sql.sql.types.SqlScalar.create(((string)(null)), false));
			}
			return ret;
		}
		
		/// <summary>
		/// With no group columns, or with no rows, the whole rowset is returned as a single group.
		/// Otherwise the rows are sorted by the group columns and then split into runs of equal
		/// keys. Example with keys A, B, A: the sorted order is A, A, B, giving groups [A, A] and
		/// [B].
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlRowsetArray group(elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig, elmevio.odl_sql.sql.types.SqlRowset rowset) {
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColumnArray columns = getGroupColumns(sig);
			elmevio.odl_sql.sql.types.SqlRowsetArray result;
			if (columns.size() == 0 || rowset.size() == 0) {
				result = elmevio.odl_sql.sql.types.SqlRowsetArray.EMPTY.add(rowset);
			}
			else {
				elmevio.odl_sql.sql.types.SqlRow[] allRows = getAll(rowset);
				AggregationProcessor.RowComparator comparator = new AggregationProcessor.RowComparator(columns);
				ocean.common.Sorter.sort(allRows, comparator);
				rowset = fromAll(allRows);
				result = getGroups(rowset, comparator);
			}
			return result;
		}
		
		/// <summary>
		/// Requires a non-empty rowset that is already sorted by the same comparator, so that equal
		/// keys are adjacent. Each row is compared with its predecessor to start a new group, and
		/// the last open group is appended after the loop.
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlRowsetArray getGroups(elmevio.odl_sql.sql.types.SqlRowset rowset, AggregationProcessor.RowComparator comparator) {
			elmevio.odl_sql.sql.types.SqlRowsetArray result = elmevio.odl_sql.sql.types.SqlRowsetArray.EMPTY;
			int size = rowset.size();
			ocean.common.Err.ensure(rowset.size() > 0);
			elmevio.odl_sql.sql.types.SqlRowset curRowsetgroup = elmevio.odl_sql.sql.types.SqlRowset.EMPTY;
			elmevio.odl_sql.sql.types.SqlRow curRow = rowset.get(0);
			elmevio.odl_sql.sql.types.SqlRow prevRow = curRow;
			curRowsetgroup = curRowsetgroup.add(curRow);
			int i;
			for (i = 1; i < size; i++) {
				curRow = rowset.get(i);
				if (comparator.compare(prevRow, curRow) != 0) {
					result = result.add(curRowsetgroup);
					curRowsetgroup = elmevio.odl_sql.sql.types.SqlRowset.EMPTY;
				}
				curRowsetgroup = curRowsetgroup.add(curRow);
				prevRow = curRow;
			}
			result = result.add(curRowsetgroup);
			return result;
		}
		
		private static elmevio.odl_sql.sql.types.SqlRowset fromAll(elmevio.odl_sql.sql.types.SqlRow[] rows) {
			elmevio.odl_sql.sql.types.SqlRowset result = elmevio.odl_sql.sql.types.SqlRowset.EMPTY;
			int i;
			for (i = 0; i < rows.Length; i++) {
				elmevio.odl_sql.sql.types.SqlRow row = rows[i];
				ocean.common.Err.ensureN(row);
				result = result.add(row);
			}
			return result;
		}
		
		/// <summary>
		/// Copies the rows into an array so that Sorter.sort can reorder them.
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlRow[] getAll(elmevio.odl_sql.sql.types.SqlRowset rowset) {
			int size = rowset.size();
			elmevio.odl_sql.sql.types.SqlRow[] ret = new elmevio.odl_sql.sql.types.SqlRow[size];
			int i;
			for (i = 0; i < size; i++) {
				ret[i] = rowset.get(i);
			}
			return ret;
		}
		
		/// <summary>
		/// Lists the indices of the aggregate elements. Example: [group, count, sum] gives [1, 2]
		/// here and [0] from getGroupColumns. A None element throws, so these helpers need a
		/// signature built from an aggregate select list or from createFullSig.
		/// </summary>
		private static elmevio.odl_sql.engine.impl.virtualdriver.types.ColumnArray getAggrColumns(elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig) {
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColumnArray result = elmevio.odl_sql.engine.impl.virtualdriver.types.ColumnArray.EMPTY;
			int size = sig.size();
			int i;
			for (i = 0; i < size; i++) {
				elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem elem = sig.get(i);
				if (elem.isNone()) {
					throw ocean.common.Err.err("internal error");
				}
				if (elem.isGroupElem()) {
					continue;
				}
				if (elem.isAggr()) {
					result = result.add(i);
					continue;
				}
				throw ocean.common.Err.errM(elem);
			}
			return result;
		}
		
		/// <summary>
		/// Lists the indices of the group elements. Like getAggrColumns, it throws on a None
		/// element.
		/// </summary>
		private static elmevio.odl_sql.engine.impl.virtualdriver.types.ColumnArray getGroupColumns(elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig) {
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColumnArray result = elmevio.odl_sql.engine.impl.virtualdriver.types.ColumnArray.EMPTY;
			int size = sig.size();
			int i;
			for (i = 0; i < size; i++) {
				elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem elem = sig.get(i);
				if (elem.isNone()) {
					throw ocean.common.Err.err("internal error");
				}
				if (elem.isGroupElem()) {
					result = result.add(i);
					continue;
				}
				if (elem.isAggr()) {
					continue;
				}
				throw ocean.common.Err.errM(elem);
			}
			return result;
		}
		
		/// <summary>
		/// Reads the ALL or DISTINCT marker of a plain SELECT. A union, or any other marker kind,
		/// throws.
		/// </summary>
		public static bool isDistinct(elmevio.odl_sql.sql.types.SelectStmt stmt) {
			elmevio.odl_sql.sql.types.QueryExpr queryExpr = stmt.getQueryExpr();
			bool result;
			if (queryExpr.isSelect()) {
				elmevio.odl_sql.sql.types.MultiKind multi = queryExpr.asSelect().getMulti();
				if (multi.isAll()) {
					result = false;
				}
				else {
					if (multi.isDistinct()) {
						result = true;
					}
					else {
						throw ocean.common.Err.errM(multi);
					}
				}
			}
			else {
				if (queryExpr.isUnion()) {
					throw ocean.common.Err.err("not implemented");
				}
				throw ocean.common.Err.errM(queryExpr);
			}
			return result;
		}
		
		/// <summary>
		/// An empty rowset is returned as it is. Otherwise the width of the first row sets how many
		/// key columns there are, every column becomes a key, and the first row of each group is
		/// kept. The output follows the sort order of the keys rather than the input order.
		/// Example: (1,x), (2,y), (1,x) gives (1,x), (2,y).
		/// </summary>
		public static elmevio.odl_sql.sql.types.SqlRowset doDinstinct(elmevio.odl_sql.sql.types.SqlRowset ret) {
			elmevio.odl_sql.sql.types.SqlRowset result;
			if (ret.size() == 0) {
				result = ret;
			}
			else {
				int size = ret.get(0).size();
				elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig = createFullSig(size);
				elmevio.odl_sql.sql.types.SqlRowsetArray groups = group(sig, ret);
				ret = elmevio.odl_sql.sql.types.SqlRowset.EMPTY;
				size = groups.size();
				int i;
				for (i = 0; i < size; i++) {
					ret = ret.add(groups.get(i).get(0));
				}
				result = ret;
			}
			return result;
		}
		
		/// <summary>
		/// Builds a signature of the given width in which every element is a group element, so that
		/// all columns act as grouping keys.
		/// </summary>
		private static elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig createFullSig(int size) {
			elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig = elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig.EMPTY;
			int i;
			for (i = 0; i < size; i++) {
				sig = sig.add(elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem.createGroupElem());
			}
			return sig;
		}
		[com.ms.vjsharp.cor.JavaFlags(42)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/FullComparator;")]
		private class RowComparator : ocean.common.FullComparator {
			
			/// <summary>
			/// Column indices that are compared in order, with the first one deciding first.
			/// </summary>
			private readonly elmevio.odl_sql.engine.impl.virtualdriver.types.ColumnArray columns;
			
			public RowComparator(elmevio.odl_sql.engine.impl.virtualdriver.types.ColumnArray columns) : 
					base() {
				this.columns = columns;
			}
			
			/// <summary>
			/// Compares rows lexicographically over the listed columns. Two nulls are equal, so
			/// null keys form one group, and a null sorts after any non-null value. Non-null values
			/// are compared as strings with StringImpl.compareTo, not as numbers and not by the
			/// Polish collation used for MIN and MAX.
			/// </summary>
			public virtual int compare(object o1, object o2) {
				elmevio.odl_sql.sql.types.SqlRow row1 = ((elmevio.odl_sql.sql.types.SqlRow)(o1));
				elmevio.odl_sql.sql.types.SqlRow row2 = ((elmevio.odl_sql.sql.types.SqlRow)(o2));
				int size = columns.size();
				int i;
				for (i = 0; i < size; i++) {
					int col = columns.get(i);
					elmevio.odl_sql.sql.types.SqlScalar value1 = row1.get(col);
					elmevio.odl_sql.sql.types.SqlScalar value2 = row2.get(col);
					string val1 = value1.tryGetValue();
					string val2 = value2.tryGetValue();
					if (val1 == null) {
						if (val2 != null) {
							return 1;
						}
					}
					else {
						if (val2 == null) {
							return -1;
						}
						int ret = com.ms.vjsharp.lang.StringImpl.compareTo(val1, val2);
						if (ret != 0) {
							return ret;
						}
					}
				}
				return 0;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227076)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual new object MemberwiseClone() {
				object result = base.MemberwiseClone();
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return result;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString() {
				string result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return result;
			}
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new object MemberwiseClone() {
			object result = base.MemberwiseClone();
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return result;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() {
			string result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
	}
}
