/*
 * Answers the designer's questions about the open report by passing each call straight through to
 * the logic methods, which are fetched from the AppComp on every call. One object implements all
 * the function interfaces, so every getter of the Functions interface returns the object itself,
 * except the error functions, which come from the app. Some calls add something on the way:
 * printing and conversion pass the app's dictionary, and the current expression environment and
 * the folio environment come from the same logic call with a different flag. Nothing is cached
 * here, so each answer reflects the logic methods' state at the moment of the call.
 */
using System;
using elmevio.convertschema;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.renderschema;
using elmevio.reportschema;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.intf.types;
using elmevio.ui.appLogic.models;

namespace elmevio.ui.appLogic.main
{
	/// <summary>
	/// The questions that dialogs and operations ask about the open report, answered by the
	/// logic methods over the application's current state (the empty ones when no report is
	/// open). A try method gives null when the state has no answer.
	/// </summary>
	public class AppFunctions : Functions, SelFunc, StyleFunc, SearchFunc, ImageFunc, MarginFunc, ExprTextFunc, ExpressionFunc,
		PrintFunc, FilterFunc, SortFunc, GroupByFunc, EntityFunc, RemapperFunc, ReportParamsFunc, ConvertFunc
	{
		/// <summary>
		/// The app is kept instead of the logic methods so that each call can ask it again for the
		/// current ones and for the dictionary.
		/// </summary>
		private readonly AppComp app;

		public AppFunctions(AppComp app)
		{
			this.app = app;
		}

		/// <summary>
		/// Fetched on every call. If the app later returns a different logic object, the next call
		/// uses that one.
		/// </summary>
		private LogicMethodsIntf lm()
		{
			return app.getLogicMethods();
		}

		// Functions
		public virtual ExpressionFunc getExpressionFunc() { return this; }
		public virtual EntityFunc getEntityFunc() { return this; }
		public virtual ConvertFunc getConvertFunc() { return this; }
		public virtual FilterFunc getFilterFunc() { return this; }
		public virtual PrintFunc getPrintFunc() { return this; }
		public virtual RemapperFunc getRemapperFunc() { return this; }
		public virtual ReportParamsFunc getReportParamsFunc() { return this; }
		public virtual SelFunc getSelFunc() { return this; }
		public virtual SortFunc getSortFunc() { return this; }
		public virtual StyleFunc getStyleFunc() { return this; }
		public virtual ExprTextFunc getExprTextFunc() { return this; }
		public virtual GroupByFunc getGroupByFunc() { return this; }
		public virtual SearchFunc getSearchFunc() { return this; }
		public virtual MarginFunc getMarginFunc() { return this; }
		/// <summary>
		/// This is the only getter that leaves the object. The class does not implement ErrorFunc,
		/// so the app's own error functions are handed out.
		/// </summary>
		public virtual ErrorFunc getErrorFunc() { return app.getErrorFunc(); }
		public virtual ImageFunc getImageFunc() { return this; }

		// SelFunc
		public virtual java.lang.Boolean tryIsInside(Loc location) { return lm().tryIsInsideSelection(location); }
		/// <summary>
		/// The selection is answered by the logic's tryGetSelectedContent, which uses a different
		/// name from this method.
		/// </summary>
		public virtual RSClipboard tryGetSelection() { return lm().tryGetSelectedContent(); }
		public virtual java.lang.Boolean tryIsInsideGridOrIter() { return lm().tryIsInsideGridOrIter(); }
		public virtual java.lang.Boolean tryIsGridSelected() { return lm().tryIsGridSelected(); }
		public virtual RSClipboardData tryGetClipboardData() { return lm().tryGetClipboardData(); }
		public virtual ClipContextOption tryGetClipboardDataContext() { return lm().tryGetClipboardDataContext(); }
		public virtual ChartDesc tryGetCurrentChartDesc() { return lm().tryGetCurrentChartDesc(); }
		public virtual ChartDesc tryCreateChartDescFromGrid() { return lm().tryCreateChartDescFromGrid(); }
		public virtual ExtendedEnv tryGetExprEnvForBaseRef(String baseRef) { return lm().tryGetExprEnvForBaseRef(baseRef); }
		public virtual RSAnchorData tryGetAnchor() { return lm().tryGetAnchor(); }
		public virtual java.lang.Boolean tryGetIsFontAvailable() { return lm().tryGetIsFontAvailable(); }

		// StyleFunc, SearchFunc, ImageFunc, MarginFunc
		public virtual BorderModify tryGetBorderStyle() { return lm().tryGetBorderStyle(); }
		/// <summary>
		/// The four search options are forwarded unchanged. The result is a java.lang.Boolean
		/// rather than a bool, which is what lets it be null.
		/// </summary>
		public virtual java.lang.Boolean tryIsFound(String text, bool dirFwd, bool caseSens, bool searchInData) { return lm().tryIsFound(text, dirFwd, caseSens, searchInData); }
		public virtual ImageSize tryGetImageSize() { return lm().tryGetImageSize(); }
		public virtual RSMargin tryGetTableGridMargin() { return lm().tryGetTableGridMargin(); }

		// ExprTextFunc
		public virtual ValueExpr tryParseValueExpr(String text, ExtendedEnv env, UFNames ufn) { return lm().tryParseValueExpr(text, env, ufn); }
		public virtual ForExpr tryParseForExpr(String text, ExtendedEnv env, UFNames ufn) { return lm().tryParseForExpr(text, env, ufn); }
		public virtual DataType tryGetDataType(ValueExpr expr, ExtendedEnv env) { return lm().tryGetDataType(expr, env); }
		public virtual String tryPrettyPrintExpr(ExprKind expr, ExtendedEnv env, ExtendedEnv folioEnv, UFNames ufn) { return lm().tryPrettyPrintExpr(expr, env, folioEnv, ufn); }
		/// <summary>
		/// The same logic call answers the folio environment when passed true. Here false asks for
		/// the plain expression environment.
		/// </summary>
		public virtual ExtendedEnv tryGetCurrentExprEnv() { return lm().tryGetCurrentExprEnv(false); }
		public virtual ExtendedEnv tryGetCurrentGridEnv(bool inside) { return lm().tryGetCurrentGridEnv(inside); }
		public virtual ExtendedEnv tryGetDropExprEnv(Loc loc) { return lm().tryGetDropExprEnv(loc); }
		public virtual ExtendedEnv tryGetCurrentFilterlExprEnv() { return lm().tryGetCurrentFilterExprEnv(); }
		public virtual ExtendedEnv tryGetCurrentFolioEnv() { return lm().tryGetCurrentExprEnv(true); }
		public virtual String tryPrettyPrintForExpr(ForExpr expr, ExtendedEnv env, UFNames ufn) { return lm().tryPrettyPrintForExpr(expr, env, ufn); }
		/// <summary>
		/// Here the parameter order is expression, names, environment, unlike tryPrettyPrintForExpr
		/// above. The arguments reach the logic in the same order they arrive.
		/// </summary>
		public virtual String tryPrettyPrintValueExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env) { return lm().tryPrettyPrintValueExpr(expr, ufn, env); }
		public virtual String tryNicePrettyPrintValueExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env) { return lm().tryNicePrettyPrintValueExpr(expr, ufn, env); }
		public virtual String tryPrettyPrintLinkExpr(LinkExpr expr, UFNames ufn, ExtendedEnv env) { return lm().tryPrettyPrintLinkExpr(expr, ufn, env); }
		public virtual LinkPath tryParseLinkPath(String text, UFNames ufn, ExtendedEnv env) { return lm().tryParseLinkPath(text, ufn, env); }
		public virtual ValueExpr tryRemapExpr(ValueExpr expr, EntityRef entityRef, EnvRef envRef, LinkPath path, ExtendedEnv env) { return lm().tryRemapExpr(expr, entityRef, envRef, path, env); }

		// ExpressionFunc
		public virtual ExprCorrectOption checkExprCorrect(String expr) { return lm().checkExprCorrect(expr); }
		public virtual ExprWithEnvs tryGetExprWithEnvs() { return lm().tryGetExprWithEnvs(); }
		/// <summary>
		/// The logic's tryGetUFExprContent answers this, returning the expression with its entity
		/// tail as clipboard content.
		/// </summary>
		public virtual RSClipboard tryGetUFExprClipboard(UFExpr expr, EntityTail tail) { return lm().tryGetUFExprContent(expr, tail); }
		public virtual ExtendedEnv tryGetExprEnvForCondSel(int ix, int ixx) { return lm().tryGetExprEnvForCondSel(ix, ixx); }
		public virtual ExprCorrectOption checkExprCorrect(String expr, ExtendedEnv env, ExtendedEnv folioEnv) { return lm().checkExprCorrect(expr, env, folioEnv); }
		public virtual GridAccessibleExprs tryGetGridAccessibleExprs(ExtendedEnv env, ExtendedEnv folioEnv) { return lm().tryGetGridAccessibleExprs(env, folioEnv); }
		/// <summary>
		/// This method has no try prefix. The schema is passed explicitly rather than taken from
		/// the current state.
		/// </summary>
		public virtual ValueExpr inline(ValueExpr vExpr, ExtendedEnv env, ERSchema schema) { return lm().inline(vExpr, env, schema); }

		// PrintFunc
		public virtual ProgressivePrintDoc tryCreatePrinting() { return lm().tryCreatePrinting(app.getDictionary()); }
		public virtual ProgressivePrintDoc tryCreatePrinting(TreeData data) { return lm().tryCreatePrinting(data, app.getDictionary()); }
		/// <summary>
		/// Each step takes a ProgressivePrintDoc and returns one. The doc returned by one step is
		/// the one to pass to the next step, to tryIsPrintFinished and to the two extract methods.
		/// </summary>
		public virtual ProgressivePrintDoc tryPrintStep(ProgressivePrintDoc doc) { return lm().tryPrintStep(doc); }
		public virtual java.lang.Boolean tryIsPrintFinished(ProgressivePrintDoc doc) { return lm().tryIsPrintFinished(doc); }
		public virtual PrintDoc tryExtractPrintDoc(ProgressivePrintDoc doc) { return lm().tryExtractPrintDoc(doc); }
		public virtual PrintProgressState tryExtractPrintState(ProgressivePrintDoc doc) { return lm().tryExtractPrintState(doc); }
		/// <summary>
		/// The logic's tryGetPrintDim answers this.
		/// </summary>
		public virtual RenderDocDim tryGetDim() { return lm().tryGetPrintDim(); }

		// FilterFunc, SortFunc, GroupByFunc, EntityFunc
		public virtual FilterExprsOption tryGetFilterExpr() { return lm().tryGetFilterExpr(); }
		/// <summary>
		/// These are the filter fields, from tryGetAvailableFilterFields. The similarly named
		/// tryGetAvailableFields below answers the sort fields.
		/// </summary>
		public virtual FilterAvailableFields tryGetAvailableFilds() { return lm().tryGetAvailableFilterFields(); }
		public virtual ValueRefExpr tryGetCurrentExprForFilter() { return lm().tryGetCurrentExprForFilter(); }
		public virtual SortOrderOption tryGetSortOrder() { return lm().tryGetSortOrder(); }
		public virtual SortAvailableFields tryGetAvailableFields() { return lm().tryGetAvailableSortFields(); }
		public virtual GroupByExpr tryGetGroupByExpr() { return lm().tryGetGroupByExpr(); }
		public virtual java.lang.Boolean tryCanChangeBaseRefGroupByExpr(GroupByExpr expr) { return lm().tryCanChangeBaseRefGroupByExpr(expr); }
		public virtual GroupByExpr tryGetGroupItemsFromSelection() { return lm().tryGetGroupItemsFromSelection(); }
		public virtual java.lang.Boolean tryCanRemoveEntityParam(String paramName) { return lm().tryCanRemoveEntityParam(paramName); }

		// RemapperFunc, ReportParamsFunc
		public virtual DataRemapperArray tryGetDataRemapper(ClipboardDataToPaste data, bool special) { return lm().tryGetRemapperData(data, special); }
		public virtual DataRemapperArray tryGetDataRemapperForLoc(Loc loc, RSClipboard clip, bool special) { return lm().tryGetRemapperDataForLoc(loc, clip, special); }
		public virtual DataRemapperArray tryGetMappings(RSEntityParams @params) { return lm().tryGetMappings(@params); }
		public virtual LinkedReposedReport tryGetActiveLinkedReport() { return lm().tryGetActiveLinkedReport(); }

		// ConvertFunc
		public virtual ConvertCell tryConvertReportToXLS() { return lm().tryConvertReportToConvertCell(app.getDictionary()); }
		/// <summary>
		/// The images directory is passed through unchanged, together with the app's dictionary.
		/// </summary>
		public virtual HTMLPage tryConvertReportToHtml(String imgsDir) { return lm().tryConvertReportToHtml(imgsDir, app.getDictionary()); }
		public virtual ReportSchema tryImportHtml(HtmlData htmlData) { return lm().tryImportHtml(htmlData); }
		/// <summary>
		/// The two checks are separate logic calls, one for each direction of the change between
		/// grid and iter.
		/// </summary>
		public virtual java.lang.Boolean tryCanChangeGridToIter() { return lm().tryCanChangeGridToIter(); }
		public virtual java.lang.Boolean tryCanChangeIterToGrid() { return lm().tryCanChangeIterToGrid(); }
	}
}
