/*
 * Converts between the general for-expression and the group-by source form, which covers only
 * entity iteration and group iteration. tryToGroupByForExpr gives null for errors, joins and
 * nested group-bys, toGroupByForExpr turns that null into an ODLException, and toForExpr maps
 * back.
 */
using elmevio.odl.intf.types.query;
using ocean.common;

namespace elmevio.odl.impl.common
{
	public class ForExprHelpers
	{
		public static GroupByForExpr tryToGroupByForExpr(ForExpr expr) {
			if (expr.isForEntity()) {
				return GroupByForExpr.createForEntity(expr.asForEntity());
			}
			else if (expr.isIterGroup()) {
				return GroupByForExpr.createIterGroup(expr.asIterGroup());
			} else if (expr.isError() || expr.isForJoin() || expr.isGroupBy()) {
				return null;
			} else {
				throw Err.errM(expr);
			}
		}

		public static GroupByForExpr toGroupByForExpr(ForExpr expr) {
			GroupByForExpr res = tryToGroupByForExpr(expr);
			if (res == null) throw ODLErr.err();
			return res;
		}

		public static ForExpr toForExpr(GroupByForExpr expr) {
			if (expr.isForEntity()) {
				return ForExpr.createForEntity(expr.asForEntity());
			}
			else if (expr.isIterGroup()) {
				return ForExpr.createIterGroup(expr.asIterGroup());
			}
			else {
				throw Err.errM(expr);
			}
		}
	}
}
