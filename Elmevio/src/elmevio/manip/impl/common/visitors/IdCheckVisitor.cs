/*
 * The walker calls these hooks on each grid, chart, iterator and expression, and each hook
 * compares the identifiers it can see against newId, clearing the shared res flag on a match.
 * Every hook that returns gives back its input unchanged, so the check leaves the walked data as
 * it was. For grids, charts and iterators only the base reference's identifier is compared; their
 * queries are not inspected here. The caller reads getResult once the walk is done, and true means
 * no visited identifier equalled newId.
 */
namespace elmevio.manip.impl.common.visitors
{
    /// <summary>
    /// Checks whether newId is already used anywhere in the walk. getResult becomes false on the
    /// first match and never goes back to true, so one visitor serves one check.
    /// </summary>
    public class IdCheckVisitor : DataWalkerVisitor
    {
        private readonly string newId;
        private bool res;

        public IdCheckVisitor(string newId)
        {
            this.newId = newId;
            // res starts true, so a walk that visits no nodes reports newId as unused.
            res = true;
        }

        public virtual elmevio.reportschema.document.RSGrid walkGrid(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSGrid grid)
        {
            // Identifiers are compared with the string == operator, which compares by value and is
            // case-sensitive.
            if (grid.getBaseRef().getIdent() == newId)
            {
                // The flag is set instead of returning early, so the walk goes on, and later hooks
                // can only set it to false again.
                res = false;
            }
            return grid;
        }

        public virtual elmevio.reportschema.document.RSChart walkChart(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSChart chart)
        {
            if (chart.getBaseRef().getIdent() == newId)
            {
                res = false;
            }
            return chart;
        }

        public virtual elmevio.reportschema.document.RSIter walkIter(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSIter iter)
        {
            if (iter.getBaseRef().getIdent() == newId)
            {
                res = false;
            }
            return iter;
        }

        public virtual elmevio.odl.intf.types.query.IdentExpr walkExpr(elmevio.manip.impl.types.DataEnv env, string id, elmevio.odl.intf.types.query.IdentExpr expr)
        {
            // Unlike IdChangeVisitor, which throws in this case, a named query expression whose id
            // equals newId is simply recorded as a collision.
            if (id == newId)
            {
                res = false;
            }
            return expr;
        }

        public virtual elmevio.reportschema.document.Expr walkExpr(elmevio.manip.impl.types.DataEnv env, elmevio.manip.impl.types.DataEnv folioEnv, elmevio.reportschema.document.Expr expr)
        {
            elmevio.manip.impl.types.VarRefOption option = elmevio.manip.impl.common.helpers.IdHelper.tryGetVarRefOption(expr);
            if (option == null)
            {
                return expr;
            }
            // Only identifiers are compared in each branch; the queries inside global or folio
            // references are not walked.
            if (option.isGlobal())
            {
                elmevio.reportschema.document.VarRef globalRef = option.asGlobal();
                if (globalRef.getIdent() == newId)
                {
                    res = false;
                }
            }
            else if (option.isFolio())
            {
                // A folio option carries a bare id string rather than a VarRef, so it is compared
                // directly.
                string folioId = option.asFolio();
                if (folioId == newId)
                {
                    res = false;
                }
            }
            else if (option.isFolioNew())
            {
                elmevio.reportschema.document.VarRef folioRef = option.asFolioNew();
                if (folioRef.getIdent() == newId)
                {
                    res = false;
                }
            }
            else if (option.isWordy())
            {
                elmevio.manip.impl.types.VarRefWordyStruct wordy = option.asWordy();
                if (wordy.getMainId() == newId)
                {
                    res = false;
                }
                elmevio.reportschema.document.VarRef valueRef = wordy.getValue();
                elmevio.reportschema.document.VarRef majorRef = wordy.getMajor();
                elmevio.reportschema.document.VarRef minorRef = wordy.getMinor();
                // A wordy reference counts as a collision if the main id or any of its three
                // locals matches.
                if (valueRef.getIdent() == newId || majorRef.getIdent() == newId || minorRef.getIdent() == newId)
                {
                    res = false;
                }
            }
            else if (option.isId())
            {
                if (option.asId() == newId)
                {
                    res = false;
                }
            }
            else
            {
                // An unknown option kind aborts the walk with an error that carries the option,
                // instead of being treated as no collision.
                throw ocean.common.Err.errM(option);
            }
            return expr;
        }

        /// <summary>
        /// The value reflects only the nodes walked so far, so it is meaningful once the whole walk
        /// has finished.
        /// </summary>
        public virtual bool getResult()
        {
            return res;
        }
    }
}
