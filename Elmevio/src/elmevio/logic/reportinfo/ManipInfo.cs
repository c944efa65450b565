/*
 * Answers the editor's questions about a report and its current selection: which style or font
 * applies, what can be grouped, filtered or sorted, what a chart shows, and how expressions parse
 * and print. ManipInfo holds one Manipulator and passes most calls to one of its sub-manipulators
 * (style, selection, group, chart, expression, table and others), returning the result as is or
 * reduced to a boolean. Caret positions are turned into RSSel values by a Selections object, which
 * is shared with the ClipboardCopy helper that serves the clipboard queries. Several checks split
 * on the kind of a selection or chart background and throw through Err.errM when the kind is none
 * of those listed. The chart visibility queries all start from tryGetChartDesc and return false
 * when it finds no chart.
 */
using System;


using ocean.common;

using elmevio.sybelia;
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.logic.common;
using elmevio.logic.intf.types;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;
using DataType = elmevio.odl.intf.types.datatypes.DataType;
using AdvExprKind = elmevio.manip.intf.types.AdvExprKind;
using ExprCorrectOption = elmevio.manip.intf.types.ExprCorrectOption;

namespace elmevio.logic.reportinfo
{

/// <summary>
/// Holds no mutable state of its own, so its queries can run in any order; every answer is computed
/// fresh from the report, selection and schema passed in.
/// </summary>
public class ManipInfo
{
	/// <summary>
	/// Source of the sub-manipulators that do the real work; every forwarding method fetches the
	/// one it needs from here on each call.
	/// </summary>
	private readonly Manipulator manip;
	/// <summary>
	/// Built from the Sybelia instance given to the constructor; it converts CaretPos values into
	/// RSSel selections, both for callers here and inside the clipboard helper.
	/// </summary>
	private readonly Selections selections;
	/// <summary>
	/// Clipboard helper tied to the selection manipulator and to the same Selections instance as
	/// this class.
	/// </summary>
	private readonly ClipboardCopy clip;

	/// <summary>
	/// Selections is created before ClipboardCopy because the clipboard helper receives it;
	/// swapping the two lines would hand it a null reference.
	/// </summary>
	public ManipInfo(Manipulator manip, Sybelia sybelia)
		{
		this.manip = manip;
		selections = new Selections(sybelia);
		clip = new ClipboardCopy(manip.getSelManip(), selections);
		}

	// style
	public virtual ManipStyle getCaretFont(ReportSchema rs, RSCaret caret)
		{
		// Wraps the single caret as a caret selection and passes no font style, so the result
		// reflects only what the report holds at that point.
		ManipStyle s = manip.getStyleManip().getSelectionStyle(rs, RSSel.createCaret(caret), null);
		return s;
		}

	// clipboard
	public virtual RSClipboard getClipboard(ERSchema schema, ELState els)
		{
		// Goes through the ClipboardCopy helper rather than the manipulator, so the copied content
		// is resolved with the shared Selections object.
		RSClipboard rsClip = clip.getClipboard(schema, els);
		return rsClip;
		}

	public virtual ClipContextOption getClipboardDataContext(ERSchema schema, ELState els)
		{
		ClipContextOption context = clip.getClipboardDataContext(schema, els);
		return context;
		}

	// selections (for all but clipboard which is above)
	public virtual RSSel getSel(ReportWithData rd, CaretPos caret)
		{
		// Resolved by the Selections object, not by the manipulator.
		RSSel retVal = selections.getSel(rd, caret);
		return retVal;
		}

	public virtual bool isPointingSameChart(RSSel sel, RSChartElemPlace chartElemPtr)
		{
		return manip.getChartManip().isPointingSameChart(sel, chartElemPtr);
		}

	// get char style on start selection
	public virtual ManipStyle getStyleFromSelBeg(ReportWithData rd, CaretPos caret, ManipFontStyle style)
		{
		// Collapses the caret to its start before resolving it, so a range selection reports the
		// style at its first position; a caret from beg to end becomes (beg, beg).
		caret = CaretPos.create(caret.getBeg(), caret.getBeg());
		RSSel sel = selections.getSel(rd, caret);
		ManipStyle retVal = manip.getStyleManip().getSelectionStyle(rd.getReport(), sel, style);
		return retVal;
		}

	public virtual ManipStyle getSelectionStyle(ReportSchema rs, RSSel sel, ManipFontStyle style)
		{
		ManipStyle retVal = manip.getStyleManip().getSelectionStyle(rs, sel, style);
		return retVal;
		}

	public virtual ManipBorderStyle getBorderStyle(ReportSchema rs, RSSel sel, ManipFontStyle style)
		{
		// Same query as getSelectionStyle, keeping only the border part of the result.
		ManipBorderStyle retVal = manip.getStyleManip().getSelectionStyle(rs, sel, style).getBorder();
		return retVal;
		}

	/// <summary>
	/// Builds the style a newly inserted element gets, layering the element state's own settings on
	/// top of the style found at the caret.
	/// </summary>
	public virtual NewElemStyle getInsertFont(ELState els)
		{
		CaretPos pos = ELStateHelper.getCaretPos(els);

		// The caret is passed through interpretCaretAsOrderedCaret before its beginning is taken,
		// and the style is then read at that single point.
		pos = SybeliaFactory.createCaretUtils().interpretCaretAsOrderedCaret(ELStateHelper.getReportWithData(els), pos);

		RSCaret c = pos.getBeg();
		RSSel rsSel = RSSel.createCaret(c);
		// Calls the virtual getSelectionStyle of this class, so an override in a subclass also
		// changes the insert font.
		ManipStyle mStyle = getSelectionStyle(els.getState().getReport(), rsSel,
			FontStyleHelper.convert(els.getStyle()));
		ELStyle style = StyleUtils.createCurrentElemStyle(mStyle, els.getStyle());
		NewElemStyle elemStyle = StyleUtils.extractNewElemStyle(style);

		// Alignment from the element state replaces the derived one only when tryGetTextAlign
		// finds one; a null leaves the derived alignment in place.
		RSTextAlign align = els.getStyle().tryGetTextAlign();
		if (align != null)
			elemStyle = elemStyle.setTextAlign(align);

		// Direction follows the same rule: it is applied only when the state's style holds one.
		RSDirection dir = els.getStyle().tryGetDirection();
		if (dir != null)
			elemStyle = elemStyle.setDirection(dir);

		// The font from the element state's style is applied last, on top of the alignment and
		// direction already set.
		NewElemStyle st = StyleUtils.extractFontStyle(els.getStyle().getFont(), elemStyle);
		return st;
		}

	// for paste
	public virtual DataRemapperArray getDataRemappers(UserdefERSchema schema, ReportSchema report,
		RSPlace place, RSClipboard clipboard, bool special, UFNames ufn)
		{
		// Paste support: returns the remappers the selection manipulator computes for pasting the
		// clipboard at the given place; the special flag is passed through unchanged.
		DataRemapperArray mapper = manip.getSelManip().getPasteRemappers(schema, report, place, clipboard,
			special, ufn);
		return mapper;
		}

	public virtual SortOrderOption getBaseRefOrderExpr(ReportSchema schema, RSSel sel, UFNames ufn,
		ERSchema er)
		{
		SortOrderOption option = manip.getSelManip().getBaseRefOrderExpr(schema, sel, ufn, er);
		return option;
		}

	public virtual FilterExprOption getBaseRefFilterExpr(ReportSchema schema, RSSel sel, ERSchema er)
		{
		return manip.getSelManip().getBaseRefFilterExpr(schema, sel, er);
		}

	public virtual bool canFilter(ReportSchema rs, RSSel sel)
		{
		bool retVal = manip.getSelManip().canFilter(rs, sel);
		return retVal;
		}

	public virtual BaseRefContentExprs tryGetBaseRefContextExprs(ReportSchema schema, RSSel sel, ERSchema er)
		{
		BaseRefContentExprs expr = manip.getSelManip().tryGetBaseRefContextExprs(schema, sel, er);
		return expr;
		}

	/// <summary>
	/// Returns the raw variable reference; the sort variant below calls the same lookup and wraps
	/// the result instead.
	/// </summary>
	public virtual VarRef tryGetCurrentExprForFilter(ReportSchema schema, RSSel sel, ERSchema er)
		{
		VarRef require = manip.getSelManip().tryGetCurrentExpr(schema, sel, er);
		return require;
		}

	public virtual ValueExprWithText tryGetCurrentExprForSort(ReportSchema schema, RSSel sel, ERSchema er)
		{
		// When the selection has a current expression, its identifier is paired with a constant
		// value expression of integer data type; when it has none the method returns null rather
		// than an empty pair.
		VarRef current = manip.getSelManip().tryGetCurrentExpr(schema, sel, er);
		ValueExprWithText expr;
		TypedValue tv;
		ValueExpr ve;
		if (current != null)
			{
			tv = TypedValue.create("", DataType.createInteger());
			ve = ValueExpr.createConstVal(tv);
			expr = ValueExprWithText.create(current.getIdent(), ve);
			}
		else
			expr = null;
		return expr;
		}

	public virtual RSContentLinksPath getCurrentRptLinks(ELState els, RSSel sel)
		{
		RSContentLinksPath path = manip.getRptLinksManip().getCurrentLinks(els.getState().getReport(), sel);
		return path;
		}

	public virtual DataRemapperArray getMappings(UserdefERSchema ufErSchema, RSSel curSel, ReportSchema report,
		RSEntityParams paramsToMap, UFNames ufn)
		{
		DataRemapperArray mapper = manip.getRptLinksManip().getMappings(ufErSchema, curSel, report,
			paramsToMap, ufn);
		return mapper;
		}

	public virtual ContentLinkWithPtr tryFindContentLink(RSCaret caret, ReportSchema report)
		{
		ContentLinkWithPtr link = manip.getRptLinksManip().tryFindContentLink(caret, report);
		return link;
		}

	public virtual EntityStack getCurrentEntityStack(ReportSchema report, RSSel sel, ERSchema schema)
		{
		EntityStack stack = manip.getSelManip().getCurrentEntityStack(report, sel, schema);
		return stack;
		}

	/// <summary>
	/// The isFolio flag is passed through unchanged to the selection manipulator.
	/// </summary>
	public virtual ExtendedEnv getCurrentExprEnv(ReportSchema report, RSSel sel, ERSchema schema, bool isFolio)
		{
		ExtendedEnv env = manip.getSelManip().getCurrentExprEnv(report, sel, schema, isFolio);
		return env;
		}

	public virtual ExtendedEnv tryGetCurrentGridEnv(ReportSchema report, RSSel sel, ERSchema schema,
		bool inside)
		{
		ExtendedEnv env = manip.getSelManip().tryGetCurrentGridEnv(report, sel, schema, inside);
		return env;
		}

	public virtual ExtendedEnv getDropExprEnv(ReportSchema report, RSPlace place, ERSchema schema)
		{
		ExtendedEnv env = manip.getSelManip().getDropExprEnv(report, place, schema);
		return env;
		}

	public virtual ExtendedEnv tryGetCurrentFilterExprEnv(ReportSchema report, RSSel sel, ERSchema schema)
		{
		ExtendedEnv env = manip.getSelManip().tryGetCurrentFilterExprEnv(report, sel, schema);
		return env;
		}

	public virtual ExprCorrectOption checkExprCorrect(String expr, ReportSchema report, ERSchema schema,
		RSSel sel, UFNames ufn)
		{
		ExprCorrectOption option = manip.getExpressionManip().checkExprCorrect(expr, report, schema, sel,
			ufn);
		return option;
		}

	/// <summary>
	/// Unlike the overload above, this one takes the main and folio environments directly instead
	/// of deriving them from a report and selection.
	/// </summary>
	public virtual ExprCorrectOption checkExprCorrect(String expr, ERSchema schema, UFNames ufn,
		ExtendedEnv env, ExtendedEnv folioEnv)
		{
		ExprCorrectOption option = manip.getExpressionManip().checkExprCorrect(expr, schema, ufn, env,
			folioEnv);
		return option;
		}

	public virtual bool canChangeGridToIter(RSSel sel)
		{
		bool retVal = manip.getGridVsIterManip().canChangeGridToIter(sel);
		return retVal;
		}

	public virtual bool canChangeIterToGrid(RSSel sel)
		{
		bool retVal = manip.getGridVsIterManip().canChangeIterToGrid(sel);
		return retVal;
		}

	public virtual bool isGridOrIterSelected(RSSel sel)
		{
		bool retVal = manip.getSelManip().isGridOrIterSelected(sel);
		return retVal;
		}

	public virtual bool isInsideTable(RSSel sel)
		{
		bool retVal = manip.getTableManip().isInsideTable(sel);
		return retVal;
		}

	public virtual bool isInsideGrid(RSSel sel)
		{
		bool retVal = manip.getTableManip().isInsideGrid(sel);
		return retVal;
		}

	public virtual bool isInsideSomeGrid(RSSel sel)
		{
		bool retVal = manip.getTableManip().isInsideSomeGrid(sel);
		return retVal;
		}

	public virtual bool isIterSelected(RSSel sel)
		{
		// Maps the three-way Selected result to a boolean: iterator gives true, grid or none give
		// false, and any other value throws through Err.errM.
		Selected s = manip.getSelManip().whatIsGridOrIterSelected(sel);
		bool retVal;
		if (s.isIter())
			retVal = true;
		else if (s.isGrid() || s.isNone())
			retVal = false;
		else throw Err.errM(s);
		return retVal;
		}

	public virtual bool isGridSelected(RSSel sel)
		{
		// Mirror of isIterSelected: grid gives true, iterator or none give false, any other value
		// throws.
		Selected s = manip.getSelManip().whatIsGridOrIterSelected(sel);
		bool retVal;
		if (s.isGrid())
			retVal = true;
		else if (s.isIter() || s.isNone())
			retVal = false;
		else throw Err.errM(s);
		return retVal;
		}

	public virtual bool isInsideGridOrIter(RSSel sel)
		{
		// Short-circuit order: the table manipulator's grid check runs first, and the iterator
		// check runs only when the selection is in no grid.
		bool retVal = (manip.getTableManip().isInsideSomeGrid(sel) || manip.getSelManip().isInsideSomeIter(
			sel));
		return retVal;
		}

	public virtual bool isImageSelected(ReportSchema rs, RSSel sel)
		{
		// Derived from the image size lookup, so a selection counts as an image exactly when
		// tryGetImageSize returns a size.
		bool retVal = tryGetImageSize(rs, sel) != null;
		return retVal;
		}

	public virtual ManipImageSize tryGetImageSize(ReportSchema rs, RSSel sel)
		{
		ManipImageSize size = manip.getImageManip().tryGetImageSize(rs, sel);
		return size;
		}

	public virtual bool canRemoveEntityParam(ERSchema schema, ReportSchema report, String paramName)
		{
		bool optOk = manip.getEntityManip().canRemoveEntityParam(schema, report, paramName);
		return optOk;
		}

	public virtual bool canAddExpr(ReportSchema rs, RSCaret caret, AdvExprKind kind)
		{
		bool b = manip.getFolioManip().canAddExpr(rs, caret, kind);
		return b;
		}

	public virtual ValueExprWithText tryGetValueExprWithText(ERSchema schema, ReportSchema rs,
		RSSel sel, UFNames names)
		{
		// Parameter order differs from this method's: the manipulator takes the names before the
		// selection.
		ValueExprWithText ovet = manip.getTextManip().tryGetValueExprWithText(schema, rs, names, sel);
		return ovet;
		}

	public virtual String prettyPrintExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env, ERSchema er)
		{
		String str = manip.getExpressionManip().prettyPrintExpr(expr, ufn, env, er);
		return str;
		}

	public virtual String prettyNicePrintExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env, ERSchema er)
		{
		String str = manip.getExpressionManip().prettyNicePrintExpr(expr, ufn, env, er);
		return str;
		}

	/// <summary>
	/// Overload for an ExprKind that also needs the folio environment alongside the main one.
	/// </summary>
	public virtual String prettyPrintExpr(ExprKind expr, ExtendedEnv env, ExtendedEnv folioEnv, UFNames ufn,
		ERSchema er)
		{
		String str = manip.getExpressionManip().prettyPrintExpr(expr, env, folioEnv, ufn, er);
		return str;
		}

	public virtual String prettyPrintForExpr(ForExpr expr, ExtendedEnv env, UFNames ufn, ERSchema schema)
		{
		String path = manip.getExpressionManip().prettyPrintForExpr(expr, env, ufn, schema);
		return path;
		}

	public virtual ReportSchema prettyPrint(ReportSchema report, ERSchema erSchema, UFNames ufNames)
		{
		ReportSchema rs = manip.getExpressionManip().prettyPrint(report, erSchema, ufNames);
		return rs;
		}

	public virtual ValueExpr tryParseValueExpr(String text, ExtendedEnv env, UFNames ufn, ERSchema er)
		{
		ValueExpr value = manip.getExpressionManip().tryParseValueExpr(text, env, ufn, er);
		return value;
		}

	public virtual ForExpr tryParseForExpr(String text, ExtendedEnv env, UFNames ufn, ERSchema schema)
		{
		ForExpr expr = manip.getExpressionManip().tryParseForExpr(text, env, ufn, schema);
		return expr;
		}

	public virtual String prettyPrintLinkExpr(LinkExpr expr, ExtendedEnv env, UFNames ufn, ERSchema schema)
		{
		String path = manip.getExpressionManip().prettyPrintLinkExpr(expr, env, ufn, schema);
		return path;
		}

	public virtual LinkPath tryParseLinkPath(String text, ExtendedEnv env, UFNames ufn, ERSchema er)
		{
		LinkPath path = manip.getExpressionManip().tryParseLinkPath(text, env, ufn, er);
		return path;
		}

	public virtual ReportSchema convertExpressions(ReportSchema report, ERSchema schema, UFExprs exprs)
		{
		ReportSchema rs = manip.getExpressionManip().convertExpressions(report, schema, exprs);
		return rs;
		}

	public virtual RSClipboard tryGetUFExprContent(UFExpr expr, EntityTail tail, ReportSchema report,
		ERSchema schema, NewElemStyle elemStyle)
		{
		RSClipboard clip = manip.getExpressionManip().tryGetUFExprContent(expr, tail, report, schema,
			elemStyle);
		return clip;
		}

	public virtual ValueExprWithFormat tryGetExprToGroupBy(ReportSchema rs, RSSel sel)
		{
		ValueExprWithFormat vef = manip.getGroupManip().tryGetExpr(rs, sel);
		return vef;
		}

	public virtual GroupCmdEntityItemWithFormat tryGetLinkExprToGroupBy(ReportSchema rs, RSSel sel)
		{
		GroupCmdEntityItemWithFormat eif = manip.getGroupManip().tryGetLinkExpr(rs, sel);
		return eif;
		}

	public virtual ValueExprWithFormat tryGetExprToAddGroupItem(ReportSchema rs, RSSel sel)
		{
		ValueExprWithFormat vef = manip.getGroupManip().tryGetExprToAddGroupItem(rs, sel);
		return vef;
		}

	public virtual GroupCmdEntityItemWithFormat tryGetLinkExprToAddGroupItem(ReportSchema rs, RSSel sel)
		{
		GroupCmdEntityItemWithFormat eif = manip.getGroupManip().tryGetLinkExprToAddGroupItem(rs, sel);
		return eif;
		}

	public virtual bool canGroupByEntity(ReportSchema rs, RSSel sel)
		{
		// Runs the full link expression lookup and keeps only whether it found something; the
		// expression itself is discarded.
		bool softOk = manip.getGroupManip().tryGetLinkExpr(rs, sel) != null;
		return softOk;
		}

	public virtual bool canGroupByExpr(ReportSchema rs, RSSel sel)
		{
		// Same pattern for a plain expression: true when tryGetExpr returns a value.
		bool softOk = manip.getGroupManip().tryGetExpr(rs, sel) != null;
		return softOk;
		}

	public virtual bool canUngroup(ReportSchema rs, RSSel sel)
		{
		// Ungrouping is checked only for caret selections; grid, iterator, normal and table
		// selections answer false without asking the group manipulator.
		RSCaret caret = tryAsCaret(sel);
		bool ok;
		if (caret == null)
			ok = false;
		else ok = manip.getGroupManip().canUngroup(rs, caret);
		return ok;
		}

	public virtual bool canAddGroupItemByExpr(ReportSchema rs, RSSel sel)
		{
		bool softOk = manip.getGroupManip().tryGetExprToAddGroupItem(rs, sel) != null;
		return softOk;
		}

	public virtual bool canAddGroupItemByEntity(ReportSchema rs, RSSel sel)
		{
		bool softOk = manip.getGroupManip().tryGetLinkExprToAddGroupItem(rs, sel) != null;
		return softOk;
		}

	public virtual bool canRemoveGroupItem(ReportSchema rs, RSSel sel)
		{
		// Same caret-only rule as canUngroup.
		RSCaret caret = tryAsCaret(sel);
		bool ok;
		if (caret == null)
			ok = false;
		else ok = manip.getGroupManip().canRemoveGroupItem(rs, caret);
		return ok;
		}

	/// <summary>
	/// Returns the caret for a caret selection and null for grid, iterator, normal and table
	/// selections; any other selection kind throws through Err.errM, so a new RSSel kind must be
	/// added here or both group checks will throw.
	/// </summary>
	private RSCaret tryAsCaret(RSSel sel)
		{
		RSCaret caret;
		if (sel.isCaret())
			caret = sel.asCaret();
		else if (sel.isGrid() || sel.isIter() || sel.isNormal() || sel.isTable())
			caret = null;
		else throw Err.errM(sel);
		return caret;
		}

	public virtual bool canShowGroupByDialog(ReportSchema rs, RSSel sel)
		{
		// True when the selection has a base reference group-by expression, the same lookup
		// tryGetBaseRefGroupByExpr exposes.
		bool softOk = manip.getGroupManip().tryGetBaseRefGroupByExpr(rs, sel) != null;
		return softOk;
		}

	public virtual RSGrid tryGetRSGrid(ReportSchema rs, RSSel sel)
		{
		RSGrid grid = manip.getSelManip().tryGetRSGrid(rs, sel);
		return grid;
		}

	public virtual ExprOption getExprInfo(ERSchema schema, ReportSchema report, RSSel sel)
		{
		ExprOption info = manip.getTextManip().getExprInfo(schema, report, sel);
		return info;
		}

	public virtual SortAvailableFields getAvailableSortFields(ReportSchema report, RSSel sel, ERSchema er)
		{
		SortAvailableFields data = manip.getSelManip().getAvailableSortFields(report, sel, er);
		return data;
		}

	public virtual bool isDefaultSortExpr(Expr expr)
		{
		bool retVal = manip.getExpressionManip().isDefaultSortExpr(expr);
		return retVal;
		}

	public virtual bool isFilterExr(Expr expr)
		{
		bool retVal = manip.getExpressionManip().isFilterExpr(expr);
		return retVal;
		}

	public virtual GroupByExpr tryGetBaseRefGroupByExpr(ReportSchema report, RSSel sel)
		{
		GroupByExpr expr = manip.getGroupManip().tryGetBaseRefGroupByExpr(report, sel);
		return expr;
		}

	public virtual bool canChangeBaseRefGroupByExpr(ReportSchema rs, RSSel rsSel, GroupByExpr expr)
		{
		bool softOk = manip.getGroupManip().canChangeBaseRefGroupByExpr(rs, rsSel, expr);
		return softOk;
		}

	public virtual GroupByExpr tryGetGroupItems(ReportSchema rs, ERSchema erschema, RSSel sel)
		{
		GroupByExpr expr = manip.getGroupManip().tryGetGroupItemsFromSelection(rs, erschema, sel);
		return expr;
		}

	public virtual bool canAddMultipleGroupItems(ReportSchema rs, ERSchema erschema, RSSel sel)
		{
		// True when the group manipulator finds group items in the selection, computed by the same
		// call as tryGetGroupItems.
		bool softOk = manip.getGroupManip().tryGetGroupItemsFromSelection(rs, erschema, sel) != null;
		return softOk;
		}

	public virtual RSMargin getTableGridMargin(ReportSchema rs, RSSel sel)
		{
		RSMargin margin = manip.getTableManip().getTableGridMargin(rs, sel);
		return margin;
		}

	public virtual bool isInsideChart(RSSel sel, ReportSchema report)
		{
		bool b = manip.getChartManip().isInsideChart(sel, report);
		return b;
		}

	public virtual ChartDesc tryGetChartDesc(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn)
		{
		// Argument order differs from this method's: the chart manipulator takes the selection
		// before the report.
		ChartDesc desc = manip.getChartManip().tryChartDesc(sel, report, schema, ufn);
		return desc;
		}

	public virtual ChartDesc createChartDescFromGrid(ReportSchema report, RSSel sel, ERSchema schema,
		UFNames ufn)
		{
		ChartDesc desc = manip.getChartManip().createChartDescFromGrid(sel, report, schema, ufn);
		return desc;
		}

	public virtual bool canChangeIntoChart(RSSel sel, ReportSchema report)
		{
		bool b = manip.getChartManip().canChangeIntoChart(sel, report);
		return b;
		}

	public virtual DataPtr tryGetDataPtr(ReportSchema report, RSSel sel, RSChartElemPtr ptr)
		{
		DataPtr dataPtr = manip.getDataManip().tryGetDataPtr(report, sel, ptr);
		return dataPtr;
		}

	public virtual ValueExpr remapExpr(ERSchema schema, QueryEnv env, ValueExpr expr,
		EntityRef entityRef, EnvRef envRef, LinkPath path)
		{
		ValueExpr ve = manip.getExpressionManip().remapExpr(schema, env, expr, entityRef, envRef, path);

		return ve;
		}

	public virtual ExtendedEnv getExprEnvForBaseRef(ReportSchema report, RSSel sel, ERSchema schema,
		UFNames ufn, String baseRef)
		{
		ExtendedEnv eEnv = manip.getChartManip().getExprEnvForBaseRef(report, sel, schema, ufn, baseRef);
		return eEnv;
		}

	public virtual Selected getIterSelection(RSSel sel)
		{
		// Returns the raw Selected value, so callers can tell none, grid and iterator apart
		// instead of getting one boolean.
		Selected s = manip.getSelManip().whatIsGridOrIterSelected(sel);
		return s;
		}

	public virtual bool canEditAnchor(RSSel sel, ReportSchema report)
		{
		// True only when tryGetAnchor finds an anchor at a caret.
		bool b = tryGetAnchor(sel, report) != null;
		return b;
		}

	public virtual RSAnchorData tryGetAnchor(RSSel sel, ReportSchema report)
		{
		RSAnchorData info;
		// Only a caret can carry an anchor; normal, grid, table and iterator selections give null,
		// and an unlisted kind throws through Err.errM.
		if (sel.isCaret())
			{
			RSCaret c = sel.asCaret();
			info = manip.getTextManip().tryGetCurrentAnchor(report, c);
			}
		else if (sel.isNormal())
			info = null;
		else if (sel.isGrid())
			info = null;
		else if (sel.isTable())
			info = null;
		else if (sel.isIter())
			info = null;
		else throw Err.errM(sel);
		return info;
		}

	public virtual bool isFontAvailable(ELState els, RSSel sel)
		{
		// The report and the chart selection come from the element state, while the text selection
		// comes from the parameter.
		ReportSchema rs = els.getState().getReport();

		bool optOk = manip.getChartManip().isFontAvailable(sel, ELStateHelper.getChartSelection(els), rs);
		return optOk;
		}

	public virtual bool isInside3DChart(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn)
		{
		// A selection with no chart description counts as not 3D.
		ChartDesc desc = tryGetChartDesc(report, sel, schema, ufn);
		bool retVal;
		if (desc != null)
			retVal = desc.getIs3D();
		else retVal = false;
		return retVal;
		}

	public virtual bool isChartTitleVisible(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn)
		{
		// Title visibility is read from the chart description; with no chart the answer is false.
		ChartDesc desc = tryGetChartDesc(report, sel, schema, ufn);
		bool retVal;
		if (desc != null)
			retVal = desc.getTitle().getVisible();
		else retVal = false;
		return retVal;
		}

	public virtual bool isChartLegendVisible(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn)
		{
		ChartDesc desc = tryGetChartDesc(report, sel, schema, ufn);
		bool retVal;
		if (desc != null)
			retVal = desc.getLegend().getVisible();
		else retVal = false;
		return retVal;
		}

	public virtual bool isChartBackgroundVisible(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn)
		{
		ChartDesc desc = tryGetChartDesc(report, sel, schema, ufn);
		bool retVal;
		if (desc != null)
			{
			// A color background counts as visible unless it equals the transparent color;
			// gradient and image backgrounds always count as visible, and any other background
			// kind throws.
			RSChartBackground bg = desc.getBackground().getBackground();
			if (bg.isColor())
				retVal = !bg.asColor().eq(Color.createTransparent());
			else if (bg.isGradient())
				retVal = true;
			else if (bg.isImage())
				retVal = true;
			else throw Err.errM(bg);
			}
		else retVal = false;
		return retVal;
		}

	public virtual bool isChartAxeXVisible(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn)
		{
		ChartDesc desc = tryGetChartDesc(report, sel, schema, ufn);
		bool retVal;
		if (desc != null)
			retVal = desc.getAxes().getX().getVisible();
		else retVal = false;
		return retVal;
		}

	public virtual bool isChartAxeYVisible(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn)
		{
		ChartDesc desc = tryGetChartDesc(report, sel, schema, ufn);
		bool retVal;
		if (desc != null)
			retVal = desc.getAxes().getY().getVisible();
		else retVal = false;
		return retVal;
		}

	public virtual bool isChartAxeXLabelsVisible(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn)
		{
		ChartDesc desc = tryGetChartDesc(report, sel, schema, ufn);
		bool retVal;
		if (desc != null)
			retVal = desc.getAxes().getX().getVisible();
		else retVal = false;
		return retVal;
		}

	public virtual bool isChartAxeYLabelsVisible(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn)
		{
		ChartDesc desc = tryGetChartDesc(report, sel, schema, ufn);
		bool retVal;
		if (desc != null)
			retVal = desc.getAxes().getY().getVisible();
		else retVal = false;
		return retVal;
		}

	public virtual bool isChartDataAreaVisible(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn)
		{
		bool result;
		// Same visibility rule as the chart background, applied to the data area's background: a
		// transparent color gives false.
		ChartDesc desc = tryGetChartDesc(report, sel, schema, ufn);
		if (desc != null)
			{
			RSChartBackground bg = desc.getDataArea().getBackground().getBackground();
			if (bg.isColor())
				result = !bg.asColor().eq(Color.createTransparent());
			else if (bg.isGradient())
				result = true;
			else if (bg.isImage())
				result = true;
			else throw Err.errM(bg);
			}
		else result = false;
		return result;
		}

	public virtual bool isChartHGridVisible(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn)
		{
		// Horizontal grid visibility comes straight from the data area's flag.
		ChartDesc desc = tryGetChartDesc(report, sel, schema, ufn);
		bool retVal;
		if (desc != null)
			retVal = desc.getDataArea().getHGridVisible();
		else retVal = false;
		return retVal;
		}

	public virtual bool isChartHGridWallVisible(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn)
		{
		ChartDesc desc = tryGetChartDesc(report, sel, schema, ufn);
		bool retVal;
		if (desc != null)
			{
			// Walls are considered only for 3D charts; a 2D chart answers false whatever its wall
			// color, and a 3D chart answers true when the horizontal wall's fill color differs
			// from transparent.
			if (!desc.getIs3D())
				retVal = false;
			else retVal = !desc.getHGridWall().getFillColor().getColor().eq(Color.createTransparent());
			}
		else retVal = false;
		return retVal;
		}

	public virtual bool isChartVGridWallVisible(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn)
		{
		ChartDesc desc = tryGetChartDesc(report, sel, schema, ufn);
		bool retVal;
		if (desc != null)
			{
			// Same rule for the vertical wall: false unless the chart is 3D and its fill color
			// differs from transparent.
			if (!desc.getIs3D())
				retVal = false;
			else retVal = !desc.getVGridWall().getFillColor().getColor().eq(Color.createTransparent());
			}
		else retVal = false;
		return retVal;
		}

	public virtual ValueExpr inline(ValueExpr vExpr, ExtendedEnv env, ERSchema schema)
		{
		// The expression, environment and schema are passed through unchanged; the result comes
		// from the expression manipulator's inline.
		ValueExpr expr = manip.getExpressionManip().inline(vExpr, env, schema);
		return expr;
		}
}

} // namespace elmevio.logic.reportinfo
