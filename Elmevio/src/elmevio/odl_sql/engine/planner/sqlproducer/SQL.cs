/*
 * Builds SQL syntax trees for the planner out of small pieces: columns, comparisons, conjunctions,
 * select lists, query specifications, subqueries and dialect-specific function calls. Booleans
 * appear in two forms, as predicates and as the string constants 'TRUE' and 'FALSE'.
 * addCaseIfNeeded and mkCastBoolean turn a predicate into a CASE that yields those strings, and
 * getPredicate turns a value back into a predicate by comparing it with 'TRUE'. The query builders
 * take an SqlCore and read its select list, FROM, WHERE, GROUP BY and hierarchy parts through
 * mkSelectAll. They then wrap the result as a statement, a scalar subquery, an EXISTS test or an
 * ANY/ALL comparison.
 */
using com.ms.vjsharp.lang;
using java.lang;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl_sql.sql.types;
using ocean.common;

namespace elmevio.odl_sql.engine.planner.sqlproducer
{
    public class SQL
    {
        /// <summary>
        /// CONVERT(int, 0); mkNvlZero uses it as the NVL fallback value.
        /// </summary>
        private static readonly SqlExpr ZERO = SqlExpr.mkScalarFunc("CONVERT", SqlExprs.EMPTY.add(SqlExpr.createKeyword("int")).add(SqlExpr.createConstant(SqlConstant.createIntValue("0"))));
        private static readonly SqlExpr ONE = SqlExpr.mkScalarFunc("CONVERT", SqlExprs.EMPTY.add(SqlExpr.createKeyword("int")).add(SqlExpr.createConstant(SqlConstant.createIntValue("1"))));
        /// <summary>
        /// The predicate 1 = 1. mkConjunction returns it for an empty list, and trySimplify
        /// rewrites it to the string 'TRUE'.
        /// </summary>
        public static readonly SqlExpr TRUE_EXPR = SqlExpr.createPredicate(Predicate.mkComparision(SqlExpr.createConstant(SqlConstant.createIntValue("1")), SqlExpr.createConstant(SqlConstant.createIntValue("1")), CmpKind.createEq()));
        /// <summary>
        /// The predicate 1 = 0, which is never true; trySimplify rewrites it to the string 'FALSE'.
        /// </summary>
        public static readonly SqlExpr FALSE_EXPR = SqlExpr.createPredicate(Predicate.mkComparision(SqlExpr.createConstant(SqlConstant.createIntValue("1")), SqlExpr.createConstant(SqlConstant.createIntValue("0")), CmpKind.createEq()));
        /// <summary>
        /// Wraps ONE as a predicate expression, not as a comparison.
        /// </summary>
        public static readonly SqlExpr ONE_EXPR = SqlExpr.createPredicate(Predicate.createExpr(ONE));
        /// <summary>
        /// String forms of boolean results: the CASE built by mkCastBoolean yields these, and
        /// getPredicate compares non-predicate values with TRUE_STRING.
        /// </summary>
        private static readonly SqlExpr FALSE_STRING = mkString("FALSE");
        private static readonly SqlExpr TRUE_STRING = mkString("TRUE");

        public static SqlExpr mkColumn(string colName, string table)
        {
            return SqlExpr.createColumn(ColumnExpr.create(colName, table));
        }

        /// <summary>
        /// An empty list gives 1 = 1, so a missing filter still yields a valid condition. A single
        /// predicate is wrapped alone, without a conjunction node. Two or more predicates become
        /// one conjunction.
        /// </summary>
        public static SqlExpr mkConjunction(PredicateList exprs)
        {
            SqlExpr sqlExpr;
            int length = exprs.size();
            if(length == 0)
            {
                sqlExpr = TRUE_EXPR;
            }
            else if(length == 1)
            {
                sqlExpr = SqlExpr.createPredicate(exprs.get(0));
            }
            else
            {
                sqlExpr = SqlExpr.createPredicate(Predicate.createConjunction(exprs));
            }
            return sqlExpr;
        }

        /// <summary>
        /// Prepares an expression for the select list according to its result type. Integer,
        /// decimal, string and error types pass unchanged. A boolean that is a predicate is cast to
        /// 'TRUE'/'FALSE', because a bare predicate cannot be selected as a value. A datetime
        /// becomes text only when isTopLevel is set, so nested uses keep the datetime. Any other
        /// type throws.
        /// </summary>
        public static SelectItem mkSelectItem(SqlExpr sqlExpr,
                                                 DataType type, bool isOracle, bool isTopLevel)
        {
            if (type.isInteger() || type.isDecimal() || type.isString() || type.isError())
            {
            }
            else if (type.isBoolean())
            {
                if(isCastNeeded(sqlExpr))
                {
                    sqlExpr = mkCastBoolean(sqlExpr);
                }
            }
            else if (type.isDatetime())
            {
                if (isTopLevel)
                {
                    if (isOracle)
                    {
                        // Oracle: TO_CHAR with an explicit format that has three fractional-second
                        // digits.
                        sqlExpr = SqlExpr.mkScalarFunc("TO_CHAR", SqlExprs.EMPTY.add(sqlExpr).add(mkString("YYYY-MM-DD HH24:MI:SS.FF3")));
                    }
                    else
                    {
                        // Other dialects: CONVERT to varchar with style 21.
                        sqlExpr = mkFunc("CONVERT", SqlExpr.createKeyword("varchar"), sqlExpr, SqlExpr.createConstant(SqlConstant.createIntValue("21")));
                    }
                }
            }
            else
            {
                throw Err.errM(type);
            }

            return mkItem(sqlExpr);
        }
        private static SqlExpr mkFunc(string @string, SqlExpr sql0, SqlExpr sql1, SqlExpr sql2)
        {
            return SqlExpr.mkScalarFunc(@string, SqlExprs.EMPTY.add(sql0).add(sql1).add(sql2));
        }

        public static ColumnItem mkColItem(SqlExpr sqlExpr)
        {
            if(isCastNeeded(sqlExpr))
            {
                sqlExpr = mkCastBoolean(sqlExpr);
            }

            return ColumnItem.createExpr(sqlExpr);
        }

        /// <summary>
        /// Returns true only for predicate expressions. Each listed value kind returns false, and
        /// any other kind throws through Err.errM rather than being passed on unchanged.
        /// </summary>
        private static bool isCastNeeded(SqlExpr sqlExpr)
        {
            if (sqlExpr.isConstant() || sqlExpr.isColumn() || sqlExpr.isParam()
                 || sqlExpr.isScalarFunc() || sqlExpr.isCast() || sqlExpr.isConvert() || sqlExpr.isScalarSubquery()
                 || sqlExpr.isUnaryExpr() || sqlExpr.isBinaryExpr() || sqlExpr.isCaseSimple() || sqlExpr.isCaseSearched()
                 || sqlExpr.isKeyword() || sqlExpr.isPrior() || sqlExpr.isLevel() || sqlExpr.isPath())
            {
                return false;
            }
            else if (sqlExpr.isPredicate())
            {
                return true;
            }
            else
            {
                throw Err.errM(sqlExpr);
            }
        }

        /// <summary>
        /// Plain SELECT with no row limit and no ORDER BY.
        /// </summary>
        public static SelectStmt mkSelectStmt(SqlCore core)
        {
            return mkSelectStmt(mkSelectAll(core));
        }

         /// <summary>
         /// Same as mkSelectStmt, but the limit is boxed as an Integer and stored in the query
         /// specification.
         /// </summary>
         public static SelectStmt mkLimitedSelectStmt(SqlCore core, int limit)
        {
            return mkSelectStmt(mkSelectTop(core, limit));
        }

        private static QuerySpec mkSelectTop(SqlCore core, int limit)
        {
            return mkSelectAll(core, new Integer(limit));
        }

        public static QuerySpec mkSelectAll(SqlCore core)
        {
            return mkSelectAll(core, null);
        }
        /// <summary>
        /// Assembles a QuerySpec from the core; a null lim means no row limit. Empty FROM and WHERE
        /// lists become null through the helpers so they are left out. Group-by and hierarchy are
        /// used as the core returns them. The multi kind is always all.
        /// </summary>
        private static QuerySpec mkSelectAll(SqlCore core, Integer lim)
        {
            SelectList list = core.getList();
            FromClause from = tryGetFromClause(core);
            Predicate where = tryGetWhereClause(core);
            GroupByClause groupBy = core.tryGetGroupBy();
            HierarchyClause hierarchy = core.tryGetHierarchy();
            MultiKind kind = MultiKind.createAll();
            return QuerySpec.create(kind, lim, list, from, where, hierarchy, groupBy);
        }

        private static FromClause tryGetFromClause(SqlCore core)
        {
            FromClause tmp_from = core.getFrom();
            FromClause from = tmp_from.size() != 0 ? tmp_from : null;
            return from;
        }

        private static Predicate tryGetWhereClause(SqlCore core)
        {
            PredicateList wherePreds = core.getWhere();
            // A single WHERE predicate is still wrapped in a one-element conjunction, unlike
            // mkConjunction.
            Predicate where = wherePreds.size() <= 0 ? null : Predicate.createConjunction(wherePreds);
            return where;
        }

        /// <summary>
        /// ORDER BY is always null here.
        /// </summary>
        private static SelectStmt mkSelectStmt(QuerySpec select)
        {
            QueryExpr queryExpr = QueryExpr.createSelect(select);
            OrderByClause orderByClause = null;
            return SelectStmt.create(queryExpr, orderByClause);
        }

        public static TableSource mkTable(string sqlTable, string alias)
        {
            return TableSource.createTable(TableAliasExpr.create(TableExpr.createTableName(sqlTable), alias));
        }

        public static Predicate mkEquals(SqlExpr expr1, SqlExpr expr2)
        {
            return Predicate.createComparision(CmpPredicate.create(expr1, expr2, CmpKind.createEq()));
        }

        /// <summary>
        /// Example: mkEqJoin("s", "id", "t", "pid", true) wraps s.id with SqlExpr.createPrior and
        /// compares that with t.pid. With iterate false, it gives the plain s.id = t.pid.
        /// </summary>
        public static Predicate mkEqJoin(string srcAlias, string srcCol, string tgtAlias, string tgtCol, bool iterate)
        {
            if(iterate)
            {
                return mkEquals(SqlExpr.createPrior(mkColumn(srcCol, srcAlias)), mkColumn(tgtCol, tgtAlias));
            }
            else
            {
                return mkEquals(mkColumn(srcCol, srcAlias), mkColumn(tgtCol, tgtAlias));
            }

        }

        /// <summary>
        /// Compares the alias's pk column with the parameter named by paramRef.
        /// </summary>
        public static Predicate mkParamJoin(string alias, string pk, string paramRef)
        {
            return mkEquals(mkColumn(pk, alias), SqlExpr.createParam(paramRef));
        }

        public static Predicate mkAnd(Predicate p1, Predicate p2)
        {
            return Predicate.createConjunction(mkList(p1, p2));
        }

        public static Predicate mkOr(Predicate p1, Predicate p2)
        {
            return Predicate.createAlternative(mkList(p1, p2));
        }

        private static PredicateList mkList(Predicate p1, Predicate p2)
        {
            return PredicateList.EMPTY.add(p1).add(p2);
        }

        /// <summary>
        /// Wraps the core's query, built without a limit, as a scalar subquery expression.
        /// </summary>
        public static SqlExpr mkSubqueryExpr(SqlCore core)
        {
            QueryExpr queryRes = QueryExpr.createSelect(mkSelectAll(core));
            ScalarQuery scalarQuery = ScalarQuery.create(queryRes);
            return SqlExpr.createScalarSubquery(scalarQuery);
        }

        private static SelectList mkList(SelectItem item)
        {
            return SelectList.EMPTY.add(item);
        }

        public static SelectList mkAggrItemList(SqlAggrKind kind, SqlExpr sqlExpr)
        {
            SqlAggrExpr aggrExpr = SqlAggrExpr.create(sqlExpr, kind);
            ColumnItem aggrItem = ColumnItem.createAggrExpr(aggrExpr);
            SelectItem selectItem = SelectItem.createColumn(aggrItem);
            return mkList(selectItem);
        }

        /// <summary>
        /// Builds a scalar subquery that aggregates over a derived table. The core becomes the
        /// inner SELECT, aliased aux, and the outer select applies kind to aux.colAlias. colAlias
        /// has to name a column of the core's select list, for example one made by
        /// mkDeplyNestedAggrlist. Example: kind max and colAlias c give (SELECT MAX(aux.c) FROM
        /// (inner) aux).
        /// </summary>
        public static SqlExpr mkDeeplyNestedAggrSubquery(SqlAggrKind kind, SqlCore core, string colAlias)
        {
            string auxTblAlias = "aux";
            return mkSubqueryExpr(mkDeeplyNestedCore(mkAggrItemList(kind, SqlExpr.mkColumn(colAlias, auxTblAlias)), core, auxTblAlias));
        }

        /// <summary>
        /// A one-item select list that names sqlExpr with colAlias, so an outer query can refer to
        /// it by that name.
        /// </summary>
        public static SelectList mkDeplyNestedAggrlist(string colAlias, SqlExpr sqlExpr)
        {
            return SelectList.EMPTY.add(SelectItem.mkColAlias(colAlias, ColumnItem.createExpr(sqlExpr)));
        }

        /// <summary>
        /// The outer core holds only the select list and the derived table; WHERE is empty, and
        /// hierarchy and group-by are null.
        /// </summary>
        private static SqlCore mkDeeplyNestedCore(SelectList list, SqlCore core, string tblAlias)
        {
            SelectStmt selectStmt = mkSelectStmt(core);
            TableSource tableSource = TableSource.mkTable(TableExpr.createDerivedTable(selectStmt),
                                                           tblAlias);
            FromClause fromClause = FromClause.EMPTY.add(tableSource);
            return SqlCore.create(list, fromClause, PredicateList.EMPTY, (HierarchyClause)null, (GroupByClause)null);
        }

        public static SelectList mkSelectList(SqlExpr sqlExpr)
        {
            return mkList(mkItem(sqlExpr));
        }

        /// <summary>
        /// The single count-rows item.
        /// </summary>
        public static SelectList mkCountSelectList()
        {
            return mkList(SelectItem.createColumn(ColumnItem.createCountRows()));
        }
        /// <summary>
        /// A single * item, used where only the existence of rows matters.
        /// </summary>
        public static SelectList mkExistsSelectList()
        {
            return mkList(SelectItem.createMatchAllStar());
        }

        /// <summary>
        /// EXISTS over the core's query, wrapped as an expression.
        /// </summary>
        public static SqlExpr mkExistsExpr(SqlCore core)
        {
            return SqlExpr.createPredicate(Predicate.createExists(mkSubSelect(mkSelectAll(core))));
        }

        /// <summary>
        /// Compares leftSide with ANY or ALL rows of the core's query, for example x &gt; ALL
        /// (SELECT ...).
        /// </summary>
        public static SqlExpr mkCmpManyExpr(SqlExpr leftSide, SqlCore core, CmpManyKind cmpManyKind, CmpKind cmpKind)
        {
            return mkCmpManyPredicate(leftSide, cmpManyKind, cmpKind, mkSelectAll(core));
        }

        private static SqlExpr mkCmpManyPredicate(SqlExpr leftSide, elmevio.odl_sql.sql.types.CmpManyKind cmpManyKind, CmpKind cmpKind, QuerySpec query)
        {
            CmpManyPredicate cmpManyPred = CmpManyPredicate.create(leftSide, mkSubSelect(query), cmpKind, cmpManyKind);
            Predicate pred = Predicate.createCmpMany(cmpManyPred);
            return SqlExpr.createPredicate(pred);
        }

        private static RestrictedSelectStmt mkSubSelect(QuerySpec query)
        {
            return RestrictedSelectStmt.create(QueryExpr.createSelect(query));
        }

        private static SelectItem mkItem(SqlExpr expr)
        {
            return SelectItem.createColumn(ColumnItem.createExpr(expr));
        }

        public static SqlExpr mkBinaryExpr(SqlExpr expr1, SqlExpr expr2, SqlBinaryOp op)
        {
            return SqlExpr.createBinaryExpr(SqlBinaryOpExpr.create(expr1, expr2, op));
        }

        /// <summary>
        /// Both operands go through addCaseIfNeeded. A predicate operand is therefore compared as
        /// its 'TRUE'/'FALSE' string, and 1 = 1 or 1 = 0 turns straight into the matching string
        /// constant.
        /// </summary>
        public static SqlExpr mkCmpExpr(SqlExpr expr1, SqlExpr expr2, CmpKind cmpKind)
        {
            CmpPredicate pred = CmpPredicate.create(addCaseIfNeeded(expr1), addCaseIfNeeded(expr2), cmpKind);
            return SqlExpr.createPredicate(Predicate.createComparision(pred));
        }

        private static SqlExpr mkString(string @string)
        {
            return SqlExpr.createConstant(SqlConstant.createStringValue(@string));
        }

        /// <summary>
        /// Public entry point to getPredicate.
        /// </summary>
        public static Predicate mkPredicate(SqlExpr expr)
        {
            return getPredicate(expr);
        }

        /// <summary>
        /// Yields CASE WHEN cond THEN 'TRUE' ELSE 'FALSE' END; getPredicate first makes cond a
        /// predicate.
        /// </summary>
        public static SqlExpr mkCastBoolean(SqlExpr condSql)
        {
            return mkIfElse(condSql, TRUE_STRING, FALSE_STRING);
        }

        /// <summary>
        /// Both branches go through addCaseIfNeeded, so a predicate branch becomes a nested CASE
        /// and every arm of the result is a value.
        /// </summary>
        public static SqlExpr mkIfElse(SqlExpr condSql, SqlExpr ifTrueSql, SqlExpr ifFalseSql)
        {
            CaseSearchedRules rules = CaseSearchedRules.EMPTY.add(CaseSearchedRule.create(getPredicate(condSql), addCaseIfNeeded(ifTrueSql)));
            return SqlExpr.createCaseSearched(CaseSearchedExpr.create(rules, addCaseIfNeeded(ifFalseSql)));
        }

        public static SqlExpr mkIsNull(SqlExpr sqlExpr)
        {
            return SqlExpr.createPredicate(mkIsNullPredicate(sqlExpr));
        }

        /// <summary>
        /// The tested expression goes through addCaseIfNeeded, so a predicate is null-checked in
        /// its CASE form.
        /// </summary>
        public static Predicate mkIsNullPredicate(SqlExpr sqlExpr)
        {
            return Predicate.mkCheckNull(addCaseIfNeeded(sqlExpr), false);
        }

        /// <summary>
        /// Value kinds that may hold a boolean string are compared with 'TRUE'; for example, a CASE
        /// from mkCastBoolean becomes CASE ... END = 'TRUE'. Columns and parameters are used
        /// directly as predicates, and predicates are unwrapped. Keywords throw Err.err(), and
        /// unknown kinds throw Err.errM.
        /// </summary>
        private static Predicate getPredicate(SqlExpr condSql)
        {
            if (condSql.isConstant() || condSql.isScalarFunc() || condSql.isCast() || condSql.isConvert() || condSql.isScalarSubquery() || condSql.isUnaryExpr() || condSql.isBinaryExpr() ||
                condSql.isCaseSimple() || condSql.isCaseSearched() || condSql.isPrior() || condSql.isLevel() || condSql.isPath())
            {
                return Predicate.mkComparision(condSql, TRUE_STRING, CmpKind.createEq());
            }
            else if (condSql.isColumn() || condSql.isParam())
            {
                return Predicate.createExpr(condSql);
            }
            else if (condSql.isPredicate())
            {
                return condSql.asPredicate();
            }
            else if (condSql.isKeyword())
            {
                throw Err.err();
            }
            else
            {
                throw Err.errM(condSql);
            }
        }

        /// <summary>
        /// Turns an expression into a value. The predicates 1 = 1 and 1 = 0 become 'TRUE' and
        /// 'FALSE' through trySimplify, with no CASE. Other predicates become a CASE through
        /// mkCastBoolean. Value kinds pass through, and any other kind throws.
        /// </summary>
        private static SqlExpr addCaseIfNeeded(SqlExpr expr)
        {
            SqlExpr simplified = trySimplify(expr);
            if(simplified != null)
            {
                return simplified;
            }
            else if (expr.isConstant() || expr.isColumn() || expr.isParam() ||
                     expr.isScalarFunc() || expr.isCast() || expr.isConvert() || expr.isScalarSubquery() ||
                     expr.isUnaryExpr() || expr.isBinaryExpr()
                   || expr.isCaseSimple() || expr.isCaseSearched() || expr.isKeyword()
                   || expr.isPrior() || expr.isLevel() || expr.isPath())
            {
                return expr;
            }
            else if (expr.isPredicate())
            {
                return mkCastBoolean(expr);
            }
            else
            {
                throw Err.errM(expr);
            }
        }

        private static SqlExpr mkPredicate(Predicate pred)
        {
            return SqlExpr.createPredicate(pred);
        }

        /// <summary>
        /// Returns null when no rewrite applies. The match uses eq against the shared TRUE_EXPR and
        /// FALSE_EXPR.
        /// </summary>
        private static SqlExpr trySimplify(SqlExpr expr)
        {
            if (expr.eq(TRUE_EXPR))
            {
                return TRUE_STRING;
            }
            else if (expr.eq(FALSE_EXPR))
            {
                return FALSE_STRING;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// NVL(sqlExpr, CONVERT(int, 0)) as an Nvl binary expression, so a null becomes 0.
        /// </summary>
        public static SqlExpr mkNvlZero(SqlExpr sqlExpr)
        {
            return mkBinaryExpr(sqlExpr, ZERO, SqlBinaryOp.createNvl());
        }

        /// <summary>
        /// Oracle uses SUBSTR; other dialects use SUBSTRING.
        /// </summary>
        public static string getSubstringFuncName(bool isOracle)
        {
            return isOracle ? "SUBSTR" : "SUBSTRING";
        }

        /// <summary>
        /// Oracle uses INSTR; other dialects use CHARINDEX.
        /// </summary>
        public static string inStrFuncName(bool isOracle)
        {
            return isOracle ? "INSTR" : "CHARINDEX";
        }

        /// <summary>
        /// For an expression item, builds SUBSTR(p, 2, INSTR(p, '/', 2) - 2), where p is the item's
        /// path with '/' appended. Example: for a path rendered as '/a', p is '/a/'. INSTR from
        /// position 2 finds 3, the length is 3 - 2 = 1, and the result is 'a'; without the trailing
        /// slash INSTR would find nothing. Count and aggregate items are returned unchanged, and
        /// other kinds throw.
        /// </summary>
        public static ColumnItem getRootElemExpr(ColumnItem columnItem)
        {
            if (columnItem.isExpr())
            {
                SqlExpr baseExpr = columnItem.asExpr();
                SqlExpr pathExpr = mkExtPathExpr(baseExpr);
                SqlExpr lenExpr = mkShiftedInStrExpr(pathExpr, "/", 2, 2);
                SqlExpr rootElemExpr = mkSubStr(pathExpr, 2, lenExpr);
                return ColumnItem.createExpr(rootElemExpr);
            }
            else if (columnItem.isCountRows() || columnItem.isAggrExpr())
            {
                return columnItem;
            }
            else
            {
                throw Err.errM(columnItem);
            }
        }

        /// <summary>
        /// Passes true to getSubstringFuncName, so this always builds SUBSTR, whatever the dialect.
        /// </summary>
        private static SqlExpr mkSubStr(SqlExpr pathExpr, int beginIdx, SqlExpr lenExpr)
        {
            SqlExprs substrArgs = SqlExprs.EMPTY;
            substrArgs = substrArgs.add(pathExpr);
            substrArgs = substrArgs.add(SqlExpr.createConstant(SqlConstant.createIntValue($"{beginIdx}")));
            substrArgs = substrArgs.add(lenExpr);
            return SqlExpr.mkScalarFunc(getSubstringFuncName(true), substrArgs);
        }

        /// <summary>
        /// Builds INSTR(path, search, beginIdx) - shift; inStrFuncName(true) always gives INSTR.
        /// </summary>
        private static SqlExpr mkShiftedInStrExpr(SqlExpr pathExpr, string searchString, int beginIdx, int shift)
        {
            SqlExprs inStrArgs = SqlExprs.EMPTY;
            inStrArgs = inStrArgs.add(pathExpr);
            inStrArgs = inStrArgs.add(SqlExpr.createConstant(SqlConstant.createStringValue(searchString)));
            inStrArgs = inStrArgs.add(SqlExpr.createConstant(SqlConstant.createIntValue($"{beginIdx}")));
            SqlExpr inStrFunc = SqlExpr.mkScalarFunc(inStrFuncName(true), inStrArgs);

            return SqlExpr.mkBinaryExpr(inStrFunc, SqlExpr.createConstant(SqlConstant.createIntValue($"{shift}")),
                                         SqlBinaryOp.createArith(SqlArithOp.createSubtract()));
        }

        /// <summary>
        /// Builds SqlExpr.mkPath with '/' as the separator, concatenated with a trailing '/'.
        /// </summary>
        private static SqlExpr mkExtPathExpr(SqlExpr baseExpr)
        {
            SqlExpr concat1Expr = mkBinaryExpr(SqlExpr.mkPath(baseExpr, "/"), SqlExpr.createConstant(SqlConstant.createStringValue("/")),
                                                SqlBinaryOp.createStringConcat());
            return concat1Expr;
        }
    }
}
