/*
 * Implements the environment utilities interface with a single EnvUtils built once from the schema
 * given to the constructor, and forwards every method to it unchanged. Because the schema is fixed
 * for the lifetime of the instance, a different schema needs a new instance. The two tryExtendEnv
 * overloads are told apart by the argument type, ForEntity or ForExpr.
 */
using elmevio.odl.impl.common;
using elmevio.odl.intf;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl.impl {
public class EnvUtilsImpl
 : elmevio.odl.intf.EnvUtilsIntf 
{
    // C# CLASS FIELDS
    private readonly EnvUtils eu;

    // C# CONSTRUCTORS 

    public EnvUtilsImpl(ERSchema er)
    {
        // Every later call runs against this schema; there is no way to replace it.
        this.eu=new EnvUtils(er);
    }

    // C# METHODS

    public virtual QueryEnv extendEnv(QueryEnv env,

                      ForExpr forExpr,

                      EnvIdent ident) {
        return eu.extendEnv(env, forExpr, ident);
    }

    public virtual QueryEnv tryExtendEnv(QueryEnv env,

                         ForEntity axis,

                         EnvIdent ident) {
        return eu.tryExtendEnv(env, axis, ident);
    }

    public virtual QueryEnv tryExtendEnv(QueryEnv env,

                         ForExpr iter,

                         EnvIdent ident) {
        return eu.tryExtendEnv(env, iter, ident);
    }

    public virtual QueryEnv tryCutEnv(QueryEnv env,

                      EnvRef envRef) {
        return eu.tryCutEnv(env, envRef);
    }

    public virtual EntityType tryResolveDomain(DomainExpr expr,

                           QueryEnv env) {
        return eu.tryResolveDomain(expr, env);
    }

    public virtual EntityType tryResolveAttrEntity(AttrValueExpr expr,

                               QueryEnv env) {
        return eu.tryResolveAttrEntity(expr, env);
    }
}
}
