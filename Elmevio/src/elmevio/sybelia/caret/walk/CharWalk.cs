using elmevio.sybelia.impltypes;
using elmevio.sybelia.common;
using static elmevio.sybelia.ldom.intf.LDOM;
using static elmevio.sybelia.rdom.intf.RDOM;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using ocean.common;

namespace elmevio.sybelia.caret.walk
{
	/// <summary>
	/// One-character caret steps inside one content, and the kind of what a step crosses.
	/// A paragraph is read as a row of units, as CaretNormalizator reads it: each character of a
	/// text or nbsp element, one unit for each break, expression, image, tab or anchor, and the
	/// paragraph end last. A caret stands on a side of a unit; the right side of a unit is the same
	/// gap as the left side of the next one. A step forward lands on the right side of the unit it
	/// crossed, a step back on its left side. Elements other than paragraphs are crossed whole:
	/// before the element, after it, then on into the next element. At the edge of the content
	/// there is no step (null); leaving tables is done by TableWalk.
	/// </summary>
	public class CharWalk
	{
		private readonly ParNode par;
		private readonly int[] offsets;
		private readonly int units;

		private CharWalk(ParNode par)
		{
			this.par = par;
			offsets = new int[par.size() + 1];
			int n = 0;
			for (int i = 0; i < par.size(); i++)
			{
				offsets[i] = n;
				n += getUnitCount(par.getElem(i));
			}
			offsets[par.size()] = n;
			units = n;
		}

		public static RSCaret tryMoveChar(LPageObj layt, RSCaret caret, bool shift, bool fwd)
		{
			ContentNode content = layt.getRdom().getContentNode(caret.getPrefix());
			RSCaretPtr sufix = caret.getSufix();
			if (!sufix.isInside())
			{
				// Empty content has no position but this one.
				return null;
			}
			RSCaretInsidePtr inside = sufix.asInside();
			int pos = inside.getPos();
			RSCaretElemPtr elemPtr = inside.getElemPtr();
			RSCaretPtr res;
			if (elemPtr.isBeforeElem())
			{
				res = fwd ? CaretBuilder.mkAfterElem(pos) : tryEnterPrev(content, pos);
			}
			else if (elemPtr.isAfterElem())
			{
				res = fwd ? tryEnterNext(content, pos) : CaretBuilder.mkBeforeElem(pos);
			}
			else if (elemPtr.isPar())
			{
				CharWalk walk = new CharWalk(content.getElem(pos).asPar());
				int gap = walk.getGap(elemPtr.asPar());
				if (fwd)
				{
					res = gap < walk.units ? RSCaretPtr.mkInside(pos, walk.mkSide(gap, false)) : tryEnterNext(content, pos);
				}
				else
				{
					res = gap > 0 ? RSCaretPtr.mkInside(pos, walk.mkSide(gap - 1, true)) : tryEnterPrev(content, pos);
				}
			}
			else
			{
				throw SybeliaErr.errM(elemPtr);
			}
			return res == null ? null : caret.setSufix(res);
		}

		/// <summary>
		/// The kind of the unit a step in the direction fwd crosses; a step out of the paragraph
		/// at either end crosses the paragraph end.
		/// </summary>
		public static CaretElemKind getCaretElemKind(LPageObj layt, RSCaret caret, bool shift, bool fwd)
		{
			ContentNode content = layt.getRdom().getContentNode(caret.getPrefix());
			CaretElemKind res = tryGetNonParKind(caret);
			if (res != null)
			{
				return res;
			}
			RSCaretInsidePtr inside = caret.getSufix().asInside();
			CharWalk walk = new CharWalk(content.getElem(inside.getPos()).asPar());
			int gap = walk.getGap(inside.getElemPtr().asPar());
			int unit = fwd ? gap : gap - 1;
			return walk.getKind(unit);
		}

		/// <summary>
		/// The kind of the unit the caret stands beside, whatever the direction: double-click
		/// selection classifies the character that was hit.
		/// </summary>
		public static CaretElemKind getCaretElemKindForSelect(LPageObj layt, RSCaret caret, bool shift, bool fwd)
		{
			ContentNode content = layt.getRdom().getContentNode(caret.getPrefix());
			CaretElemKind res = tryGetNonParKind(caret);
			if (res != null)
			{
				return res;
			}
			RSCaretInsidePtr inside = caret.getSufix().asInside();
			CharWalk walk = new CharWalk(content.getElem(inside.getPos()).asPar());
			RSCaretParPtr parPtr = inside.getElemPtr().asPar();
			int unit = parPtr.isParEnd() ? walk.units : walk.getUnit(parPtr.asInside());
			return walk.getKind(unit);
		}

		private static CaretElemKind tryGetNonParKind(RSCaret caret)
		{
			RSCaretPtr sufix = caret.getSufix();
			if (sufix.isEmptyContent())
			{
				return CaretElemKind.createOther(CaretOtherElemKind.createEmptyContent());
			}
			RSCaretElemPtr elemPtr = sufix.asInside().getElemPtr();
			if (elemPtr.isBeforeElem() || elemPtr.isAfterElem())
			{
				return CaretElemKind.createOther(CaretOtherElemKind.createBeforeOrAfterElem());
			}
			return null;
		}

		/// <summary>
		/// Forward out of element pos: the start of a following paragraph, or the place before a
		/// following element of another kind.
		/// </summary>
		private static RSCaretPtr tryEnterNext(ContentNode content, int pos)
		{
			int next = pos + 1;
			if (next >= content.size())
			{
				return null;
			}
			ContentElemNode elem = content.getElem(next);
			if (elem.isPar())
			{
				CharWalk walk = new CharWalk(elem.asPar());
				return RSCaretPtr.mkInside(next, walk.mkSide(0, true));
			}
			return CaretBuilder.mkBeforeElem(next);
		}

		/// <summary>
		/// Backward out of element pos: the end of a preceding paragraph, or the place after a
		/// preceding element of another kind.
		/// </summary>
		private static RSCaretPtr tryEnterPrev(ContentNode content, int pos)
		{
			int prev = pos - 1;
			if (prev < 0)
			{
				return null;
			}
			if (content.getElem(prev).isPar())
			{
				return CaretBuilder.mkParEnd(prev);
			}
			return CaretBuilder.mkAfterElem(prev);
		}

		private static int getUnitCount(ParElemNode node)
		{
			RSParElemKind kind = node.getRS().getKind();
			if (kind.isText() || kind.isNbsp())
			{
				string txt = node.tryGetText();
				return txt == null ? 0 : com.ms.vjsharp.lang.StringImpl.length(txt);
			}
			else if (kind.isBr() || kind.isExpr() || kind.isImage() || kind.isHTab() || kind.isAnchor())
			{
				return 1;
			}
			else
			{
				throw SybeliaErr.errM(kind);
			}
		}

		/// <summary>
		/// The gap (0 to units) a paragraph pointer stands in; the paragraph end is the last gap.
		/// </summary>
		private int getGap(RSCaretParPtr ptr)
		{
			if (ptr.isParEnd())
			{
				return units;
			}
			RSCaretElemPar inside = ptr.asInside();
			RSParElemPtr elemPtr = inside.getParElemPtr();
			Side side;
			if (elemPtr.isTextPos())
			{
				side = elemPtr.asTextPos().getSide();
			}
			else if (elemPtr.isOther())
			{
				side = elemPtr.asOther();
			}
			else
			{
				throw Err.errM(ptr);
			}
			int gap = getUnit(inside) + (side.isLeft() ? 0 : 1);
			return gap > units ? units : gap;
		}

		private int getUnit(RSCaretElemPar inside)
		{
			RSParElemPtr elemPtr = inside.getParElemPtr();
			int unit = offsets[inside.getParPos()];
			if (elemPtr.isTextPos())
			{
				unit += elemPtr.asTextPos().getCharPos();
			}
			return unit > units ? units : unit;
		}

		/// <summary>
		/// The pointer to one side of a unit; the left side of the paragraph end is the paragraph end.
		/// </summary>
		private RSCaretElemPtr mkSide(int unit, bool left)
		{
			if (unit >= units)
			{
				return CaretBuilder.mkParEnd();
			}
			int parPos = 0;
			// The last element that starts at or before the unit and holds units.
			while (parPos + 1 < par.size() && offsets[parPos + 1] <= unit)
			{
				parPos++;
			}
			ParElemNode node = par.getElem(parPos);
			RSParElemKind kind = node.getRS().getKind();
			if (kind.isText() || kind.isNbsp())
			{
				return CaretBuilder.mkParText(parPos, unit - offsets[parPos], left);
			}
			return CaretBuilder.mkParOther(parPos, left);
		}

		private CaretElemKind getKind(int unit)
		{
			if (unit < 0 || unit >= units)
			{
				return CaretElemKind.createOther(CaretOtherElemKind.createParEnd());
			}
			int parPos = 0;
			while (parPos + 1 < par.size() && offsets[parPos + 1] <= unit)
			{
				parPos++;
			}
			ParElemNode node = par.getElem(parPos);
			RSParElemKind kind = node.getRS().getKind();
			if (kind.isText() || kind.isNbsp())
			{
				char c = com.ms.vjsharp.lang.StringImpl.charAt(node.tryGetText(), unit - offsets[parPos]);
				if (kind.isNbsp() || java.lang.Character.isWhitespace(c))
				{
					return CaretElemKind.createWhiteSpace(c);
				}
				return CaretElemKind.createNonwhiteSpace(c);
			}
			return CaretElemKind.createOther(CaretOtherElemKind.createElement());
		}
	}
}
