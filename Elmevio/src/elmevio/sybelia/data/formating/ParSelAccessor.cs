/*
 * Resolves which modifiers apply inside one paragraph element, at a paragraph element position and
 * at character ranges within a text element. The accessor starts at position 0 through create.
 * trimToPos moves it forward and drops selections that have ended, and the query methods then
 * filter the remaining selections by where they begin and end relative to the current element,
 * position and characters. Parent modifiers always come first in every result. getNextTrimAfter
 * finds the next character where the selected set can change, and getModifiersAfterChar returns
 * the modifiers covering a character range. The hash is cached, which is possible because all
 * fields are read-only.
 */
using elmevio.sybelia.data.expr;
using elmevio.sybelia.data.types;
using elmevio.reportschema.document;
using java.lang;
using ocean.common;

namespace elmevio.sybelia.data.formating {
	public class ParSelAccessor {

		private readonly RSContentModifierArray parentModif;
		private readonly RSContentModifierArray selections;
		/// <summary>
		/// Position of the current item within the paragraph, compared with the paragraph element
		/// positions of selection pointers.
		/// </summary>
		private readonly int pos;
		public readonly int elemNr;
		private readonly ExprValues selValues;

		/////////////////////////////////////////////////////////////////////////
		// hash

		private Integer hashOrNull;
		/// <summary>
		/// The hash is computed once on first use and then reused.
		/// </summary>
		public virtual int getHash() {
			Integer h = hashOrNull;
			if (h == null)
				hashOrNull = h = new Integer(this.countHash());
			return h.intValue();
		}

		private int countHash() {
			int h = pos ^ this.elemNr;
			h ^= parentModif.GetHashCode();
			h ^= selections.GetHashCode();
			h ^= selValues.GetHashCode();
			return h;
		}

		public virtual bool eq(ParSelAccessor v) {
			// Compares the two positions and both modifier arrays. The selection values are not
			// compared, although countHash uses them.
			return !(this.pos != v.pos || this.elemNr != v.elemNr || !this.parentModif.eq(v.parentModif) || !this.selections.eq(v.selections));
		}

		/////////////////////////////////////////////////////////////////////////

		private ParSelAccessor(RSContentModifierArray parent, RSContentModifierArray sel, int pos, int elem, ExprValues selValues) {
			this.parentModif = parent;
			this.selections = sel;
			this.pos = pos;
			this.elemNr = elem;
			this.selValues = selValues;
			this.hashOrNull = null;
		}

		public static ParSelAccessor create(RSContentModifierArray parent, RSContentModifierArray sel, int elem, ExprValues selValues) {
			ParSelAccessor a = new ParSelAccessor(parent, sel, 0, elem, selValues);
			return a;
		}

		/////////////////////////////////////////////////////////////////////////

		public virtual ParSelAccessor trimToPos(int posNr) {
			// Equal positions are allowed. A smaller position throws, because selections removed
			// earlier cannot be restored.
			if (posNr < this.pos)
				throw Err.err("Cannot trim to " + posNr + ", already further.");
			RSContentModifierArray r = RSContentModifierArray.EMPTY;
			for (int i = 0; i < this.selections.size(); i++) {
				RSContentModifier cm = this.selections.get(i);
				if (isLater(cm.getSelection(), posNr, this.elemNr))
					r = r.add(cm);
			}
			ParSelAccessor a = new ParSelAccessor(this.parentModif, r, posNr, this.elemNr, this.selValues);
			return a;
		}

		/// <summary>
		/// A selection ending in a later element is kept. One ending in this element is kept if its
		/// end pointer is the paragraph end or a position not before posNr. Non-normal selections
		/// throw.
		/// </summary>
		private static bool isLater(RSCondSel sel, int posNr, int elemNr) {
			if (sel.isNormal()) {
				RSSelPtr end = sel.asNormal().getEnd();
				Err.ensure(end.getPos() >= elemNr);
				if (end.getPos() == elemNr) {
					RSSelParPtr ep = tryGetPar(end.getElemPtr());
					Err.errN(ep);
					return isLaterOrEqual(ep, posNr);
				} else
					return true;
			} else if (sel.isTable())
				throw Err.err("normal selecion expected");
			else if (sel.isIter())
				throw Err.err("normal selecion expected");
			else if (sel.isGrid() || sel.isGridCells())
				throw Err.err("normal selecion expected");
			else {
				throw Err.errM(sel);
			}
		}

		private static RSSelParPtr tryGetPar(RSSelElemPtr ptr) {
			RSSelParPtr a;
			if (ptr.isPar())
				a = ptr.asPar();
			else if (ptr.isTableRow() || ptr.isGridRow() || ptr.isIter() || ptr.isPageBr() || ptr.isChart()) {
				a = null;
			} else {
				throw Err.errM(ptr);
			}
			return a;
		}

		/// <summary>
		/// A paragraph end counts as later than every position. For example, a text element at
		/// position 3 is later than or equal to 2 and 3, but not to 4.
		/// </summary>
		private static bool isLaterOrEqual(RSSelParPtr a, int b) {
			if (a.isParEnd())
				return true;
			else if (a.isOtherElem()) {
				return a.asOtherElem() >= b;
			} else if (a.isTextElem()) {
				return a.asTextElem().getParElemPos() >= b;
			} else {
				throw Err.err();
			}
		}

		/// <summary>
		/// A paragraph end is never at or before a position, so a selection beginning there is
		/// never treated as started.
		/// </summary>
		private static bool isEarlierOrEqual(RSSelParPtr a, int b) {
			if (a.isParEnd())
				return false;
			else if (a.isOtherElem()) {
				return a.asOtherElem() <= b;
			} else if (a.isTextElem()) {
				return a.asTextElem().getParElemPos() <= b;
			} else {
				throw Err.err();
			}
		}

		/////////////////////////////////////////////////////////////////////////


		private bool isCurrentParElem(RSSelPtr ptr) {
			if (ptr.getPos() == this.elemNr) {
				RSSelParPtr p = tryGetPar(ptr.getElemPtr());
				if (p != null) {
					if (p.isTextElem())
						return p.asTextElem().getParElemPos() == this.pos;
					else if (p.isOtherElem())
						return false;
					else if (p.isParEnd())
						return false;
					else {
						throw Err.err();
					}
				} else
					return false;
			} else
				return false;
		}

		/// <summary>
		/// Selections that begin in another element are added without a position check. Those
		/// beginning here are added once their begin position is not after pos. Ended selections
		/// were already removed by trimToPos.
		/// </summary>
		private RSContentModifierArray getLocalCurrentParElemModifiers() {
			RSContentModifierArray r = RSContentModifierArray.EMPTY;
			for (int i = 0; i < this.selections.size(); i++) {
				RSCondSel cs = this.selections.get(i).getSelection();
				if (cs.isNormal()) {
					RSSelPtr beg = cs.asNormal().getBegin();
					if (beg.getPos() == this.elemNr) {
						RSSelParPtr sa = tryGetPar(beg.getElemPtr());
						Err.errN(sa);
						if (isEarlierOrEqual(sa, this.pos))
							r = r.add(this.selections.get(i));
					} else
						r = r.add(this.selections.get(i));
				} else if (cs.isGrid() || cs.isGridCells())
					throw Err.err("normal selecion expected");
				else if (cs.isTable())
					throw Err.err("normal selecion expected");
				else if (cs.isIter())
					throw Err.err("normal selecion expected");
				else {
					throw Err.errM(cs);
				}
			}
			RSContentModifierArray a = r;
			return a;
		}


		public virtual RSContentModifierArray getCurrentParElemModifiers() {
			RSContentModifierArray r = this.parentModif;
			r = r.concat(this.getLocalCurrentParElemModifiers());
			RSContentModifierArray a = r;
			return a;
		}

		/// <summary>
		/// Returns the smallest character index greater than charPos at which a selection begins or
		/// just after which one ends within the current text element, and falls back to size.
		/// Example: with charPos 0 and size 10, a begin at 4 and an inclusive end at 6 give
		/// candidates 4 and 7, so the result is 4.
		/// </summary>
		public virtual int getNextTrimAfter(int charPos, int size) {
			int r = size;
			for (int i = 0; i < this.selections.size(); i++) {
				RSCondSel cs = this.selections.get(i).getSelection();
				RSNormalCondSel ns = CondSelHelper.tryGetNormalSelection(cs);
				if (ns != null) {
					RSSelPtr beg = ns.getBegin();
					if (this.isCurrentParElem(beg)) {
						int b = getCharPos(beg);
						if (b > charPos && b < r)
							r = b;
					}
					RSSelPtr end = ns.getEnd();
					if (this.isCurrentParElem(end)) {
						int eo = getCharPos(end);
						// End positions are inclusive, so the boundary falls one character after
						// them. An end at charPos itself still yields charPos + 1.
						if (eo >= charPos) {
							if (r == -1 || eo + 1 < r)
								r = eo + 1;
						}
					}
				}
			}
			int a = r;
			return a;
		}

		private static int getCharPos(RSSelPtr selPtr) {
			RSSelParPtr p = tryGetPar(selPtr.getElemPtr());
			Err.errN(p);
			if (p.isParEnd())
				throw Err.err("expected text elem");
			else if (p.isTextElem()) {
				int a = p.asTextElem().getCharPos();
				return a;
			} else if (p.isOtherElem())
				throw Err.err("expected text elem");
			else {
				throw Err.errM(p);
			}
		}

		/// <summary>
		/// Keeps the locally active selections that cover the whole range from charPos to after -
		/// 1. A begin outside the current text element counts as 0, and an end outside it counts as
		/// after + 1. Example: with charPos 4 and after 7, a selection from 4 to 6 passes (4 &lt;=
		/// 4 and 7 &gt;= 7), but one ending at 5 does not (6 &lt; 7). Non-normal selections are
		/// added unchecked.
		/// </summary>
		public virtual RSContentModifierArray getModifiersAfterChar(int charPos, int after) {
			RSContentModifierArray r = this.getLocalCurrentParElemModifiers();
			RSContentModifierArray r1 = this.parentModif;
			for (int i = 0; i < r.size(); i++) {
				RSCondSel cs = r.get(i).getSelection();
				RSNormalCondSel ns = CondSelHelper.tryGetNormalSelection(cs);
				if (ns != null) {
					RSSelPtr beg = ns.getBegin();
					int sb = this.isCurrentParElem(beg) ? getCharPos(beg) : 0;
					RSSelPtr end = ns.getEnd();
					int se = this.isCurrentParElem(end) ? getCharPos(end) : after + 1;
					if (sb <= charPos && se + 1 >= after)
						r1 = r1.add(r.get(i));
				} else
					r1 = r1.add(r.get(i));
			}
			RSContentModifierArray a = r1;
			return a;
		}

		public virtual ExprValues getSelValues() {
			ExprValues r = this.selValues;
			return r;
		}

		public virtual RSContentModifierArray getParentModifiers() {
			RSContentModifierArray r = this.parentModif;
			return r;
		}

		public virtual RSContentModifierArray getWholeElemModifiers(RSPar par) {
			RSContentModifierArray r = this.parentModif;
			for (int i = 0; i < this.selections.size(); i++) {
				RSCondSel cs = this.selections.get(i).getSelection();
				if (cs.isNormal()) {
					if (this.isWholeParSelected(cs.asNormal().getBegin(), cs.asNormal().getEnd()))
						r = r.add(this.selections.get(i));
				} else if (cs.isGrid() || cs.isIter() || cs.isTable() || cs.isGridCells())
					throw Err.err("normal sel expected");
				else {
					throw Err.errM(cs);
				}
			}
			RSContentModifierArray a = r;
			return a;
		}

		/// <summary>
		/// A selection covers the whole element when it begins in an earlier element or at a
		/// paragraph-begin pointer, and ends in a later element or at a paragraph-end pointer.
		/// </summary>
		private bool isWholeParSelected(RSSelPtr beg, RSSelPtr end) {
			return !(beg.getPos() >= this.elemNr && !ContentSelHelper.isParBeginSel(beg.getElemPtr()) || end.getPos() <= this.elemNr && !ContentSelHelper.isParEndSel(end.getElemPtr()));
		}

		/// <summary>
		/// Adds selections that are still open at the paragraph end marker: those ending in a later
		/// element or at a paragraph-end pointer. Their begin is not checked here.
		/// </summary>
		public virtual RSContentModifierArray getParEndModifiers() {
			RSContentModifierArray r = this.parentModif;
			for (int i = 0; i < this.selections.size(); i++) {
				RSCondSel cs = this.selections.get(i).getSelection();
				if (cs.isNormal()) {
					RSSelPtr end = cs.asNormal().getEnd();
					if (end.getPos() > this.elemNr || ContentSelHelper.isParEndSel(end.getElemPtr()))
						r = r.add(this.selections.get(i));
				} else if (cs.isGrid() || cs.isIter() || cs.isTable() || cs.isGridCells())
					throw Err.err("normal sel expected");
				else {
					throw Err.errM(cs);
				}
			}
			RSContentModifierArray a = r;
			return a;
		}
	}
}
