/*
 * Declares the selection-level editing contract for a report: clipboard copy, cut and paste, grid
 * column moves, sort and filter changes, and queries that derive expressions, entity stacks and
 * expression environments from an RSSel. Members that edit return ManipResult and take the
 * line-break pointers (RSLinePtrs) and dual carets (RSDualCaretArray) along with the ReportSchema.
 * Members that only read return a value and take neither. Paste and cutAndPaste take a
 * SelectedRemapperArray, a different type from the DataRemapperArray that getPasteRemappers
 * returns.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.intf.types;
using elmevio.ufn.intf.types;

namespace elmevio.manip.intf
{
	public interface SelManip
	{
		/// <summary>
		/// Returns an RSClipboard built from the selection, the same type that getPasteRemappers
		/// and paste take.
		/// </summary>
		RSClipboard copy(ERSchema schema,ReportSchema report,RSSel sel);
		ClipboardDataContext tryGetSelClipContext(ERSchema schema,ReportSchema report,RSSel sel);
		/// <summary>
		/// Unlike the other members, the schema here is typed UserdefERSchema. The target is an
		/// RSPlace rather than a selection, and the bool special is passed straight through the
		/// signature.
		/// </summary>
		DataRemapperArray getPasteRemappers(UserdefERSchema schema,ReportSchema report,RSPlace place,RSClipboard clipboard,bool special,UFNames ufn);
		ManipResult paste(ERSchema schema,ReportSchema report,RSPlace place,RSClipboard clipboard,SelectedRemapperArray remapper,NewElemStyle style,RSLinePtrs breaks,RSDualCaretArray caretsa);


		/// <summary>
		/// Takes the report before the schema, the reverse of copy and paste. The two bools,
		/// permanent and beforePaste, are the only inputs that vary the cut.
		/// </summary>
		ManipResult cut(ReportSchema report,ERSchema schema,RSSel sel,bool permanent,bool beforePaste,RSLinePtrs breaks,RSDualCaretArray carets);
		ManipResult cutAndPaste(ERSchema schema,ReportSchema report,RSPlace place,RSSel sel,SelectedRemapperArray remapper,NewElemStyle style,RSLinePtrs breaks,RSDualCaretArray carets);

		/// <summary>
		/// Works on a grid pointer and two column indexes rather than on a selection.
		/// </summary>
		ManipResult moveGridCol(ReportSchema rs,RSContentElemPtr gridPtr,int fromCol,int toCol,RSLinePtrs breaks,RSDualCaretArray carets);

		ManipResult changeBaseRefSortOrder(ReportSchema report,RSSel sel,SortOrder order,RSLinePtrs breaks,RSDualCaretArray carets,ERSchema schema,UFNames ufn);
		ManipResult changeBaseRefFilterExpr(ReportSchema report,RSSel sel,ValueExpr filter,RSLinePtrs breaks,RSDualCaretArray carets);
		
		/// <summary>
		/// Reads the sort order that changeBaseRefSortOrder writes, wrapped in an option type.
		/// </summary>
		SortOrderOption getBaseRefOrderExpr(ReportSchema schema,RSSel sel,UFNames ufn,ERSchema er);
		FilterExprOption getBaseRefFilterExpr(ReportSchema schema,RSSel sel,ERSchema er);

		BaseRefContentExprs tryGetBaseRefContextExprs(ReportSchema schema,RSSel sel,ERSchema er);
		VarRef tryGetCurrentExpr(ReportSchema schema,RSSel sel,ERSchema er);

		EntityStack getCurrentEntityStack(ReportSchema report,RSSel sel,ERSchema schema);
		ExtendedEnv getCurrentExprEnv(ReportSchema report,RSSel sel,ERSchema schema,bool isFolio);
		ExtendedEnv tryGetCurrentGridEnv(ReportSchema report,RSSel sel,ERSchema schema,bool inside);
		ExtendedEnv tryGetCurrentFilterExprEnv(ReportSchema report,RSSel sel,ERSchema schema);
		
		bool isGridOrIterSelected(RSSel sel);
		Selected whatIsGridOrIterSelected(RSSel sel);

		bool isInsideSomeIter(RSSel sel);
		
		ManipResult expandInner(ReportSchema report,RSSel sel,ERSchema schema,RSLinePtrs breaks,RSDualCaretArray carets);
		ManipResult expandOuter(ReportSchema report,RSSel sel,ERSchema schema,RSLinePtrs breaks,RSDualCaretArray carets);

		/// <summary>
		/// Resolves a pointer, such as the one getContentPtr returns for a selection, against the
		/// given report.
		/// </summary>
		RSContent getContent(ReportSchema report,RSReportContPtr ptr);
		RSReportContPtr getContentPtr(RSSel sel);
		RSGrid tryGetRSGrid(ReportSchema rs,RSSel sel);
		ExtendedEnv getDropExprEnv(ReportSchema report,RSPlace place,ERSchema schema);
        SortAvailableFields getAvailableSortFields(ReportSchema report, RSSel sel, ERSchema er);

		/// <summary>
		/// Returns only a bool and takes no breaks or carets, so it does not edit the report.
		/// </summary>
		bool canFilter(ReportSchema rs,RSSel sel);
        
	}
}
