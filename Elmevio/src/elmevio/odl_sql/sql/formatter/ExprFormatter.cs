/*
 * Writes SQL expression trees as text to a SqlWriter, with one private method per expression kind.
 * writeExpr picks the method and is called again for each sub-expression, while predicates,
 * parameters and scalar subqueries are passed to the shared handler, which can call back into
 * formatting. Every method appends its tokens left to right as it walks the tree, so the call
 * order decides the output text. The isOracle flag picks dialect spellings: NVL against ISNULL,
 * and the binary operator text from SqlFmtLex.
 */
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
        /// <summary>
        /// Receives every token in order; string literals go through its echoString instead of
        /// echo, so they are quoted.
        /// </summary>
        private readonly SqlWriter sw;
        /// <summary>
        /// Set once per formatter; it decides between NVL and ISNULL and is passed to SqlFmtLex for
        /// each binary operator's text.
        /// </summary>
        private readonly bool isOracle;

        public ExprFormatter(SqlWriter sw, SqlFmtHandler handler, bool isOracle) {
            this.sw = sw;
            this.handler = handler;
            this.isOracle = isOracle;
        }

        /// <summary>
        /// Builds the exception thrown when an expression or constant kind has no branch below.
        /// </summary>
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
            // The first is-check that matches wins; cast and convert nodes both go to writeCast,
            // and the overload is chosen by the static type that asCast or asConvert returns.
            if (expr.isBinaryExpr()) { this.writeBinaryExpr(expr.asBinaryExpr()); }
            else if (expr.isUnaryExpr()) { this.writeUnaryExpr(expr.asUnaryExpr()); }
            else if (expr.isCaseSearched()) { this.writeCaseSearchedExpr(expr.asCaseSearched()); }
            else if (expr.isCaseSimple()) { this.writeCaseSimpleExpr(expr.asCaseSimple()); }
            else if (expr.isColumn()) { this.writeColumnExpr(expr.asColumn()); }
            else if (expr.isConstant()) { this.writeConstant(expr.asConstant()); }
            else if (expr.isParam()) { this.writeParam(expr.asParam()); }
            else if (expr.isPredicate()) { this.writePredicate(expr.asPredicate()); }
            else if (expr.isScalarFunc()) { this.writeScalarFunc(expr.asScalarFunc()); }
            else if (expr.isScalarSubquery()) { this.writeSubQuery(expr.asScalarSubquery()); }
            else if (expr.isCast()) { this.writeCast(expr.asCast()); }
            else if (expr.isConvert()) { this.writeCast(expr.asConvert()); }
            else if (expr.isKeyword()) { this.writeKeyword(expr.asKeyword()); }
            else if (expr.isPrior()) { this.writePrior(expr.asPrior()); }
            else if (expr.isLevel()) { this.writeLevel(); }
            else if (expr.isPath()) { this.writePath(expr.asPath()); }
            else { throw err(); }
        }

        /// <summary>
        /// Oracle hierarchical-query syntax; the separator is written as a quoted string literal.
        /// </summary>
        private void writePath(SqlPathExpr expr) {
            this.echo("SYS_CONNECT_BY_PATH(");
            // The source goes back through writeExpr, so any expression kind can be the path
            // source.
            this.writeExpr(expr.getExpr());
            this.echo(", ");
            // echoString quotes the separator, while the expression before it is written unquoted.
            this.sw.echoString(expr.getSep());
            this.echo(")");
        }

        private void writeLevel() {
            this.echo("LEVEL");
        }

        private void writePrior(SqlExpr expr) {
            // The operand is always wrapped in parentheses, e.g. column p.id gives PRIOR(p.id).
            this.echo("PRIOR(");
            this.writeExpr(expr);
            this.echo(")");
        }

        /// <summary>
        /// The keyword text is written raw, with no quoting or checking.
        /// </summary>
        private void writeKeyword(System.String keyword) {
            this.echo(keyword);
        }

        /// <summary>
        /// Writes the data type text as given, without quoting.
        /// </summary>
        private void writeCast(CastExpr expr) {
            this.echo("CAST(");
            this.writeExpr(expr.getExpr());
            this.echo(" AS ");
            this.echo(expr.getDataType());
            this.echo(")");
        }

        /// <summary>
        /// Both the data type and the extra parameter are written as given.
        /// </summary>
        private void writeCast(ConvertExpr expr) {
            // Argument order is data type, then expression, then extra parameter, e.g. type T,
            // expression e and parameter p give CONVERT(T , e , p).
            this.echo("CONVERT(");
            this.echo(expr.getDataType());
            this.echo(" , ");
            this.writeExpr(expr.getExpr());
            this.echo(" , ");
            this.echo(expr.getExtraParam());
            this.echo(")");
        }

        private void writeScalarFunc(ScalarFunction function) {
            this.echo(function.getName());
            this.echo("(");
            SqlExprs args = function.getArgs();
            // Arguments are separated by ", "; with no arguments this yields f(), and with a and b
            // it yields f(a, b).
            for (int i = 0; i < args.size(); i++) {
                if (i > 0) {
                    this.echo(", ");
                }
                this.writeExpr(args.get(i));
            }
            this.echo(")");
        }

        private void writeColumnExpr(ColumnExpr e) {
            // The alias prefix is written only when one is present, e.g. alias t and name id give
            // t.id, and no alias gives id; neither part is quoted.
            if (e.tryGetTableAlias() != null) {
                this.echo(e.tryGetTableAlias());
                this.echo(".");
            }
            this.echo(e.getName());
        }

        private void writeUnaryExpr(SqlUnaryOpExpr e) {
            // The operator sits inside the parentheses with no space before its operand, e.g.
            // operator text "-" on x gives (-x).
            this.echo("(");
            this.echo(SqlFmtLex.getUnaryOp(e.getOp()));
            this.writeExpr(e.getExpr());
            this.echo(")");
        }

        /// <summary>
        /// NVL is written in function form; every other binary operator is fully parenthesised, so
        /// operand precedence never depends on operator rules, e.g. (a + (b * c)).
        /// </summary>
        private void writeBinaryExpr(SqlBinaryOpExpr e) {
            if (e.getOp().isNvl()) {
                this.writeNvlExpr(e);
            } else {
                this.echo("(");
                this.writeExpr(e.getExpr1());
                this.echo(" ");
                // The operator spelling can differ by dialect, so SqlFmtLex is given the isOracle
                // flag.
                this.echo(SqlFmtLex.getBinaryOp(e.getOp(), this.isOracle));
                this.echo(" ");
                this.writeExpr(e.getExpr2());
                this.echo(")");
            }
        }

        private void writeNvlExpr(SqlBinaryOpExpr e) {
            // The same null-replacement operation is spelled ISNULL for SQL Server and NVL for
            // Oracle.
            this.echo(!this.isOracle ? "ISNULL(" : "NVL(");
            this.writeExpr(e.getExpr1());
            // Unlike function arguments, this separator has no space after the comma.
            this.echo(",");
            this.writeExpr(e.getExpr2());
            this.echo(")");
        }

        private void writeSubQuery(ScalarQuery query) {
            // The subquery is wrapped in parentheses so it can stand where a single value is
            // expected.
            this.echo("(");
            this.writeQueryExpr(query.getQueryExpr());
            this.echo(")");
        }

        private void writeCaseSearchedExpr(CaseSearchedExpr expr) {
            // A CASE with no rules and no ELSE is written as "CASE END".
            this.echo("CASE");
            CaseSearchedRules rules = expr.getRules();
            // Each rule adds " WHEN p THEN r", e.g. one rule plus an ELSE gives "CASE WHEN p THEN
            // r ELSE e END".
            for (int i = 0; i < rules.size(); i++) {
                this.echo(" WHEN ");
                this.writePredicate(rules.get(i).getWhen());
                this.echo(" THEN ");
                this.writeExpr(rules.get(i).getResult());
            }
            if (expr.tryGetElseResult() != null) {
                this.echo(" ELSE ");
                this.writeExpr(expr.tryGetElseResult());
            }
            this.echo(" END");
        }

        private void writeCaseSimpleExpr(CaseSimpleExpr expr) {
            // The trailing space separates CASE from the input, e.g. input x with rule 1 then 'a'
            // gives "CASE x WHEN 1 THEN 'a' END".
            this.echo("CASE ");
            this.writeExpr(expr.getInput());
            CaseSimpleRules rules = expr.getRules();
            for (int i = 0; i < rules.size(); i++) {
                this.echo(" WHEN ");
                // In a simple CASE the WHEN values are expressions compared with the input, so
                // they go through writeExpr and not through the handler's predicate writer.
                this.writeExpr(rules.get(i).getWhen());
                this.echo(" THEN ");
                this.writeExpr(rules.get(i).getResult());
            }
            if (expr.tryGetElseResult() != null) {
                this.echo(" ELSE ");
                this.writeExpr(expr.tryGetElseResult());
            }
            this.echo(" END");
        }

        /// <summary>
        /// String constants go through the writer's string quoting; other kinds are written as
        /// their text.
        /// </summary>
        private void writeConstant(SqlConstant c) {
            System.String value = "";
            bool isStringValue = false;
            if (c.isDecimalValue()) { value = c.asDecimalValue(); }
            else if (c.isFloatValue()) { value = c.asFloatValue(); }
            else if (c.isIntValue()) { value = c.asIntValue(); }
            else if (c.isMonetaryValue()) { value = c.asMonetaryValue(); }
            else if (c.isStringValue()) { isStringValue = true; value = c.asStringValue(); }
            else if (c.isOtherValue()) { value = c.asOtherValue(); }
            else { throw err(); }
            // Strings skip the empty-value check below, so an empty string constant is written
            // quoted and not as null.
            if (isStringValue) {
                this.sw.echoString(value);
            } else {
                // An empty non-string value is written as the SQL null literal.
                if (((System.Object) value).Equals("")) {
                    this.echo("null");
                } else {
                    this.echo(value);
                }
            }
        }
    }
}
