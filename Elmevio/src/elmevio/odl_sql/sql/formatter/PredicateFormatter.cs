/*
 * Turns a predicate tree into SQL text. writePredicate is the entry point; it sends non-expression
 * predicates to writePredicateNonExpr, which picks a writer by predicate kind, and nested
 * predicates recurse back into writePredicate. Plain expressions and the query expressions of
 * subqueries go to the handler, while keywords, parentheses and literals go straight to the
 * writer. Any predicate or IN-target kind that no check recognizes throws the ODLSqlErr error.
 */
using elmevio.odl_sql.common;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.sql.formatter {
    /* internal */
    public class PredicateFormatter {
        /// <summary>
        /// Writes predicate trees as SQL text, sending plain expressions and subqueries through the
        /// handler.
        /// </summary>
        private readonly SqlFmtHandler handler;
        /// <summary>
        /// Receives every keyword, parenthesis, string literal and character this class emits
        /// directly, interleaved with the handler's output.
        /// </summary>
        private readonly SqlWriter sw;

        public PredicateFormatter(SqlWriter sw, SqlFmtHandler handler) {
            this.sw = sw;
            this.handler = handler;
        }

        /// <summary>
        /// Wraps ODLSqlErr.err so each unrecognized case can be written as "throw err()".
        /// </summary>
        private static System.Exception err() {
            System.Exception ret = ODLSqlErr.err();
            return ret;
        }

        private void echo(string str) {
            sw.echo(str);
        }

        private void writeExpr(SqlExpr expr) {
            handler.writeExpr(expr);
        }

        private void writeQueryExpr(QueryExpr expr) {
            handler.writeQuery(expr);
        }

        /// <summary>
        /// Every non-expression predicate is wrapped in parentheses so nested AND/OR/NOT keep their
        /// grouping.
        /// </summary>
        public virtual void writePredicate(Predicate p) {
            if (p.isExpr()) {
                this.writeExpr(p.asExpr());
            } else {
                this.echo("(");
                this.writePredicateNonExpr(p);
                this.echo(")");
            }
        }

        private void writePredicateNonExpr(Predicate p) {
            // Checks run in this fixed order and the first match wins. For negation, the outer and
            // inner writePredicate calls each add parentheses, so NOT over "a IS NULL" becomes
            // "(NOT (a IS NULL))". EXISTS gets no space, giving "(EXISTS(query))".
            if (p.isAlternative()) { this.writeAlternative(p.asAlternative()); }
            else if (p.isConjunction()) { this.writeConjunction(p.asConjunction()); }
            else if (p.isBelongsTo()) { this.writeBelongsTo(p.asBelongsTo()); }
            else if (p.isBetween()) { this.writeBetween(p.asBetween()); }
            else if (p.isCheckNull()) { this.writeCheckNull(p.asCheckNull()); }
            else if (p.isCmpMany()) { this.writeCmpMany(p.asCmpMany()); }
            else if (p.isComparision()) { this.writeComparision(p.asComparision()); }
            else if (p.isExists()) { this.echo("EXISTS"); this.writeSubQuery(p.asExists()); }
            else if (p.isNegation()) { this.echo("NOT "); this.writePredicate(p.asNegation()); }
            else if (p.isStringLike()) { this.writeStringLike(p.asStringLike()); }
            else { throw err(); }
        }

        /// <summary>
        /// Writes the tested expression, then LIKE or NOT LIKE, then the match string and an
        /// optional ESCAPE character.
        /// </summary>
        private void writeStringLike(LikePredicate lp) {
            this.writeExpr(lp.getStringExpr());
            // The match pattern is always written as a string literal, never as an expression.
            this.echo(!lp.getNot() ? " LIKE " : " NOT LIKE ");
            this.sw.echoString(lp.getMatch());
            // ESCAPE is emitted only when an escape string is present; otherwise the pattern ends
            // the predicate.
            if (lp.tryGetEscapeChar() != null) {
                this.echo(" ESCAPE ");
                // Only the first character of the escape string is written.
                this.sw.echoChar(lp.tryGetEscapeChar()[0]);
            }
        }

        private void writeComparision(CmpPredicate cp) {
            this.writeExpr(cp.getExpr1());
            // The comparison operator text is written with no added spaces around it.
            this.echo(SqlFmtLex.getCmpKind(cp.getCmpKind()));
            this.writeExpr(cp.getExpr2());
        }

        private void writeCmpMany(CmpManyPredicate mp) {
            this.writeExpr(mp.getExpr());
            // The operator and quantifier are joined by one space, and writeSubQuery follows
            // without a space, giving expr, operator, " ", quantifier, "(", query, ")".
            this.echo(SqlFmtLex.getCmpKind(mp.getCmpKind()) + " " + SqlFmtLex.getCmpManyKind(mp.getKind()));
            this.writeSubQuery(mp.getSubQuery());
        }

        private void writeCheckNull(CheckNullPredicate np) {
            this.writeExpr(np.getExpr());
            this.echo(!np.getNot() ? " IS NULL" : " IS NOT NULL");
        }

        /// <summary>
        /// Both bounds are plain expressions, so the AND here never needs predicate parentheses.
        /// </summary>
        private void writeBetween(BetweenPredicate b) {
            this.writeExpr(b.getExpr());
            this.echo(" BETWEEN ");
            this.writeExpr(b.getLowBound());
            this.echo(" AND ");
            this.writeExpr(b.getHighBound());
        }

        private void writeBelongsTo(InPredicate inp) {
            this.writeExpr(inp.getExpr());
            // NOT goes between the expression and IN, giving "x NOT IN (...)".
            if (inp.getNot()) {
                this.echo(" NOT");
            }
            this.echo(" IN ");
            this.writeInPredicateSetExpr(inp.getTargetSet());
        }

        private void writeConjunction(PredicateList list) {
            for (int i = 0; i < list.size(); i++) {
                // Separators appear only between items, so three predicates give "p1 AND p2 AND
                // p3". Each non-expression item gets its own parentheses from writePredicate.
                if (i > 0) {
                    this.echo(" AND ");
                }
                Predicate p = list.get(i);
                this.writePredicate(p);
            }
            // An empty AND list is written as an always-true condition.
            if (list.size() == 0) {
                this.echo("1=1");
            }
        }

        private void writeAlternative(PredicateList list) {
            for (int i = 0; i < list.size(); i++) {
                if (i > 0) {
                    this.echo(" OR ");
                }
                this.writePredicate(list.get(i));
            }
            // An empty OR list is written as an always-false condition.
            if (list.size() == 0) {
                this.echo("1=0");
            }
        }

        /// <summary>
        /// Only the query expression of the restricted select is written, and it is always enclosed
        /// in parentheses.
        /// </summary>
        private void writeSubQuery(RestrictedSelectStmt stmt) {
            this.echo("(");
            this.writeQueryExpr(stmt.getQueryExpr());
            this.echo(")");
        }

        private void writeInPredicateSetExpr(InPredicateSetExpr expr) {
            // An empty expression list is written as "()".
            if (expr.isExprList()) {
                SqlExprList list = expr.asExprList();
                this.echo("(");
                // Separators appear only between items, so three expressions give "(e1, e2, e3)".
                for (int i = 0; i < list.size(); i++) {
                    if (i > 0) {
                        this.echo(", ");
                    }
                    this.writeExpr(list.get(i));
                }
                this.echo(")");
            } else if (expr.isSubQuery()) {
                this.writeSubQuery(expr.asSubQuery());
            } else {
                throw err();
            }
        }
    }
}
