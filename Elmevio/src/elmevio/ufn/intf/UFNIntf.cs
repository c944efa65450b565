/*
 * UF naming layer: maps entities, attributes, links and functions to UF names, edits UFSchema or
 * UFNames values, and converts to and from a compact form. It also extracts potential expressions
 * from queries and checks privileges. Each get and tryGet pair for entity, attribute and link
 * names takes the same inputs and returns String.
 */
namespace elmevio.ufn.intf
{
	using System;
	using com.ms.vjsharp.cor;
	using elmevio.odl.intf.types.erschema;
	using elmevio.odl.intf.types.query ;
	using elmevio.ufn.intf.types;
	
	[JavaInterface()]
	public interface UFNIntf
	{
		String getEntityUFName(UFNames ufn, EntityRef @ref);
		
		DefaultFields tryGetEntityUFFields(UFNames ufn, EntityRef @ref);
		
		String tryGetAttrUFName(UFNames ufn,EntityRef entRef, AttrRef attrRef);
		
		String getAttrUFName(UFNames ufn, EntityRef ent, AttrRef attr);
		
		UFSchema setUFName(UFSchema ufs, UFSchemaElem elem, UFName name, ExprFormat exprFormat, DefaultFields fields);
		
		UFNames setEntityUFFields(UFNames names, EntityRef ent, DefaultFields fields);
		
		UFName  tryGetUFName(UFNames ufn, UFSchemaElem elem);
		
		bool hasUFName(UFNames ufn, UFSchemaElem elem);
		
		/// <summary>
		/// Takes the same arguments as the second tryGetLinkUFName overload. The first overload
		/// takes a RelLink and a UFUserDefRelArray instead.
		/// </summary>
		String getLinkUFName(UFNames ufn, RelRef @ref, bool fwd);
		
		String tryGetLinkUFName(UFNames ufn,UFUserDefRelArray userDefRels,RelLink link);
		
		String tryGetLinkUFName(UFNames ufn, RelRef @ref, bool fwd);
		
		String tryGetEntityUFName(UFNames ufn, EntityRef ent);
		
		String tryGetFunUFName(UFNames ufn, FunctionRef fun);
		
		UFNames removeUFName(UFNames names, UFSchemaElem elem);
		
		ExprFormat getUFFormat(UFNames ufn, UFSchemaElem elem);
		
		/// <summary>
		/// compactify and uncompactify convert between UFSchema and UFSchemaCompact in opposite
		/// directions.
		/// </summary>
		UFSchemaCompact compactify(UFSchema ufs);
		
		UFSchema uncompactify(UFSchemaCompact ufc);
		
		/// <summary>
		/// The UFPotExprs returned here is the input type of UFExprsIntf.addUFExprs(UFSchema,
		/// UFPotExprs).
		/// </summary>
		UFPotExprs extractPotExprs(RSQuery query, ERSchema er);
		
		UFPotExpr tryExtract(ERSchema er, ValueExpr expr, QueryEnv env, EntityStack entityStack);
		
		RelLinks tryGetLinksFromUFName(String linkName, UFNames ufn);
		
		/// <summary>
		/// The PrivilegeGroup obtained here is the first argument of the four check methods that
		/// follow.
		/// </summary>
		PrivilegeGroup tryGetGroup(SchemaPrivileges privilegesOrNull);
		
		bool checkEntity(PrivilegeGroup privilegeGroupOrNull, EntityRef ent);
		
		bool checkAttr(PrivilegeGroup privilegeGroupOrNull, EntityRef ent, AttrRef attr);
		
		bool checkFunction(PrivilegeGroup privilegeGroupOrNull, FunctionRef name);
		
		/// <summary>
		/// Unlike the other checks, this one also needs a UFExprsIntf and an ERSchema.
		/// </summary>
		bool checkExpr(PrivilegeGroup privilegeGroupOrNull, UFExpr expr, UFExprsIntf exprsIntf, ERSchema er);
		
		UFNames getEnhancedUFNames(UFSchema ufs);
		
		UFSchema removeUserDefEnt(UFSchema ufs, String name);
		
		ODDLSchema addUFSInfo(ODDLSchema sch, UFSchema ufSchema, bool sameServer);
		
		String getFunctionUFName(UFNames ufn,FunctionRef @ref);
	}
}
