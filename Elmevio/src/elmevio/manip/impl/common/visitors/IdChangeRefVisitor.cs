/*
 * Renames references inside query expressions by looking each identifier up in an IdDict of
 * old-to-new ids. Variable references, for-expression references, simple expression references and
 * simple base references all use the same lookup: a hit yields the new id and a miss keeps the old
 * one. Attribute expressions and environment references pass through untouched. Variable
 * references come back as plain expression references to the chosen id.
 */
namespace elmevio.manip.impl.common.visitors
{
    public class IdChangeRefVisitor : ExprRefVisitor
    {
        /// <summary>
        /// Maps an old id to its new id; tryGet yields null for an id with no mapping.
        /// </summary>
        private readonly elmevio.odl.intf.types.query.IdDict ids;

        public IdChangeRefVisitor(elmevio.odl.intf.types.query.IdDict ids)
        {
            this.ids = ids;
        }

        public virtual elmevio.odl.intf.types.query.ValueExpr visit(elmevio.reportschema.document.VarRef @ref, elmevio.manip.impl.types.DataEnv env, elmevio.odl.intf.types.query.EnvStack stack)
        {
            string ident = @ref.getIdent();
            string newIdent = ids.tryGet(ident);
            elmevio.odl.intf.types.query.ValueExpr result;
            // Example: with "a" mapped to "b", a reference to "a" becomes an expression reference
            // to "b", while a reference to "c" stays "c".
            if (newIdent != null)
            {
                result = elmevio.odl.intf.types.query.ValueExpr.createExprRef(newIdent);
            }
            else
            {
                result = elmevio.odl.intf.types.query.ValueExpr.createExprRef(ident);
            }
            return result;
        }

        public virtual elmevio.odl.intf.types.query.ValueExpr visit(elmevio.odl.intf.types.query.AttrValueExpr expr, elmevio.manip.impl.types.DataEnv env)
        {
            // Attributes hold no id to rename, so they are only rewrapped as a value expression.
            return elmevio.odl.intf.types.query.ValueExpr.createAttribute(expr);
        }

        /// <summary>
        /// The for-expression itself is not inspected; only the looked-up id names the resulting
        /// reference.
        /// </summary>
        public virtual elmevio.odl.intf.types.query.ForExprVal visit(string id, elmevio.odl.intf.types.query.ForExpr expr, elmevio.manip.impl.types.DataEnv env, elmevio.odl.intf.types.query.EnvStack stack)
        {
            string newId = ids.tryGet(id);
            elmevio.odl.intf.types.query.ForExprVal result;
            if (newId != null)
            {
                result = elmevio.odl.intf.types.query.ForExprVal.createRef(newId);
            }
            else
            {
                result = elmevio.odl.intf.types.query.ForExprVal.createRef(id);
            }
            return result;
        }

        /// <summary>
        /// Same lookup as the other visits, but the result is the bare id string rather than a
        /// wrapped reference.
        /// </summary>
        public virtual string visitSimpleExprRef(string id)
        {
            string newId = ids.tryGet(id);
            string result;
            if (newId != null)
            {
                result = newId;
            }
            else
            {
                result = id;
            }
            return result;
        }

        public virtual string visitSimpleBaseRef(string id)
        {
            string newId = ids.tryGet(id);
            string result;
            if (newId != null)
            {
                result = newId;
            }
            else
            {
                result = id;
            }
            return result;
        }

        public virtual elmevio.odl.intf.types.query.EnvRef visit(elmevio.odl.intf.types.query.EnvRef @ref, elmevio.manip.impl.types.DataEnv env)
        {
            // Environment references are returned without any renaming.
            return @ref;
        }
    }
}
