/*
 * Declares operations that extend a QueryEnv by an iteration, cut it back at an EnvRef, or resolve
 * domain and attribute entities within it.
 */
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf
{
	public interface EnvUtilsIntf
	{
		QueryEnv extendEnv(
			QueryEnv env,
			ForExpr forExpr,EnvIdent ident);

		/// <summary>
		/// These two overloads differ only in taking a ForEntity axis or a ForExpr iteration.
		/// </summary>
		QueryEnv tryExtendEnv(
			QueryEnv env,
			ForEntity axis,
			EnvIdent ident);

		QueryEnv tryExtendEnv(
			QueryEnv env,
			ForExpr iter,EnvIdent ident);


		QueryEnv tryCutEnv(
			QueryEnv env,
			EnvRef envRef);

		EntityType tryResolveDomain(DomainExpr expr,QueryEnv env);
        EntityType tryResolveAttrEntity(AttrValueExpr expr,QueryEnv env);
	}
}
