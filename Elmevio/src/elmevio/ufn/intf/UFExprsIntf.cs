/*
 * Operations on UF expressions: look one up by entity and attribute; set, remove or reformat it
 * within a UFSchema; check it against other expressions and an ERSchema; merge expressions into
 * schemas; find an unused attribute; and extract the attributes an expression refers to.
 */
namespace elmevio.ufn.intf
{
	using System;
	using com.ms.vjsharp.cor;
	using elmevio.odl.intf.types.erschema;
	using elmevio.ufn.intf.types;
	
	[JavaInterface()]
	public interface UFExprsIntf
	{
		UFExpr tryGetUFExpr(UFExprs exprs, EntityRef ent, AttrRef attr);
		
		UFSchema removeUFExpr(UFSchema ufs, EntityAttrRef attr);
		
		UFSchema setUFExpr(UFSchema ufs, UFExpr ufe);
		
		UFSchema setUFExprFormat(UFSchema ufs, EntityAttrRef attr, ExprFormat format);
		
		bool checkDAG(UFExprs exprs, UFExpr ufe, ERSchema er);
		
		ERSchema addUFExprs(ERSchema er, UFExprs exprs);
		
		UFSchema addUFExprs(UFSchema ufs, UFPotExprs exprs);
		
		AttrRef tryFindUnusedAttr(ERSchema er, EntityRef ent, String ufName);
		
		EntityAttrRefs extractEntityAttrRefs(ERSchema er, UFExpr expr);
		
	}
}
