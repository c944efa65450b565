using System;
using com.ms.vjsharp.cor;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using ocean.common;
namespace elmevio.manip.impl.common.visitors
{
    /// <summary>This class is a visitor that extracts the query expressions from the schema.
    /// 
    /// NewExprDict is used when cleaning the report.
    /// It is used to find out what runtime values are not necessary to evaluate.</summary>
    [JavaInterfaces("1;elmevio/manip/impl/common/visitors/DataWalkerVisitor;")]
    public class ExpressionExtractorVisitor : DataWalkerVisitor
    {
        /// <summary>
        /// Reassigned on every walk call because put returns a new dictionary; the field always
        /// holds the latest one, so getResult sees every entry added so far.
        /// </summary>
        private NewExprDict exprs;

        public ExpressionExtractorVisitor()
        {
            exprs = NewExprDict.EMPTY;
        }

        /// <summary>This method is used on the RSGrid.</summary>
        /// <param name="env">the local environment</param>
        /// <param name="grid">the RSGrid</param>
        /// <returns>the grid</returns>
        public virtual RSGrid walkGrid(DataEnv env, RSGrid grid)
        {
            // The grid's base ref ident is stored with its query iterator and the current
            // environment stack; a later put with the same ident replaces this entry, if put
            // replaces.
            exprs = exprs.put(grid.getBaseRef().getIdent(), NamedExpr.create(NamedExprKind.createBaseRef(grid.getBaseRef().getQuery().getExpr().getIter()), env.getEnv().getStack()));
            return grid;
        }

        /// <summary>This method is used on the RSChart.</summary>
        /// <param name="env">the local environment</param>
        /// <param name="chart">the RSChart</param>
        /// <returns>the chart</returns>
        public virtual RSChart walkChart(DataEnv env, RSChart chart)
        {
            // Charts are recorded the same way as grids: keyed by the base ref ident, with the
            // query iterator as a base ref kind.
            exprs = exprs.put(chart.getBaseRef().getIdent(), NamedExpr.create(NamedExprKind.createBaseRef(chart.getBaseRef().getQuery().getExpr().getIter()), env.getEnv().getStack()));
            return chart;
        }

        /// <summary>This method is used on the RSIter.</summary>
        /// <param name="env">the local environment</param>
        /// <param name="iter">the RSIter</param>
        /// <returns>the iter</returns>
        public virtual RSIter walkIter(DataEnv env, RSIter iter)
        {
            exprs = exprs.put(iter.getBaseRef().getIdent(), NamedExpr.create(NamedExprKind.createBaseRef(iter.getBaseRef().getQuery().getExpr().getIter()), env.getEnv().getStack()));
            return iter;
        }

        /// <summary>This method is used on the ExprWithId.</summary>
        /// <param name="env">the local environment</param>
        /// <param name="id">the id</param>
        /// <param name="expr">the expression</param>
        /// <returns>the expression</returns>
        public virtual IdentExpr walkExpr(DataEnv env, System.String id, IdentExpr expr)
        {
            // A bare identifier expression carries no query the cleaner can use, so it is only
            // marked as unsupported under the given id.
            exprs = exprs.put(id, NamedExpr.create(NamedExprKind.createUnsupported(), env.getEnv().getStack()));
            return expr;
        }

        /// <summary>This method is used on the ExprWithId.</summary>
        /// <param name="env">the local environment</param>
        /// <param name="folioEnv">the local environment for the page</param>
        /// <param name="expr">the expression</param>
        /// <returns>the expression</returns>
        public virtual Expr walkExpr(DataEnv env, DataEnv folioEnv, Expr expr)
        {
            // A null result means the expression is not a variable reference, and it is returned
            // untouched with nothing recorded.
            VarRefOption varRef = IdHelper.tryGetVarRefOption(expr);
            if (varRef == null)
            {
                return expr;
            }
            var str = varRef;
            if (str.isGlobal())
            {
                VarRef @ref = str.asGlobal();
                // Only a global reference keeps its query as a var ref kind; every other branch
                // records the name as unsupported.
                exprs = exprs.put(@ref.getIdent(), NamedExpr.create(NamedExprKind.createVarRef(@ref.getQuery()), env.getEnv().getStack()));
            }
            else if (str.isFolio())
            {
                System.String id = str.asFolio();
                // Folio (page) references are recorded against the page environment's stack, not
                // the local one.
                exprs = exprs.put(id, NamedExpr.create(NamedExprKind.createUnsupported(), folioEnv.getEnv().getStack()));
            }
            else if (str.isFolioNew())
            {
                VarRef @ref = str.asFolioNew();
                exprs = exprs.put(@ref.getIdent(), NamedExpr.create(NamedExprKind.createUnsupported(), folioEnv.getEnv().getStack()));
            }
            else if (str.isWordy())
            {
                VarRefWordyStruct wordyStruct = str.asWordy();
                // A wordy reference yields four entries, the main id plus the value, major and
                // minor refs, so none of them is treated as unneeded.
                exprs = exprs.put(wordyStruct.getMainId(), NamedExpr.create(NamedExprKind.createUnsupported(), env.getEnv().getStack()));
                VarRef valueRef = wordyStruct.getValue();
                exprs = exprs.put(valueRef.getIdent(), NamedExpr.create(NamedExprKind.createUnsupported(), env.getEnv().getStack()));
                VarRef majorRef = wordyStruct.getMajor();
                exprs = exprs.put(majorRef.getIdent(), NamedExpr.create(NamedExprKind.createUnsupported(), env.getEnv().getStack()));
                VarRef minorRef = wordyStruct.getMinor();
                exprs = exprs.put(minorRef.getIdent(), NamedExpr.create(NamedExprKind.createUnsupported(), env.getEnv().getStack()));
            }
            else if (str.isId())
            {
                exprs = exprs.put(str.asId(), NamedExpr.create(NamedExprKind.createUnsupported(), env.getEnv().getStack()));
            }
            else
            {
                // Any other reference kind stops the walk with an error instead of being skipped
                // silently.
                throw Err.errM(str);
            }
            return expr;
        }

        /// <summary>Returns the expressions that were extracted from the schema.
        /// 
        /// Used in the cleaning of the report.
        /// The expressions are needed to see what the query is.</summary>
        /// <returns>the dictionary with names and expression</returns>
        public virtual NewExprDict getResult()
        {
            // The same dictionary instance that the walk methods built; EMPTY if no walk method
            // ran.
            return exprs;
        }

        [JavaFlags(0x408004)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual System.Object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }

        [JavaFlags(0x408001)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
