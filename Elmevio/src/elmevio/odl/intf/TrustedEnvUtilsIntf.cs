/*
 * Has an extendEnv with the same parameters as EnvUtilsIntf's. Where that interface offers
 * tryResolveAttrEntity, this one has resolveAttrEntity, and it adds resolveAttrType, which returns
 * a FieldAttrType.
 */
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf
{
	public interface TrustedEnvUtilsIntf
	{
		QueryEnv extendEnv(
			QueryEnv env,
			ForExpr iter,EnvIdent ident);

		EntityType resolveAttrEntity(AttrValueExpr expr,QueryEnv env);
		FieldAttrType resolveAttrType(AttrValueExpr expr,QueryEnv env);
	}
}
