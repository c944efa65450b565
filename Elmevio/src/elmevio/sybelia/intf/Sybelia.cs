/*
 * Declares the layout module's full entry surface and inherits every CaretUtils method.
 * ReportWithData and a PageBreaks value feed the layout calls, which yield SybeliaDocWithBreaks or
 * SybeliaDocWithFirstDirty. Drawing, hit-testing by long x/y coordinates and selection helpers
 * take a SybeliaDoc. Hit-test results such as ColumnPtr, RSChartElemPlace and grid column numbers
 * are the inputs of the matching resize, move and select calls. Conversions to text, HTML and
 * ConvertCell, and HTML import, take a bare ReportSchema rather than ReportWithData.
 */
using com.ms.vjsharp.cor;
using CaretPos = elmevio.sybelia.intf.types.CaretPos;
using ClickedAreaKind = elmevio.sybelia.intf.types.ClickedAreaKind;
using ColumnPtr = elmevio.sybelia.intf.types.ColumnPtr;
using ColumnXOpt = elmevio.sybelia.intf.types.ColumnXOpt;
using DataMode = elmevio.sybelia.intf.types.DataMode;
using DragVis = elmevio.sybelia.intf.types.DragVis;
using SybeliaDoc = elmevio.sybelia.intf.types.SybeliaDoc;
using SybeliaDocWithBreaks = elmevio.sybelia.intf.types.SybeliaDocWithBreaks;
using SybeliaDocWithFirstDirty = elmevio.sybelia.intf.types.SybeliaDocWithFirstDirty;
using SybeliaProgressivePrintDoc = elmevio.sybelia.intf.types.SybeliaProgressivePrintDoc;
using LPage = elmevio.sybelia.intf.types.LPage;
using MoveCmd = elmevio.sybelia.intf.types.MoveCmd;
using PageBreaks = elmevio.sybelia.intf.types.PageBreaks;
using Point = elmevio.sybelia.intf.types.Point;
using PositionOrSizeCmd = elmevio.sybelia.intf.types.PositionOrSizeCmd;
using PositionOrSizeOpt = elmevio.sybelia.intf.types.PositionOrSizeOpt;
using PrintProgressState = elmevio.sybelia.intf.types.PrintProgressState;
using ReportWithData = elmevio.sybelia.intf.types.ReportWithData;
using SearchResult = elmevio.sybelia.intf.types.SearchResult;
using VisibleSelections = elmevio.sybelia.intf.types.VisibleSelections;
using ContentModifierDataArrays = elmevio.reportschema.document.ContentModifierDataArrays;
using ReportSchema = elmevio.reportschema.document.ReportSchema;
using RSLinkParams = elmevio.reportschema.document.RSLinkParams;
using LinkedReposedReport = elmevio.reportschema.LinkedReposedReport;
using LinkParams = elmevio.reportschema.LinkParams;
using SybeliaDocPage = elmevio.reportschema.SybeliaDocPage;
using RSClipboard = elmevio.reportschema.clipboard.RSClipboard;
using RSCaret = elmevio.reportschema.selAndPtrs.RSCaret;
using RSChartElemPlace = elmevio.reportschema.selAndPtrs.RSChartElemPlace;
using RSChartElemPtr = elmevio.reportschema.selAndPtrs.RSChartElemPtr;
using RSContentElemPtr = elmevio.reportschema.selAndPtrs.RSContentElemPtr;
using RSReportContPtr = elmevio.reportschema.selAndPtrs.RSReportContPtr;
using RSGridPlace = elmevio.reportschema.selAndPtrs.RSGridPlace;
using RSPlace = elmevio.reportschema.selAndPtrs.RSPlace;
using RSSel = elmevio.reportschema.selAndPtrs.RSSel;
using TableHDims = elmevio.reportschema.TableHDims;
using ConvertCell = elmevio.convertschema.ConvertCell;
using HtmlData = elmevio.convertschema.HtmlData;
using HTMLPage = elmevio.renderschema.HTMLPage;
using PrintDoc = elmevio.renderschema.PrintDoc;
using RenderDoc = elmevio.renderschema.RenderDoc;
using RenderDocDim = elmevio.renderschema.RenderDocDim;
using RenderDocPage = elmevio.renderschema.RenderDocPage;
using RSQueryArgs = elmevio.odl.intf.types.query.RSQueryArgs;
using TreeData = elmevio.odl.intf.types.datatypes.TreeData;
namespace elmevio.sybelia.intf
{
	
	/// <summary>The main interface to the Sybelia module that manages paginated layout.</summary>
	[JavaInterfaces("1;elmevio/sybelia/intf/CaretUtils;")]
	[JavaInterface]
	public interface Sybelia:CaretUtils
	{
		/// <summary>
		/// The only call here that builds a SybeliaProgressivePrintDoc from ReportWithData; the
		/// other four print methods take one as input.
		/// </summary>
		SybeliaProgressivePrintDoc createPrinting(ReportWithData rd);

		/// <summary>
		/// It takes and returns the same SybeliaProgressivePrintDoc type, so its result can be
		/// passed to the next printStep or to isPrintFinished, extractPrintDoc and
		/// extractPrintState.
		/// </summary>
		SybeliaProgressivePrintDoc printStep(SybeliaProgressivePrintDoc doc);
		
		bool isPrintFinished(SybeliaProgressivePrintDoc doc);

		PrintDoc extractPrintDoc(SybeliaProgressivePrintDoc doc);
		
		PrintProgressState extractPrintState(SybeliaProgressivePrintDoc doc);

		/// <summary>
		/// Unlike layoutPage, this takes no page number and no editHeaderFooter flag; its only
		/// positional input is the RSCaret.
		/// </summary>
		SybeliaDocWithBreaks layoutPageWithCaret(ReportWithData rd, PageBreaks pbreaks, 
			RSCaret caret);

		SybeliaDocWithFirstDirty layoutFirstDirtyPage(ReportWithData rd, int firstDirty, 
			PageBreaks pbreaks, RSCaret caret, bool editHeaderFooter);

		SybeliaDocWithBreaks layoutPage(ReportWithData rd, PageBreaks pbreaks, SybeliaDocPage pageNr, 
			RSCaret caret, bool editHeaderFooter);

		/// <summary>
		/// Produces a PageBreaks value from no input at all, usable for any pbreaks argument below.
		/// </summary>
		PageBreaks mkEmptyPageBreaks();
		
		/// <summary>
		/// Maps an int page number, relative to the given PageBreaks, to the SybeliaDocPage that
		/// layoutPage expects.
		/// </summary>
		SybeliaDocPage tryGetPageNumberAsPage(int page, PageBreaks pbreaks);
		
		/// <summary>
		/// drawDoc receives both pageNr and pagesCount. drawPage receives only pageNo and returns
		/// one RenderDocPage instead of a RenderDoc.
		/// </summary>
		RenderDoc drawDoc(ReportWithData rd, SybeliaDoc sybelia, CaretPos caret, VisibleSelections vSel, 
			DragVis drag, bool showSpecialSigns, bool showTableLines, bool showAllVariables, 
			bool editHeaderFooter, int pageNr, int pagesCount, RSChartElemPtr chartElemPtr);

		RenderDocPage drawPage(ReportWithData rd, SybeliaDoc sybelia, CaretPos caret, 
			VisibleSelections vis, DragVis drag, bool showSpecialSigns, bool showTableLines, 
			bool showAllVariables, bool editHeaderFooter, int pageNo, RSChartElemPtr chartElemPtr);
		
		RenderDocDim getRenderDocDim(ReportSchema report);

		/// <summary>
		/// The two clipboard converters share one parameter list and return type and differ only in
		/// name.
		/// </summary>
		string convertRSClipboardToTxt(ReportSchema report, RSSel sel, RSClipboard rsClip, 
			DataMode mode);

		string convertRSClipboardToHtml(ReportSchema report, RSSel sel, RSClipboard rsClip, 
			DataMode mode);

		/// <summary>
		/// There are two overloads: one takes an images directory and an xhtml flag, the other a
		/// LinkGeneratorIntf whose methods produce the link strings.
		/// </summary>
		HTMLPage convertReportToHtml(ReportSchema report, DataMode data, string imagesDir, bool xhtml);
		HTMLPage convertReportToHtml(ReportSchema rs, DataMode mode, LinkGeneratorIntf linkGen);
		/// <summary>
		/// The first overload takes a target report and selection and returns an RSClipboard. The
		/// second builds a whole ReportSchema from the HTML alone.
		/// </summary>
		RSClipboard tryImportHtml(ReportSchema rpt, RSSel sel, HtmlData htmlData);
		ReportSchema tryImportHtml(HtmlData htmlData);

		RSQueryArgs tryGetValues(ReportSchema report, TreeData data, RSReportContPtr contentPtr, 
			RSLinkParams @params);

		RSCaret moveCaret(ReportWithData rd, PageBreaks pbreaks, RSCaret caret, 
			MoveCmd move);

		/// <summary>
		/// moveCaret starts from an RSCaret and this one from a full CaretPos, but both return a
		/// bare RSCaret.
		/// </summary>
		RSCaret moveCaretForSelection(ReportWithData rd, PageBreaks pbreaks, CaretPos caret, 
			MoveCmd move);

		/// <summary>
		/// x and y are coordinates within sybelia; the result is null when no caret lies there.
		/// </summary>
		RSCaret tryLocateCaret(ReportWithData rd, SybeliaDoc sybelia, long x, long y, bool selection, 
			bool editHeaderFooter);

		CaretPos tryLocateCaretPos(ReportWithData rd, SybeliaDoc sybelia, long x, long y, 
			bool editHeaderFooter);

		RSCaret convertAfterParElemToParEnd(ReportWithData rd, SybeliaDoc sybelia, RSCaret caret);

		long getCaretX(ReportWithData rd, SybeliaDoc sybelia, RSCaret caret, bool shift);

		ClickedAreaKind figureClickedArea(SybeliaDoc sybeliaDoc, long x, long y);

		/// <summary>
		/// The ColumnPtr found here is the input of tryCalcColumnNewWidths and getColumnNewX, which
		/// pair it with the current mouseX.
		/// </summary>
		ColumnPtr tryFindColumnBorder(ReportWithData rd, SybeliaDoc sybelia, long x, long y, 
			bool editHeaderFooter);

		TableHDims tryCalcColumnNewWidths(ReportWithData rd, SybeliaDoc sybeliaDoc, ColumnPtr ptr, 
			long mouseX);

		ColumnXOpt getColumnNewX(ReportWithData rd, SybeliaDoc sybelia, ColumnPtr ptr, long mouseX);
		
		RSPlace tryFindPlace(ReportWithData rd, SybeliaDoc sybelia, long x, long y, 
			bool editHeaderFooter);

		RSChartElemPlace tryFindChartElemPlace(ReportWithData rd, SybeliaDoc sybelia, long x, long y, 
			bool editHeaderFooter);
		
		RSGridPlace tryFindGridColPlace(ReportWithData rd, SybeliaDoc sybeliaDoc, long x, long y, 
			bool editHeaderFooter);

		/// <summary>
		/// Returns an int column, the same type as the col parameter of getSelectGridColCaretPos
		/// and extendGridSelection.
		/// </summary>
		int findGridColTarget(ReportWithData rd, SybeliaDoc sybelia, RSContentElemPtr gridPtr, long x, 
			long y);
		
		/// <summary>
		/// Redeclares CaretUtils.getSelectGridColCaretPos with the same types, hiding it, so one
		/// public method satisfies both. The third parameter is named doc here and sybelia in
		/// CaretUtils, so calls with named arguments depend on the static type.
		/// </summary>
		CaretPos getSelectGridColCaretPos(ReportWithData rd, SybeliaDoc doc, RSContentElemPtr gridPtr, 
			int col);
		
		bool isInsideSelection(ReportWithData rd, SybeliaDoc sybeliaDoc, CaretPos caretPos, long x, long y);
		
		CaretPos trySelectLine(ReportWithData rd, SybeliaDoc sybeliaDoc, long y, bool editHeaderFooter);
		
		CaretPos selectWord(ReportWithData rd, SybeliaDoc sybeliaDoc, RSCaret caret);
		
		CaretPos selectParagraph(ReportWithData rd, SybeliaDoc sybeliaDoc, RSCaret caret);
		
		bool isInLeftMargin(ReportWithData rd, SybeliaDoc sybeliaDoc, long x);

		ConvertCell convertReportToConvertCell(ReportSchema reportSchema, DataMode dataMode); 

		SearchResult find(ReportWithData rd, CaretPos caretPos, string text, bool dirFwd, bool caseSens, 
			bool searchInData);

		/// <summary>
		/// Hides CaretUtils.extendGridSelection in the same way. Its parameter names differ there
		/// too: reportWithData and caretPos here, rd and oldCaretPos in CaretUtils.
		/// </summary>
		CaretPos extendGridSelection(ReportWithData reportWithData, CaretPos caretPos, SybeliaDoc sybeliaDoc, 
			RSContentElemPtr gridPtr, int col);

		/// <summary>
		/// Takes an RSSel rather than a CaretPos; CaretUtils.interpretCaretAsSelection yields one.
		/// </summary>
		ContentModifierDataArrays getContentModifiers(ReportWithData rd, RSSel sel);
	
		/// <summary>
		/// Chart editing works as a pair: getCurrentChartPositionOrSize turns a Point into a
		/// PositionOrSizeOpt, and this method takes one to produce a PositionOrSizeCmd. Both act on
		/// the RSChartElemPlace from tryFindChartElemPlace.
		/// </summary>
		PositionOrSizeCmd
			tryGetNewChartPositionOrSize(ReportWithData reportWithData, SybeliaDoc sybeliaDoc, 
				RSChartElemPlace ptrChart, PositionOrSizeOpt positionOrSize);

		PositionOrSizeOpt
			getCurrentChartPositionOrSize(ReportWithData reportWithData, SybeliaDoc sybeliaDoc, 
				RSChartElemPlace ptrChart, Point point);
	}
}
