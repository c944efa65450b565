/*
 * Declares helpers that build QueryEnv values and resolve references against them. The root,
 * entity and empty environments are each built from different inputs, and pushEntity extends an
 * existing environment.
 */
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.odl.intf
{
	public interface EnvHelpersIntf
	{
		/// <summary>
		/// Shares its parameter types with resolveEntityRef below. Only the names differ.
		/// </summary>
		EntityType tryResolveEntityRef(EnvRef envRef,QueryEnv env);
		QueryEnv pushEntity(QueryEnv qenv,EntityType ent,EnvIdent ident);
		EntityType resolveEntityRef(EnvRef @ref,QueryEnv env);
		DataType tryResolveValueRef(LocalEnvRef @ref,QueryEnv env);
		QueryEnv mkRootEnv(RSQuery query);
		QueryEnv mkEntityEnv(EnvIdent ident,EntityRef ent);
		QueryEnv mkEmptyEnv(RSQueryParams @params,RSQueryValueParams vParams);
	}
}
