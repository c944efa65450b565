/*
 * Declares the queries the UI layer makes against report logic: progressive printing, expression
 * parsing and pretty-printing, clipboard and paste remapping, grid and iterator checks, filter,
 * sort and group-by data, HTML conversion and chart descriptions. Members that answer yes or no
 * return a boxed java.lang.Boolean reference rather than a bool, so callers unbox the result.
 * Expressions are interpreted against ExtendedEnv values, which several getters here supply,
 * together with UFNames that the caller passes in.
 */
using System;

using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;

using elmevio.ui.appLogic.models;

using elmevio.logic.intf.types;

using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

using elmevio.ufn.intf.types;

using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;

using elmevio.renderschema;

using elmevio.convertschema;

using elmevio.ui.compLib.@base;

using elmevio.ui.lang;

namespace elmevio.ui.appLogic.models
{
	[JavaInterface]
	public interface LogicMethodsIntf
	{			
			/// <summary>
			/// The two overloads create a ProgressivePrintDoc from a Dictionary, one also from
			/// TreeData. tryPrintStep takes such a document and returns one, so a caller feeds each
			/// returned document into the next step and into tryIsPrintFinished, tryExtractPrintDoc
			/// or tryExtractPrintState.
			/// </summary>
			ProgressivePrintDoc tryCreatePrinting(Dictionary dict);
			ProgressivePrintDoc tryCreatePrinting(TreeData data, Dictionary dict);
			ProgressivePrintDoc tryPrintStep(ProgressivePrintDoc doc);
			java.lang.Boolean tryIsPrintFinished(ProgressivePrintDoc doc);
			PrintDoc tryExtractPrintDoc(ProgressivePrintDoc doc);
			PrintProgressState tryExtractPrintState(ProgressivePrintDoc doc);		
		
			BorderModify tryGetBorderStyle();
			
			ExprWithEnvs tryGetExprWithEnvs();
			SortOrderOption tryGetSortOrder();
			FilterExprsOption tryGetFilterExpr();
			GroupByExpr tryGetGroupByExpr();
			FilterAvailableFields tryGetAvailableFilterFields();
			ValueRefExpr tryGetCurrentExprForFilter();
			
			RSClipboard tryGetSelectedContent();
			/// <summary>
			/// Takes a Loc and asks about the current selection; the next member pairs clipboard
			/// data with a special-paste flag.
			/// </summary>
			java.lang.Boolean tryIsInsideSelection(Loc loc);	
			DataRemapperArray tryGetRemapperData(ClipboardDataToPaste data, bool special);
			/// <summary>
			/// This overload checks only the expression text; the overload further down also takes
			/// the current and folio ExtendedEnv.
			/// </summary>
			ExprCorrectOption checkExprCorrect(String expr);
			java.lang.Boolean tryCanChangeGridToIter();
			java.lang.Boolean tryCanChangeIterToGrid();
			java.lang.Boolean tryIsInsideGridOrIter();
			java.lang.Boolean tryIsGridSelected();			
			
			ImageSize tryGetImageSize();			
			java.lang.Boolean tryCanRemoveEntityParam(String paramName);
			
			/// <summary>
			/// The parsers take text, then ExtendedEnv, then UFNames, while the value
			/// pretty-printers take UFNames before ExtendedEnv, so argument order differs between
			/// parsing and printing.
			/// </summary>
			ValueExpr tryParseValueExpr(String text, ExtendedEnv env, UFNames ufn);
			ForExpr tryParseForExpr(String text, ExtendedEnv env, UFNames ufn);
			String tryPrettyPrintValueExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env);
			String tryNicePrettyPrintValueExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env);
			/// <summary>
			/// Unlike the other printers, this one takes two environments, a current one and a
			/// folio one, ahead of UFNames.
			/// </summary>
			String tryPrettyPrintExpr(ExprKind expr, ExtendedEnv env, ExtendedEnv folioEnv, UFNames ufn);

			RSClipboardData tryGetClipboardData();
			ClipContextOption tryGetClipboardDataContext();
			DataRemapperArray tryGetRemapperDataForLoc(Loc loc, RSClipboard clip, bool special);
			ExtendedEnv tryGetCurrentExprEnv(bool isFolio);
			ExtendedEnv tryGetCurrentGridEnv(bool inside);
			ExtendedEnv tryGetCurrentFilterExprEnv();
			String tryPrettyPrintForExpr(ForExpr expr, ExtendedEnv env, UFNames ufn);
			RSClipboard tryGetUFExprContent(UFExpr expr, EntityTail tail);
			SortAvailableFields tryGetAvailableSortFields();			
			DataType tryGetDataType(ValueExpr expr, ExtendedEnv env);
		
			ConvertCell tryConvertReportToConvertCell(Dictionary dict);
			
			String tryPrettyPrintLinkExpr(LinkExpr expr, UFNames ufn, ExtendedEnv env); 
			LinkPath tryParseLinkPath(String text, UFNames ufn, ExtendedEnv env);
			java.lang.Boolean tryCanChangeBaseRefGroupByExpr(GroupByExpr expr);
			GroupByExpr tryGetGroupItemsFromSelection();
			
			java.lang.Boolean tryIsFound(string text, bool dirFwd, bool caseSens, bool searchInData);
			RSMargin tryGetTableGridMargin();
			DataRemapperArray tryGetMappings(RSEntityParams @params);
			LinkedReposedReport tryGetActiveLinkedReport();
			HTMLPage tryConvertReportToHtml(String imgsDir, Dictionary dict);			
			ReportSchema tryImportHtml(HtmlData htmLData);
			ChartDesc tryGetCurrentChartDesc();
			
			/// <summary>
			/// Takes a ValueExpr together with an EntityRef, an EnvRef and a LinkPath, and
			/// interprets it in the given environment.
			/// </summary>
			ValueExpr tryRemapExpr(ValueExpr expr, EntityRef entityRef, 
				EnvRef envRef, LinkPath path, ExtendedEnv env);
			RenderDocDim tryGetPrintDim();
			ExtendedEnv tryGetDropExprEnv(Loc loc);
			ExtendedEnv tryGetExprEnvForBaseRef(String baseRef);
		
			GridAccessibleExprs tryGetGridAccessibleExprs(ExtendedEnv env, ExtendedEnv folioEnv);
			/// <summary>
			/// Returns the ExtendedEnv for the CondSel addressed by the two integer indexes ix and
			/// ixx.
			/// </summary>
			ExtendedEnv tryGetExprEnvForCondSel(int ix, int ixx);			
			ChartDesc tryCreateChartDescFromGrid();
			ExprCorrectOption checkExprCorrect(String expr, ExtendedEnv env, ExtendedEnv folioEnv);
			RSAnchorData tryGetAnchor();
			java.lang.Boolean tryGetIsFontAvailable();
			/// <summary>
			/// Takes an ERSchema in addition to the environment when handling the ValueExpr, and
			/// unlike its neighbours carries no try prefix.
			/// </summary>
			ValueExpr inline(ValueExpr vExpr, ExtendedEnv env, ERSchema schema);
		}
	}
