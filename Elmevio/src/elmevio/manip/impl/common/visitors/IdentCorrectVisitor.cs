/*
 * Gives every id-tagged report expression that has an empty id a generated identifier during a
 * data walk. It also registers that identifier in its NewExprDict as an unsupported named
 * expression with an empty environment stack. Grids, charts and iterators pass through unchanged.
 * Bare global, local or error expressions are rejected as wrong data, and identifier expressions
 * with an empty id fail the data check.
 */
namespace elmevio.manip.impl.common.visitors
{
    public class IdentCorrectVisitor : DataWalkerVisitor
    {
        /// <summary>
        /// Not readonly: each generated identifier is added here, so later calls to IdentGenerator
        /// receive the dict that already holds it.
        /// </summary>
        private elmevio.manip.impl.types.NewExprDict exprs;

        public IdentCorrectVisitor(elmevio.manip.impl.types.NewExprDict exprs)
        {
            this.exprs = exprs;
        }

        public virtual elmevio.reportschema.document.RSGrid walkGrid(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSGrid grid)
        {
            return grid;
        }

        public virtual elmevio.reportschema.document.RSChart walkChart(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSChart chart)
        {
            return chart;
        }

        public virtual elmevio.reportschema.document.RSIter walkIter(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSIter iter)
        {
            return iter;
        }

        public virtual elmevio.reportschema.document.Expr walkExpr(elmevio.manip.impl.types.DataEnv env, elmevio.manip.impl.types.DataEnv folioEnv, elmevio.reportschema.document.Expr expr)
        {
            if (expr.isExprWithId())
            {
                elmevio.reportschema.document.ExprWithId exprWithId = expr.asExprWithId();
                // == compares string values, so a null id does not match and is left as it is.
                if (exprWithId.getId() == "")
                {
                    string ident = elmevio.manip.impl.common.helpers.IdentGenerator.getIdent(exprs);
                    exprWithId = exprWithId.setId(ident);
                    // put returns the dict with the new entry, which then replaces the field.
                    exprs = exprs.put(ident, elmevio.odl.intf.types.query.NamedExpr.create(elmevio.odl.intf.types.query.NamedExprKind.createUnsupported(), elmevio.odl.intf.types.query.EnvStack.EMPTY));
                    expr = elmevio.reportschema.document.Expr.createExprWithId(exprWithId);
                }
            }
            else
            {
                // The three bare kinds count as wrong data; any other shape means the schema
                // itself is inconsistent.
                if (expr.isLocal() || expr.isError() || expr.isGlobal())
                {
                    throw elmevio.manip.impl.err.ManipErrors.wrongData();
                }
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return expr;
        }

        public virtual elmevio.odl.intf.types.query.IdentExpr walkExpr(elmevio.manip.impl.types.DataEnv env, string id, elmevio.odl.intf.types.query.IdentExpr expr)
        {
            // An empty id here fails checkData; otherwise the expression is returned as given.
            elmevio.manip.impl.err.ManipErrors.checkData(id != "");
            return expr;
        }
    }
}
