/*
 * Remaps one page-break line and the carets of the paragraph at pos when a run of adjacent
 * same-font text elements is merged into one element. The run starts at index l + 1 and reaches at
 * most index max. mapToplevel and map repeat one scan. It grows r while elements l and r are both
 * text and r's font equals l's font, and it sums into textLen the lengths of run elements that lie
 * before the pointer. updateSingleCaretElem turns that into an index shift and a character offset.
 * When the update yields null, updateBreak and updateCaret keep the old pointer.
 */
namespace elmevio.manip.impl.shape.mappers
{
	using AllMapper = elmevio.manip.impl.shape.intf.AllMapper;
	using PageBreakHelper = elmevio.manip.impl.helpers.PageBreakHelper;
	using ContextComparator = elmevio.manip.impl.helpers.ContextComparator;
	using RSLinePtr = elmevio.reportschema.RSLinePtr;
	using RSPar = elmevio.reportschema.document.RSPar;
	using RSFont = elmevio.reportschema.document.RSFont;
	using LineType = elmevio.reportschema.LineType;
	using ParLinePtr = elmevio.reportschema.ParLinePtr;
	using PBreakToplevelMapper = elmevio.manip.impl.shape.intf.PBreakToplevelMapper;
	using RSReportContPtr = elmevio.reportschema.selAndPtrs.RSReportContPtr;
	using RSCaret = elmevio.reportschema.selAndPtrs.RSCaret;
	using RSCaretElemPar = elmevio.reportschema.selAndPtrs.RSCaretElemPar;
	using RSCaretElemPtr = elmevio.reportschema.selAndPtrs.RSCaretElemPtr;
	using RSCaretInsidePtr = elmevio.reportschema.selAndPtrs.RSCaretInsidePtr;
	using RSCaretParPtr = elmevio.reportschema.selAndPtrs.RSCaretParPtr;
	using RSCaretPtr = elmevio.reportschema.selAndPtrs.RSCaretPtr;
	using RSParElemPtr = elmevio.reportschema.selAndPtrs.RSParElemPtr;
	using RSParTextPtr = elmevio.reportschema.selAndPtrs.RSParTextPtr;
	public class MapperParOptimizer:AllMapper
	{
		private RSPar par;
		/// <summary>
		/// The run can start no earlier than index l + 1, and max is the highest index it may
		/// reach.
		/// </summary>
		private int l;
		private readonly int pos;
		private int max;
		private readonly RSReportContPtr context;
		public MapperParOptimizer(RSReportContPtr context, int pos, RSPar par, int l, int max)
		{
			this.par = par;
			this.l = l;
			this.max = max;
			this.context = context;
			this.pos = pos;
		}
		public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}
		private RSLinePtr mapToplevel(RSLinePtr pBr)
		{
			int l = this.l; // vstup do chytenych elementov
			int textLen = 0;
			ParLinePtr pbreak = this.tryGetBreak(pBr);
			if (pbreak == null)
			{
				return pBr;
			}
			else
			{
				textLen = 0;
				l = l + 1; //tato move vstupi do vnutra elementu => update breaku
				int r = l + 1; //tato move vystupi do vnutra => update breaku
				// With no element after the run start, or one past max, there is nothing to merge,
				// so the line is returned unchanged.
				if (r >= par.getElems().size() || r > max)
				{
					// nedotkol sa break on paragrafu
					return pBr;
				}
				RSFont font = par.getElems().get(l).getFont();
				// After the loop, r is one past the last merged element. If element l is not text,
				// r stays l + 1 and the pointer keeps its values.
				while (r < par.getElems().size() && r <= max && par.getElems().get(l).getKind().isText() && par.getElems().get(r).getKind().isText() && par.getElems().get(r).getFont().eq(font))
				{
					textLen = updateTextLen(pbreak, textLen, r);
					r++;
				}
				pbreak = updateSingleCaretElem(pbreak, l, r, textLen);
				pBr = updateBreak(pBr, pbreak, l, r, textLen);
				return pBr;
			}
		}
		private RSLinePtr updateBreak(RSLinePtr oldPBr, ParLinePtr pbreak, int l, int r, int breaksTextLen)
		{
			if (pbreak != null)
			{
				oldPBr = oldPBr.setLine(LineType.createPar(pbreak));
			}
			return oldPBr;
		}
		/// <summary>
		/// Only a paragraph line at pos qualifies, and only when context has an empty pointer path;
		/// every other line yields null and passes through.
		/// </summary>
		private ParLinePtr tryGetBreak(RSLinePtr br)
		{
			if (br.getPos() == pos && br.getLine().isPar() && context.getPtr().size() == 0)
			{
				return br.getLine().asPar();
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// Adds the length of element r - 1 only when it lies before the pointer's element, so
		/// textLen ends as the text ahead of the pointer inside the run.
		/// </summary>
		private int updateTextLen(ParLinePtr ptr, int textLen, int r)
		{
			if (ptr != null && r - 1 < ptr.getParPos())
			{
				textLen = textLen + par.getElems().get(r - 1).getKind().asText().Length;
			}
			return textLen;
		}
		/// <summary>
		/// Same scan as mapToplevel, applied to a caret that lies inside the paragraph at pos of
		/// context.
		/// </summary>
		public virtual RSCaret map(RSCaret caret)
		{
			int l = this.l; // vstup do chytenych elementov
			int textLen = 0;
			RSCaretElemPar elemPar = this.tryGetCaretElemPar(caret);
			if (elemPar == null)
			{
				return caret; // nedotknute
			}
			else
			{
				textLen = 0;
				l = l + 1; //tato move vstupi do vnutra elementu => update breaku
				int r = l + 1; //tato move vystupi do vnutra => update breaku
				if (r >= par.getElems().size() || r > max)
				{
					// nedotkol sa caret elementu paragrafu
					return caret;
				}
				RSFont font = par.getElems().get(l).getFont();
				while (r < par.getElems().size() && r <= max && par.getElems().get(l).getKind().isText() && par.getElems().get(r).getKind().isText() && par.getElems().get(r).getFont().eq(font))
				{
					textLen = updateTextLen(elemPar, textLen, r);
					r++;
				}
				elemPar = updateSingleCaretElem(elemPar, l, r, textLen);
				caret = updateCaret(caret, elemPar);
				return caret;
			}
		}
		private int updateTextLen(RSCaretElemPar carElemPar, int textLen, int r)
		{
			if (carElemPar != null && carElemPar.getParElemPtr().isTextPos() && r - 1 < carElemPar.getParPos())
			{
				textLen = textLen + par.getElems().get(r - 1).getKind().asText().Length;
			}
			return textLen;
		}
		/// <summary>
		/// Example: l = 2, elements 2, 3 and 4 of lengths 5, 4 and 6 merge, so r = 5. A pointer at
		/// element 4, char 1, has textLen 9 and moves to element 2, char 10. A pointer at element 7
		/// shifts by 2 - 4 to element 5 with no character offset.
		/// </summary>
		private ParLinePtr updateSingleCaretElem(ParLinePtr ptr, int l, int r, int textLen)
		{
			if (ptr != null && ptr.getParPos() >= l) //asi stale true
			{
				int parPosOffset = 0, charOffset = 0;
				if (r - 1 < ptr.getParPos())
				{
					parPosOffset = l - (r - 1);
					charOffset = 0;
				}
				else
				{
					parPosOffset = l - ptr.getParPos();
					charOffset = textLen;
				}
				if (parPosOffset != 0 || charOffset != 0)
				{
					ptr = updateCaretElem(ptr, parPosOffset, charOffset);
				}
			}
			return ptr;
		}
		private RSCaretElemPar updateSingleCaretElem(RSCaretElemPar carElemPar, int l, int r, int textLen)
		{
			if (carElemPar != null && carElemPar.getParPos() >= l) //asi stale true
			{
				int parPosOffset = 0, charOffset = 0;
				if (r - 1 < carElemPar.getParPos())
				{
					parPosOffset = l - (r - 1);
					charOffset = 0;
				}
				else
				{
					parPosOffset = l - carElemPar.getParPos();
					charOffset = textLen;
				}
				if (parPosOffset != 0 || charOffset != 0)
				{
					carElemPar = updateCaretElem(carElemPar, parPosOffset, charOffset);
				}
			}
			return carElemPar;
		}
		/// <summary>
		/// A null result makes updateBreak keep the original line; otherwise the element index
		/// moves and the character position is raised by charOffset.
		/// </summary>
		private ParLinePtr updateCaretElem(ParLinePtr ptr, int parPosOffset, int charOffset)
		{
			if (parPosOffset == 0 && charOffset == 0)
			{
				return ptr;
			}
			else if (parPosOffset > 0 || charOffset < 0)
			{
				return null; //nedovedieme nikdy odradkovat
			}
			else
			{
				ptr = ptr.setParPos(ptr.getParPos() + parPosOffset);
				if (charOffset > 0)
				{
					ptr = ptr.setElemPos(PageBreakHelper.addToCharPos(ptr.getElemPos(), charOffset));
				}
				return ptr;
			}
		}
		/// <summary>
		/// Only a text position receives charOffset; any other element pointer changes just its
		/// element index.
		/// </summary>
		private RSCaretElemPar updateCaretElem(RSCaretElemPar carElemPar, int parPosOffset, int charOffset)
		{
			if (parPosOffset == 0 && charOffset == 0)
			{
				return carElemPar;
			}
			else if (parPosOffset > 0 || charOffset < 0)
			{
				return null; //nedovedieme nikdy odradkovat
			}
			else
			{
				carElemPar = carElemPar.setParPos(carElemPar.getParPos() + parPosOffset);
				RSParElemPtr parElemPtr = carElemPar.getParElemPtr();
				if (parElemPtr.isTextPos())
				{
					RSParTextPtr textPos = parElemPtr.asTextPos();
					if (charOffset > 0)
					{
						textPos = textPos.setCharPos(textPos.getCharPos() + charOffset);
					}
					carElemPar = carElemPar.setParElemPtr(RSParElemPtr.createTextPos(textPos));
				}
				return carElemPar;
			}
		}
		/// <summary>
		/// Yields the paragraph pointer only for a caret whose prefix is the same as context, whose
		/// suffix is inside at pos, and whose par pointer is inside; any other caret yields null
		/// and stays untouched.
		/// </summary>
		private RSCaretElemPar tryGetCaretElemPar(RSCaret car)
		{
			if (car == null)
			{
				return null;
			}
			else if (ContextComparator.isSame(car.getPrefix(), context))
			{
				return tryGetCaretElemPar(car.getSufix());
			}
			else
			{
				return null;
			}
		}
		private RSCaretElemPar tryGetCaretElemPar(RSCaretPtr car)
		{
			if (car == null)
			{
				return null;
			}
			else if (car.isInside())
			{
				RSCaretInsidePtr i = car.asInside();
				if (i.getPos() != pos)
				{
					return null;
				}
				RSCaretElemPtr c = i.getElemPtr();
				if (c.isPar())
				{
					RSCaretParPtr p = c.asPar();
					if (p.isInside())
					{
						return p.asInside();
					}
					else
					{
						return null; //nemoze sa odkrocit
					}
				}
				else
				{
					return null; // also nemoze sa odkrocit
				}
			}
			else
			{
				return null; // empty content
			}
		}
		/// <summary>
		/// Keeps the prefix and the inside position and swaps in the rebuilt paragraph pointer; a
		/// null pointer leaves the caret as it was.
		/// </summary>
		private RSCaret updateCaret(RSCaret old, RSCaretElemPar carElemPar)
		{
			if (carElemPar != null)
			{
				RSCaretElemPtr cePtr = RSCaretElemPtr.createPar(RSCaretParPtr.createInside(carElemPar));
				RSCaretInsidePtr iPtr = old.getSufix().asInside();
				iPtr = iPtr.setElemPtr(cePtr);
				old = RSCaret.create(old.getPrefix(), RSCaretPtr.createInside(iPtr));
			}
			return old;
		}
		
		/// <summary>
		/// Adapter passed to MappingWalker that forwards each line to the enclosing mapper's
		/// mapToplevel.
		/// </summary>
		public class ToplevelMapper:PBreakToplevelMapper
		{
			public virtual RSLinePtr tryMap(RSLinePtr pbreak)
			{
				RSLinePtr result = this.enclosing.mapToplevel(pbreak);
				return result;
			}
			public ToplevelMapper(MapperParOptimizer enclosing_instance)
			{
				this.enclosing = enclosing_instance;
			}
			private MapperParOptimizer enclosing;
		}
	}
}
