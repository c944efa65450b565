/*
 * Converts query expressions between the ValueExpr and VExpr representations one variant at a
 * time, passing each payload through unchanged except for the aggregation, many-valued comparison,
 * exists and count forms. Going to VExpr, the plain forms of those four are rebuilt in their
 * WithRef shape by wrapping the iterator ForExpr in a ForExprVal. Plain and WithRef inputs
 * therefore end up as the same VExpr variant. Going back, those VExpr variants become the WithRef
 * ValueExpr variants, so a round trip turns a plain Aggregation into AggregationWithRef.
 * Unrecognised variants throw, and a standalone ForExpr is rejected as deprecated.
 */
namespace elmevio.odl.impl.common {
    public class VExprHelper {
        /// <summary>
        /// The plain Aggregation and CmpMany forms carry a bare ForExpr iterator, so they are
        /// rebuilt through the helpers below before wrapping. The WithRef forms already hold the
        /// converted payload and are wrapped directly.
        /// </summary>
        public static elmevio.odl.intf.types.query.VExpr toVExpr(elmevio.odl.intf.types.query.ValueExpr expr) {
            elmevio.odl.intf.types.query.VExpr e;
        
            if (expr.isConstVal()) {
            	e = elmevio.odl.intf.types.query.VExpr.createConstVal(expr.asConstVal());

            } else if (expr.isParentheses()) {
            	e = elmevio.odl.intf.types.query.VExpr.createParentheses(expr.asParentheses());

            } else if (expr.isValueParam()) {
            	e = elmevio.odl.intf.types.query.VExpr.createValueParam(expr.asValueParam());

            } else if (expr.isUnary()) {
            	e = elmevio.odl.intf.types.query.VExpr.createUnary(expr.asUnary());

            } else if (expr.isBinaryExpr()) {
            	e = elmevio.odl.intf.types.query.VExpr.createBinaryExpr(expr.asBinaryExpr());

            } else if (expr.isMultiExpr()) {
            	e = elmevio.odl.intf.types.query.VExpr.createMultiExpr(expr.asMultiExpr());

            } else if (expr.isAttribute()) {
            	e = elmevio.odl.intf.types.query.VExpr.createAttribute(expr.asAttribute());

            } else if (expr.isValueRef()) {
            	e = elmevio.odl.intf.types.query.VExpr.createValueRef(expr.asValueRef());

            } else if (expr.isAggregation()) {
            	e = elmevio.odl.intf.types.query.VExpr.createAggregation(elmevio.odl.impl.common.VExprHelper.toAggrWithRef(expr.asAggregation()));
            
            } else if (expr.isCmpMany()) {
            	e = elmevio.odl.intf.types.query.VExpr.createCmpMany(elmevio.odl.impl.common.VExprHelper.toCmpManyWithRef(expr.asCmpMany()));

            } else if (expr.isExists()) {
            	// Exists and Count payloads are themselves the iterator, so they need only the
            	// ForExprVal wrapping, not a full WithRef rebuild.
            	e = elmevio.odl.intf.types.query.VExpr.createExists(elmevio.odl.impl.common.VExprHelper.toForExprVal(expr.asExists()));

            } else if (expr.isCount()) {
            	e = elmevio.odl.intf.types.query.VExpr.createCount(elmevio.odl.impl.common.VExprHelper.toForExprVal(expr.asCount()));

            } else if (expr.isExprRef()) {
            	e = elmevio.odl.intf.types.query.VExpr.createExprRef(expr.asExprRef());

            } else if (expr.isError()) {
            	e = elmevio.odl.intf.types.query.VExpr.createError(expr.asError());

            } else if (expr.isSpecialSql()) {
            	e = elmevio.odl.intf.types.query.VExpr.createSpecialSql(expr.asSpecialSql());
            
            } else if (expr.isForExpr()) {
               // A standalone ForExpr is not converted and stops the conversion with an error.
               throw elmevio.odl.impl.common.ODLErr.err("ValueExpr/forExpr is deprecated");
            
            } else if (expr.isAggregationWithRef()) {
              e = elmevio.odl.intf.types.query.VExpr.createAggregation(expr.asAggregationWithRef());
            
            } else if (expr.isCmpManyWithRef()) {
              e = elmevio.odl.intf.types.query.VExpr.createCmpMany(expr.asCmpManyWithRef());

            } else if (expr.isExistsWithRef()) {
              e = elmevio.odl.intf.types.query.VExpr.createExists(expr.asExistsWithRef());

            } else if (expr.isCountWithRef()) {
              e = elmevio.odl.intf.types.query.VExpr.createCount(expr.asCountWithRef());

            } else if (expr.isHierarchyExpr()) {
              e = elmevio.odl.intf.types.query.VExpr.createHierarchyExpr(expr.asHierarchyExpr());

            } else throw ocean.common.Err.errM(expr);

            return e;
    	}
    	
        /// <summary>
        /// Wraps an iterator expression in a ForExprVal, the form that the WithRef payloads built
        /// here store.
        /// </summary>
        private static elmevio.odl.intf.types.query.ForExprVal toForExprVal(elmevio.odl.intf.types.query.ForExpr expr){
            elmevio.odl.intf.types.query.ForExprVal r = elmevio.odl.intf.types.query.ForExprVal.createForExpr(expr);
            
            return r;
        }
        
        /// <summary>
        /// Rebuilds a many-valued comparison with the same value expression, inner expression,
        /// comparison operator and kind. Only the iterator changes, into a ForExprVal.
        /// </summary>
        private static elmevio.odl.intf.types.query.CmpManyWithRefExpr toCmpManyWithRef(elmevio.odl.intf.types.query.CmpManyExpr expr){
            elmevio.odl.intf.types.query.CmpManyWithRefExpr r = elmevio.odl.intf.types.query.CmpManyWithRefExpr.create(expr.getValueExpr(), elmevio.odl.impl.common.VExprHelper.toForExprVal(expr.getIter()), expr.getExpr(), expr.getCmpKind(), expr.getKind());
            
            return r;
        }
        
        /// <summary>
        /// Rebuilds an aggregation keeping the inner expression and aggregate function, with the
        /// iterator wrapped as a ForExprVal.
        /// </summary>
        private static elmevio.odl.intf.types.query.AggregationWithRefExpr toAggrWithRef(elmevio.odl.intf.types.query.AggregationExpr expr){
            elmevio.odl.intf.types.query.AggregationWithRefExpr r = elmevio.odl.intf.types.query.AggregationWithRefExpr.create(elmevio.odl.impl.common.VExprHelper.toForExprVal(expr.getIter()), expr.getExpr(), expr.getAggrFunc());
            return r;
        }
        
        /// <summary>
        /// Inverse mapping for the variants that map one to one. For Aggregation, CmpMany, Exists
        /// and Count it produces the WithRef ValueExpr forms, so code reading the result must
        /// handle those rather than the plain forms.
        /// </summary>
        public static elmevio.odl.intf.types.query.ValueExpr toValueExpr(elmevio.odl.intf.types.query.VExpr expr){
            elmevio.odl.intf.types.query.ValueExpr e;
            
            if (expr.isConstVal()) {
               e = elmevio.odl.intf.types.query.ValueExpr.createConstVal(expr.asConstVal());
            } else if (expr.isParentheses()) {
               e = elmevio.odl.intf.types.query.ValueExpr.createParentheses(expr.asParentheses());
            } else if (expr.isValueParam()) {
               e = elmevio.odl.intf.types.query.ValueExpr.createValueParam(expr.asValueParam());
            } else if (expr.isUnary()) {
               e = elmevio.odl.intf.types.query.ValueExpr.createUnary(expr.asUnary());
            } else if (expr.isBinaryExpr()) {
               e = elmevio.odl.intf.types.query.ValueExpr.createBinaryExpr(expr.asBinaryExpr());
            } else if (expr.isMultiExpr()) {
               e = elmevio.odl.intf.types.query.ValueExpr.createMultiExpr(expr.asMultiExpr());
            } else if (expr.isAttribute()) {
               e = elmevio.odl.intf.types.query.ValueExpr.createAttribute(expr.asAttribute());
            } else if (expr.isValueRef()) {
               e = elmevio.odl.intf.types.query.ValueExpr.createValueRef(expr.asValueRef());
            } else if (expr.isExprRef()) {
               e = elmevio.odl.intf.types.query.ValueExpr.createExprRef(expr.asExprRef());
            } else if (expr.isSpecialSql()) {
               e = elmevio.odl.intf.types.query.ValueExpr.createSpecialSql(expr.asSpecialSql());
            } else if (expr.isAggregation()) {
               e = elmevio.odl.intf.types.query.ValueExpr.createAggregationWithRef(expr.asAggregation());
            } else if (expr.isCmpMany()) {
               e = elmevio.odl.intf.types.query.ValueExpr.createCmpManyWithRef(expr.asCmpMany());
            } else if (expr.isExists()) {
               e = elmevio.odl.intf.types.query.ValueExpr.createExistsWithRef(expr.asExists());
            } else if (expr.isCount()) {
               e = elmevio.odl.intf.types.query.ValueExpr.createCountWithRef(expr.asCount());
            } else if (expr.isError()) {
               e = elmevio.odl.intf.types.query.ValueExpr.createError(expr.asError());
            } else if (expr.isHierarchyExpr()) {
               e = elmevio.odl.intf.types.query.ValueExpr.createHierarchyExpr(expr.asHierarchyExpr());
            } else throw ocean.common.Err.errM(expr);
            
            return e;
    	}
    }
}
