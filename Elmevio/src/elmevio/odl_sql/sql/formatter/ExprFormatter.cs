using elmevio.odl_sql.common;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.sql.formatter {
    /* internal */
    public class ExprFormatter {
        /// <summary>
        /// Nested predicates and subqueries go back through the handler, so formatting can recurse
        /// across formatter classes.
        /// </summary>
        private readonly SqlFmtHandler handler;
        private readonly SqlWriter sw;
        private readonly bool isOracle;

        public ExprFormatter(SqlWriter sw, SqlFmtHandler handler, bool isOracle) {
            this.sw = sw;
            this.handler = handler;
            this.isOracle = isOracle;
        }

        private static System.Exception err() {
            System.Exception ret = ODLSqlErr.err();
            return ret;
        }

        private void echo(string str) {
            sw.echo(str);
        }

        private void writePredicate(Predicate p) {
            handler.writePredicate(p);
        }

        private void writeQueryExpr(QueryExpr expr) {
            handler.writeQuery(expr);
        }

        private void writeParam(string param) {
            handler.writeParam(param);
        }

        /// <summary>
        /// Dispatches on the expression kind; a kind not listed throws.
        /// </summary>
        public virtual void writeExpr(SqlExpr expr) {
            ExprFormatter me = this;
            if (expr.isBinaryExpr()) { me.writeBinaryExpr(expr.asBinaryExpr()); }
            else if (expr.isUnaryExpr()) { me.writeUnaryExpr(expr.asUnaryExpr()); }
            else if (expr.isCaseSearched()) { me.writeCaseSearchedExpr(expr.asCaseSearched()); }
            else if (expr.isCaseSimple()) { me.writeCaseSimpleExpr(expr.asCaseSimple()); }
            else if (expr.isColumn()) { me.writeColumnExpr(expr.asColumn()); }
            else if (expr.isConstant()) { me.writeConstant(expr.asConstant()); }
            else if (expr.isParam()) { me.writeParam(expr.asParam()); }
            else if (expr.isPredicate()) { me.writePredicate(expr.asPredicate()); }
            else if (expr.isScalarFunc()) { me.writeScalarFunc(expr.asScalarFunc()); }
            else if (expr.isScalarSubquery()) { me.writeSubQuery(expr.asScalarSubquery()); }
            else if (expr.isCast()) { me.writeCast(expr.asCast()); }
            else if (expr.isConvert()) { me.writeCast(expr.asConvert()); }
            else if (expr.isKeyword()) { me.writeKeyword(expr.asKeyword()); }
            else if (expr.isPrior()) { me.writePrior(expr.asPrior()); }
            else if (expr.isLevel()) { me.writeLevel(); }
            else if (expr.isPath()) { me.writePath(expr.asPath()); }
            else { throw err(); }
        }

        /// <summary>
        /// Oracle hierarchical-query syntax; the separator is written as a quoted string literal.
        /// </summary>
        private void writePath(SqlPathExpr expr) {
            ExprFormatter me = this;
            me.echo("SYS_CONNECT_BY_PATH(");
            me.writeExpr(expr.getExpr());
            me.echo(", ");
            me.sw.echoString(expr.getSep());
            me.echo(")");
        }

        private void writeLevel() {
            ExprFormatter me = this;
            me.echo("LEVEL");
        }

        private void writePrior(SqlExpr expr) {
            ExprFormatter me = this;
            me.echo("PRIOR(");
            me.writeExpr(expr);
            me.echo(")");
        }

        private void writeKeyword(System.String keyword) {
            ExprFormatter me = this;
            me.echo(keyword);
        }

        /// <summary>
        /// Writes the data type text as given, without quoting.
        /// </summary>
        private void writeCast(CastExpr expr) {
            ExprFormatter me = this;
            me.echo("CAST(");
            me.writeExpr(expr.getExpr());
            me.echo(" AS ");
            me.echo(expr.getDataType());
            me.echo(")");
        }

        /// <summary>
        /// Both the data type and the extra parameter are written as given.
        /// </summary>
        private void writeCast(ConvertExpr expr) {
            ExprFormatter me = this;
            me.echo("CONVERT(");
            me.echo(expr.getDataType());
            me.echo(" , ");
            me.writeExpr(expr.getExpr());
            me.echo(" , ");
            me.echo(expr.getExtraParam());
            me.echo(")");
        }

        private void writeScalarFunc(ScalarFunction function) {
            ExprFormatter me = this;
            me.echo(function.getName());
            me.echo("(");
            SqlExprs args = function.getArgs();
            for (int i = 0; i < args.size(); i++) {
                if (i > 0) {
                    me.echo(", ");
                }
                me.writeExpr(args.get(i));
            }
            me.echo(")");
        }

        private void writeColumnExpr(ColumnExpr e) {
            ExprFormatter me = this;
            if (e.tryGetTableAlias() != null) {
                me.echo(e.tryGetTableAlias());
                me.echo(".");
            }
            me.echo(e.getName());
        }

        private void writeUnaryExpr(SqlUnaryOpExpr e) {
            ExprFormatter me = this;
            me.echo("(");
            me.echo(SqlFmtLex.getUnaryOp(e.getOp()));
            me.writeExpr(e.getExpr());
            me.echo(")");
        }

        /// <summary>
        /// NVL is written in function form; every other binary operator is fully parenthesised, so
        /// operand precedence never depends on operator rules, e.g. (a + (b * c)).
        /// </summary>
        private void writeBinaryExpr(SqlBinaryOpExpr e) {
            ExprFormatter me = this;
            if (e.getOp().isNvl()) {
                me.writeNvlExpr(e);
            } else {
                me.echo("(");
                me.writeExpr(e.getExpr1());
                me.echo(" ");
                me.echo(SqlFmtLex.getBinaryOp(e.getOp(), me.isOracle));
                me.echo(" ");
                me.writeExpr(e.getExpr2());
                me.echo(")");
            }
        }

        private void writeNvlExpr(SqlBinaryOpExpr e) {
            ExprFormatter me = this;
            ExprFormatter me2 = this;
            // The same null-replacement operation is spelled ISNULL for SQL Server and NVL for
            // Oracle.
            me2.echo(!me.isOracle ? "ISNULL(" : "NVL(");
            me.writeExpr(e.getExpr1());
            me.echo(",");
            me.writeExpr(e.getExpr2());
            me.echo(")");
        }

        private void writeSubQuery(ScalarQuery query) {
            ExprFormatter me = this;
            me.echo("(");
            me.writeQueryExpr(query.getQueryExpr());
            me.echo(")");
        }

        private void writeCaseSearchedExpr(CaseSearchedExpr expr) {
            ExprFormatter me = this;
            // A CASE with no rules and no ELSE is written as "CASE END".
            me.echo("CASE");
            CaseSearchedRules rules = expr.getRules();
            for (int i = 0; i < rules.size(); i++) {
                me.echo(" WHEN ");
                me.writePredicate(rules.get(i).getWhen());
                me.echo(" THEN ");
                me.writeExpr(rules.get(i).getResult());
            }
            if (expr.tryGetElseResult() != null) {
                me.echo(" ELSE ");
                me.writeExpr(expr.tryGetElseResult());
            }
            me.echo(" END");
        }

        private void writeCaseSimpleExpr(CaseSimpleExpr expr) {
            ExprFormatter me = this;
            me.echo("CASE ");
            me.writeExpr(expr.getInput());
            CaseSimpleRules rules = expr.getRules();
            for (int i = 0; i < rules.size(); i++) {
                me.echo(" WHEN ");
                me.writeExpr(rules.get(i).getWhen());
                me.echo(" THEN ");
                me.writeExpr(rules.get(i).getResult());
            }
            if (expr.tryGetElseResult() != null) {
                me.echo(" ELSE ");
                me.writeExpr(expr.tryGetElseResult());
            }
            me.echo(" END");
        }

        /// <summary>
        /// String constants go through the writer's string quoting; other kinds are written as
        /// their text.
        /// </summary>
        private void writeConstant(SqlConstant c) {
            ExprFormatter me = this;
            System.String value = "";
            bool isStringValue = false;
            if (c.isDecimalValue()) { value = c.asDecimalValue(); }
            else if (c.isFloatValue()) { value = c.asFloatValue(); }
            else if (c.isIntValue()) { value = c.asIntValue(); }
            else if (c.isMonetaryValue()) { value = c.asMonetaryValue(); }
            else if (c.isStringValue()) { isStringValue = true; value = c.asStringValue(); }
            else if (c.isOtherValue()) { value = c.asOtherValue(); }
            else { throw err(); }
            if (isStringValue) {
                me.sw.echoString(value);
            } else {
                // An empty non-string value is written as the SQL null literal.
                if (((System.Object) value).Equals("")) {
                    me.echo("null");
                } else {
                    me.echo(value);
                }
            }
        }
    }
}
