/*
 * Wraps the try-operations of EnvUtils, which may return null, so that callers always receive a
 * value. Each method calls the matching try-method and checks its result with ODLErr.ensure
 * against null before returning it. A failed extension, resolution or cut is therefore reported
 * through ODLErr and never surfaces as a null environment, entity or type. The schema passed to
 * the constructor is kept and is also used to build the single EnvUtils that every call uses.
 */
using com.ms.vjsharp.cor;
using elmevio.odl.intf;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.odl.impl.common
{
    [JavaInterfaces("1;elmevio/odl/intf/TrustedEnvUtilsIntf;")]
    public class TrustedEnvUtils: TrustedEnvUtilsIntf
    {
        private readonly ERSchema er;
        
        private readonly EnvUtils eu;
        
        public TrustedEnvUtils(ERSchema er)
        {
            this.er = er;
            this.eu = new EnvUtils(er);
        }
        
        /// <summary>
        /// Returns the environment unchanged when it is non-null, so the three extend methods can
        /// check and return in one expression. The resolve and cut methods run the same check
        /// inline.
        /// </summary>
        private QueryEnv notNull(QueryEnv env)
        {
            ODLErr.ensure(env != null);
            return env;
        }
        
        public virtual QueryEnv extendEnv(QueryEnv env, ForExpr iter, EnvIdent ident)
        {
            QueryEnv result = this.notNull(this.eu.tryExtendEnv(env, iter, ident));
            return result;
        }
        
        public virtual QueryEnv extendEnv(QueryEnv env, ForEntity axis, EnvIdent ident)
        {
            QueryEnv result = this.notNull(this.eu.tryExtendEnv(env, axis, ident));
            return result;
        }
        
        /// <summary>
        /// Same contract as extendEnv, but the new environment is derived from a domain expression
        /// through the filter variant of the try-method.
        /// </summary>
        public virtual QueryEnv extendFilterEnv(QueryEnv env, DomainExpr expr, EnvIdent ident)
        {
            QueryEnv result = this.notNull(this.eu.tryExtendFilterEnv(env, expr, ident));
            return result;
        }
        
        public virtual EntityType resolveAttrEntity(AttrValueExpr expr, QueryEnv env)
        {
            EntityType result = this.eu.tryResolveAttrEntity(expr, env);
            ODLErr.ensure(result != null);
            return result;
        }
        
        public virtual FieldAttrType resolveAttrType(AttrValueExpr expr, QueryEnv env)
        {
            FieldAttrType result = this.eu.tryResolveAttrType(expr, env);
            ODLErr.ensure(result != null);
            return result;
        }
        
        /// <summary>
        /// The null check matters here too: a reference that tryCutEnv cannot cut to yields null,
        /// which ensure turns into an ODLErr report.
        /// </summary>
        public virtual QueryEnv cutEnv(QueryEnv env, EnvRef @ref)
        {
            QueryEnv result = this.eu.tryCutEnv(env, @ref);
            ODLErr.ensure(result != null);
            return result;
        }
    }
}
