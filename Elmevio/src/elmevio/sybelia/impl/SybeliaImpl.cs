/*
 * Implements the Sybelia interface as a facade over the layout, page-break, drawing,
 * caret-location, clipboard, printing, search and converter helpers. A typical method checks the
 * report or caret it is given (using the VALIDATE flag), delegates to one static helper, and
 * returns that helper's result unchanged. The text metrics built in the constructor and the
 * injected document cache are shared by those helpers across calls. Hit-testing and drawing
 * methods first wrap the report-with-data and its laid-out document in a fresh page object through
 * mkLayt. getContentModifiers is the one method with its own logic: it walks from the selection's
 * container up to the root, collecting evaluated modifier data at each level.
 */
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.renderschema;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

using FontMS=elmevio.sybelia.fontms.FontMS;
using LPageContent=elmevio.sybelia.ldom.intf.LDOM.LPageContent;
using LPageObj=elmevio.sybelia.ldom.intf.LDOM.LPageObj;
using Report=elmevio.sybelia.rdom.@base.Report;
using ContentNode=elmevio.sybelia.rdom.intf.RDOM.ContentNode;

using SybeliaDocPage=elmevio.reportschema.SybeliaDocPage;
using SybeliaDocWithBreaks=elmevio.sybelia.intf.types.SybeliaDocWithBreaks;
using SybeliaDocWithFirstDirty=elmevio.sybelia.intf.types.SybeliaDocWithFirstDirty;
using SybeliaProgressivePrintDoc=elmevio.sybelia.intf.types.SybeliaProgressivePrintDoc;
using HtmlData=elmevio.convertschema.HtmlData;
using LkMove=elmevio.sybelia.intf.types.MoveCmd;
using PageBreaks=elmevio.sybelia.intf.types.PageBreaks;
using PrintProgressState=elmevio.sybelia.intf.types.PrintProgressState;
using PrintDoc=elmevio.renderschema.PrintDoc;
using ReportElemPtr=elmevio.reportschema.selAndPtrs.ReportElemPtr;
using ReportSchema=elmevio.reportschema.document.ReportSchema;
using ReportWithData=elmevio.sybelia.intf.types.ReportWithData;
using RSCaret=elmevio.reportschema.selAndPtrs.RSCaret;
using RSClipboard=elmevio.reportschema.clipboard.RSClipboard;
using RSSel=elmevio.reportschema.selAndPtrs.RSSel;

using SybeliaPrintImpl=elmevio.sybelia.print.ProgressivePrint;
using LkLayouter=elmevio.sybelia.layout.Layouter;
using LkMeasures=elmevio.sybelia.common.TextMetrics;
using LPageObjImpl=elmevio.sybelia.ldom.impl.LPageObjImpl;
using LPageContentImpl=elmevio.sybelia.ldom.impl.LPageContentImpl;
using PageBreaker=elmevio.sybelia.pbreaks.PBreaksSybelia;
using VALID=elmevio.sybelia.valid.RSValidator;
using CaretValidator=elmevio.sybelia.valid.CaretValidator;
using Location=elmevio.sybelia.caret.locator.CaretCoordLocator;
using LocationCMaker=elmevio.sybelia.caret.locator.CaretPtrLocator;
using CaretWalk=elmevio.sybelia.caret.walk.WordWalk;
using ParagraphWalk=elmevio.sybelia.caret.walk.ParWalk;
using LineSelector=elmevio.sybelia.caret.walk.LineSelector;


namespace elmevio.sybelia.impl {
public class SybeliaImpl : Sybelia {
	/// <summary>
	/// Flag passed to the validators when they check carets, reports and pointers that come in;
	/// results produced here are re-checked with false instead.
	/// </summary>
	const bool VALIDATE=true;

	/// <summary>
	/// Text metrics created once from the font measurer and handed to nearly every layout, drawing,
	/// locating and conversion helper, so all of them measure text the same way.
	/// </summary>
	readonly LkMeasures tm;
	/// <summary>
	/// Document cache supplied by the caller; it is passed only to the page-breaker calls (layout
	/// and caret movement), never created or cleared here.
	/// </summary>
	readonly SybeliaDocCache  cache;
	/// <summary>
	/// Caret utilities that handle selection interpretation, select-all, grid-column selection and
	/// caret repair.
	/// </summary>
	readonly CaretUtils cu;

	/** Creates a new instance of Sybelia */
	public SybeliaImpl(FontMS fm, SybeliaDocCache cache) {
		tm=new LkMeasures(fm);
		this.cache=cache;
		cu=new CaretUtilsImpl();
	}




	/// <summary>
	/// Validates the report before laying it out, so an invalid report fails here rather than
	/// inside the layouter.
	/// </summary>
	public virtual PrintLayout layout(ReportWithData rd) {
		VALID.ensureValid(rd.getReport(), VALIDATE);
		PrintLayout layt=LkLayouter.layoutReport(tm, rd);
		return layt;
	}




	/// <summary>
	/// Lays out the page that holds the caret, reusing and extending the given page breaks; the
	/// returned document carries the updated breaks.
	/// </summary>
	public virtual SybeliaDocWithBreaks layoutPageWithCaret(ReportWithData rd, PageBreaks pbreaks, RSCaret caret) {
		VALID.ensureValid(rd.getReport(), VALIDATE);
		SybeliaDocWithBreaks sybelia=PageBreaker.layoutPageWithCaret(tm, cache, rd, pbreaks, caret);
		return sybelia;
	}

	/// <summary>
	/// Same validation as the other layout calls; firstDirty, the caret and editHeaderFooter go to
	/// the page breaker unchanged, which decides which page to lay out from them.
	/// </summary>
	public virtual SybeliaDocWithFirstDirty layoutFirstDirtyPage(ReportWithData rd, int firstDirty, PageBreaks pbreaks, RSCaret caret, bool editHeaderFooter) {
		VALID.ensureValid(rd.getReport(), VALIDATE);
		SybeliaDocWithFirstDirty sybelia=PageBreaker.layoutFirstDirtyPage(tm, firstDirty, cache, rd, pbreaks, caret, editHeaderFooter);
		return sybelia;
	}




	/// <summary>
	/// Lays out an explicitly chosen page rather than the caret's page; editHeaderFooter is passed
	/// through to the page breaker.
	/// </summary>
	public virtual SybeliaDocWithBreaks layoutPage(ReportWithData rd, PageBreaks pbreaks, SybeliaDocPage pageNr, RSCaret caret, bool editHeaderFooter) {
		VALID.ensureValid(rd.getReport(), VALIDATE);
		SybeliaDocWithBreaks sybelia=PageBreaker.layoutPage(tm, cache, rd, pbreaks, pageNr, caret, editHeaderFooter);
		return sybelia;
	}



	/// <summary>
	/// Gives callers a starting set of page breaks to pass into the first layout call.
	/// </summary>
	public virtual PageBreaks mkEmptyPageBreaks() {
		PageBreaks pbreaks=PageBreaker.mkEmptyPageBreaks();
		return pbreaks;
	}

	/// <summary>
	/// Converts a plain page number into a page value with the help of the known page breaks.
	/// </summary>
	public virtual SybeliaDocPage tryGetPageNumberAsPage(int page, PageBreaks pbreaks) {
		SybeliaDocPage pg=PageBreaker.tryGetPageNumberAsPage(page, pbreaks);
		return pg;
	}



	/// <summary>
	/// Converts page width and height into logical pixels; orientation and margin are passed on
	/// unconverted to build the render dimensions.
	/// </summary>
	public virtual RenderDocDim getRenderDocDim(ReportSchema rs) {
		long w=toLogPx(rs.getPageSize().getWidth());
		long h=toLogPx(rs.getPageSize().getHeight());
		RenderDocDim rdd=elmevio.sybelia.draw.RenderDocHelper.createRenderDocDim(w, h, rs.getPageSize().getOrient(), rs.getMargin());
		return rdd;
	}

	/// <summary>
	/// Length-to-logical-pixel conversion used only by getRenderDocDim.
	/// </summary>
	long toLogPx(Length length) {
		long v=LengthHelper.calcLogPx(length);
		return v;
	}


	/// <summary>
	/// Checks the caret against the report first, then draws one page from a layout object built
	/// from rd and sybelia on the spot.
	/// </summary>
	public virtual RenderDocPage drawPage(ReportWithData rd, SybeliaDoc sybelia, CaretPos caret, VisibleSelections vSel, DragVis drag, bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool editHeaderFooter, int pageNr, RSChartElemPtr chartElemPtr) {
		CaretValidator.ensureValid(rd, caret, VALIDATE);

		RenderDocPage doc=elmevio.sybelia.draw.Drawing.drawPage(mkLayt(rd, sybelia), caret, vSel, drag, tm, showSpecialSigns, showTableLines, showAllVariables, editHeaderFooter, pageNr, chartElemPtr);
		return doc;
	}

	/// <summary>
	/// Same as drawPage, but draws the whole document and also receives the total page count.
	/// </summary>
	public virtual RenderDoc drawDoc(ReportWithData rd, SybeliaDoc sybelia, CaretPos caret, VisibleSelections vSel, DragVis drag, bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool editHeaderFooter, int pageNr, int pagesCount, RSChartElemPtr chartElemPtr) {
		CaretValidator.ensureValid(rd, caret, VALIDATE);

		RenderDoc doc=elmevio.sybelia.draw.Drawing.drawDoc(mkLayt(rd, sybelia), caret, vSel, drag, tm, showSpecialSigns, showTableLines, showAllVariables, editHeaderFooter, pageNr, pagesCount, chartElemPtr);
		return doc;
	}

	/// <summary>
	/// Computes the selection area from the current layout and caret, then tests whether point (x,
	/// y) falls inside it.
	/// </summary>
	public virtual bool isInsideSelection(ReportWithData rd, SybeliaDoc sybelia, CaretPos caret, long x, long y) {
		CaretValidator.ensureValid(rd, caret, VALIDATE);

		bool inside=AreaUtils.isInsideArea(elmevio.sybelia.draw.Drawing.getSelectionArea(mkLayt(rd, sybelia), caret, tm), x, y);
		return inside;
	}




	/// <summary>
	/// The incoming caret is checked with VALIDATE; the moved caret is checked again with false
	/// before it is returned, so both ends of the move are checked against the same report data.
	/// </summary>
	public virtual RSCaret moveCaret(ReportWithData rd, PageBreaks pbreaks, RSCaret caret, LkMove move) {
		CaretValidator.ensureValid(rd, caret, VALIDATE);

		RSCaret newCaret=PageBreaker.moveCaret(rd, pbreaks, tm, cache, caret, move);

		CaretValidator.ensureValid(rd, newCaret, false);
		return newCaret;
	}

	/// <summary>
	/// Builds page content for a layout page, picked by the kind of the given report container
	/// pointer.
	/// </summary>
	LPageContent   mkPageCont(LPageObj page, RSReportContPtr reportContPtr) {
		LPageContent content=new LPageContentImpl(page, reportContPtr.getKind());
		return content;
	}

	/// <summary>
	/// Creates a new layout object on every call; nothing is cached, so each public method works on
	/// exactly the rd and sybelia it was handed.
	/// </summary>
	LPageObj        mkLayt(ReportWithData rd, SybeliaDoc sybelia) {
		LPageObj layt=new LPageObjImpl(rd, sybelia);
		return layt;
	}

	/// <summary>
	/// Takes a full caret position, which may be a selection, and returns the single caret reached
	/// by the move; the result is re-checked as in moveCaret.
	/// </summary>
	public virtual RSCaret moveCaretForSelection(ReportWithData rd, PageBreaks pbreaks, CaretPos caret, LkMove move) {
		CaretValidator.ensureValid(rd, caret, VALIDATE);

		RSCaret newCaret=PageBreaker.moveCaretForSelection(rd, pbreaks, tm, cache, caret, move);

		CaretValidator.ensureValid(rd, newCaret, false);
		return newCaret;
	}




	/// <summary>
	/// Hit-tests the point against the layout; possAftElem and editHeaderFooter are passed to the
	/// locator, and the result is returned unchecked.
	/// </summary>
	public virtual RSCaret tryLocateCaret(ReportWithData rd, SybeliaDoc sybelia, long x, long y, bool possAftElem, bool editHeaderFooter) {
		RSCaret ptr=LocationCMaker.tryFindCaret(mkLayt(rd, sybelia), x, y, possAftElem, editHeaderFooter, tm);
		return ptr;
	}


	/// <summary>
	/// Like tryLocateCaret, but returns a caret position instead of a single caret and takes no
	/// possAftElem flag.
	/// </summary>
	public virtual CaretPos tryLocateCaretPos(ReportWithData rd, SybeliaDoc sybelia, long x, long y, bool editHeaderFooter) {
		CaretPos ptr2=LocationCMaker.tryFindCaretPos(mkLayt(rd, sybelia), x, y, editHeaderFooter, tm);
		return ptr2;
	}


	/// <summary>
	/// Asks the locator for the horizontal position of the caret in the layout; the shift flag is
	/// passed through.
	/// </summary>
	public virtual long getCaretX(ReportWithData rd, SybeliaDoc sybelia, RSCaret caret, bool shift) {
		long caretX=Location.findCaretX(mkLayt(rd, sybelia), caret, shift, tm);
		return caretX;
	}



	/// <summary>
	/// Works on the laid-out document alone; no report data or text metrics are needed to classify
	/// the clicked region.
	/// </summary>
	public virtual ClickedAreaKind figureClickedArea(SybeliaDoc sybeliaDoc, long x, long y) {
		ClickedAreaKind kind=elmevio.sybelia.caret.locator.ContentRegionLocator.figureClickedArea(sybeliaDoc, x, y);
		return kind;
	}

	/// <summary>
	/// Rewrites a caret lying after a paragraph element into the paragraph-end form, using the
	/// layout to resolve it.
	/// </summary>
	public virtual RSCaret convertAfterParElemToParEnd(ReportWithData rd, SybeliaDoc sybelia, RSCaret caret) {
		RSCaret newCaret=LocationCMaker.convertAfterParElemToParEnd(mkLayt(rd, sybelia), caret);
		return newCaret;
	}



	/// <summary>
	/// Validation runs only when a border was found; a null result passes straight to the caller.
	/// </summary>
	public virtual ColumnPtr tryFindColumnBorder(ReportWithData rd, SybeliaDoc sybelia, long x, long y, bool editHeaderFooter) {
		ColumnPtr ptr=elmevio.sybelia.caret.column.ColumnLocator.tryFindColumnBorder(mkLayt(rd, sybelia), x, y, editHeaderFooter);
		if(ptr!=null) {
			CaretValidator.ensureValidColumnPtr(rd, ptr, false);
		}
		return ptr;
	}

	/// <summary>
	/// The column pointer is checked before new widths are computed from the mouse x position.
	/// </summary>
	public virtual TableHDims tryCalcColumnNewWidths(ReportWithData rd, SybeliaDoc sybelia, ColumnPtr ptr, long mouseX) {
		CaretValidator.ensureValidColumnPtr(rd, ptr, VALIDATE);
		TableHDims newWidth=elmevio.sybelia.caret.column.ColumnWidthUtils.tryCalcColumnNewWidths(mkLayt(rd, sybelia), ptr, mouseX);
		return newWidth;
	}

	/// <summary>
	/// Checked like tryCalcColumnNewWidths; returns only the candidate x of the dragged border.
	/// </summary>
	public virtual ColumnXOpt getColumnNewX(ReportWithData rd, SybeliaDoc sybelia, ColumnPtr ptr, long mouseX) {
		CaretValidator.ensureValidColumnPtr(rd, ptr, VALIDATE);
		ColumnXOpt opt=elmevio.sybelia.caret.column.ColumnWidthUtils.calcColumnNewX(mkLayt(rd, sybelia), ptr, mouseX);
		return opt;
	}



	/// <summary>
	/// A found place is validated against the report; null means no place at (x, y) and is returned
	/// as is.
	/// </summary>
	public virtual RSPlace tryFindPlace(ReportWithData rd, SybeliaDoc sybelia, long x, long y, bool editHeaderFooter) {
		RSPlace ptr=elmevio.sybelia.caret.place.PlaceLocator.tryFindPlace(mkLayt(rd, sybelia), x, y, editHeaderFooter, tm);
		if (ptr != null) {
			CaretValidator.ensureValidPlace(rd, ptr, false);
		}
		return ptr;
	}

	/// <summary>
	/// The grid pointer is validated, then split into its content pointer and position for the
	/// locator.
	/// </summary>
	public virtual int findGridColTarget(ReportWithData rd, SybeliaDoc sybelia, RSContentElemPtr gridPtr, long x, long y) {
		CaretValidator.ensureValidGridPtr(rd, gridPtr, VALIDATE);
		int index=elmevio.sybelia.caret.place.GridColTargetLocator.findGridColTarget(mkLayt(rd, sybelia), gridPtr.getContent(), gridPtr.getPos(), x, y);
		return index;
	}

	/// <summary>
	/// Same null-then-validate pattern as tryFindPlace, for grid column places.
	/// </summary>
	public virtual RSGridPlace tryFindGridColPlace(ReportWithData rd, SybeliaDoc sybelia, long x, long y, bool editHeaderFooter) {
		RSGridPlace ptr=elmevio.sybelia.caret.place.PlaceLocator.tryFindGridColPlace(mkLayt(rd, sybelia), x, y, editHeaderFooter);
		if (ptr != null) {
			CaretValidator.ensureValidGridCol(rd, ptr, false);
		}

		return ptr;
	}

	/// <summary>
	/// The caret position selecting the whole grid column comes from the caret utilities and is
	/// validated before it is returned.
	/// </summary>
	public virtual CaretPos getSelectGridColCaretPos(ReportWithData rd, SybeliaDoc sybelia, RSContentElemPtr gridPtr, int col) {
		CaretPos caretPos=cu.getSelectGridColCaretPos(rd, sybelia, gridPtr, col);

		CaretValidator.ensureValid(rd, caretPos, false);
		return caretPos;
	}

	/// <summary>
	/// Clipboard content is converted with the current data mode and text metrics; the HTML variant
	/// below differs only in output format.
	/// </summary>
	public virtual string convertRSClipboardToTxt(ReportSchema report, RSSel sel, RSClipboard rsClip, DataMode data) {
		string txt=elmevio.sybelia.clipboard.ClipboardConverter.convertSelContentToTxt(report, sel, rsClip, data, tm);
		return txt;
	}

	public virtual string convertRSClipboardToHtml(ReportSchema report, RSSel sel, RSClipboard rsClip, DataMode data) {
		string html=elmevio.sybelia.clipboard.ClipboardConverter.convertSelContentToHtml(report, sel, rsClip, data, tm);
		return html;
	}

	/// <summary>
	/// Exports the whole report as HTML, writing image references relative to imagesDir; xhtml
	/// selects the markup flavour.
	/// </summary>
	public virtual HTMLPage convertReportToHtml(ReportSchema report, DataMode data, string imagesDir, bool xhtml) {
		HTMLPage html=elmevio.sybelia.clipboard.ClipboardConverter.convertReportToHtml(report, data, tm, imagesDir, xhtml);
		return html;
	}

	/// <summary>
	/// Overload that uses a link generator instead of an images directory.
	/// </summary>
	public virtual HTMLPage convertReportToHtml(ReportSchema report, DataMode data, LinkGeneratorIntf linkGen) {
		HTMLPage html=elmevio.sybelia.clipboard.ClipboardConverter.convertReportToHtml(report, data, tm, linkGen);
		return html;
	}

	/// <summary>
	/// Imports HTML as clipboard content for the given selection; the other overload builds a whole
	/// report schema instead.
	/// </summary>
	public virtual RSClipboard tryImportHtml(ReportSchema report, RSSel sel, HtmlData htmlData) {
		RSClipboard cl=elmevio.sybelia.clipboard.ClipboardConverter.tryImportHtml(report, sel, htmlData, tm);
		return cl;
	}

	public virtual ReportSchema tryImportHtml(HtmlData htmlData) {
		ReportSchema rs=elmevio.sybelia.clipboard.ClipboardConverter.tryImportHtml(htmlData, tm);
		return rs;
	}


	public virtual RSSel  interpretCaretAsSelection(ReportWithData report, CaretPos caret) {
		RSSel ptr=cu.interpretCaretAsSelection(report, caret);
		return ptr;
	}

	public virtual CaretPos interpretCaretAsOrderedCaret(ReportWithData report, CaretPos caret) {
		CaretPos ptr=cu.interpretCaretAsOrderedCaret(report, caret);
		return ptr;
	}

	/// <summary>
	/// Compares two carets using the carets alone, without report data.
	/// </summary>
	public virtual CaretCmpResult cmpCaret(RSCaret ptr1, RSCaret ptr2) {
		CaretCmpResult res=cu.cmpCaret(ptr1, ptr2);
		return res;
	}

	public virtual CaretPos getSelectAllCaretPos(ReportWithData rd, ReportElemPtr kind) {
		CaretPos ptr=cu.getSelectAllCaretPos(rd, kind);
		return ptr;
	}


	public virtual RSCaret getDocBeginCaret(ReportWithData rd, ReportElemPtr kind) {
		RSCaret ptr=cu.getDocBeginCaret(rd, kind);
		return ptr;
	}

	public virtual CaretPos   extractCaretPosFromRSSel(ReportWithData rd, RSSel sel) {
		CaretPos ptr=cu.extractCaretPosFromRSSel(rd, sel);
		return ptr;
	}


	/// <summary>
	/// Delegates to the caret utilities, which adjust the caret position against the given report
	/// with data.
	/// </summary>
	public virtual CaretPos repairCaretPos(ReportWithData rd, CaretPos caret) {
		CaretPos ptr=cu.repairCaretPos(rd, caret);
		return ptr;
	}







	/// <summary>
	/// Selects the line found at height y only; no x coordinate is involved.
	/// </summary>
	public virtual CaretPos trySelectLine(ReportWithData rd, SybeliaDoc sybeliaDoc, long y, bool editHeaderFooter) {
		CaretPos caretPos1=LineSelector.trySelectLine(mkLayt(rd, sybeliaDoc), y, editHeaderFooter, tm);
		return caretPos1;
	}

	/// <summary>
	/// Word and paragraph selection both expand the given caret using the layout and text metrics.
	/// </summary>
	public virtual CaretPos selectWord(ReportWithData rd, SybeliaDoc sybeliaDoc, RSCaret caret) {
		CaretPos caret2=CaretWalk.selectWord(mkLayt(rd, sybeliaDoc), tm, caret);
		return caret2;
	}

	public virtual CaretPos selectParagraph(ReportWithData rd, SybeliaDoc sybeliaDoc, RSCaret caret) {
		CaretPos caret2=ParagraphWalk.selectParagraph(mkLayt(rd, sybeliaDoc), tm, caret);
		return caret2;
	}

	/// <summary>
	/// Tests x alone against the layout's left margin.
	/// </summary>
	public virtual bool isInLeftMargin(ReportWithData rd, SybeliaDoc sybeliaDoc, long x) {
		bool res=LocationCMaker.isInLeftMargin(mkLayt(rd, sybeliaDoc), x);
		return res;
	}



	/// <summary>
	/// Each printing method builds a new ProgressivePrint from the text metrics; nothing is kept on
	/// this object between calls, so the document returned by one step is what the next call must
	/// receive. Expected order: createPrinting, printStep until isPrintFinished, then
	/// extractPrintDoc.
	/// </summary>
	public virtual SybeliaProgressivePrintDoc createPrinting(ReportWithData rd) {
		SybeliaProgressivePrintDoc doc=new SybeliaPrintImpl(tm).createPrinting(rd);
		return doc;
	}


	public virtual SybeliaProgressivePrintDoc printStep(SybeliaProgressivePrintDoc doc) {
		SybeliaProgressivePrintDoc d=new SybeliaPrintImpl(tm).printStep(doc);
		return d;
	}


	public virtual bool isPrintFinished(SybeliaProgressivePrintDoc doc) {
		bool b=new SybeliaPrintImpl(tm).isPrintFinished(doc);
		return b;
	}


	public virtual PrintDoc extractPrintDoc(SybeliaProgressivePrintDoc doc) {
		PrintDoc d=new SybeliaPrintImpl(tm).extractPrintDoc(doc);
		return d;
	}


	public virtual PrintProgressState extractPrintState(SybeliaProgressivePrintDoc doc) {
		PrintProgressState state=new SybeliaPrintImpl(tm).extractPrintState(doc);
		return state;
	}



	/// <summary>
	/// Converts only the report content, with the data mode, into a cell tree; text metrics are not
	/// used.
	/// </summary>
	public virtual elmevio.convertschema.ConvertCell convertReportToConvertCell(ReportSchema reportSchema, DataMode dataMode) {
		elmevio.convertschema.ConvertCell cell=elmevio.sybelia.converter.xls.XlsContentConverter.convertRSContentToConvertCell(reportSchema.getContent(), dataMode);
		return cell;
	}

	/// <summary>
	/// When searchInData is false, the report's data is swapped for an empty tree before searching,
	/// so matches come from the report itself rather than from data values.
	/// </summary>
	public virtual SearchResult find(ReportWithData rd, CaretPos caretPos, string text, bool dirFwd, bool caseSens, bool searchInData) {
		if (!searchInData) {
			rd=cropToEmptyData(rd);
		}

		SearchResult result=elmevio.sybelia.search.DocumentSearcher.find(rd, dirFwd, caretPos, text, caseSens);
		return result;
	}

	/// <summary>
	/// Replaces the data with a normal-mode data set built from empty tree data, empty limits and a
	/// simple data dictionary; the report part stays as it is.
	/// </summary>
	static ReportWithData cropToEmptyData(ReportWithData rd) {
		ReportWithData rd2=rd.setData(DataMode.create(DataModeKind.createNormal(), DataModeBody.createData(LimitedTreeData.create(TreeData.EMPTY, TreeDataLimits.EMPTY)), SimpleDataDict.create("", "")));
		return rd2;
	}

	public virtual CaretPos trySelectChart(RSCaret caret, ReportWithData rd) {
		CaretPos caretPos=cu.trySelectChart(caret, rd);
		return caretPos;
	}

	/// <summary>
	/// Delegates to the parameter retriever, which resolves link parameter values for the content
	/// pointer from the report and tree data.
	/// </summary>
	public virtual RSQueryArgs tryGetValues(ReportSchema report, TreeData data, RSReportContPtr contentPtr, RSLinkParams @params) {
		RSQueryArgs args=elmevio.sybelia.@params.ParamValuesRetriever.tryGetValues(report, data, contentPtr, @params);
		return args;
	}

	/// <summary>
	/// The extended grid selection from the caret utilities is validated before it is returned.
	/// </summary>
	public virtual CaretPos extendGridSelection(ReportWithData rd, CaretPos oldCaretPos, SybeliaDoc sybeliaDoc, RSContentElemPtr gridPtr, int col) {
		CaretPos caretPos=cu.extendGridSelection(rd, oldCaretPos, sybeliaDoc, gridPtr, col);
		CaretValidator.ensureValid(rd, caretPos, false);
		return caretPos;
	}




	/// <summary>
	/// Starting at the selection's container, each pass evaluates every modifier of the current
	/// node, adds one array for that level, then removes the last step of the pointer path to move
	/// to the parent. The loop stops after handling the empty path, so the result holds one array
	/// per level, innermost first. Example: a path of length 2 yields 3 arrays, for depths 2, 1 and
	/// 0.
	/// </summary>
	public virtual ContentModifierDataArrays getContentModifiers(ReportWithData rd, RSSel sel) {
		Report report=new Report(rd);
		RSReportContPtr contentPtr=getContentPtr(sel);

		ContentModifierDataArrays modifiers=ContentModifierDataArrays.EMPTY;
		// Starts equal to the first node, so grid-cell modifiers at the innermost level are
		// evaluated on that same node.
		ContentNode oldContentNode=report.getContentNode(contentPtr);
		{
			bool stop=false;

			while (!stop) {
				ContentNode contentNode=report.getContentNode(contentPtr);

				ContentModifierDataArray da=ContentModifierDataArray.EMPTY;

				RSContentModifierArray as_=contentNode.getRS().getContentModifiers();
				for (int i=0; i<as_.size(); i++) {
					ContentModifierData data=getContentModifierData(as_.get(i), contentNode, oldContentNode);

					da=da.add(data);
				}

				modifiers=modifiers.add(da);

				// Remembers this node as the child for the next, outer level.
				oldContentNode=contentNode;

				// An empty path means the root has just been processed.
				if (contentPtr.getPtr().size()==0) {
					stop=true;
				} else {
					// Removes the last index of the path, which moves the pointer to the parent
					// container.
					contentPtr=contentPtr.setPtr(contentPtr.getPtr().remove(contentPtr.getPtr().size()-1));
				}
			}
		}

		return modifiers;
	}

	/// <summary>
	/// Modifiers selected as normal, grid, table or iteration are evaluated on the current node;
	/// grid-cell modifiers are evaluated on oldContentNode, the node one level deeper, or the same
	/// node at the innermost level. Any other selection kind raises an error.
	/// </summary>
	ContentModifierData getContentModifierData(RSContentModifier modifier, ContentNode contentNode, ContentNode oldContentNode) {
		RSCondSel cs=modifier.getSelection();
		ContentModifierData data;
		if (cs.isNormal() || cs.isGrid() || cs.isTable() || cs.isIter()) {
			data=ContentModifierData.create(modifier, contentNode.getConditionValue(modifier.getExpr()));
		} else if (cs.isGridCells()) {
			data=ContentModifierData.create(modifier, oldContentNode.getConditionValue(modifier.getExpr()));
		} else {
			throw ocean.common.Err.errM(cs);
		}

		return data;
	}

	/// <summary>
	/// A plain caret gives its prefix, a normal selection its context, and grid, table or iteration
	/// selections the content pointer of their element; any other kind raises an error.
	/// </summary>
	RSReportContPtr getContentPtr(RSSel rssel) {
		RSReportContPtr contextPtr;
		if (rssel.isCaret()) {
			contextPtr=rssel.asCaret().getPrefix();
		} else if (rssel.isNormal()) {
			contextPtr=rssel.asNormal().getContext();
		} else if (rssel.isGrid()) {
			contextPtr=rssel.asGrid().getGridPtr().getContent();
		} else if (rssel.isTable()) {
			contextPtr=rssel.asTable().getTablePtr().getContent();
		} else if (rssel.isIter()) {
			contextPtr=rssel.asIter().getIterPtr().getContent();
		} else {
			throw ocean.common.Err.errM(rssel);
		}

		return contextPtr;
	}

	/// <summary>
	/// Finds the chart element place at (x, y); the result is returned without validation.
	/// </summary>
	public virtual RSChartElemPlace tryFindChartElemPlace(ReportWithData rd, SybeliaDoc sybelia, long x, long y, bool editHeaderFooter) {
		RSChartElemPlace place=elmevio.sybelia.caret.place.PlaceLocator.tryFindChartElemPlace(mkLayt(rd, sybelia), x, y, editHeaderFooter);

		return place;
	}

	/// <summary>
	/// Computes the new chart position or size from the layout, the chart place and the requested
	/// change.
	/// </summary>
	public virtual PositionOrSizeCmd tryGetNewChartPositionOrSize(ReportWithData reportWithData, SybeliaDoc sybeliaDoc, RSChartElemPlace ptrChart, PositionOrSizeOpt positionOrSize) {
		PositionOrSizeCmd newPosition=elmevio.sybelia.draw.ChartUtils.tryCalcNewChartPositionOrSize(mkLayt(reportWithData, sybeliaDoc), ptrChart, positionOrSize);
		return newPosition;
	}

	/// <summary>
	/// Reads the chart's current position or size at the given point, using the same layout-object
	/// wrapping as the other chart methods.
	/// </summary>
	public virtual PositionOrSizeOpt getCurrentChartPositionOrSize(ReportWithData reportWithData, SybeliaDoc sybeliaDoc, RSChartElemPlace ptrChart, Point point) {
		PositionOrSizeOpt opt=elmevio.sybelia.draw.ChartUtils.CalcCurrentChartPositionOrSize(mkLayt(reportWithData, sybeliaDoc), ptrChart, point);
		return opt;
	}
}

}
