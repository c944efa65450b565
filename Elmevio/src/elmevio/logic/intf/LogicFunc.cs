/*
 * Gathers the report logic operations behind one interface: printing, HTML conversion and import,
 * clipboard and drag-drop remapping, expression parsing and pretty-printing, and queries about the
 * current editing state. Most editor-facing methods take an ELState, which within this interface
 * only initState produces, so that call comes before them. Printing goes in steps: createPrinting
 * yields a ProgressivePrintDoc, and printStep takes and returns one, so each result feeds the next
 * step. Expression methods share ExtendedEnv values, which the getCurrent…Env and try…Env methods
 * derive from an ELState and which the parse, check and pretty-print methods consume.
 */
using System;

namespace elmevio.logic.intf
{
	/// <summary>
	/// LogicFunc is an interface for the Elmevio Logic layer.
	/// </summary>
	public interface LogicFunc
	{
		/// <summary>
		/// Returns null if something goes wrong.
		/// </summary>
		/// <param name="rs">ReportSchema (template).</param>
		/// <param name="dataOrNull">May be null. Format is tree structure with leafs being strings. For example, a simple list of words would be root node with children nodes being leafs (strings).</param>
		/// <param name="sdd">simple data names</param>
		elmevio.logic.intf.types.ProgressivePrintDoc createPrinting(elmevio.reportschema.document.ReportSchema rs, elmevio.odl.intf.types.datatypes.TreeData dataOrNull, elmevio.reportschema.SimpleDataDict sdd);

		/// <summary>
		/// Takes and returns a ProgressivePrintDoc, so each step's result is what the next
		/// printStep or isPrintFinished call receives.
		/// </summary>
		elmevio.logic.intf.types.ProgressivePrintDoc printStep(elmevio.logic.intf.types.ProgressivePrintDoc doc);
		/// <summary>
		/// Gate for the two extract methods below: true allows extractPrintDoc, false allows
		/// extractPrintState.
		/// </summary>
		bool isPrintFinished(elmevio.logic.intf.types.ProgressivePrintDoc doc);
		/// <summary>
		/// !! only if isPrintFinished() returned true
		/// </summary>
		elmevio.renderschema.PrintDoc extractPrintDoc(elmevio.logic.intf.types.ProgressivePrintDoc doc);
		/// <summary>
		/// !! only if isPrintFinished() returned false
		/// </summary>
		elmevio.logic.intf.types.PrintProgressState extractPrintState(elmevio.logic.intf.types.ProgressivePrintDoc doc);

		/// <summary>
		/// Page dimensions come from the ReportSchema alone, with no data or ELState needed.
		/// </summary>
		elmevio.renderschema.RenderDocDim getPrintDim(elmevio.reportschema.document.ReportSchema report);

		elmevio.logic.intf.types.BorderModify getBorderStyle(elmevio.logic.intf.types.ELState state);
		elmevio.reportschema.ExprWithEnvs tryGetExprWithEnvs(elmevio.logic.intf.types.ELState state);

		/// <returns>Data remapper array with remappers that should be applied to paste,
		/// or null if nothing should be pasted</returns>
		elmevio.reportschema.DataRemapperArray getPasteRemapper(elmevio.logic.intf.types.ELState state, elmevio.convertschema.ClipboardDataToPaste data, bool special, elmevio.ufn.intf.types.UFNames ufn);

		/// <summary>
		/// Builds the ELState that most queries here take, from the report, a LimitedTreeData
		/// sample, the UFSchema, a file ERSchema, the SimpleDataDict and the VisualFlags.
		/// </summary>
		elmevio.logic.intf.types.ELState initState(elmevio.reportschema.document.ReportSchema rs, elmevio.odl.intf.types.datatypes.LimitedTreeData data, elmevio.ufn.intf.types.UFSchema ufn, bool convert, elmevio.odl.intf.types.erschema.ERSchema fileSchema, elmevio.reportschema.SimpleDataDict sdd, elmevio.config.VisualFlags vf);

		/// <summary>
		/// Selected content comes in two forms: RSClipboardData here, the type Clipboard.setData
		/// accepts, and RSClipboard below, the type tryGetDragDropRemapper takes.
		/// </summary>
		elmevio.reportschema.RSClipboardData getSelectedContentData(elmevio.logic.intf.types.ELState els);

		elmevio.reportschema.clipboard.RSClipboard getSelectedContent(elmevio.logic.intf.types.ELState els);

		/// <summary>
		/// Stateless counterpart of convertReportToHtml: works from a ReportSchema and optional
		/// TreeData rather than from an ELState.
		/// </summary>
		elmevio.renderschema.HTMLPage convertToHtml(elmevio.reportschema.document.ReportSchema rs, elmevio.odl.intf.types.datatypes.TreeData dataOrNull, string imagesDir, bool xhtml, elmevio.reportschema.SimpleDataDict sdd);

		elmevio.reportschema.ClipContextOption getCliboardDataContext(elmevio.logic.intf.types.ELState els);

		/// <summary>
		/// Like getPasteRemapper, but for content dropped at a Loc; both return a DataRemapperArray
		/// and take the special flag and UFNames.
		/// </summary>
		elmevio.reportschema.DataRemapperArray tryGetDragDropRemapper(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.Loc loc, elmevio.reportschema.clipboard.RSClipboard data, bool special, elmevio.ufn.intf.types.UFNames ufn);

		elmevio.odl.intf.types.query.SortOrderOption getBaseRefOrderExpr(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames);
		/// <summary>
		/// This function does not return double link path of pattern base.<link>[charData = base.<ref>]. Double link path is an optimization for the data addressing in case of one to many relation.
		/// The FilterComponent gets the filter expression to apply it on the Items collection with XPath selecting. Double link path doesn't correspond to a simple XPath.
		/// </summary>
		elmevio.logic.intf.types.FilterExprsOption getBaseRefFilterExpr(elmevio.logic.intf.types.ELState els);

		/// <summary>
		/// GroupByExpr values from here or from tryGetGroupItemsFromSelection can be tested with
		/// canChangeBaseRefGroupByExpr before they are used.
		/// </summary>
		elmevio.odl.intf.types.query.GroupByExpr tryGetBaseRefGroupByExpr(elmevio.logic.intf.types.ELState els);
		/// <summary>
		/// If returns true, it is allowed to call setExprEnvGroupByExpr()
		/// </summary>
		bool canChangeBaseRefGroupByExpr(elmevio.logic.intf.types.ELState els, elmevio.odl.intf.types.query.GroupByExpr expr);

		elmevio.logic.intf.types.FilterAvailableFields tryGetAvailableFilterFields(elmevio.logic.intf.types.ELState els);

		elmevio.logic.intf.types.ValueRefExpr tryGetCurrentExprForFilter(elmevio.logic.intf.types.ELState els);

		bool isInsideSelection(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.Loc location);

		/// <summary>
		/// The first overload checks an expression against an ELState; the second needs no state
		/// and gets the main and folio ExtendedEnv explicitly, which getCurrentExprEnv with isFolio
		/// false and true can supply.
		/// </summary>
		elmevio.logic.intf.types.ExprCorrectOption checkExprCorrect(elmevio.logic.intf.types.ELState els, string expr, elmevio.ufn.intf.types.UFNames ufNames);
		elmevio.logic.intf.types.ExprCorrectOption checkExprCorrect(string expr, elmevio.ufn.intf.types.UFNames ufNames, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.odl.intf.types.query.ExtendedEnv folioEnv);

		/// <summary>
		/// Grid-to-iter and iter-to-grid conversion checks, each judged from the ELState only.
		/// </summary>
		bool canChangeGridToIter(elmevio.logic.intf.types.ELState els);

		bool canChangeIterToGrid(elmevio.logic.intf.types.ELState els);

		bool isInsideGridOrIter(elmevio.logic.intf.types.ELState els);

		bool isGridSelected(elmevio.logic.intf.types.ELState els);

		elmevio.logic.intf.types.ImageSize tryGetImageSize(elmevio.logic.intf.types.ELState els);

		bool canRemoveEntityParam(elmevio.reportschema.document.ReportSchema report, string paramName);

		/// <summary>
		/// Parsers from text into ValueExpr, ForExpr and LinkPath; each needs an ExtendedEnv and
		/// UFNames, but tryParseLinkPath takes them in the reverse order.
		/// </summary>
		elmevio.odl.intf.types.query.ValueExpr tryParseValueExpr(string text, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.ufn.intf.types.UFNames ufn);

		elmevio.odl.intf.types.query.ForExpr tryParseForExpr(string text, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.ufn.intf.types.UFNames ufn);

		elmevio.odl.intf.types.query.LinkPath tryParseLinkPath(string text, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.query.ExtendedEnv env);

		/// <summary>
		/// The pretty-printer overloads differ in parameter order: this one takes an ExprKind with
		/// both main and folio environments, while the ValueExpr overload below takes UFNames
		/// before the environment.
		/// </summary>
		string prettyPrintExpr(elmevio.reportschema.document.ExprKind expr, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.odl.intf.types.query.ExtendedEnv folioEnv, elmevio.ufn.intf.types.UFNames ufn);

		elmevio.odl.intf.types.query.ExtendedEnv getCurrentExprEnv(elmevio.logic.intf.types.ELState els, bool isFolio);

		elmevio.odl.intf.types.query.ExtendedEnv tryGetCurrentFilterExprEnv(elmevio.logic.intf.types.ELState els);

		elmevio.odl.intf.types.query.ExtendedEnv tryGetCurrentGridEnv(elmevio.logic.intf.types.ELState els, bool inside);

		string prettyPrintForExpr(elmevio.odl.intf.types.query.ForExpr expr, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.ufn.intf.types.UFNames ufn);

		string prettyPrintExpr(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.query.ExtendedEnv env);

		/// <summary>
		/// Same parameters as the ValueExpr prettyPrintExpr above, returning a second text form of
		/// the expression.
		/// </summary>
		string prettyNicePrintExpr(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.query.ExtendedEnv env);

		string prettyPrintLinkExpr(elmevio.odl.intf.types.query.LinkExpr expr, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.query.ExtendedEnv env);

		elmevio.reportschema.clipboard.RSClipboard tryGetUFExprContent(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFExpr expr, elmevio.reportschema.clipboard.EntityTail tail);

		elmevio.odl.intf.types.query.SortAvailableFields getAvailableSortFields(elmevio.logic.intf.types.ELState els);

		/// <summary>
		/// Data type of a value expression, worked out from the expression and its ExtendedEnv,
		/// without UFNames.
		/// </summary>
		elmevio.odl.intf.types.datatypes.DataType tryGetDataType(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.ExtendedEnv env);

		/// <summary>
		/// Produces a ConvertCell from a report, optional limited data and the SimpleDataDict, with
		/// no ELState involved.
		/// </summary>
		elmevio.convertschema.ConvertCell convertReportToConvertCell(elmevio.reportschema.document.ReportSchema rs, elmevio.odl.intf.types.datatypes.LimitedTreeData dataOrNull, elmevio.reportschema.SimpleDataDict sdd);

		elmevio.odl.intf.types.query.GroupByExpr tryGetGroupItemsFromSelection(elmevio.logic.intf.types.ELState els);

		/// <summary>
		/// Searches forward or backward, case-sensitive or not, optionally in data values too, and
		/// reports only whether a match exists.
		/// </summary>
		bool isFound(elmevio.logic.intf.types.ELState els, string text, bool dirFwd, bool caseSens, bool searchInData);

		elmevio.reportschema.document.RSMargin getTableGridMargin(elmevio.logic.intf.types.ELState els);

		/// <summary>
		/// returns null in case of error
		/// </summary>
		elmevio.reportschema.DataRemapperArray getMappings(elmevio.logic.intf.types.ELState els, elmevio.reportschema.document.RSEntityParams @params, elmevio.ufn.intf.types.UFNames ufn);

		elmevio.reportschema.LinkedReposedReport tryGetActiveLinkedReport(elmevio.logic.intf.types.ELState els);

		/// <summary>
		/// State-based counterpart of convertToHtml: renders the report held in the ELState, with
		/// imgsDir naming the image directory.
		/// </summary>
		elmevio.renderschema.HTMLPage convertReportToHtml(elmevio.logic.intf.types.ELState els, string imgsDir, elmevio.reportschema.SimpleDataDict sdd);

		elmevio.reportschema.document.ReportSchema tryImportHtml(elmevio.convertschema.HtmlData htmlData);

		elmevio.reportschema.document.ChartDesc tryGetCurrentChartDesc(elmevio.logic.intf.types.ELState els, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.ufn.intf.types.UFNames ufn);

		/// <summary>
		/// Rewrites an expression for a given entity, env reference and link path within the
		/// supplied ExtendedEnv.
		/// </summary>
		elmevio.odl.intf.types.query.ValueExpr tryRemapExpr(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.erschema.EntityRef entityRef, elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.LinkPath path, elmevio.odl.intf.types.query.ExtendedEnv env);

		elmevio.odl.intf.types.query.ExtendedEnv tryGetDropExprEnv(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.Loc loc);

		elmevio.odl.intf.types.query.ExtendedEnv getExprEnvForBaseRef(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufn, string baseRef);
		/// <summary>
		/// Environment for a conditional selection picked by two int indices, ix and ixx.
		/// </summary>
		elmevio.odl.intf.types.query.ExtendedEnv getExprEnvForCondSel(elmevio.logic.intf.types.ELState els, int ix, int ixx);

		/// <summary>
		/// Builds a ChartDesc from the grid in the current state, needing the ERSchema and UFNames
		/// like tryGetCurrentChartDesc.
		/// </summary>
		elmevio.reportschema.document.ChartDesc createChartDescFromGrid(elmevio.logic.intf.types.ELState els, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.ufn.intf.types.UFNames ufn);

		elmevio.logic.intf.types.GridAccessibleExprs getGridAccessibleExprs(elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.odl.intf.types.query.ExtendedEnv folioEnv);

		elmevio.reportschema.document.RSAnchorData tryGetAnchor(elmevio.logic.intf.types.ELState els);

		bool isFontAvailable(elmevio.logic.intf.types.ELState els);

		/// <summary>
		/// Inlines parts of a value expression using the ERSchema and environment, returning a
		/// ValueExpr.
		/// </summary>
		elmevio.odl.intf.types.query.ValueExpr inline(elmevio.odl.intf.types.query.ValueExpr vExpr, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.odl.intf.types.erschema.ERSchema schema);
	}
}
