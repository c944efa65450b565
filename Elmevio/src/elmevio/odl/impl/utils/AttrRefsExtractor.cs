/*
 * Collects the entity attribute references used in a value expression by walking it recursively
 * and resolving each attribute against the query environment and the ER schema. A fresh extractor
 * is made per call, so the accumulated set starts empty. Each resolved attribute replaces refs
 * with the value returned by add. Aggregations, quantified and counting forms, parameters,
 * constants and references contribute nothing, and unrecognised expression kinds throw.
 */
using elmevio.odl.impl.common;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using ocean.common;

namespace elmevio.odl.impl.utils {
    public class AttrRefsExtractor {
        private readonly ERSchema er;
        private EntityAttrRefs refs;
        private readonly EnvUtils envUtils;

        private AttrRefsExtractor(ERSchema er) {
            this.er = er;
            envUtils = new EnvUtils(er);
            refs = EntityAttrRefs.EMPTY;
        }

        public static EntityAttrRefs extractAttrRefs(ValueExpr expr, QueryEnv env, ERSchema er) {
            AttrRefsExtractor r = new AttrRefsExtractor(er);
            EntityAttrRefs a = r.doExtract(expr, env);
            return a;
        }

        private EntityAttrRefs doExtract(ValueExpr expr, QueryEnv env) {
            extract(expr, env);
            return refs;
        }

        /// <summary>
        /// Recurses only through binary, multi-argument, unary and parenthesised expressions. The
        /// empty branches list kinds that add no references, so that they do not fall through to
        /// the throw at the end.
        /// </summary>
        private void extract(ValueExpr expr, QueryEnv env) {
            if (expr.isAggregation()) {
            } else if (expr.isAttribute()) {
                extract(expr.asAttribute(), env);
            } else if (expr.isBinaryExpr()) {
                BinaryValueExpr e = expr.asBinaryExpr();
                extract(e.getE1(), env);
                extract(e.getE2(), env);
            } else if (expr.isCmpMany() || expr.isConstVal() || expr.isCount() || expr.isExists()) {
            } else if (expr.isMultiExpr()) {
                ValueExprs es = expr.asMultiExpr().getExprs();
                for (int i = 0; i < es.size(); i++) {
                    extract(es.get(i), env);
                }
            } else if (expr.isSpecialSql()) {
            } else if (expr.isUnary()) {
                extract(expr.asUnary().getExpr(), env);
            } else if (expr.isValueParam()) {
            } else if (expr.isValueRef() || expr.isValueRef()) {
            } else if (expr.isParentheses()) {
                extract(expr.asParentheses(), env);
            } else if (expr.isExprRef() || expr.isError() || expr.isForExpr() || expr.isAggregationWithRef() || expr.isCmpManyWithRef()
                       || expr.isExistsWithRef() || expr.isCountWithRef() || expr.isHierarchyExpr()) {
            } else throw Err.err();
        }

        /// <summary>
        /// An attribute that cannot be resolved to an entity, or whose entity yields no EntityRef,
        /// is skipped rather than failing the extraction.
        /// </summary>
        private void extract(AttrValueExpr expr, QueryEnv env) {
            EntityType ent = envUtils.tryResolveAttrEntity(expr, env);
            if (ent == null) {
                return;
            }
            
            EntityRef a0 = EntityRefHelpers.tryGetEntity(ent);
            if (a0 == null) {
                return;
            }
			refs = refs.add(EntityAttrRef.create(a0, expr.getAttrRef()));
        }
    }
}
