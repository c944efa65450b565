/*
 * Declares caret and selection helpers that Sybelia inherits and so shares. Nine of the ten
 * methods take a ReportWithData, and seven return a CaretPos. interpretCaretAsSelection and
 * extractCaretPosFromRSSel convert between CaretPos and RSSel in opposite directions, and
 * repairCaretPos and interpretCaretAsOrderedCaret map one CaretPos to another.
 */
using com.ms.vjsharp.cor;
using CaretCmpResult = elmevio.sybelia.intf.types.CaretCmpResult;
using CaretPos = elmevio.sybelia.intf.types.CaretPos;
using SybeliaDoc = elmevio.sybelia.intf.types.SybeliaDoc;
using ReportWithData = elmevio.sybelia.intf.types.ReportWithData;
using RSCaret = elmevio.reportschema.selAndPtrs.RSCaret;
using RSContentElemPtr = elmevio.reportschema.selAndPtrs.RSContentElemPtr;
using RSSel = elmevio.reportschema.selAndPtrs.RSSel;
using ReportElemPtr = elmevio.reportschema.selAndPtrs.ReportElemPtr;
namespace elmevio.sybelia.intf
{
	
	[JavaInterface]
	public interface CaretUtils
	{
		RSSel interpretCaretAsSelection(ReportWithData rd, CaretPos caret);
		CaretPos interpretCaretAsOrderedCaret(ReportWithData report, CaretPos caret);
		/// <summary>
		/// The only method here that takes no ReportWithData; it compares two RSCaret values
		/// directly.
		/// </summary>
		CaretCmpResult cmpCaret(RSCaret ptr1, RSCaret ptr2);
		/// <summary>
		/// The ReportElemPtr kind is the same type LPageObj.getContentNode uses to pick a
		/// ContentNode; getDocBeginCaret takes it as well.
		/// </summary>
		CaretPos getSelectAllCaretPos(ReportWithData report, ReportElemPtr kind);
		RSCaret getDocBeginCaret(ReportWithData report, ReportElemPtr kind);
		CaretPos extractCaretPosFromRSSel(ReportWithData rd, RSSel sel);
		CaretPos repairCaretPos(ReportWithData rd, CaretPos caret);
		CaretPos trySelectChart(RSCaret caret, ReportWithData rd);
		/// <summary>
		/// Also declared on Sybelia with the same signature, so one implementation serves both.
		/// </summary>
		CaretPos extendGridSelection(ReportWithData rd, CaretPos oldCaretPos, 
			SybeliaDoc sybeliaDoc, RSContentElemPtr gridPtr, int col);
		CaretPos getSelectGridColCaretPos(ReportWithData rd, SybeliaDoc sybelia, RSContentElemPtr gridPtr, 
			int col);
	}
	
}
