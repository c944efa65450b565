/*
 * Decides whether a SELECT can be answered from its literal constants alone, and if so builds the
 * answer without touching any table. The check methods walk the select list, FROM, WHERE and
 * hierarchy clauses and return one of three results: not simple, simple true or simple false. Each
 * check stops at the first result that is not simple true. tryExecuteConstStmt runs that check
 * first and then either gives up (null), returns an empty rowset, or turns the constant select
 * items into a single row. Derived-table subqueries are checked by a second instance whose flag
 * restricts the check to their select list.
 */
using System;

using elmevio.odl_sql.sql.types;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

using Err = ocean.common.Err;

namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers
{
    public class ConstStatementProcessor
    {
        /// <summary>
        /// Shared result instances. Not simple means the statement needs real data or an
        /// unsupported construct, and callers fall back to normal execution.
        /// </summary>
        private static readonly SimplePredRes NOT_SIMPLE = SimplePredRes.createNotSimple();
        private static readonly SimplePredRes SIMPLE_TRUE = SimplePredRes.createSimple(true);
        /// <summary>
        /// False on the top-level instance, so FROM, WHERE and hierarchy clauses are checked too.
        /// True on the instance made for a derived-table subquery, where only the subquery's select
        /// list is checked.
        /// </summary>
        private readonly bool simple;
        private ConstStatementProcessor()
        {
            simple = false;
        }
        private ConstStatementProcessor(bool simple)
        {
            this.simple = simple;
        }
        /// <summary>
        /// Returns null when the statement cannot be decided from constants, and an empty rowset
        /// when a constant condition is false. Otherwise it returns one row of the selected
        /// constants. For example, SELECT 1 AS a WHERE 1 = 2 gives an empty rowset, and WHERE col =
        /// 1 gives null.
        /// </summary>
        public static SqlRowset tryExecuteConstStmt(SelectStmt stmt)
        {
            SimplePredRes res = checkConstStmt(stmt);
            if (res.isNotSimple())
            {
                return null;
            }
            else if (res.isSimple())
            {
                if (!res.asSimple())
                {
                    // A comparison between constants evaluated false, so the query can return no
                    // rows.
                    return SqlRowset.EMPTY;
                }
            }
            else
            {
                throw Err.errM(res);
            }
            // Reached only on simple true. The FROM and WHERE clauses only chose between zero and
            // one row, and the row's values come solely from the select list.
            QueryExpr queryExpr = stmt.getQueryExpr();
            SqlRowset rowset = tryExecute(queryExpr);
            return rowset;
        }
        private static SqlRowset tryExecute(QueryExpr qe)
        {
            if (qe.isSelect())
            {
                return tryExecute(qe.asSelect());
            }
            else if (qe.isUnion())
            {
                return null;
            }
            throw Err.errM(qe);
        }
        private static SqlRowset tryExecute(QuerySpec spec)
        {
            SqlRowset rowset = tryExecute(spec.getSelectList());
            return rowset;
        }
        /// <summary>
        /// Builds exactly one row. Any item without a constant value makes the whole result null
        /// instead of a partial row. An empty select list yields a rowset holding one row with no
        /// columns.
        /// </summary>
        private static SqlRowset tryExecute(SelectList list)
        {
            SqlRow row = SqlRow.EMPTY;
            for (int i = 0, n = list.size(); i < n; i++)
            {
                SelectItem item = list.get(i);
                SqlScalar scalar = tryAsSqlScalar(item);
                if (scalar == null)
                {
                    return null;
                }
                row = row.add(scalar);
            }
            return SqlRowset.EMPTY.add(row);
        }
        private static SqlScalar tryAsSqlScalar(SelectItem item)
        {
            if (item.isColumn())
            {
                return tryAsSqlScalar(item.asColumn());
            }
            else if (item.isColAlias())
            {
                return tryAsSqlScalar(item.asColAlias().getExpr());
            }
            else if (item.isMatchAllStar())
            {
                // A star has no constant value, so no row can be built.
                return null;
            }
            throw Err.errM(item);
        }
        private static SqlScalar tryAsSqlScalar(ColumnItem item)
        {
            if (item.isExpr())
            {
                SqlConstant c = tryAsConstant(item.asExpr());
                if (c == null)
                {
                    return null;
                }
                return asSqlScalar(c);
            }
            else if (item.isCountRows() || item.isAggrExpr())
            {
                return null;
            }
            throw Err.errM(item);
        }
        /// <summary>
        /// Only string constants are flagged as strings. Every other kind, including an other-value
        /// whose text reads null, is passed on as its text with the flag false.
        /// </summary>
        private static SqlScalar asSqlScalar(SqlConstant constant)
        {
            bool isString = false;
            String value;
            if (constant.isStringValue())
            {
                value = constant.asStringValue();
                isString = true;
            }
            else if (constant.isIntValue())
            {
                value = constant.asIntValue();
            }
            else if (constant.isDecimalValue())
            {
                value = constant.asDecimalValue();
            }
            else if (constant.isFloatValue())
            {
                value = constant.asFloatValue();
            }
            else if (constant.isMonetaryValue())
            {
                value = constant.asMonetaryValue();
            }
            else if (constant.isOtherValue())
            {
                value = constant.asOtherValue();
            }
            else
            {
                throw Err.errM(constant);
            }
            return SqlScalar.create(value, isString);
        }
        /// <summary>
        /// Entry point for the check. It uses a fresh instance with the flag false, so the outer
        /// query's clauses are all examined.
        /// </summary>
        public static SimplePredRes checkConstStmt(SelectStmt stmt)
        {
            QueryExpr queryExpr = stmt.getQueryExpr();
            ConstStatementProcessor processor = new ConstStatementProcessor();
            return processor.check(queryExpr);
        }
        private SimplePredRes check(QueryExpr queryExpr)
        {
            if (queryExpr.isSelect())
            {
                return this.check(queryExpr.asSelect());
            }
            else if (queryExpr.isUnion())
            {
                throw Err.err("not implemented");
            }
            throw Err.errM(queryExpr);
        }
        /// <summary>
        /// Turns a child result into an early exit. Not simple and simple false are returned so the
        /// caller stops there, while simple true becomes null so the caller goes on to the next
        /// part.
        /// </summary>
        private SimplePredRes tryAsBad(SimplePredRes res)
        {
            if (res.isNotSimple())
            {
                return res;
            }
            else if (res.isSimple())
            {
                if (!res.asSimple())
                {
                    return res;
                }
            }
            else
            {
                throw Err.errM(res);
            }
            return null;
        }
        /// <summary>
        /// Checks the select list first, then FROM, WHERE, START WITH and CONNECT BY. The first
        /// result that is not simple true becomes the result of the whole query.
        /// </summary>
        private SimplePredRes check(QuerySpec spec)
        {
            SimplePredRes res;
            res = tryAsBad(check(spec.getSelectList()));
            if (res != null)
            {
                return res;
            }
            if (this.simple == false)
            {
                FromClause frm = spec.tryGetFrom();
                if (frm != null)
                {
                    res = tryAsBad(check(frm));
                    if (res != null)
                    {
                        return res;
                    }
                }
                Predicate wher = spec.tryGetWhere();
                if (wher != null)
                {
                    res = tryAsBad(check(wher));
                    if (res != null)
                    {
                        return res;
                    }
                }
                HierarchyClause hierarchy = spec.tryGetHierarchy();
                if (hierarchy != null)
                {
                    Predicate start = hierarchy.tryGetStartWith();
                    if (start != null)
                    {
                        res = tryAsBad(check(start));
                        if (res != null)
                        {
                            return res;
                        }
                    }
                    // CONNECT BY is always checked when a hierarchy clause exists, while START
                    // WITH is checked only if present.
                    res = tryAsBad(check(hierarchy.getConnectBy()));
                    if (res != null)
                    {
                        return res;
                    }
                }
            }
            return SIMPLE_TRUE;
        }
        private SimplePredRes check(FromClause from)
        {
            for (int i = 0, n = from.size(); i < n; i++)
            {
                SimplePredRes res = tryAsBad(check(from.get(i)));
                if (res != null)
                {
                    return res;
                }
            }
            return SIMPLE_TRUE;
        }
        /// <summary>
        /// A joined table is simple only for an inner join whose two sides pass. The search
        /// condition's own result is returned as is, so a false constant condition makes the whole
        /// statement return no rows.
        /// </summary>
        private SimplePredRes check(TableSource source)
        {
            if (source.isTable())
            {
                return this.check(source.asTable().getTable());
            }
            else if (source.isJoinedTable())
            {
                JoinedTable joinedTable = source.asJoinedTable();
                SimplePredRes res;
                res = tryAsBad(check(joinedTable.getJoinKind()));
                if (res != null)
                {
                    return res;
                }
                res = tryAsBad(check(joinedTable.getLeft()));
                if (res != null)
                {
                    return res;
                }
                res = tryAsBad(check(joinedTable.getRight()));
                if (res != null)
                {
                    return res;
                }
                return check(joinedTable.getSearchCondition());
            }
            else if (source.isCrossJoin())
            {
                CrossJoinedTable crossJoinedTable = source.asCrossJoin();
                SimplePredRes res = tryAsBad(check(crossJoinedTable.getLeft()));
                if (res != null)
                {
                    return res;
                }
                // The right side's result, including simple false, becomes the cross join's
                // result.
                return check(crossJoinedTable.getRight());
            }
            throw Err.errM(source);
        }
        /// <summary>
        /// Named tables and user functions need real data, so they are never simple. A where-table
        /// is judged by its condition, and a derived table by a nested check.
        /// </summary>
        private SimplePredRes check(TableExpr table)
        {
            if (table.isTableName())
            {
                return NOT_SIMPLE;
            }
            else if (table.isWhereTable())
            {
                WhereTable whereTable = table.asWhereTable();
                return check(whereTable.getCondition());
            }
            else if (table.isDerivedTable())
            {
                return this.check(table.asDerivedTable());
            }
            else if (table.isUserFunction())
            {
                return NOT_SIMPLE;
            }
            throw Err.errM(table);
        }
        /// <summary>
        /// The nested instance has the flag true, so a derived table passes when its select list
        /// holds only constants, whatever its own FROM or WHERE clauses contain.
        /// </summary>
        private SimplePredRes check(SelectStmt stmt)
        {
            QueryExpr queryExpr = stmt.getQueryExpr();
            ConstStatementProcessor processor = new ConstStatementProcessor(true);
            return processor.check(queryExpr);
        }
        private SimplePredRes check(SelectList selectList)
        {
            for (int i = 0, n = selectList.size(); i < n; i++)
            {
                SimplePredRes res = tryAsBad(check(selectList.get(i)));
                if (res != null)
                {
                    return res;
                }
            }
            return SIMPLE_TRUE;
        }
        private SimplePredRes check(SelectItem item)
        {
            if (item.isColumn())
            {
                return this.check(item.asColumn());
            }
            else if (item.isColAlias())
            {
                ColumnAliasItem colAlias = item.asColAlias();
                return this.check(colAlias.getExpr());
            }
            else if (item.isMatchAllStar())
            {
                return NOT_SIMPLE;
            }
            throw Err.errM(item);
        }
        private SimplePredRes check(ColumnItem item)
        {
            // An expression item is simple only when tryAsConstant yields a literal. Counts and
            // aggregates always need rows.
            if (item.isExpr())
            {
                SqlExpr expr = item.asExpr();
                if (tryAsConstant(expr) == null)
                {
                    return NOT_SIMPLE;
                }
                return SIMPLE_TRUE;
            }
            else if (item.isCountRows() || item.isAggrExpr())
            {
                return NOT_SIMPLE;
            }
            throw Err.errM(item);
        }
        /// <summary>
        /// Any constant counts as simple true regardless of its value, and a predicate expression
        /// is checked as a predicate. Every other expression kind needs evaluation and is not
        /// simple.
        /// </summary>
        private SimplePredRes check(SqlExpr expr)
        {
            if (expr.isConstant())
            {
                return SIMPLE_TRUE;
            }
            else if (expr.isParam() || expr.isKeyword()
                || expr.isColumn() || expr.isScalarFunc() || expr.isCast()
                || expr.isConvert() || expr.isScalarSubquery() || expr.isUnaryExpr()
                || expr.isBinaryExpr())
            {
                return NOT_SIMPLE;
            }
            else if (expr.isPredicate())
            {
                return this.check(expr.asPredicate());
            }
            else if (expr.isCaseSimple() || expr.isCaseSearched()
                || expr.isPrior() || expr.isLevel() || expr.isPath())
            {
                return NOT_SIMPLE;
            }
            throw Err.errM(expr);
        }
        /// <summary>
        /// Only equality can be decided here. Ordering comparisons such as 1 &lt; 2 are left to
        /// normal execution.
        /// </summary>
        private SimplePredRes check(CmpKind kind)
        {
            if (kind.isEq())
            {
                return SIMPLE_TRUE;
            }
            else if (kind.isNeq() || kind.isGt() || kind.isLt() || kind.isGeq()
                || kind.isLeq())
            {
                return NOT_SIMPLE;
            }
            throw Err.errM(kind);
        }
        /// <summary>
        /// Handles a bare expression, a conjunction and a comparison. A comparison must use
        /// equality and have constants on both sides before the values are compared.
        /// </summary>
        private SimplePredRes check(Predicate pred)
        {
            if (pred.isExpr())
            {
                return this.check(pred.asExpr());
            }
            else if (pred.isNegation())
            {
            }
            else if (pred.isConjunction())
            {
                return this.check(pred.asConjunction());
            }
            else if (pred.isAlternative())
            {
            }
            else if (pred.isComparision())
            {
                CmpPredicate cmpPred = pred.asComparision();
                SimplePredRes res = tryAsBad(check(cmpPred.getCmpKind()));
                if (res != null)
                {
                    return res;
                }
                SqlConstant c1 = tryAsConstant(cmpPred.getExpr1());
                if (c1 == null)
                {
                    return NOT_SIMPLE;
                }
                SqlConstant c2 = tryAsConstant(cmpPred.getExpr2());
                if (c2 == null)
                {
                    return NOT_SIMPLE;
                }
                return compConsts(c1, c2);
            }
            else if (pred.isStringLike())
            {
            }
            else if (pred.isBetween())
            {
            }
            else if (pred.isCheckNull())
            {
            }
            else if (pred.isBelongsTo())
            {
            }
            else if (pred.isExists())
            {
            }
            else if (pred.isCmpMany())
            {
            }
            else
            {
                throw Err.errM(pred);
            }
            // Negation, alternative, LIKE, BETWEEN, null tests, membership, EXISTS and multi-value
            // comparisons all end here as not simple.
            return NOT_SIMPLE;
        }
        /// <summary>
        /// A conjunction is simple true only when every member is. The first member that is not
        /// simple, or is false, is returned as the result.
        /// </summary>
        private SimplePredRes check(PredicateList list)
        {
            for (int i = 0, n = list.size(); i < n; i++)
            {
                SimplePredRes res = tryAsBad(check(list.get(i)));
                if (res != null)
                {
                    return res;
                }
            }
            return SIMPLE_TRUE;
        }
        /// <summary>
        /// Yields the literal only for constant expressions, and null for every other known kind.
        /// An unknown kind raises an error.
        /// </summary>
        private static SqlConstant tryAsConstant(SqlExpr expr)
        {
            if (expr.isConstant())
            {
                return expr.asConstant();
            }
            else if (expr.isParam() || expr.isKeyword() || expr.isColumn()
                || expr.isScalarFunc() || expr.isCast() || expr.isConvert()
                || expr.isScalarSubquery() || expr.isUnaryExpr()
                || expr.isBinaryExpr() || expr.isPredicate() || expr.isCaseSimple()
                || expr.isCaseSearched() || expr.isPrior() || expr.isLevel()
                || expr.isPath())
            {
                return null;
            }
            throw Err.errM(expr);
        }
        /// <summary>
        /// Outer joins can add rows with nulls, so only an inner join is treated as simple.
        /// </summary>
        private static SimplePredRes check(JoinKind kind)
        {
            if (kind.isInnerJoin())
            {
                return SIMPLE_TRUE;
            }
            else if (kind.isLeftOuter() || kind.isRightOuter() || kind.isFullOuter())
            {
                return NOT_SIMPLE;
            }
            throw Err.errM(kind);
        }
        /// <summary>
        /// Each constant is classed as string, non-string or null. Two strings are compared with
        /// exact case-sensitive equality. Two non-strings are compared as decimals, and mixed kinds
        /// or any null give not simple rather than false.
        /// </summary>
        private static SimplePredRes compConsts(SqlConstant c1, SqlConstant c2)
        {
            SqlConstantOpt opt1 = asConstOpt(c1);
            SqlConstantOpt opt2 = asConstOpt(c2);
            if (opt1.isNotString())
            {
                String str1 = opt1.asNotString();
                if (opt2.isNotString())
                {
                    ocean.common.BigNum num1 = ocean.common.BigNum.tryParseDecimal(opt1.asNotString());
                    ocean.common.BigNum num2 = ocean.common.BigNum.tryParseDecimal(opt2.asNotString());
                    // If either text does not parse as a decimal, exact text equality decides
                    // instead of the numeric comparison.
                    if (num1 == null || num2 == null)
                    {
                        return SimplePredRes.createSimple(str1.Equals(
                            opt2.asNotString()));
                    }
                    // Equal when BigNum.cmp returns 0 for the two parsed values.
                    return SimplePredRes.createSimple(ocean.common.BigNum.cmp(num1, num2) == 0);
                }
                else if (opt2.isStringVal() || opt2.isNull())
                {
                    return NOT_SIMPLE;
                }
                throw Err.errM(opt2);
            }
            else if (opt1.isStringVal())
            {
                String str1 = opt1.asStringVal();
                if (opt2.isNotString())
                {
                    return NOT_SIMPLE;
                }
                else if (opt2.isStringVal())
                {
                    return SimplePredRes.createSimple(str1.Equals(
                        opt2.asStringVal()));
                }
                else if (opt2.isNull())
                {
                    return NOT_SIMPLE;
                }
                throw Err.errM(opt2);
            }
            else if (opt1.isNull())
            {
                return NOT_SIMPLE;
            }
            throw Err.errM(opt1);
        }
        /// <summary>
        /// Maps each constant kind to the three classes that compConsts compares. Integer, decimal,
        /// float and monetary values all count as non-string text.
        /// </summary>
        private static SqlConstantOpt asConstOpt(SqlConstant c)
        {
            if (c.isStringValue())
            {
                return SqlConstantOpt.createStringVal(c.asStringValue());
            }
            else if (c.isIntValue())
            {
                return SqlConstantOpt.createNotString(c.asIntValue());
            }
            else if (c.isDecimalValue())
            {
                return SqlConstantOpt.createNotString(c.asDecimalValue());
            }
            else if (c.isFloatValue())
            {
                return SqlConstantOpt.createNotString(c.asFloatValue());
            }
            else if (c.isMonetaryValue())
            {
                return SqlConstantOpt.createNotString(c.asMonetaryValue());
            }
            else if (c.isOtherValue())
            {
                String v = c.asOtherValue();
                // An other-value whose lower-cased text is null becomes a null, so NULL and Null
                // are treated alike.
                if (isNull(v))
                {
                    return SqlConstantOpt.createNull();
                }
                else
                {
                    return SqlConstantOpt.createNotString(v);
                }
            }
            throw Err.errM(c);
        }
        private static bool isNull(String str)
        {
            return "null".Equals(str.ToLower());
        }
    }
}
