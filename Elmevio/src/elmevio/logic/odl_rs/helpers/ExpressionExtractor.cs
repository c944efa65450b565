/*
 * Walks a report schema as a visitor and records, for each identifier, what its named expression
 * refers to, paired with an environment stack. Grids, charts and iterators record the iterator of
 * their base reference's query together with the current stack. Expressions record either a
 * variable reference or an unsupported marker, and the unsupported marker uses the folio stack for
 * local expressions. Every walk method returns its input unchanged, so the walked tree is left as
 * it is; callers read the collected dictionary from getResult once the walk is done.
 */
namespace elmevio.logic.odl_rs.helpers {
    using elmevio.odl.intf.types.query;
    using elmevio.reportschema.document;
    using ocean.common;
    public class ExpressionExtractor : WalkerVisitor {
        /// <summary>
        /// Starts as EMPTY; each put returns a new dictionary that is assigned back, and a repeated
        /// identifier behaves as ExprDict's put decides.
        /// </summary>
        private ExprDict exprs;
        public ExpressionExtractor() {
            this.exprs = ExprDict.EMPTY;
        }
        public virtual RSGrid walkGrid( QueryEnv env, RSGrid grid ) {
            // Keyed by the base reference's ident; the stored kind wraps the iterator of that
            // reference's query expression, with the current stack.
            this.exprs = this.exprs.put( grid.getBaseRef().getIdent(), NamedExpr.create( NamedExprKind.createBaseRef( grid.getBaseRef().getQuery().getExpr().getIter() ), env.getStack() ) );
            return grid;
        }
        public virtual RSChart walkChart( QueryEnv env, RSChart chart ) {
            this.exprs = this.exprs.put( chart.getBaseRef().getIdent(), NamedExpr.create( NamedExprKind.createBaseRef( chart.getBaseRef().getQuery().getExpr().getIter() ), env.getStack() ) );
            return chart;
        }
        public virtual RSIter walkIter( QueryEnv env, RSIter iter ) {
            this.exprs = this.exprs.put( iter.getBaseRef().getIdent(), NamedExpr.create( NamedExprKind.createBaseRef( iter.getBaseRef().getQuery().getExpr().getIter() ), env.getStack() ) );
            return iter;
        }
        public virtual Expr walkExpr( QueryEnv env, QueryEnv folioEnv, Expr expr ) {
            // Page numbers, page counts, row numbers, row counts and error expressions have no id,
            // so nothing is recorded for them.
            string id = tryGetId( expr );
            if ( id != null ) {
                RSQueryVarRef queryVarRef = tryGetVarRef( expr );
                if ( queryVarRef == null ) {
                    EnvStack stack = env.getStack();
                    // Local expressions are tied to the folio environment's stack instead of the
                    // current one.
                    if ( this.isLocalExpr( expr ) ) {
                        stack = folioEnv.getStack();
                    }
                    this.exprs = this.exprs.put( id, NamedExpr.create( NamedExprKind.createUnsupported(), stack ) );
                }
                else {
                    // Variable references always keep the current stack.
                    this.exprs = this.exprs.put( id, NamedExpr.create( NamedExprKind.createVarRef( queryVarRef ), env.getStack() ) );
                }
            }
            return expr;
        }
        public virtual ExprDict getResult() {
            ExprDict rv = this.exprs;
            return rv;
        }
        /// <summary>
        /// Globals use their ident, folio sums use the ident of the summed expression, and wrapped
        /// expressions use the wrapper's id. Any other local kind or expression type raises Err.
        /// </summary>
        private static string tryGetId( Expr expr ) {
            string rv;
            if ( expr.isGlobal() ) {
                rv = expr.asGlobal().getIdent();
            }
            else if ( expr.isLocal() ) {
                LocalExprKind localExpr = expr.asLocal().getKind();
                if ( localExpr.isFolioSum() ) {
                    rv = localExpr.asFolioSum().getExpr().getIdent();
                }
                else if ( localExpr.isPageNr() || localExpr.isPagesCount() || localExpr.isRowNr() || localExpr.isRowsCount() ) {
                    rv = null;
                }
                else {
                    throw Err.err();
                }
            }
            else if ( expr.isError() ) {
                rv = null;
            }
            else if ( expr.isExprWithId() ) {
                rv = expr.asExprWithId().getId();
            }
            else {
                throw Err.err();
            }
            return rv;
        }
        /// <summary>
        /// Only an expression that carries an id gets past this check; its inner kind is examined,
        /// and every other expression raises Err.
        /// </summary>
        private static RSQueryVarRef tryGetVarRef( Expr expr ) {
            RSQueryVarRef rv;
            if ( expr.isExprWithId() ) {
                rv = tryGetVarRef( expr.asExprWithId().getExpr() );
            }
            else {
                if ( expr.isGlobal() || expr.isLocal() || expr.isError() ) {
                    throw Err.err();
                }
                else {
                    throw Err.err();
                }
            }
            return rv;
        }
        /// <summary>
        /// A global kind is itself the variable reference, local and error kinds give null, and any
        /// other kind raises Err.
        /// </summary>
        private static RSQueryVarRef tryGetVarRef( ExprKind expr ) {
            RSQueryVarRef rv;
            if ( expr.isGlobal() ) {
                rv = expr.asGlobal();
            }
            else if ( expr.isLocal() || expr.isError() ) {
                rv = null;
            }
            else {
                throw Err.err();
            }
            return rv;
        }
        /// <summary>
        /// Same unwrapping as tryGetVarRef: only an expression that carries an id reaches the kind
        /// check below.
        /// </summary>
        private bool isLocalExpr( Expr expr ) {
            bool rv;
            if ( expr.isExprWithId() ) {
                rv = this.isLocalExpr( expr.asExprWithId().getExpr() );
            }
            else {
                if ( expr.isGlobal() || expr.isLocal() || expr.isError() ) {
                    throw Err.err();
                }
                else {
                    throw Err.err();
                }
            }
            return rv;
        }
        /// <summary>
        /// Error kinds count as not local, so they keep the current stack; an unknown kind raises
        /// an error that carries the kind.
        /// </summary>
        private bool isLocalExpr( ExprKind expr ) {
            bool rv;
            if ( expr.isGlobal() ) {
                rv = false;
            }
            else if ( expr.isLocal() ) {
                rv = true;
            }
            else if ( expr.isError() ) {
                rv = false;
            }
            else {
                throw Err.errM( expr );
            }
            return rv;
        }
        /// <summary>
        /// Identifier expressions are always recorded as unsupported under the given id, with the
        /// current stack.
        /// </summary>
        public virtual IdentExpr walkExpr( QueryEnv env, string id, IdentExpr expr ) {
            this.exprs = this.exprs.put( id, NamedExpr.create( NamedExprKind.createUnsupported(), env.getStack() ) );
            return expr;
        }
    }
}
