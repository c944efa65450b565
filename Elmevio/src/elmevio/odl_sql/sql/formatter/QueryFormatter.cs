/*
 * Writes the SELECT-query part of a statement as SQL text into a shared SqlWriter, covering
 * unions, select lists, FROM sources, WHERE, START WITH/CONNECT BY, GROUP BY and HAVING. The class
 * does not format predicates, scalar expressions or nested statements itself. It passes them to
 * the SqlFmtHandler, so a derived table or subquery re-enters the statement formatter and can come
 * back here recursively. The isOracle flag switches between TOP and no TOP, adds a dual source
 * when there is no FROM, and wraps table functions in TABLE(...). Output order is fixed by the
 * sequence of calls in writeQuery(QuerySpec), because everything is appended to one writer.
 */
using System;

using elmevio;
using ocean.common;

using elmevio.odl_sql.common;
using elmevio.odl_sql.sql.formatter;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.sql.formatter
{
    public class QueryFormatter
    {

        private readonly SqlFmtHandler handler;
        private readonly SqlWriter sw;
        /// <summary>
        /// Fixed per instance. When true, the row limit is left to the statement formatter's ROWNUM
        /// wrapper, and an empty FROM becomes FROM dual.
        /// </summary>
        private readonly bool isOracle;

        public QueryFormatter(SqlWriter sw, SqlFmtHandler handler, bool isOracle)
        {
            this.sw = sw;
            this.handler = handler;
            this.isOracle = isOracle;
        }

        private static java.lang.RuntimeException err()
        {
            return ODLSqlErr.err();
        }

        private void echo(String str)
        {
            sw.echo(str);
        }

        /// <summary>
        /// These three helpers hand nested predicates, expressions and statements to the handler,
        /// so each nested part is written into the same writer at the current position and indent.
        /// </summary>
        private void writePredicate(Predicate p)
        {
            handler.writePredicate(p);
        }

        private void writeExpr(SqlExpr expr)
        {
            handler.writeExpr(expr);
        }

        private void writeStmt(SelectStmt stmt)
        {
            handler.writeStmt(stmt);
        }

        /// <summary>
        /// Public entry point and handler target. It accepts both unions and plain selects; any
        /// other QueryExpr kind writes nothing.
        /// </summary>
        public virtual void writeQuery(QueryExpr query)
        {
            this.writeQueryExpr(query);
        }

        private void writeQueryExpr(QueryExpr expr)
        {
            // A union is written as left branch, line break, UNION ALL or UNION DISTINCT, line
            // break, right branch. Either branch can itself be a union, so A∪B∪C recurses down the
            // tree.
            if (expr.isUnion())
            {
                UnionQuery union = expr.asUnion();
                this.writeQueryExpr(union.getQuery1());
                sw.br();
                this.echo("UNION ");
                this.writeMulti(union.getMulti());
                sw.br();
                this.writeQueryExpr(union.getQuery2());
            }
            else if (expr.isSelect())
            {
                QuerySpec query = expr.asSelect();
                // The argument is a QuerySpec, so this resolves to the private
                // writeQuery(QuerySpec) overload and not back to the public QueryExpr entry.
                this.writeQuery(query);
            }
        }

        private void writeMulti(MultiKind kind)
        {
            this.echo(kind.isAll() ? "ALL" : "DISTINCT");
        }

        private void writeQuery(QuerySpec query)
        {
            this.echo("SELECT ");
            // Clause lines started by sw.br() below are indented one level deeper than the
            // enclosing text. The matching decIndent at the end must stay paired with this call.
            sw.incIndent();
            if (query.getMulti().isDistinct())
            {
                this.echo("DISTINCT ");
            }
            // SQL Server limits rows inline. For example, a limit of 5 gives "SELECT TOP 5 col
            // ...". Oracle skips this branch, because its limit is written around the whole
            // statement instead.
            if (!isOracle && query.tryGetLimit() != null)
            {
                this.echo("TOP " + query.tryGetLimit().intValue() + " ");
            }
            this.writeSelectList(query.getSelectList());
            FromClause from = query.tryGetFrom();
            if (from != null)
            {
                sw.br();
                this.echo("FROM ");
                this.writeFromClause(from);
            }
            else if (isOracle)
            {
                // Oracle needs a FROM clause even when the query selects only constants, so the
                // one-row dual table is supplied.
                sw.br();
                this.echo("FROM dual ");
            }
            Predicate where = query.tryGetWhere();
            if (where != null)
            {
                sw.br();
                this.echo("WHERE ");
                this.writePredicate(where);
            }
            // START WITH is optional, but CONNECT BY is always written when a hierarchy clause
            // exists. Both come after WHERE and before GROUP BY.
            HierarchyClause hierarchy = query.tryGetHierarchy();
            if (hierarchy != null)
            {
                Predicate s = hierarchy.tryGetStartWith();
                if (s != null)
                {
                    sw.br();
                    this.echo("START WITH ");
                    this.writePredicate(s);
                }
                sw.br();
                this.echo("CONNECT BY ");
                this.writePredicate(hierarchy.getConnectBy());
            }
            GroupByClause groupBy = query.tryGetGroupBy();
            if (groupBy != null)
            {
                sw.br();
                this.echo("GROUP BY ");
                this.writeExprList(groupBy.getGroupByList());
                // HAVING is only reachable through a GROUP BY clause; a query without GROUP BY
                // never emits HAVING.
                Predicate having = groupBy.tryGetHaving();
                if (having != null)
                {
                    sw.br();
                    this.echo("HAVING ");
                    this.writePredicate(having);
                }
            }
            sw.decIndent();
        }

        /// <summary>
        /// Items are separated by ", " with no leading or trailing comma. An empty list writes
        /// nothing after SELECT.
        /// </summary>
        private void writeSelectList(SelectList list)
        {
            for (int i = 0; i < list.size(); i++)
            {
                SelectItem item = list.get(i);
                if (i > 0)
                {
                    this.echo(", ");
                }
                this.writeSelectItem(item);
            }
        }

        /// <summary>
        /// A plain column, an aliased column ("expr AS alias") or "*". Any other item kind writes
        /// nothing.
        /// </summary>
        private void writeSelectItem(SelectItem item)
        {
            if (item.isColumn())
            {
                this.writeColumnItem(item.asColumn());
            }
            else if (item.isColAlias())
            {
                ColumnAliasItem colAlias = item.asColAlias();
                this.writeColumnItem(colAlias.getExpr());
                this.echo(" AS ");
                this.echo(colAlias.getAlias());
            }
            else if (item.isMatchAllStar())
            {
                this.echo("*");
            }
        }

        /// <summary>
        /// COUNT(*) is a dedicated item kind and is written literally, not through the aggregate
        /// path.
        /// </summary>
        private void writeColumnItem(ColumnItem item)
        {
            if (item.isCountRows())
            {
                this.echo("COUNT(*)");
            }
            else if (item.isExpr())
            {
                this.writeExpr(item.asExpr());
            }
            else if (item.isAggrExpr())
            {
                this.writeAggrExpr(item.asAggrExpr());
            }
        }

        /// <summary>
        /// Builds the call from the kind name, an optional DISTINCT and the argument. For example,
        /// AVG DISTINCT over x traces to "AVG(DISTINCT x + 0.0)", while MAX over x gives "MAX(x)".
        /// </summary>
        private void writeAggrExpr(SqlAggrExpr expr)
        {
            this.echo(SqlFmtLex.getAggrKind(expr.getKind()));
            this.echo("(");
            if (isDistinct(expr.getKind()))
            {
                this.echo("DISTINCT ");
            }
            this.writeExpr(expr.getExpr());
            if (isAvg(expr.getKind()))
            {
                // Adding 0.0 makes the argument non-integer, so averaging an integer column yields
                // a fractional result instead of an integer-truncated one.
                this.echo(" + 0.0");
            }
            this.echo(")");
        }

        private static bool isAvg(SqlAggrKind kind)
        {
            return kind.isAvg() || kind.isAvgDistinct();
        }

        /// <summary>
        /// Only the AVG, COUNT and SUM distinct kinds add the DISTINCT keyword. SqlFmtLex gives
        /// them the same function name as the plain kinds.
        /// </summary>
        private static bool isDistinct(SqlAggrKind kind)
        {
            return kind.isAvgDistinct() || kind.isCountDistinct() || kind.isSumDistinct();
        }

        private void writeExprList(SqlExprs list)
        {
            for (int i = 0; i < list.size(); i++)
            {
                if (i > 0)
                {
                    this.echo(", ");
                }
                this.writeExpr(list.get(i));
            }
        }

        /// <summary>
        /// Sources are separated by commas, so "FROM a, b" is an implicit cross product. Explicit
        /// joins are nested inside a single source.
        /// </summary>
        private void writeFromClause(FromClause clause)
        {
            for (int i = 0; i < clause.size(); i++)
            {
                if (i > 0)
                {
                    this.echo(", ");
                }
                this.writeTableSource(clause.get(i));
            }
        }

        /// <summary>
        /// Unlike the select-item dispatch, an unrecognised source kind raises the ODLSqlErr error
        /// instead of writing nothing.
        /// </summary>
        private void writeTableSource(TableSource source)
        {
            if (source.isTable())
            {
                TableAliasExpr table = source.asTable();
                this.writeTableAliasExpr(table);
            }
            else if (source.isCrossJoin())
            {
                this.writeCrossJoinedTable(source.asCrossJoin());
            }
            else if (source.isJoinedTable())
            {
                this.writeJoinedTableExpr(source.asJoinedTable());
            }
            else
            {
                throw err();
            }
        }

        /// <summary>
        /// Writes the table form first, then any alias after a space. A derived table goes back
        /// through the handler as a full statement inside parentheses.
        /// </summary>
        private void writeTableAliasExpr(TableAliasExpr expr)
        {
            TableExpr table = expr.getTable();
            if (table.isTableName())
            {
                this.echo(table.asTableName());
            }
            else if (table.isDerivedTable())
            {
                this.echo("(");
                this.writeStmt(table.asDerivedTable());
                this.echo(")");
            }
            else if (table.isWhereTable())
            {
                // Expands to an inline subquery "( SELECT * FROM name t WHERE cond )". The
                // condition must be a constant, which writeCondition enforces.
                WhereTable w = table.asWhereTable();
                this.echo("( SELECT * FROM ");
                this.echo(w.getTableName());
                this.echo(" t WHERE ");
                this.writeCondition(w.getCondition());
                this.echo(" )");
            }
            else if (table.isUserFunction())
            {
                UserFunction f = table.asUserFunction();
                TypedSqlExprs exprs = f.getArgs();
                // For Oracle, a call f(a, b) comes out as "TABLE (  f(a, b)) ". Otherwise it is "
                // f(a, b) ". Arguments are comma-separated, with none after the last one.
                if (isOracle)
                {
                    this.echo("TABLE ( ");
                }
                this.echo(" " + f.getName() + "(");
                int size = exprs.size();
                for (int i = 0; i < size; i++)
                {
                    this.writeExpr(exprs.get(i).getExpr());
                    if (i + 1 < size)
                    {
                        this.echo(", ");
                    }
                }
                if (isOracle)
                {
                    this.echo(")) ");
                }
                else
                {
                    this.echo(") ");
                }
            }
            String alias = expr.tryGetAlias();
            if (alias != null)
            {
                this.echo(" " + alias);
            }
        }

        private void writeCondition(SqlExpr condition)
        {
            if (condition.isConstant())
            {
                this.writeWhereConst(condition.asConstant());
            }
            else if (condition.isColumn() || condition.isParam() || condition.isScalarFunc() || condition.isCast() || condition.isConvert() || condition.isScalarSubquery() || condition.isUnaryExpr() || condition.isBinaryExpr() || condition.isPredicate() || condition.isCaseSimple() || condition.isCaseSearched() || condition.isKeyword() || condition.isPrior() || condition.isLevel() || condition.isPath())
            {
                // Every listed non-constant expression kind is rejected with a fixed message, and
                // any remaining kind is rejected through errM. Only constants get through.
                throw Err.err("bad WHERE expr");
            }
            else
            {
                throw Err.errM(condition);
            } 
        }

        /// <summary>
        /// Whatever the constant's kind, its text is taken as-is and re-wrapped as an other-value
        /// constant. Every kind is then written by the handler through that one other-value path.
        /// </summary>
        private void writeWhereConst(SqlConstant constant)
        {
            String str;
            if (constant.isStringValue())
            {
                str = constant.asStringValue();
            }
            else if (constant.isIntValue())
            {
                str = constant.asIntValue();
            }
            else if (constant.isDecimalValue())
            {
                str = constant.asDecimalValue();
            }
            else if (constant.isFloatValue())
            {
                str = constant.asFloatValue();
            }
            else if (constant.isMonetaryValue())
            {
                str = constant.asMonetaryValue();
            }
            else if (constant.isOtherValue())
            {
                str = constant.asOtherValue();
            }
            else
            {
                throw Err.errM(constant);
            }
            SqlConstant other = SqlConstant.createOtherValue(str);
            this.writeExpr(SqlExpr.createConstant(other));
        }

        /// <summary>
        /// Both sides are table sources and may themselves be joins, so "a CROSS JOIN b CROSS JOIN
        /// c" arises from nesting.
        /// </summary>
        private void writeCrossJoinedTable(CrossJoinedTable table)
        {
            this.writeTableSource(table.getLeft());
            this.echo(" CROSS JOIN ");
            this.writeTableSource(table.getRight());
        }

        /// <summary>
        /// The join keyword comes from SqlFmtLex. For example, a left outer join gives "a LEFT JOIN
        /// b ON cond", with the predicate written by the handler.
        /// </summary>
        private void writeJoinedTableExpr(JoinedTable table)
        {
            this.writeTableSource(table.getLeft());
            this.echo(" " + SqlFmtLex.getJoinKind(table.getJoinKind()) + " JOIN ");
            this.writeTableSource(table.getRight());
            this.echo(" ON ");
            this.writePredicate(table.getSearchCondition());
        }
    }
}
