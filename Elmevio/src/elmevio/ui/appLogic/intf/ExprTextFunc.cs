/*
 * Text services for expressions: parse text into ValueExpr, ForExpr or LinkPath; pretty-print
 * expressions back to String; get the ExtendedEnv of the current expression, grid, drop location,
 * filter or folio; get a ValueExpr's type; and remap a ValueExpr given an entity, env reference
 * and link path.
 */
namespace elmevio.ui.appLogic.intf
{
	using logic.intf.types;
	using odl.intf.types.datatypes;
	using odl.intf.types.query;
	using reportschema.document;
	using System;
	using com.ms.vjsharp.cor;
	using elmevio.logic.intf.types ;
	using elmevio.odl.intf.types.datatypes ;
	using elmevio.odl.intf.types.erschema ;
	using elmevio.odl.intf.types.query ;
	using elmevio.ufn.intf.types ;
	
	[JavaInterface()]
	public interface ExprTextFunc
	{
		/// <summary>
		/// UFNames follows the env here, in tryParseForExpr, tryPrettyPrintExpr and
		/// tryPrettyPrintForExpr. It precedes the env in tryParseLinkPath and the ValueExpr and
		/// LinkExpr printers. The types differ, so a swapped pair fails to compile.
		/// </summary>
		ValueExpr tryParseValueExpr(String text, ExtendedEnv env, UFNames ufn) ;
		ForExpr tryParseForExpr(String text, ExtendedEnv env, UFNames ufn) ;
		DataType tryGetDataType(ValueExpr expr, ExtendedEnv env) ;
		String tryPrettyPrintExpr(ExprKind expr, ExtendedEnv env, ExtendedEnv folioEnv, UFNames ufn) ;
		ExtendedEnv tryGetCurrentExprEnv() ;
		ExtendedEnv tryGetCurrentGridEnv(Boolean inside) ;
		ExtendedEnv tryGetDropExprEnv(Loc loc) ;
		ExtendedEnv tryGetCurrentFilterlExprEnv() ;
		ExtendedEnv tryGetCurrentFolioEnv() ;
		String tryPrettyPrintForExpr(ForExpr expr, ExtendedEnv env, UFNames ufn) ;
		String tryPrettyPrintValueExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env) ;
		String tryNicePrettyPrintValueExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env) ;
		String tryPrettyPrintLinkExpr(LinkExpr expr, UFNames ufn, ExtendedEnv env) ;
		LinkPath tryParseLinkPath(String text, UFNames ufn, ExtendedEnv env) ;
		ValueExpr tryRemapExpr(ValueExpr expr, EntityRef entityRef, EnvRef envRef, LinkPath path, ExtendedEnv env) ;
	}
}
