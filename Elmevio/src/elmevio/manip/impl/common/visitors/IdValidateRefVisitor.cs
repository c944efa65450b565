/*
 * Checks, during the walk of a query expression, that every referenced identifier passes
 * IdHelper.isIdLegal, and raises an internal error at the first one that does not. Legal
 * references are returned with the same identifier, and variable references come back as plain
 * expression references. Attribute expressions and environment references are not checked.
 */
namespace elmevio.manip.impl.common.visitors
{
    public class IdValidateRefVisitor : ExprRefVisitor
    {
        public IdValidateRefVisitor()
        {
        }

        public virtual elmevio.odl.intf.types.query.ValueExpr visit(elmevio.reportschema.document.VarRef @ref, elmevio.manip.impl.types.DataEnv env, elmevio.odl.intf.types.query.EnvStack stack)
        {
            // A failing identifier stops the whole walk with an internal error rather than being
            // skipped.
            if (!elmevio.manip.impl.common.helpers.IdHelper.isIdLegal(@ref.getIdent()))
            {
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            }
            // Only the ident of the variable reference carries into the result.
            return elmevio.odl.intf.types.query.ValueExpr.createExprRef(@ref.getIdent());
        }

        public virtual elmevio.odl.intf.types.query.ValueExpr visit(elmevio.odl.intf.types.query.AttrValueExpr expr, elmevio.manip.impl.types.DataEnv env)
        {
            // Attributes carry no identifier to check and are only rewrapped.
            return elmevio.odl.intf.types.query.ValueExpr.createAttribute(expr);
        }

        public virtual elmevio.odl.intf.types.query.ForExprVal visit(string id, elmevio.odl.intf.types.query.ForExpr expr, elmevio.manip.impl.types.DataEnv env, elmevio.odl.intf.types.query.EnvStack stack)
        {
            if (!elmevio.manip.impl.common.helpers.IdHelper.isIdLegal(id))
            {
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            }
            // Only the id is checked; the for-expression itself is not examined.
            return elmevio.odl.intf.types.query.ForExprVal.createRef(id);
        }

        public virtual string visitSimpleExprRef(string id)
        {
            if (!elmevio.manip.impl.common.helpers.IdHelper.isIdLegal(id))
            {
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            }
            return id;
        }

        public virtual string visitSimpleBaseRef(string id)
        {
            if (!elmevio.manip.impl.common.helpers.IdHelper.isIdLegal(id))
            {
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            }
            return id;
        }

        /// <summary>
        /// Environment references pass through without an identifier check.
        /// </summary>
        public virtual elmevio.odl.intf.types.query.EnvRef visit(elmevio.odl.intf.types.query.EnvRef @ref, elmevio.manip.impl.types.DataEnv env)
        {
            return @ref;
        }
    }
}
