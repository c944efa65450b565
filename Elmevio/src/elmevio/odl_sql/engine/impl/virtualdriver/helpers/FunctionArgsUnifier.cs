/*
 * Rewrites typed SQL function arguments so that datetime constants become compact digit strings,
 * and passes every other accepted expression through unchanged. Both public entry points walk the
 * argument list in order. One returns plain expressions and the other pairs each rewritten
 * expression with its original type. For constants, the declared type decides: integer, boolean,
 * decimal, string and error types are kept as they are, datetime is reformatted, and any other
 * type raises Err.errM.
 */
using elmevio.odl.intf.types.datatypes;
using elmevio.odl_sql.sql.types;
using ocean.common;

namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers {
	public class FunctionArgsUnifier {
		
		public static SqlExprs unify(TypedSqlExprs args) {
			SqlExprs exprs = SqlExprs.EMPTY;
			int n = args.size();
			for (int i = 0; i < n; i++) {
				exprs = exprs.add(unify(args.get(i)));
			}
			return exprs;
		}
		
		public static TypedSqlExprs unifyWithTypes(TypedSqlExprs args) {
			TypedSqlExprs exprs = TypedSqlExprs.EMPTY;
			int n = args.size();
			for (int i = 0; i < n; i++) {
				exprs = exprs.add(
                    TypedSqlExpr.create(unify(args.get(i)), args.get(i).getType()));
			}
			return exprs;
		}
		
		/// <summary>
		/// Only constants are ever rebuilt; the listed non-constant kinds are returned as the same
		/// object, and any kind not listed is rejected with Err.errM.
		/// </summary>
		private static SqlExpr unify(TypedSqlExpr expr) {
			SqlExpr e = expr.getExpr();
            if (e.isConstant()) {
				return SqlExpr.createConstant(unify(e.asConstant(), 
				                                    expr.getType()));
			} else if (e.isColumn() || e.isParam() || e.isScalarFunc() ||
			           e.isCast() || e.isConvert() || e.isScalarSubquery() ||
			           e.isUnaryExpr() || e.isBinaryExpr() || e.isPredicate() ||
                       e.isCaseSimple() || e.isCaseSearched() || e.isKeyword() ||
			           e.isPrior() || e.isLevel() || e.isPath()) {
				return e;
			} else {
				throw Err.errM(e);
			}
		}
		
        /// <summary>
        /// The type passed in is the argument's declared type, not the constant's own value kind,
        /// so a datetime argument is reformatted whatever kind of literal holds it.
        /// </summary>
        private static SqlConstant unify(SqlConstant constant, DataType type) {
            if (type.isInteger() || type.isBoolean() || type.isDecimal() || 
                    type.isString() || type.isError()) {
				return constant;
			} else if (type.isDatetime()) {
				return unify(getString(constant));
			} else {
                throw Err.errM(type);
			}
		}
		
		/// <summary>
		/// Keeps characters 0-3, 5-6 and 8-9 and drops the separators at positions 4 and 7; an
		/// input shorter than ten characters makes Substring throw ArgumentOutOfRangeException.
		/// </summary>
		private static SqlConstant unify(string date) {
			//"yyyy-MM-dd" -> "yyyyMMdd"
			return SqlConstant.createStringValue(date.Substring(0, 4) +
                                                 date.Substring(5, 2) +
                                                 date.Substring(8, 2));
		}

		/// <summary>
		/// Turns each supported value kind into its text form so the datetime reformatting can
		/// slice it by position.
		/// </summary>
		private static string getString(SqlConstant constant) {
			if (constant.isStringValue()) {
				return constant.asStringValue();
			} else if (constant.isIntValue()) {
				return constant.asIntValue();
			} else if (constant.isDecimalValue()) {
				return constant.asDecimalValue();
			} else if (constant.isFloatValue()) {
				return constant.asFloatValue();
			} else if (constant.isMonetaryValue()) {
				return constant.asMonetaryValue();
			} else if (constant.isOtherValue()) {
				return constant.asOtherValue();
			} else {
				throw Err.errM(constant);
			}
		}
    }
}
