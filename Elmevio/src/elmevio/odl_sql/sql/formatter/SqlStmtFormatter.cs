/*
 * Builds SQL text for a SELECT statement or a stored-procedure call. The output is plain SQL
 * Server text, a JDBC query with "?" placeholders, or an Oracle JDBC query. Each public static
 * entry creates a new instance, because the SqlWriter and the collected JDBC parameter names build
 * up over one run. The instance owns the writer and three sibling formatters. A HandlerImpl
 * pointing back at this instance is shared by all three, so predicates, expressions, subqueries
 * and parameters can call into one another while appending to the same writer. For Oracle, a row
 * limit is applied by wrapping the statement in a ROWNUM filter, not by TOP.
 */
using System;

using elmevio;
using ocean.common;

using elmevio.odl_sql.common;
using elmevio.odl_sql.sql.formatter;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.sql.formatter
{
    public class SqlStmtFormatter
    {
        private readonly SqlWriter sw;
        private readonly bool isOracle;
        private readonly bool isTargetJdbc;

        /// <summary>
        /// Parameter names in the order their "?" markers were written. The position of each name
        /// matches its placeholder's position.
        /// </summary>
        private JDBCParams jdbcParams;

        private readonly ExprFormatter exprFmt;
        private readonly PredicateFormatter predicateFmt;
        private readonly QueryFormatter queryFmt;

        /// <summary>
        /// The handler is created before the three formatter fields are assigned. This works
        /// because HandlerImpl reads those fields only when its methods are called, which must not
        /// happen before the constructor finishes.
        /// </summary>
        private SqlStmtFormatter(bool isTargetJdbc, bool isOracle)
        {
            this.sw = new SqlWriter();
            this.jdbcParams = JDBCParams.EMPTY;

            this.isTargetJdbc = isTargetJdbc;
            this.isOracle = isOracle;

            SqlFmtHandler handler = this.createHandler();
            this.exprFmt = new ExprFormatter(sw, handler, isOracle);
            this.predicateFmt = new PredicateFormatter(sw, handler);
            this.queryFmt = new QueryFormatter(sw, handler, isOracle);
        }

        private SqlFmtHandler createHandler()
        {
            SqlFmtHandler handler = new HandlerImpl(this);
            
            return handler;
        }

        private void writePredicate(Predicate predicate)
        {
            predicateFmt.writePredicate(predicate);
        }

        private void writeExpr(SqlExpr expr)
        {
            exprFmt.writeExpr(expr);
        }

        private void writeQuery(QueryExpr query)
        {
            queryFmt.writeQuery(query);
        }

        private void writeParam(String param)
        {
            if (isTargetJdbc)
            {
                this.echo("?");
                jdbcParams = jdbcParams.add(param);
            }
            else
            {
                this.echo("@" + param);
            }
        }

        /** Output SQL string, for SQL Server.
        */
        public static String getSqlString(SelectStmt stmt)
        {
            SqlStmtFormatter f = new SqlStmtFormatter(false, false);
            String resultSqlString = f.getString(stmt);
            return resultSqlString;
        }

        /// <summary>
        /// Same as getSqlString, but it writes "?" placeholders and returns the text together with
        /// the ordered parameter names.
        /// </summary>
        public static JDBCQuery getJDBCQuery(SelectStmt stmt)
        {
            SqlStmtFormatter f = new SqlStmtFormatter(true, false);
            JDBCQuery q = f.doGetJDBCQuery(stmt);
            return q;
        }

        /// <summary>
        /// JDBC placeholders plus Oracle syntax: a ROWNUM wrapper for limits, "||" concatenation
        /// and FROM dual.
        /// </summary>
        public static JDBCQuery getOracleJDBCQuery(SelectStmt stmt)
        {
            SqlStmtFormatter f = new SqlStmtFormatter(true, true);
            JDBCQuery q = f.doGetJDBCQuery(stmt);
            return q;
        }

        private String getString(SelectStmt stmt)
        {
            this.writeStmt(stmt);
            String s = sw.getString();
            return s;
        }

        private JDBCQuery doGetJDBCQuery(SelectStmt stmt)
        {
            this.writeStmt(stmt);
            JDBCQuery q = JDBCQuery.create(sw.getString(), jdbcParams);
           return q;
        }

        private void echo(String str)
        {
            sw.echo(str);
        }

        /// <summary>
        /// For Oracle with a limit of 10, the output is "SELECT * FROM (" + inner statement + ")
        /// WHERE ROWNUM &lt;= 10". The ORDER BY stays inside the parentheses, so rows are sorted
        /// before being cut. A union reports no limit and is never wrapped.
        /// </summary>
        private void writeStmt(SelectStmt stmt)
        {
            java.lang.Integer limit = this.tryGetLimit(stmt);
            if (isOracle && limit != null)
            {
                this.echo("SELECT * FROM (");
                stmt = this.setUniqueAliasesInSelectList(stmt);
                this.writeStmtNoLimit(stmt);
                this.echo(") WHERE ROWNUM <= " + limit.intValue());
            }
            else
            {
                this.writeStmtNoLimit(stmt);
            }
        }

        private void writeStmtNoLimit(SelectStmt stmt)
        {
            // ORDER BY belongs to the whole statement, so it follows the last union branch, not
            // each branch.
            this.writeQuery(stmt.getQueryExpr());
            if (stmt.tryGetOrderByClause() != null)
            {
                sw.br();
                this.writeOrderByClause(stmt.tryGetOrderByClause());
            }
        }

        private java.lang.Integer tryGetLimit(SelectStmt stmt)
        {
            QueryExpr expr = stmt.getQueryExpr();
            java.lang.Integer result;
            if (expr.isSelect())
            {
                result = expr.asSelect().tryGetLimit();
            }
            else if (expr.isUnion())
            {
                result = null;
            }
            else
            {
                throw Err.errM(expr);
            }
            return result;
        }

        public static String getExecString(ProcExecStmt stmt)
        {
            SqlStmtFormatter f = new SqlStmtFormatter(false, false);
            String s = f.getString(stmt);
            return s;
        }

        /// <summary>
        /// Writes "EXEC name" and then the arguments separated by commas. For example, procedure p
        /// with arguments x and y traces to "EXEC p x, y", and with no arguments just "EXEC p".
        /// </summary>
        private String getString(ProcExecStmt stmt)
        {
            this.echo("EXEC ");
            SqlProc proc = stmt.getProc();
            this.echo(proc.getProcname());
            SqlExprs exprs = proc.getArgs();
            int size = exprs.size();
            for (int i = 0; i < size; i++)
            {
                this.echo(" ");
                this.writeExpr(exprs.get(i));
                if (i + 1 < size)
                {
                    this.echo(",");
                }
            }
            String resultExec = sw.getString();
            return resultExec;
        }

        private SqlExpr getExpr(SqlProc proc)
        {
            SqlExpr expr = SqlExpr.mkScalarFunc(proc.getProcname(), proc.getArgs());
            return expr;
        }

        /// <summary>
        /// Only a plain select gets new aliases. A union is passed through unchanged, which matches
        /// tryGetLimit never wrapping one.
        /// </summary>
        private SelectStmt setUniqueAliasesInSelectList(SelectStmt stmt)
        {
            QueryExpr expr = stmt.getQueryExpr();
            if (expr.isSelect())
            {
                expr = QueryExpr.createSelect(this.setUniqueAliasesInSelectList(expr.asSelect()));
            }
            else if (!expr.isUnion())
            {
                throw Err.errM(expr);
            }
            SelectStmt result = stmt.setQueryExpr(expr);
            return result;
        }

        private QuerySpec setUniqueAliasesInSelectList(QuerySpec spec)
        {
            QuerySpec result = spec.setSelectList(this.setUniqueColNames(spec.getSelectList()));
            return result;
        }

        /// <summary>
        /// Aliases are built from the item's position, so [a, *, b] becomes [a AS c0, *, b AS c2].
        /// Existing aliases are replaced, and "*" keeps no alias.
        /// </summary>
        private SelectList setUniqueColNames(SelectList list)
        {
            for (int i = 0; i < list.size(); i++)
            {
                list = list.put(i, this.setColName(list.get(i), "c" + i));
            }
            return list;
        }

        private SelectItem setColName(SelectItem item, String alias)
        {
            SelectItem result;
            if (item.isColumn())
            {
                result = SelectItem.mkColAlias(alias, item.asColumn());
            }
            else if (item.isColAlias())
            {
                result = SelectItem.mkColAlias(alias, item.asColAlias().getExpr());
            }
            else if (item.isMatchAllStar())
            {
                result = item;
            }
            else
            {
                throw Err.errM(item);
            }
            return result;
        }

        private void writeOrderByClause(OrderByClause clause)
        {
            this.echo("ORDER BY ");
            for (int i = 0; i < clause.size(); i++)
            {
                if (i != 0)
                {
                    this.echo(", ");
                }
                this.writeOrderByItem(clause.get(i));
            }
        }

        private void writeOrderByItem(OrderByItem item)
        {
            this.writeOrderByExpr(item.getOrderByExpr());
            // Only descending order is written explicitly. Ascending relies on SQL's default.
            if (item.getOrder().isDesc())
            {
                this.echo(" DESC");
            }
        }

        private void writeOrderByExpr(OrderByExpr expr)
        {
            if (expr.isExpr())
            {
                this.writeExpr(expr.asExpr());
            }
            else if (expr.isColumn())
            {
                this.echo((expr.asColumn()));
            }
            else if (expr.isSelectItem())
            {
                // A select-item reference is written as its position number, as in "ORDER BY 2".
                sw.echoInt(expr.asSelectItem());
            }
            else
            {
                throw err();
            }
        }

        private static java.lang.RuntimeException err()
        {
            return ODLSqlErr.err();
        }


        /// <summary>
        /// Connects the sibling formatters. Each call is forwarded to the matching formatter or
        /// private method of the owning instance, so all output goes into that instance's single
        /// writer and parameter list.
        /// </summary>
        public class HandlerImpl : SqlFmtHandler
        {
            private SqlStmtFormatter outer;

            public HandlerImpl(SqlStmtFormatter outer)
            {
                this.outer = outer;
            }

            public virtual void writePredicate(Predicate predicate) {
              outer.predicateFmt.writePredicate(predicate);
            }
            
            public virtual void writeExpr(SqlExpr expr) {
              outer.exprFmt.writeExpr(expr);
            }
            
            public virtual void writeQuery(QueryExpr query) {
              outer.queryFmt.writeQuery(query);
            }

            public virtual void writeParam(String param) {
                outer.writeParam(param);
            }
            
            public virtual void writeStmt(SelectStmt stmt) {
              outer.writeStmt(stmt);
            }
        }
    }
}
