/*
 * Converts between ValueExpr and VExpr, both unions of value-expression variants. The difference
 * is how subqueries are held: the older Aggregation, CmpMany, Exists and Count variants of
 * ValueExpr carry a bare ForExpr, while the WithRef variants carry a ForExprVal. toVExpr accepts
 * both forms and maps them onto the same VExpr variant, wrapping a bare ForExpr into a ForExprVal
 * with the private helpers. toValueExpr always gives back the WithRef forms. A round trip
 * therefore turns an old Aggregation into an AggregationWithRef. The plain variants, such as
 * constants, attributes, operators and references, pass through unchanged in both directions. A
 * variant neither method names raises Err.errM.
 */
using elmevio.odl.intf.types.query;
using ocean.common;

namespace elmevio.odl.helpers {
    public class VExprHelper {

        /// <summary>
        /// Checks each variant in turn and builds the matching VExpr from its contents; the old
        /// subquery forms are changed into their WithRef equivalents first.
        /// </summary>
        public static VExpr toVExpr(ValueExpr expr) {
            VExpr v;
            if (expr.isConstVal()) {
                v = VExpr.createConstVal(expr.asConstVal());
            } else if (expr.isParentheses()) {
                v = VExpr.createParentheses(expr.asParentheses());
            } else if (expr.isValueParam()) {
                v = VExpr.createValueParam(expr.asValueParam());
            } else if (expr.isUnary()) {
                v = VExpr.createUnary(expr.asUnary());
            } else if (expr.isBinaryExpr()) {
                v = VExpr.createBinaryExpr(expr.asBinaryExpr());
            } else if (expr.isMultiExpr()) {
                v = VExpr.createMultiExpr(expr.asMultiExpr());
            } else if (expr.isAttribute()) {
                v = VExpr.createAttribute(expr.asAttribute());
            } else if (expr.isValueRef()) {
                v = VExpr.createValueRef(expr.asValueRef());
            } else if (expr.isAggregation()) {
                AggregationExpr aggr = expr.asAggregation();
                // The iteration of an old aggregation is wrapped as a ForExprVal so it fits the
                // same VExpr aggregation variant that the WithRef form uses.
                v = VExpr.createAggregation(toAggrWithRef(aggr));
            } else if (expr.isCmpMany()) {
                CmpManyExpr cmp = expr.asCmpMany();
                v = VExpr.createCmpMany(toCmpManyWithRef(cmp));
            } else if (expr.isExists()) {
                // Exists and count hold only a ForExpr, so wrapping it is the whole conversion.
                v = VExpr.createExists(toForExprVal(expr.asExists()));
            } else if (expr.isCount()) {
                v = VExpr.createCount(toForExprVal(expr.asCount()));
            } else if (expr.isExprRef()) {
                v = VExpr.createExprRef(expr.asExprRef());
            } else if (expr.isError()) {
                v = VExpr.createError(expr.asError());
            } else if (expr.isSpecialSql()) {
                v = VExpr.createSpecialSql(expr.asSpecialSql());
            } else if (expr.isForExpr()) {
                // A bare ForExpr used as a value has no VExpr counterpart and is rejected with an
                // error instead of being converted.
                throw Err.err("ValueExpr/forExpr is deprecated");
            } else if (expr.isAggregationWithRef()) {
                // The WithRef forms already hold a ForExprVal and pass through unchanged.
                AggregationWithRefExpr a = expr.asAggregationWithRef();
                v = VExpr.createAggregation(a);
            } else if (expr.isCmpManyWithRef()) {
                CmpManyWithRefExpr c = expr.asCmpManyWithRef();
                v = VExpr.createCmpMany(c);
            } else if (expr.isExistsWithRef()) {
                v = VExpr.createExists(expr.asExistsWithRef());
            } else if (expr.isCountWithRef()) {
                v = VExpr.createCount(expr.asCountWithRef());
            } else if (expr.isHierarchyExpr()) {
                v = VExpr.createHierarchyExpr(expr.asHierarchyExpr());
            } else {
                throw Err.errM(expr);
            }
            return v;
        }

        /// <summary>
        /// Wraps a ForExpr as a ForExprVal, the shape that the WithRef variants store.
        /// </summary>
        private static ForExprVal toForExprVal(ForExpr expr) {
            ForExprVal fe = ForExprVal.createForExpr(expr);
            return fe;
        }

        /// <summary>
        /// Copies the value expression, expression, comparison kind and kind unchanged; only the
        /// iteration is wrapped.
        /// </summary>
        private static CmpManyWithRefExpr toCmpManyWithRef(CmpManyExpr expr) {
            CmpManyWithRefExpr c =
                CmpManyWithRefExpr.create(expr.getValueExpr(),
                    toForExprVal(expr.getIter()),
                    expr.getExpr(), expr.getCmpKind(), expr.getKind());
            return c;
        }

        /// <summary>
        /// Keeps the expression and aggregation function and wraps only the iteration.
        /// </summary>
        private static AggregationWithRefExpr toAggrWithRef(
                AggregationExpr expr) {
            AggregationWithRefExpr a =
                AggregationWithRefExpr.create(
                    toForExprVal(expr.getIter()),
                    expr.getExpr(), expr.getAggrFunc());
            return a;
        }

        /// <summary>
        /// The aggregation, compare-many, exists and count variants always come back in their
        /// WithRef form, so an older bare-ForExpr ValueExpr is never rebuilt here.
        /// </summary>
        public static ValueExpr toValueExpr(VExpr expr) {
            ValueExpr v;
            if (expr.isConstVal()) {
                v = ValueExpr.createConstVal(expr.asConstVal());
            } else if (expr.isParentheses()) {
                v = ValueExpr.createParentheses(expr.asParentheses());
            } else if (expr.isValueParam()) {
                v = ValueExpr.createValueParam(expr.asValueParam());
            } else if (expr.isUnary()) {
                v = ValueExpr.createUnary(expr.asUnary());
            } else if (expr.isBinaryExpr()) {
                v = ValueExpr.createBinaryExpr(expr.asBinaryExpr());
            } else if (expr.isMultiExpr()) {
                v = ValueExpr.createMultiExpr(expr.asMultiExpr());
            } else if (expr.isAttribute()) {
                v = ValueExpr.createAttribute(expr.asAttribute());
            } else if (expr.isValueRef()) {
                v = ValueExpr.createValueRef(expr.asValueRef());
            } else if (expr.isExprRef()) {
                v = ValueExpr.createExprRef(expr.asExprRef());
            } else if (expr.isSpecialSql()) {
                v = ValueExpr.createSpecialSql(expr.asSpecialSql());
            } else if (expr.isAggregation()) {
                v = ValueExpr.createAggregationWithRef(expr.asAggregation());
            } else if (expr.isCmpMany()) {
                v = ValueExpr.createCmpManyWithRef(expr.asCmpMany());
            } else if (expr.isExists()) {
                v = ValueExpr.createExistsWithRef(expr.asExists());
            } else if (expr.isCount()) {
                v = ValueExpr.createCountWithRef(expr.asCount());
            } else if (expr.isError()) {
                v = ValueExpr.createError(expr.asError());
            } else if (expr.isHierarchyExpr()) {
                v = ValueExpr.createHierarchyExpr(expr.asHierarchyExpr());
            } else {
                throw Err.errM(expr);
            }
            return v;
        }
    }
}
