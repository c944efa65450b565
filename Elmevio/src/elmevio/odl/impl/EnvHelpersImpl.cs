/*
 * Implements the environment helper interface by forwarding each call unchanged to the matching
 * static EnvUtils method, so the class holds no state. The one exception is mkEntityEnv, which
 * always passes false as the third argument, so callers of the interface cannot choose that value.
 */
using elmevio.odl.impl.common;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.odl.impl {
public class EnvHelpersImpl
 : elmevio.odl.intf.EnvHelpersIntf 
{
    // C# CLASS FIELDS

    // C# CONSTRUCTORS 

    // C# METHODS

    public virtual EntityType tryResolveEntityRef(EnvRef envRef,

                          QueryEnv env) {
        return EnvUtils.tryResolveEntityRef(envRef, env);
    }

    public virtual QueryEnv pushEntity(QueryEnv qenv,

                       EntityType ent,

                       EnvIdent ident) {
        return EnvUtils.pushEntity(qenv, ent, ident);
    }

    public virtual EntityType resolveEntityRef(EnvRef @ref,

                       QueryEnv env) {
        return EnvUtils.resolveEntityRef(@ref, env);
    }

    public virtual DataType tryResolveValueRef(LocalEnvRef @ref,

                           QueryEnv env) {
        return EnvUtils.tryResolveValueRef(@ref, env);
    }

    public virtual QueryEnv mkRootEnv(RSQuery query) {
        return EnvUtils.mkRootEnv(query);
    }

    public virtual QueryEnv mkEntityEnv(EnvIdent ident,

                       EntityRef ent) {
        // The third argument is fixed to false here.
        return EnvUtils.mkEntityEnv(ident, ent, false);
    }

    public virtual QueryEnv mkEmptyEnv(RSQueryParams @params,

                       RSQueryValueParams vparams) {
        return EnvUtils.mkEmptyEnv(@params,vparams);
    }
}
}
