/*
 * Rewrites the display text of report expressions during a data walk over a report schema, and
 * leaves grids, iterators, charts and identifier expressions as they are. Each id-tagged
 * expression keeps its id. Its inner expression kind gets new text from the injected Printer,
 * which receives the kind and both environments. Global, local and error kinds are then rebuilt
 * with that text, so the printer decides the wording and this class only puts it back into the
 * right slot.
 */
namespace elmevio.manip.impl.common.visitors
{
    public class ExprPrettyPrinterVisitor : DataWalkerVisitor
    {
        /// <summary>
        /// Supplies the text for every expression kind reached; it is set once in the constructor.
        /// </summary>
        private readonly ExprPrettyPrinterVisitor.Printer printer;

        public ExprPrettyPrinterVisitor(ExprPrettyPrinterVisitor.Printer printer)
        {
            this.printer = printer;
        }

        public virtual elmevio.reportschema.document.RSGrid walkGrid(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSGrid grid)
        {
            return grid;
        }

        public virtual elmevio.reportschema.document.RSIter walkIter(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSIter iter)
        {
            return iter;
        }

        public virtual elmevio.reportschema.document.RSChart walkChart(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSChart chart)
        {
            return chart;
        }

        public virtual elmevio.odl.intf.types.query.IdentExpr walkExpr(elmevio.manip.impl.types.DataEnv env, string id, elmevio.odl.intf.types.query.IdentExpr expr)
        {
            return expr;
        }

        public virtual elmevio.reportschema.document.Expr walkExpr(elmevio.manip.impl.types.DataEnv env, elmevio.manip.impl.types.DataEnv folioEnv, elmevio.reportschema.document.Expr expr)
        {
            // Forwards to the private Expr overload, which hands env and folioEnv on unchanged to
            // the printer.
            return print(env, folioEnv, expr);
        }

        private elmevio.reportschema.document.Expr print(elmevio.manip.impl.types.DataEnv env, elmevio.manip.impl.types.DataEnv folioEnv, elmevio.reportschema.document.Expr expr)
        {
            // Only id-tagged expressions are accepted at this level. A bare global, local or error
            // kind here throws, and any other shape is reported as an inconsistent schema.
            if (expr.isGlobal())
            {
                throw ocean.common.Err.err();
            }
            if (expr.isLocal())
            {
                throw ocean.common.Err.err();
            }
            if (expr.isError())
            {
                throw ocean.common.Err.err();
            }
            elmevio.reportschema.document.Expr result;
            if (expr.isExprWithId())
            {
                // The id is kept and only the wrapped kind is reprinted, by the ExprKind overload
                // that the argument type selects.
                result = elmevio.reportschema.document.Expr.createExprWithId(elmevio.reportschema.document.ExprWithId.create(expr.asExprWithId().getId(), print(env, folioEnv, expr.asExprWithId().getExpr())));
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return result;
        }

        private elmevio.reportschema.document.ExprKind print(elmevio.manip.impl.types.DataEnv env, elmevio.manip.impl.types.DataEnv folioEnv, elmevio.reportschema.document.ExprKind expr)
        {
            // The printer runs before the kind is checked, so it also sees kinds that then end in
            // the inconsistent-schema error.
            string text = printer.print(expr, env, folioEnv);
            elmevio.reportschema.document.ExprKind result;
            if (expr.isGlobal())
            {
                // For a global, the text goes onto the expression held inside the global, not onto
                // the global wrapper itself.
                result = elmevio.reportschema.document.ExprKind.createGlobal(expr.asGlobal().setExpr(expr.asGlobal().getExpr().setText(text)));
            }
            else if (expr.isLocal())
            {
                result = elmevio.reportschema.document.ExprKind.createLocal(expr.asLocal().setText(text));
            }
            else if (expr.isError())
            {
                // An error kind is replaced outright: the new error carries only the printed text.
                result = elmevio.reportschema.document.ExprKind.createError(text);
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return result;
        }

        /// <summary>
        /// Callback that turns one expression kind into its text, given the environment of the walk
        /// and the folio environment.
        /// </summary>
        public interface Printer
        {
            string print(elmevio.reportschema.document.ExprKind expr, elmevio.manip.impl.types.DataEnv env, elmevio.manip.impl.types.DataEnv folioEnv);
        }
    }
}
