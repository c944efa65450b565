/*
 * Builds and classifies carets inside paragraphs for the search code. A caret is assembled from
 * the paragraph's place in its content plus a pointer inside the paragraph. mkParRange gives a
 * paragraph's searchable range, and cmpCarets and isLess place a caret relative to that range.
 * getParCaretKind reduces a caret to a ParCaretKind after convSideToLeft rewrites right-sided
 * pointers as the equivalent left-sided ones. Expression elements count as non-text when positions
 * are chosen but supply their variable text when lengths are measured.
 */
using System;
using elmevio.sybelia.rdom.@base;
using static elmevio.sybelia.rdom.intf.RDOM;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.search.types;
using elmevio.reportschema.document;
using elmevio.sybelia.common;
using ocean.common;

namespace elmevio.sybelia.search {

	public class ParCaretHelper {
					
		public static RSCaret mkTextCaret(ParElemNode penode, int charPos) {
			RSCaretElemPtr ptr = CaretBuilder.mkParText(penode.getParPos(), charPos, true);
			return mkCaret(penode, ptr);
		}

		public static RSCaret mkCaret(ParElemNode penode, RSCaretElemPtr ptr) {
			var par = penode.getParent();
			return mkCaret(par, ptr);
		}
		
		/// <summary>
		/// The caret's prefix comes from the pointer of the paragraph's grandparent and the content
		/// position of its direct parent; ptr becomes the in-paragraph part.
		/// </summary>
		public static RSCaret mkCaret(ParNode pnode, RSCaretElemPtr ptr) {
			var parent = pnode.getParent();
			var caret = CaretBuilder.mkCaret(parent.getParent().getPtr(), parent.getContentPos(), ptr);
			return caret;
		}
		
		/// <summary>
		/// Empty text elements are skipped. For following elements ["", image], the result is an
		/// "other" caret at the image; with nothing searchable after penode, the result is the
		/// paragraph end.
		/// </summary>
		public static RSCaret findCaretAftParElemNode(ParElemNode penode) {
			var par = penode.getParent();
			
			for(int pos = penode.getParPos() + 1; pos < par.size(); pos++) {
				var parelem1 = par.getElem(pos);
				var kind = parelem1.getRS().getKind();
				var str = tryAsText(kind);
				if(str == null) {
					return mkCaret(par, CaretBuilder.mkParOther(pos, true));
				} 
				int len = str.Length;
				if(len > 0) {
					return mkCaret(par, CaretBuilder.mkParText(pos, 0, true));
				}
			}		
			return mkCaret(par, CaretBuilder.mkParEnd());
		}
		
		// Left-sided
		
		public static RSCaretParPtr convSideToLeft(ParNode node, RSCaretParPtr ptr) {
			if(ptr.isParEnd()) {
				return ptr;
			} else if(ptr.isInside()) {
				var ptr2 = tryConvSideToLeft(node, ptr.asInside());
				return ptr2 != null ? ptr2 : ptr;
			} else {
				throw Err.errM(ptr);
			}		
		}
		
		private static RSCaretParPtr tryConvSideToLeft(ParNode node, RSCaretElemPar par) {
			int parPos = par.getParPos();
			var parPtr = par.getParElemPtr();
			if(parPtr.isTextPos()) {		
				return tryConvTextPtrSideToLeft(node, parPos, parPtr.asTextPos());
			} else if(parPtr.isOther()) {
				var side = parPtr.asOther();
				if(side.isLeft()) {
					return null; // no change
				} else if(side.isRight()) {
					return getLeftSidePtr(node, parPos + 1);
				} else {
					throw Err.errM(side);
				}
			} else {
				throw Err.errM(parPtr);
			}
		}
		
		/// <summary>
		/// With text "abc", the right side of char 1 becomes the left side of char 2. The right
		/// side of char 2 moves to the next element, or to the paragraph end. A null text counts as
		/// length 0 and also moves on.
		/// </summary>
		private static RSCaretParPtr tryConvTextPtrSideToLeft(ParNode node, int parPos, RSParTextPtr textPtr) {
			var side = textPtr.getSide();
			if(side.isLeft()) {
				return null; // no change
			} else if(side.isRight()) {
			} else {
				throw Err.errM(side);
			}
			
			var text = tryGetText(node.getElem(parPos));
			int textLen = (text != null) ? text.Length : 0;
			
			int newCharPos = textPtr.getCharPos() + 1;
			// a element pointer that is left-sided is not explicitly supported, 
			// it is handled implicitly
			if(newCharPos < textLen) {
				return CaretBuilder.mkCaretPtr(parPos, newCharPos, true);
			}
			
			return getLeftSidePtr(node, parPos + 1);
		}
		
		/// <summary>
		/// Unlike mkParRange, a text element with empty text gets a char-0 pointer here instead of
		/// being skipped.
		/// </summary>
		private static RSCaretParPtr getLeftSidePtr(ParNode node, int parPos) {
			if(parPos == node.size()) {
				return CaretBuilder.mkCaretEnd();			
			}

			var parelem = node.getElem(parPos);
			var kind = parelem.getRS().getKind();
			var str = tryAsText(kind);
			if(str == null) {
				return CaretBuilder.mkCaretPtrOther(parPos, true);
			} else {
				return CaretBuilder.mkCaretPtr(parPos, 0, true);
			}
		}
		
		// static func
		
		public static CaretPos mkParRange(ParNode node) {
			var end = mkCaret(node, CaretBuilder.mkParEnd());
			
			RSCaret beg = null;
			
			int pos = 0;
			bool cont = (beg == null) ? true : false;
			while(cont && pos < node.size()) {
				var parelem = node.getElem(pos);
				var kind = parelem.getRS().getKind();
				var str = tryAsText(kind);
				if(str == null) {
					beg = mkCaret(node, CaretBuilder.mkParOther(pos, true));
					cont = false;
				} else {
					int len =  str.Length;
					if(len > 0) {
						beg = mkCaret(node, CaretBuilder.mkParText(pos, 0, true));
						cont = false;
					} else {
						// iterate over empty strings
						pos++;
					}
				}
			}
			// empty paragraph
			if(cont) {
				beg = end;
			}
			
			var caretRange = CaretPos.create(beg, end);
			return caretRange;
		}

		/// <summary>
		/// Carets outside any paragraph (empty content, before or after an element) give
		/// NotParCaret. A paragraph caret is first converted to left-sided form and then classified
		/// as paragraph end, a text element with a char position, or an other element.
		/// </summary>
		public static ParCaretKind getParCaretKind(Report report, RSCaret caret) {
			
			var caretAfterData = ParCaretKind.createNotParCaret();

			var pnode = report.getContentNode(caret.getPrefix());
			
			var sufix = caret.getSufix();
			if(sufix.isEmptyContent()) {
				return caretAfterData;
			} else if(sufix.isInside()) {
				int pos = sufix.asInside().getPos();
				var ptr = sufix.asInside().getElemPtr();
				if(ptr.isAfterElem()) {
					return caretAfterData;
				} else if(ptr.isBeforeElem()) {
					return caretAfterData;
				} else if(ptr.isPar()) {
					var parnode = pnode.getElem(pos).asPar();
									
					var ptrCopy = convSideToLeft(parnode, ptr.asPar());
					
					if(ptrCopy.isParEnd()) {
						return ParCaretKind.createParEnd();
					} else if(ptrCopy.isInside()) {
						var par = ptrCopy.asInside();
						var parelem = parnode.getElem(par.getParPos());
						var kind = par.getParElemPtr();
						if(kind.isTextPos()) {
							String str = tryGetText(parelem);
							// Null text counts as length 0, so both null and empty texts report
							// char position -1 instead of the pointer's position.
							int len = (str != null) ? str.Length : 0;
							if(len == 0) { // either empty text elem (can be before pagenumber) -(text)- or nonempty text elem -text- then empty text elem -(text)- after
								return ParCaretKind.createTextElem(TextElem.create(parelem.getParPos(), -1));
							}
							return ParCaretKind.createTextElem(TextElem.create(parelem.getParPos(), kind.asTextPos().getCharPos()));
						} else if(kind.isOther()) {
							return ParCaretKind.createOther(parelem.getParPos());
						} else {
							throw Err.errM(kind);
						}
					} else {
						throw Err.errM(ptrCopy);
					}
				} else {
					throw Err.errM(ptr);
				}
			} else {
				throw Err.errM(sufix);
			}
		}
		
		/// <summary>
		/// The range is half-open: a probe equal to caretBeg is inside, and a probe equal to
		/// caretEnd is after.
		/// </summary>
		public static CaretRangePos cmpCarets(RSCaret caretBeg, RSCaret caretEnd, RSCaret caretProbe) {
			if(isLess(caretProbe, caretBeg)) {
				return CaretRangePos.createBefore();
			} else if(isLess(caretProbe, caretEnd)) {
				return CaretRangePos.createInside();
			} else {		
				return CaretRangePos.createAfter();
			}
		}
		
		// helpers

		private static String tryGetText(ParElemNode penode) {
			// Unlike tryAsText, expressions yield their variable text here. Breaks, tabs, images,
			// non-breaking spaces and anchors give null, and any other kind throws.
			var kind = penode.getRS().getKind();
			if(kind.isText()) {
				return penode.tryGetText();
			} else if(kind.isExpr()) {
				return penode.tryGetVarText();
			} else if(kind.isBr() || kind.isHTab() || kind.isImage() || kind.isNbsp() || kind.isAnchor()) {
				return null;
			} else {
				throw Err.errM(kind);
			}
		}
		
		// comparison
		
		public static bool isLess(RSCaret caret1, RSCaret caret2) {
			// This is a strict comparison, so equal carets give false. A comparison result in none
			// of the three states throws.
			var res = elmevio.sybelia.caret.ptr.CaretCompare.cmpCaret(caret1, caret2);
			
			if(res.isLess()) {
				return true;
			} else if(res.isEqual() || res.isGreater()) {
				return false;
			} else {
				throw Err.errM(res);
			}
		}
		
		// element kind
		
		private static String tryAsText(RSParElemKind kind) {
			// Expressions give null here, so position-finding code treats them like images or
			// breaks.
			if(kind.isText()) {
				return kind.asText();
			} else if(kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor()) {
				return null;
			} else {
				throw Err.errM(kind);
			}
		}
	}
}
