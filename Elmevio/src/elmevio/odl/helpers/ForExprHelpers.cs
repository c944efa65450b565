/*
 * Converts between the general for-expression union and the narrower group-by-source union, and
 * reads filters out of for-expressions. Only the for-entity and iterated-group variants exist in
 * both unions, so they are the ones that convert both ways. Error, join and group-by expressions
 * give null where a result is optional. Any variant the code does not name raises Err.errM.
 */
using elmevio.odl.impl;
using elmevio.odl.intf.types.query;
using ocean.common;

namespace elmevio.odl.helpers {
    public class ForExprHelpers {

        /// <summary>
        /// For example, a for-entity expression becomes a group-by source wrapping the same
        /// ForEntity, while a join expression returns null.
        /// </summary>
        public static GroupByForExpr tryToGroupByForExpr(ForExpr expr) {
            GroupByForExpr gOrNull;
            if (expr.isForEntity()) {
                ForEntity fe = expr.asForEntity();
                gOrNull = GroupByForExpr.createForEntity(fe);
            } else if (expr.isIterGroup()) {
                IterGroupExpr ig = expr.asIterGroup();
                gOrNull = GroupByForExpr.createIterGroup(ig);
            } else if (expr.isError() || expr.isForJoin() || expr.isGroupBy()) {
                gOrNull = null;
            } else {
                throw Err.errM(expr);
            }
            return gOrNull;
        }

        /// <summary>
        /// Strict form of the conversion above: a null result, from an error, join or group-by
        /// expression, becomes a java.lang.RuntimeException.
        /// </summary>
        public static GroupByForExpr toGroupByForExpr(ForExpr expr) {
            GroupByForExpr gOrNull = tryToGroupByForExpr(expr);
            if (gOrNull == null) {
                throw new java.lang.RuntimeException();
            }
            return gOrNull;
        }

        /// <summary>
        /// Collects the filter from whichever variant carries one; error and join expressions have
        /// none and give null.
        /// </summary>
        public static ValueExpr tryGetFilter(ForExpr expr) {
            ValueExpr fOrNull;
            if (expr.isForEntity()) {
                ForEntity fe = expr.asForEntity();
                // A for-entity filter is stored with its text, so only the parsed expression part
                // is returned.
                ValueExprWithText ffe = fe.getFilter();
                fOrNull = ffe.getExpr();
            } else if (expr.isGroupBy()) {
                GroupByExpr ge = expr.asGroupBy();
                fOrNull = ge.getFilter();
            } else if (expr.isIterGroup()) {
                IterGroupExpr ig = expr.asIterGroup();
                fOrNull = ig.getFilter();
            } else if (expr.isError() || expr.isForJoin()) {
                fOrNull = null;
            } else {
                throw Err.errM(expr);
            }
            return fOrNull;
        }

        /// <summary>
        /// Inverse of the conversion above for its two variants; a value built by
        /// tryToGroupByForExpr converts back to the same kind of for-expression.
        /// </summary>
        public static ForExpr toForExpr(GroupByForExpr expr) {
            ForExpr fe;
            if (expr.isForEntity()) {
                ForEntity e = expr.asForEntity();
                fe = ForExpr.createForEntity(e);
            } else if (expr.isIterGroup()) {
                IterGroupExpr ig = expr.asIterGroup();
                fe = ForExpr.createIterGroup(ig);
            } else {
                throw Err.errM(expr);
            }
            return fe;
        }
    }
}
