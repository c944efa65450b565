using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.data;
using static elmevio.sybelia.rdom.intf.RDOM;
using elmevio.sybelia.rdom.@base;
using elmevio.sybelia.valid;
using elmevio.sybelia.caret.ptr;
using elmevio.sybelia.caret.helper;
using elmevio.sybelia.caret.sel;
using elmevio.sybelia.common;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.sybelia.impl
{
	[JavaInterfaces("1;elmevio/sybelia/intf/CaretUtils;")]
	public partial class CaretUtilsImpl : CaretUtils
	{
		private const bool DEBUG = false;
		private const bool DEBUG_TIME = false;
		private const bool VALIDATE = true;

		/// <summary>
		/// The selection the two carets span, rooted at the deepest container they share; the
		/// caret and the selection are checked when VALIDATE is set.
		/// </summary>
		virtual public RSSel interpretCaretAsSelection(ReportWithData rd, CaretPos caret)
		{
			if (VALIDATE)
				CaretValidator.ensureValid(rd, caret, true);
			RSSel sel = CaretSelection.getRSSel(rd, caret);
			if (VALIDATE)
				CaretValidator.ensureValidSel(rd, sel, false);
			return sel;
		}

		/// <summary>
		/// The same carets with the earlier one first.
		/// </summary>
		virtual public CaretPos interpretCaretAsOrderedCaret(ReportWithData rd, CaretPos caret)
		{
			return CaretSelection.getOrderedCaretPos(rd, caret);
		}

		/// <summary>
		/// The comparison is passed through unchanged to CaretCompare.
		/// </summary>
		virtual public CaretCmpResult cmpCaret(RSCaret ptr1, RSCaret ptr2)
		{
			return CaretCompare.cmpCaret(ptr1, ptr2);
		}
		
		virtual public CaretPos getSelectAllCaretPos(ReportWithData rd, ReportElemPtr kind)
		{
			
			// Before returning, the span from the start of the document to its end goes through
			// ensureValid.
			CaretPos result = CaretPos.create(CaretMaker.createAtBeginOfDoc(rd.getReport(), kind), CaretMaker.createEndOfDoc(rd.getReport(), kind));
			CaretValidator.ensureValid(rd, result, false);
			return result;
		}
		
		virtual public RSCaret getDocBeginCaret(ReportWithData rd, ReportElemPtr kind)
		{
			
			return Bounds.getDocBound(new Report(rd), kind, true);
		}
		
		virtual public CaretPos extractCaretPosFromRSSel(ReportWithData rd, RSSel sel)
		{
			
			return SelectionConverter.convert(rd, sel);
		}
		
		virtual public CaretPos repairCaretPos(ReportWithData rd, CaretPos caret)
		{
			
			return CaretValidator.repairCaretPos(rd, caret);
		}
		
		/// <summary>
		/// Returns a span from before to after the chart when the caret points at one, null for
		/// other known element kinds and for empty content; any other case throws.
		/// </summary>
		virtual public CaretPos trySelectChart(RSCaret caret, ReportWithData rd)
		{
			
			RSCaretPtr caretPtr = caret.getSufix();
			if (caretPtr.isEmptyContent())
				return null;
			if (! caretPtr.isInside())
				throw ocean.common.Err.errM(caretPtr);
			int pos = caretPtr.asInside().getPos();
			Report iterableReport = new Report(rd);
			ContentNode cont = iterableReport.getContentNode(caret.getPrefix());
			ContentElemNode node = cont.getElem(pos);
			
			// dispatch
			if (node.isChart())
			{
				// Only the element pointer of the inside caret changes, so both ends share the
				// same container and position.
				RSCaretInsidePtr before = caretPtr.asInside().setElemPtr(RSCaretElemPtr.createBeforeElem());
				RSCaretInsidePtr after = caretPtr.asInside().setElemPtr(RSCaretElemPtr.createAfterElem());
			
				return CaretPos.create(caret.setSufix(RSCaretPtr.createInside(before)), caret.setSufix(RSCaretPtr.createInside(after)));
			
			}
			if (node.isGrid() || node.isIter() || node.isPageBr() || node.isPar() || node.isTable())
				return null;
			throw ocean.common.Err.errM(node);
		}
		
		/// <summary>
		/// Extends a column selection within the same grid, keeping its fixed end as the anchor; in
		/// any other case it selects column col alone.
		/// </summary>
		virtual public CaretPos extendGridSelection(ReportWithData rd, CaretPos oldCaretPos, SybeliaDoc sybeliaDoc, RSContentElemPtr gridPtr, int col)
		{
			
			RSSel selection = interpretCaretAsSelection(rd, oldCaretPos);
			Report report = new Report(rd);
			ContentNode cont = report.getContentNode(gridPtr.getContent());
			GridNode grid = cont.getElem(gridPtr.getPos()).asGrid();
			if (selection.isGrid())
			{
				// we are already in the same table
				if (selection.asGrid().getGridPtr().eq(gridPtr))
				{
					// Only the begin column of the old selection decides which end stays fixed.
					int oldColStart = selection.asGrid().getBegin().getCol();
					if (oldColStart <= col)
					{
						// col >= selection.asTable ().getBegin ().getCol () < 
						// selection.asTable ().getEnd ().getCol ()
						// keep begin caret point fixed, extend only end caret point
						RSCaret begin = Bounds.getGridColBound(report, true, grid, oldColStart);
						RSCaret end = Bounds.getGridColBound(report, false, grid, col);
						return CaretPos.create(begin, end);
					}
					else
					{
						// col < this.selection.asTable ().getBegin ().getCol () <= 
						// this.selection.asTable ().getEnd ().getCol ()
						// keep end caret point fixed, extend only begin caret point
						int oldColEnd = selection.asGrid().getEnd().getCol();
						RSCaret begin = Bounds.getGridColBound(report, true, grid, col);
						RSCaret end = Bounds.getGridColBound(report, false, grid, oldColEnd);
						return CaretPos.create(begin, end);
					}
				}
			}
			else if (!(selection.isCaret() || selection.isIter() || selection.isNormal() || selection.isTable()))
			{
				// something wrong happened
				throw SybeliaErr.errM(selection);
			}
			
			// different table, not a selection so we can easily create selection
			CaretPos newCaretPos = getSelectGridColCaretPos(rd, sybeliaDoc, gridPtr, col);
			return newCaretPos;
		}
		
		/// <summary>
		/// Selects from the start of column col to its end in the grid that gridPtr points to; sybelia
		/// is not read.
		/// </summary>
		virtual public CaretPos getSelectGridColCaretPos(ReportWithData rd, SybeliaDoc sybelia, RSContentElemPtr gridPtr, int col)
		{
			
			Report report = new Report(rd);
			ContentNode cont = report.getContentNode(gridPtr.getContent());
			GridNode grid = cont.getElem(gridPtr.getPos()).asGrid();
			
			RSCaret begin = Bounds.getGridColBound(report, true, grid, col);
			RSCaret end = Bounds.getGridColBound(report, false, grid, col);
			CaretPos newCaretPos = CaretPos.create(begin, end);
			return newCaretPos;
		}

		public CaretUtilsImpl()
		{
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object o = base.MemberwiseClone();
			return o;
		}
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			System.String @string = ObjectImpl.jloToString(this);
			return @string;
		}
	}
}
