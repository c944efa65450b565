/*
 * Expression checks and helpers: correctness of expression text, with or without explicit and
 * folio envs; the current expression with its envs; clipboards for UF expressions; envs for
 * conditional selections; grid-accessible expressions; and inlining a ValueExpr against an
 * ERSchema.
 */
namespace elmevio.ui.appLogic.intf
{
	using elmevio.logic.intf.types ;
	using elmevio.odl.intf.types.erschema ;
	using elmevio.reportschema.clipboard ;
	using elmevio.ufn.intf.types ;
	using logic.intf.types;
	using odl.intf.types.query;
	using reportschema;
	using reportschema.clipboard;
	using System;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface ExpressionFunc
	{
		ExprCorrectOption checkExprCorrect(String expr) ;
		ExprWithEnvs tryGetExprWithEnvs() ;
		RSClipboard tryGetUFExprClipboard(UFExpr expr, EntityTail tail) ;
		ExtendedEnv tryGetExprEnvForCondSel(int ix, int ixx) ;
		ExprCorrectOption checkExprCorrect(String expr, ExtendedEnv env, ExtendedEnv folioEnv) ;
		GridAccessibleExprs tryGetGridAccessibleExprs(ExtendedEnv env, ExtendedEnv folioEnv) ;
		ValueExpr inline(ValueExpr vExpr, ExtendedEnv env, ERSchema schema) ;
	}
}
