/*
 * Turns a keyboard move command into a new caret over a laid-out page. Plain moves enter through
 * moveCaret, which normalizes the caret and dispatches on the command to character, word, line,
 * page or document-bound helpers. When a helper finds no target, the caret either stays where it
 * is or jumps to a document bound. Selection moves enter through moveCaretForSelection, which
 * rebuilds the current selection and lets TableWalk try arrow moves on normal, grid and table
 * selections before falling back to moving the selection's end. Page-crossing helpers receive a
 * PagesIterator, and each of its calls asks the shared FullPagesIterator for the previous or next
 * page.
 */
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

using ocean.common;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.common;

using elmevio.sybelia.caret;
using elmevio.sybelia.caret.helper;
using elmevio.sybelia.caret.locator;
using elmevio.sybelia.caret.sel;

using LPageObj = elmevio.sybelia.ldom.intf.LDOM.LPageObj;
using elmevio.sybelia.rdom.@base;

namespace elmevio.sybelia.caret.walk {
	public class CaretWalk {

		/// <summary>
		/// Current page layout; its RDOM supplies the document bounds in getDocBound.
		/// </summary>
		private readonly LPageObj layt;

		/// <summary>
		/// Source of neighbouring pages, read directly by the page helpers and through both nested
		/// iterators.
		/// </summary>
		private readonly FullPagesIterator fullPagesIter;
		
		private readonly TextMetrics tm;
		
		private CaretWalk(LPageObj layt, FullPagesIterator fullPagesIter, TextMetrics tm) {
			this.layt = layt;
			this.fullPagesIter = fullPagesIter;
			this.tm = tm;
		}
		
		
		/// <summary>
		/// <see cref="CaretPtrLocator.convertAfterParElemToParEnd"/>
		/// </summary>
		public static RSCaret moveCaret(LPageObj layt, RSCaret caret, MoveCmd move, FullPagesIterator pagesIter, TextMetrics tm) {
			// The caret is passed through CaretPtrLocator before dispatch, and the move then runs
			// with shift false, whereas moveCaretForSelection passes true.
			caret = CaretPtrLocator.convertAfterParElemToParEnd(layt, caret);
			
			CaretWalk inst = new CaretWalk(layt, pagesIter, tm);
			
			RSCaret ret = inst.moveCaret(caret, move, false);
			return ret;
		}
		
		/// <summary>
		/// Takes a CaretPos rather than an RSCaret and applies no CaretPtrLocator conversion before
		/// rebuilding the selection.
		/// </summary>
		public static RSCaret moveCaretForSelection(ReportWithData rd, LPageObj layt, CaretPos caret, MoveCmd move, FullPagesIterator pagesIter, TextMetrics tm) {
			
			CaretWalk inst = new CaretWalk(layt, pagesIter, tm);
			
			RSCaret ret = inst.doMoveCaretSel(rd, caret, move);
			return ret;
		}
		
		private RSCaret doMoveCaretSel(ReportWithData rd, CaretPos caret, MoveCmd move) {
			// The selection kind picks the route: a collapsed caret moves directly with shift on;
			// normal, grid and table selections try a table-aware move first; iterator selections
			// throw.
			RSSel sel = getSel(caret, rd);
			
			RSCaret ret;
			if(sel.isCaret()) {
				ret = moveCaret(sel.asCaret(), move, true);
			} else if(sel.isNormal()) {
				ret = moveNormalSel(sel.asNormal(), caret, move);
			} else if(sel.isGrid()) {
				ret = moveGridSel(sel.asGrid(), caret, move);
			} else if(sel.isTable()) {
				ret = moveTableSel(sel.asTable(), caret, move);
			} else if(sel.isIter()) {
				throw SybeliaErr.err();
			} else {
				throw SybeliaErr.err();
			}
			return ret;
		}
		
		private RSCaret moveNormalSel(RSNormalSel sel, CaretPos caret, MoveCmd move) {
			// Only the four arrow moves have a direction, so word, line, page and document moves
			// skip TableWalk entirely.
			DirectionMoveCmd dMove = tryGetDirectionMove(move);
			
			RSCaret ret;
			if(dMove != null) {
				PagesIterator pagesIter = createPagesIterator(dMove);
				RSCaret caretMaybe = TableWalk.tryMoveNormalSel(layt, sel, caret, dMove, tm, pagesIter);
				
				// A null from TableWalk means it did not handle the move; the selection's end is
				// then moved like a plain caret with shift on.
				if(caretMaybe != null) {
					ret = caretMaybe;
				} else {
					ret = moveCaret(caret.getEnd(), move, true);
				}
			} else {
				ret = moveCaret(caret.getEnd(), move, true);
			}
			return ret;
		}
		
		/// <summary>
		/// Left and up read the previous page, while right and down read the next page (see
		/// DirectionPagesIterator).
		/// </summary>
		private PagesIterator createPagesIterator(DirectionMoveCmd mv) {
			PagesIterator ret = new DirectionPagesIterator(this, mv);
			return ret;
		}
		
		/// <summary>
		/// Used for vertical line and page moves: true reads following pages, false reads preceding
		/// ones.
		/// </summary>
		private PagesIterator createPagesIterator(bool down) {
			PagesIterator ret = new VerticalPagesIterator(this, down);
			return ret;
		}
		
		/// <summary>
		/// Follows the same try-then-fall-back pattern as moveNormalSel, using
		/// TableWalk.tryMoveTableSel.
		/// </summary>
		private RSCaret moveTableSel(RSTableSel sel, CaretPos caret, MoveCmd move) {
			DirectionMoveCmd dMove = tryGetDirectionMove(move);
			
			RSCaret ret;
			if(dMove != null) {
				PagesIterator pagesIter = createPagesIterator(dMove);
				RSCaret caretMaybe = TableWalk.tryMoveTableSel(layt, sel, caret, dMove, tm, pagesIter);
				
				if(caretMaybe != null) {
					ret = caretMaybe;
				} else {
					ret = moveCaret(caret.getEnd(), move, true);
				}
			} else {
				ret = moveCaret(caret.getEnd(), move, true);
			}
			return ret;
		}
		
		/// <summary>
		/// Yields a DirectionMoveCmd only for left, right, up and down, carrying the up or down
		/// argument. Every other known command gives null, and an unrecognized one throws.
		/// </summary>
		private static DirectionMoveCmd tryGetDirectionMove(MoveCmd move) {
			DirectionMoveCmd ret;
			if(move.isLeft()) {
				ret = DirectionMoveCmd.createLeft();
			} else if(move.isRight()) {
				ret = DirectionMoveCmd.createRight();
			} else if(move.isLeftWord()) {
				ret = null;
			} else if(move.isRightWord()) {
				ret = null;
			} else if(move.isUp()) {
				ret = DirectionMoveCmd.createUp(move.asUp());
			} else if(move.isDown()) {
				ret = DirectionMoveCmd.createDown(move.asDown());
			} else if(move.isPageUp()) {
				ret = null;
			} else if(move.isPageDown()) {
				ret = null;
			} else if(move.isLineHome()) {
				ret = null;
			} else if(move.isLineEnd()) {
				ret = null;
			} else if(move.isDocHome()) {
				ret = null;
			} else if(move.isDocEnd()) {
				ret = null;
			} else if(move.isPrevPage()) {
				ret = null;
			} else if(move.isNextPage()) {
				ret = null;
			} else {
				throw Err.errM(move);
			}
			return ret;
		}
		
		/// <summary>
		/// Follows the same try-then-fall-back pattern, using TableWalk.tryMoveGridSel.
		/// </summary>
		private RSCaret moveGridSel(RSGridSel sel, CaretPos caret, MoveCmd move) {
			DirectionMoveCmd dMove = tryGetDirectionMove(move);
			
			RSCaret ret;
			if(dMove != null) {
				PagesIterator pagesIter = createPagesIterator(dMove);
				RSCaret caretMaybe = TableWalk.tryMoveGridSel(layt, sel, caret, dMove, tm, pagesIter);
				
				if(caretMaybe != null) {
					ret = caretMaybe;
				} else {
					ret = moveCaret(caret.getEnd(), move, true);
				}
			} else {
				ret = moveCaret(caret.getEnd(), move, true);
			}
			return ret;
		}

		private RSSel getSel(CaretPos caret, ReportWithData rd) {
			// Wraps the raw report data in a Report so CaretSelection can resolve the CaretPos
			// into a typed selection.
			RSSel ret = CaretSelection.getRSSel(new Report(rd), caret);
			return ret;
		}
		
		private RSCaret moveCaret(RSCaret caret, MoveCmd move, bool shift) {
			RSCaret ret;
			// The boolean passed on is true for forward, down or next directions, except for the
			// bound helpers, where it means "begin": DocHome and LineHome pass true.
			if(move.isDocEnd()) {
				ret = getDocBound(caret, false);
			} else if(move.isDocHome()) {
				ret = getDocBound(caret, true);
			} else if(move.isUp()) {
				ret = moveLineVert(caret, shift, move.asUp(), false);
			} else if(move.isDown()) {
				ret = moveLineVert(caret, shift, move.asDown(), true);
			} else if(move.isLeft()) {
				ret = moveChar(caret, shift, false);
			} else if(move.isRight()) {
				ret = moveChar(caret, shift, true);
			} else if(move.isLeftWord()) {
				ret = moveWord(caret, shift, false);
			} else if(move.isRightWord()) {
				ret = moveWord(caret, shift, true);
			} else if(move.isLineEnd()) {
				ret = moveLineBound(caret, shift, false);
			} else if(move.isLineHome()) {
				ret = moveLineBound(caret, shift, true);
			} else if(move.isPrevPage()) {
				ret = movePage(caret, shift, false);
			} else if(move.isNextPage()) {
				ret = movePage(caret, shift, true);
			} else if(move.isPageUp()) {
				ret = movePageUpDown(caret, shift, move.asPageUp(), false);
			} else if(move.isPageDown()) {
				ret = movePageUpDown(caret, shift, move.asPageDown(), true);
			} else {
				throw SybeliaErr.err();
			}
			return ret;
		}
		
		/// <summary>
		/// If SybeliaWalk finds no target on the neighbouring page, the caret is left unchanged.
		/// </summary>
		private RSCaret movePageVert(RSCaret caret, bool shift, PageMoveArgs args, bool down) {
			LPageObj nextPage;
			if(down) {
				nextPage = fullPagesIter.tryGetNextPage();
			} else {
				nextPage = fullPagesIter.tryGetPrevPage();
			}
			
			RSCaret retMaybe = SybeliaWalk.tryMovePageVert(layt, caret, shift, args, down, nextPage, tm);
			
			RSCaret ret;
			if(retMaybe == null) {
				ret = caret;
			} else {
				ret = retMaybe;
			}
			return ret;
		}

		private RSCaret movePageUpDown(RSCaret caret, bool shift, PageMoveArgs args, bool down) {
			PagesIterator iter = createPagesIterator(down);
			
			// Only the x coordinate of the page arguments is used here.
			RSCaret retMb = SybeliaWalk.tryMovePageUpDown(caret, shift, args.getX(), down, tm, iter);
			
			RSCaret ret;
			// With no target, page up lands on the document start and page down on the document
			// end.
			if(retMb == null) {
				ret = getDocBound(caret, !down);
			} else {
				ret = retMb;
			}
			return ret;
		}
		
		private RSCaret movePage(RSCaret caret, bool shift, bool next) {
			LPageObj pg;
			if(next) {
				pg = fullPagesIter.tryGetNextPage();
			} else {
				pg = fullPagesIter.tryGetPrevPage();
			}
			
			RSCaret ret;
			// With no previous or next page, the caret falls back to the document start or end
			// matching the direction.
			if(pg == null) {
				ret = getDocBound(caret, !next);
			} else {
				ret = SybeliaWalk.movePage(layt, caret, shift, next, pg);
			}
			return ret;
		}
		
		private RSCaret moveLineBound(RSCaret caret, bool shift, bool begin) {
			RSCaret retMb = SybeliaWalk.tryMoveLineBound(layt, caret, shift, begin, tm);
			
			RSCaret ret;
			// If no line bound is found, the caret stays where it is.
			if(retMb == null) {
				ret = caret;
			} else {
				ret = retMb;
			}
			return ret;
		}

		private RSCaret moveLineVert(RSCaret caret, bool shift, long x, bool down) {
			PagesIterator iter = createPagesIterator(down);
			
			RSCaret retMb = SybeliaWalk.tryMoveLineVert(layt, caret, shift, x, down, tm, iter);
			
			RSCaret ret;
			// When no line target is found, shift with down extends to the document end; every
			// other case keeps the caret unchanged.
			if(retMb == null) {
				if(shift && down) {
					ret = getDocBound(caret, false);
				} else {
					ret = caret;
				}
			} else {
				ret = retMb;
			}
			return ret;
		}

		private RSCaret moveWord(RSCaret caret, bool shift, bool fwd) {
			RSCaret ret = WordWalk.moveWord(layt, caret, shift, fwd);
			return ret;
		}

		private RSCaret moveChar(RSCaret caret, bool shift, bool fwd) {
			RSCaret retMb = CharWalk.tryMoveChar(layt, caret, shift, fwd);
			
			RSCaret ret;
			// If no character step is possible, the caret stays where it is.
			if(retMb == null) {
				ret = caret;
			} else {
				ret = retMb;
			}
			return ret;
		}
		
		private RSCaret getDocBound(RSCaret caret, bool begin) {
			// Passes the kind of the caret's prefix along with the begin flag, so the bound is
			// looked up for that kind in the layout's RDOM.
			RSCaret ret = Bounds.getDocBound(layt.getRdom(), caret.getPrefix().getKind(), begin);
			return ret;
		}
		
		/// <summary>
		/// Page source for directional selection moves: each tryGetPage call asks the outer walk's
		/// fullPagesIter, with left and up reading the previous page and right and down the next;
		/// any other direction throws.
		/// </summary>
		public class DirectionPagesIterator : PagesIterator {
			private CaretWalk InstanceFld;
			public readonly DirectionMoveCmd mv;
			public virtual LPageObj tryGetPage() {
				DirectionMoveCmd dirMove = mv;
				LPageObj ret;
				if(dirMove.isLeft()) {
					ret = InstanceFld.fullPagesIter.tryGetPrevPage();
				} else if(dirMove.isRight()) {
					ret = InstanceFld.fullPagesIter.tryGetNextPage();
				} else if(dirMove.isUp()) {
					ret = InstanceFld.fullPagesIter.tryGetPrevPage();
				} else if(dirMove.isDown()) {
					ret = InstanceFld.fullPagesIter.tryGetNextPage();
				} else {
					throw SybeliaErr.err();
				}
				return ret;
			}
			public DirectionPagesIterator(CaretWalk InstanceFld, DirectionMoveCmd param1) : base() {
				this.InstanceFld = InstanceFld;
				this.mv = param1;
			}
		}
		
		/// <summary>
		/// Page source for vertical moves: when down is true the next page is read, otherwise the
		/// previous one.
		/// </summary>
		public class VerticalPagesIterator : PagesIterator {
			private CaretWalk InstanceFld;
			public readonly bool down;
			public virtual LPageObj tryGetPage() {
				LPageObj ret;
				if(down) {
					ret = InstanceFld.fullPagesIter.tryGetNextPage();
				} else {
					ret = InstanceFld.fullPagesIter.tryGetPrevPage();
				}
				return ret;
			}
			public VerticalPagesIterator(CaretWalk InstanceFld, bool param1) : base() {
				this.InstanceFld = InstanceFld;
				this.down = param1;
			}
		}
		
		/// <summary>
		/// Supplied by the caller; movePage treats a null page as no page in that direction and
		/// falls back to a document bound.
		/// </summary>
		public interface FullPagesIterator {

			LPageObj tryGetNextPage();
			
			LPageObj tryGetPrevPage();
		}
	}
}
