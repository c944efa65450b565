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
        private readonly SqlWriter sw;

        public PredicateFormatter(SqlWriter sw, SqlFmtHandler handler) {
            this.sw = sw;
            this.handler = handler;
        }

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
            PredicateFormatter me = this;
            if (p.isExpr()) {
                me.writeExpr(p.asExpr());
            } else {
                me.echo("(");
                me.writePredicateNonExpr(p);
                me.echo(")");
            }
        }

        private void writePredicateNonExpr(Predicate p) {
            PredicateFormatter me = this;
            if (p.isAlternative()) { me.writeAlternative(p.asAlternative()); }
            else if (p.isConjunction()) { me.writeConjunction(p.asConjunction()); }
            else if (p.isBelongsTo()) { me.writeBelongsTo(p.asBelongsTo()); }
            else if (p.isBetween()) { me.writeBetween(p.asBetween()); }
            else if (p.isCheckNull()) { me.writeCheckNull(p.asCheckNull()); }
            else if (p.isCmpMany()) { me.writeCmpMany(p.asCmpMany()); }
            else if (p.isComparision()) { me.writeComparision(p.asComparision()); }
            else if (p.isExists()) { me.echo("EXISTS"); me.writeSubQuery(p.asExists()); }
            else if (p.isNegation()) { me.echo("NOT "); me.writePredicate(p.asNegation()); }
            else if (p.isStringLike()) { me.writeStringLike(p.asStringLike()); }
            else { throw err(); }
        }

        private void writeStringLike(LikePredicate lp) {
            PredicateFormatter me = this;
            me.writeExpr(lp.getStringExpr());
            PredicateFormatter me2 = this;
            // The match pattern is always written as a string literal, never as an expression.
            me2.echo(!lp.getNot() ? " LIKE " : " NOT LIKE ");
            me.sw.echoString(lp.getMatch());
            if (lp.tryGetEscapeChar() != null) {
                me.echo(" ESCAPE ");
                // Only the first character of the escape string is written.
                me.sw.echoChar(lp.tryGetEscapeChar()[0]);
            }
        }

        private void writeComparision(CmpPredicate cp) {
            PredicateFormatter me = this;
            me.writeExpr(cp.getExpr1());
            // The comparison operator text is written with no added spaces around it.
            me.echo(SqlFmtLex.getCmpKind(cp.getCmpKind()));
            me.writeExpr(cp.getExpr2());
        }

        private void writeCmpMany(CmpManyPredicate mp) {
            PredicateFormatter me = this;
            me.writeExpr(mp.getExpr());
            me.echo(SqlFmtLex.getCmpKind(mp.getCmpKind()) + " " + SqlFmtLex.getCmpManyKind(mp.getKind()));
            me.writeSubQuery(mp.getSubQuery());
        }

        private void writeCheckNull(CheckNullPredicate np) {
            PredicateFormatter me = this;
            me.writeExpr(np.getExpr());
            PredicateFormatter me2 = this;
            me2.echo(!np.getNot() ? " IS NULL" : " IS NOT NULL");
        }

        private void writeBetween(BetweenPredicate b) {
            PredicateFormatter me = this;
            me.writeExpr(b.getExpr());
            me.echo(" BETWEEN ");
            me.writeExpr(b.getLowBound());
            me.echo(" AND ");
            me.writeExpr(b.getHighBound());
        }

        private void writeBelongsTo(InPredicate inp) {
            PredicateFormatter me = this;
            me.writeExpr(inp.getExpr());
            if (inp.getNot()) {
                me.echo(" NOT");
            }
            me.echo(" IN ");
            me.writeInPredicateSetExpr(inp.getTargetSet());
        }

        private void writeConjunction(PredicateList list) {
            PredicateFormatter me = this;
            for (int i = 0; i < list.size(); i++) {
                if (i > 0) {
                    me.echo(" AND ");
                }
                Predicate p = list.get(i);
                me.writePredicate(p);
            }
            // An empty AND list is written as an always-true condition.
            if (list.size() == 0) {
                me.echo("1=1");
            }
        }

        private void writeAlternative(PredicateList list) {
            PredicateFormatter me = this;
            for (int i = 0; i < list.size(); i++) {
                if (i > 0) {
                    me.echo(" OR ");
                }
                me.writePredicate(list.get(i));
            }
            // An empty OR list is written as an always-false condition.
            if (list.size() == 0) {
                me.echo("1=0");
            }
        }

        private void writeSubQuery(RestrictedSelectStmt stmt) {
            PredicateFormatter me = this;
            me.echo("(");
            me.writeQueryExpr(stmt.getQueryExpr());
            me.echo(")");
        }

        private void writeInPredicateSetExpr(InPredicateSetExpr expr) {
            PredicateFormatter me = this;
            // An empty expression list is written as "()".
            if (expr.isExprList()) {
                SqlExprList list = expr.asExprList();
                me.echo("(");
                for (int i = 0; i < list.size(); i++) {
                    if (i > 0) {
                        me.echo(", ");
                    }
                    me.writeExpr(list.get(i));
                }
                me.echo(")");
            } else if (expr.isSubQuery()) {
                me.writeSubQuery(expr.asSubQuery());
            } else {
                throw err();
            }
        }
    }
}
