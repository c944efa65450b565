using elmevio.sybelia.common;
using elmevio.sybelia.impltypes;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.ldom;
using elmevio.sybelia.ldom.intf;
using ocean.common;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.sybelia.caret.walk
{
	public class ParWalk
	{
		readonly LDOM.LPageObj layt;
		readonly bool shift;
		readonly bool fwd;
		private ParWalk(LDOM.LPageObj layt, bool shift, bool fwd)
		{
			this.layt = layt;
			this.shift = shift;
			this.fwd = fwd;
		}

		/// <summary>
		/// Both ends are found from the same initial caret, one walk backward and one forward, with
		/// shift on so the result is a selection span.
		/// </summary>
		public static CaretPos selectParagraph(LDOM.LPageObj obj, TextMetrics tm, RSCaret initCaret)
		{
			RSCaret beg = getParBeg(obj, tm, initCaret);
			RSCaret end = getParEnd(obj, tm, initCaret);
			CaretPos selCaret = CaretPos.create(beg, end);
			return selCaret;
		}

		private static RSCaret getParEnd(LDOM.LPageObj obj, TextMetrics tm, RSCaret initCaret)
		{
			RSCaret sc1  = movePar(obj, initCaret, true, true);
			return sc1;
		}

		private static RSCaret getParBeg(LDOM.LPageObj obj, TextMetrics tm, RSCaret initCaret)
		{
			RSCaret sc1 = movePar(obj, initCaret, true, false);
			return sc1;
		}



		private static RSCaret movePar(LDOM.LPageObj layt, RSCaret caret, bool shift,  bool fwd)
		{
			ParWalk cw = new ParWalk(layt, shift,  fwd);
			RSCaret sc2 = cw.tryNextPar(caret);
			// A null result leaves the selection edge at the starting caret.
			RSCaret sc = sc2 != null ? sc2 : caret;
			return sc;
		}

		private RSCaret tryFindParEnd(RSCaret caret)
		{
			RSCaret caretProp = null;
			// Loops until a boundary kind or the edge of the layout; tryMoveChar returning null
			// ends the walk at the last reachable caret.
			while (true)
			{
				caretProp = CharWalk.tryMoveChar(layt, caret, shift , fwd);
				if (caretProp == null)
				{
					return caret;
				}

				// The kind is taken at the current caret, so the walk stops at the boundary
				// itself, with the caret before the paragraph end.
				CaretElemKind elemKind = CharWalk.getCaretElemKind(layt, caret, shift , fwd);
				if (elemKind.isOther())
				{
					CaretOtherElemKind k = elemKind.asOther();
					if (k.isParEnd())
					{
						return caret;
					}
					// in table with empty text
					else if (k.isEmptyContent())
					{
						return caret;    // don't jump over these.
					}
						// before or after elem - get this before isElement because bfat is an Element
					else if (k.isBeforeOrAfterElem())
					{
						return caret;
					}
						// probably an anchor with no textual rep. 
					else if (k.isElement())
					{
						// Elements with no text, such as anchors, are stepped over so they don't
						// split a paragraph.
						caret = caretProp;
					}
					else
					{
						// Any other kind is unexpected here and raises an error instead of
						// guessing a stop.
						throw Err.errM(elemKind);
					}
				}
				else if (elemKind.isNonwhiteSpace() || elemKind.isWhiteSpace())
				{
					caret = caretProp;
				}
				else
				{
					throw Err.errM(elemKind);
				}
			}
		}

		private RSCaret tryFindAheadParEnd(RSCaret caret)
		{
			RSCaret caretProp = null;
			while (true)
			{
				caretProp = CharWalk.tryMoveChar(layt, caret, shift , fwd);
				if (caretProp == null)
				{
					return caret;
				}

				// use this to see what's ahead. if parEnd - return original caret. else return caretProp
				CaretElemKind elemKind = CharWalk.getCaretElemKind(layt, caretProp, shift , fwd);
				if (elemKind.isOther())
				{
					CaretOtherElemKind k = elemKind.asOther();
					if (k.isParEnd())
					{
						return caret;
					}
					// in table with empty text
					else if (k.isEmptyContent())
					{
						return caret;    // don't jump over these.
					}
						// before or after elem - get this before isElement because bfat is an Element
					else if (k.isBeforeOrAfterElem())
					{
						return caret;
					}
						// probably an anchor with no textual rep. 
					else if (k.isElement())
					{
						caret = caretProp;
					}
					else
					{
						throw Err.errM(elemKind);
					}
				}
				else if (elemKind.isNonwhiteSpace() || elemKind.isWhiteSpace())
				{
					caret = caretProp;
				}
				else
				{
					throw Err.errM(elemKind);
				}
			}
		}


		private RSCaret tryNextParEnd(RSCaret caret)
		{
			// Forward walks classify the kind at the current caret and step past it; backward
			// walks classify the kind at the proposed position, so a backward stop lands just
			// after the boundary rather than on it.
			RSCaret cc = (fwd) ? tryFindParEnd(caret) : tryFindAheadParEnd(caret);
			return cc;
		}

		private RSCaret tryNextPar(RSCaret caret)
		{
			RSCaret res = tryNextParEnd(caret);
			return res;
		}
	}
}
