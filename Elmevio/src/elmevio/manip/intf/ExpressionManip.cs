/*
 * Declares expression services over the ER schema and user function names. These cover correctness
 * checks, parsing text into ValueExpr, ForExpr and LinkPath, printing expressions back to text,
 * and conversion or printing of a whole report. The parse and print methods take ExtendedEnv
 * environments. One checkExprCorrect overload takes the report and a selection, and the other
 * takes an environment plus a separate folio environment directly.
 */
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;

namespace elmevio.manip.intf
{
	public interface ExpressionManip
	{
		ExprCorrectOption checkExprCorrect(string expr, ReportSchema schema, ERSchema ers, RSSel sel, UFNames ufn);

		ExprCorrectOption checkExprCorrect(string expr, ERSchema ers, UFNames ufn, ExtendedEnv env, ExtendedEnv folioEnv);

		ValueExpr tryParseValueExpr(string text, ExtendedEnv env, UFNames ufn, ERSchema er);

		ForExpr tryParseForExpr(string text, ExtendedEnv env, UFNames ufn, ERSchema schema);

		string prettyPrintExpr(ExprKind expr, ExtendedEnv env, ExtendedEnv folioEnv, UFNames ufn, ERSchema er);

		string prettyPrintExpr(ExprHolder expr, ExtendedEnv env, ExtendedEnv folioEnv, UFNames ufn, ERSchema er);

		/// <summary>
		/// convertExpressions and prettyPrint work on the whole report and return a ReportSchema,
		/// not a ManipResult.
		/// </summary>
		ReportSchema convertExpressions(ReportSchema report, ERSchema schema, UFExprs exprs);

		string prettyPrintForExpr(ForExpr expr, ExtendedEnv env, UFNames ufn, ERSchema schema);

		RSClipboard tryGetUFExprContent(UFExpr expr, EntityTail tail, ReportSchema report, ERSchema schema, NewElemStyle elemStyle);

		ReportSchema prettyPrint(ReportSchema report, ERSchema schema, UFNames ufn);
    
		string prettyPrintExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env, ERSchema er);
	
		string prettyNicePrintExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env, ERSchema er);
    
		bool isDefaultSortExpr(Expr expr);
    
		bool isFilterExpr(Expr expr);
    
		string prettyPrintLinkExpr(LinkExpr expr, ExtendedEnv env, UFNames ufn, ERSchema schema);
    
		LinkPath tryParseLinkPath(string text, ExtendedEnv env, UFNames ufn, ERSchema er);
    
		/// <summary>
		/// Unlike the other methods here, remapExpr takes a QueryEnv instead of an ExtendedEnv.
		/// </summary>
		ValueExpr remapExpr(ERSchema ers, QueryEnv env, ValueExpr expr, EntityRef entityRef, EnvRef envRef, LinkPath path);

		ValueExpr inline(ValueExpr vExpr, ExtendedEnv env, ERSchema schema);
	}
}
