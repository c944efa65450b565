/*
 * Exposes three of the environment operations as an instance interface by passing each call
 * unchanged to one TrustedEnvUtils, built from the schema given to the constructor. That delegate
 * is created once and never replaced, so every call on an instance works against the same schema.
 * Failure handling comes from the delegate's non-null checks; this class adds none.
 */
using com.ms.vjsharp.cor;
using elmevio.odl.intf;

namespace elmevio.odl.impl
{
    [JavaInterfaces("1;elmevio/odl/intf/TrustedEnvUtilsIntf;")]
    public class TrustedEnvUtilsImpl: TrustedEnvUtilsIntf
    {
        private readonly elmevio.odl.impl.common.TrustedEnvUtils eu;
        
        public TrustedEnvUtilsImpl(elmevio.odl.intf.types.erschema.ERSchema er)
        {
            this.eu = new elmevio.odl.impl.common.TrustedEnvUtils(er);
        }
        
        /// <summary>
        /// Only the ForExpr overload of extendEnv is exposed here; the delegate's ForEntity
        /// overload, extendFilterEnv and cutEnv cannot be reached through this class.
        /// </summary>
        public virtual elmevio.odl.intf.types.query.QueryEnv extendEnv(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.ForExpr iter, elmevio.odl.intf.types.query.EnvIdent ident)
        {
            elmevio.odl.intf.types.query.QueryEnv result = this.eu.extendEnv(env, iter, ident);
            return result;
        }
        
        public virtual elmevio.odl.intf.types.query.EntityType resolveAttrEntity(elmevio.odl.intf.types.query.AttrValueExpr expr, elmevio.odl.intf.types.query.QueryEnv env)
        {
            elmevio.odl.intf.types.query.EntityType result = this.eu.resolveAttrEntity(expr, env);
            return result;
        }
        
        public virtual elmevio.odl.intf.types.erschema.FieldAttrType resolveAttrType(elmevio.odl.intf.types.query.AttrValueExpr expr, elmevio.odl.intf.types.query.QueryEnv env)
        {
            elmevio.odl.intf.types.erschema.FieldAttrType result = this.eu.resolveAttrType(expr, env);
            return result;
        }
    }
}
