/*
 * Tracks which conditional modifiers apply to the rows of one iteration element as rendering moves
 * through its bands, in the order header, page header, detail, page footer, footer. An accessor
 * starts at the header through create, and trimToRow returns a new accessor for a later or equal
 * band that keeps only the selections that do not end before it. getCurrentRow then combines the
 * parent modifiers with the remaining selections that have already begun, and hands them to a
 * ContentSelAccessor. Every operation returns a new instance, so a maintainer can hold earlier
 * accessors without them changing.
 */
using elmevio.sybelia.data.expr;
using elmevio.sybelia.data.types;
using elmevio.reportschema.document;
using java.lang;
using ocean.common;

namespace elmevio.sybelia.data.formating {
	public class IterSelAccessor {

		private readonly RSContentModifierArray parentModif;
		/// <summary>
		/// Modifiers with iteration or normal selections that may still apply; trimToRow keeps only
		/// those whose end is not before the current band.
		/// </summary>
		private readonly RSContentModifierArray selections;
		/// <summary>
		/// Current band, always the header for an accessor made by create.
		/// </summary>
		private readonly RSIterRow row;
		private readonly int elemNr;
		private readonly ExprValues selValues;

		/////////////////////////////////////////////////////////////////////////
		// ctors

		private IterSelAccessor(RSContentModifierArray parent, RSContentModifierArray sel, RSIterRow row, int elem, ExprValues selValues) {
			this.parentModif = parent;
			this.selections = sel;
			this.row = row;
			this.elemNr = elem;
			this.selValues = selValues;
		}

		public static IterSelAccessor create(RSContentModifierArray parent, RSContentModifierArray sel, int elem, ExprValues selValues) {
			IterSelAccessor a = new IterSelAccessor(parent, sel, RSIterRow.createHeader(), elem, selValues);
			return a;
		}

		/////////////////////////////////////////////////////////////////////////
		

		public virtual IterSelAccessor trimToRow(RSIterRow rowNr) {
			// Trimming to the current band is allowed, but moving back to an earlier band throws,
			// because dropped selections cannot be restored.
			if (!isLaterOrEqual(rowNr, row))
				throw Err.err("Cannot trim to " + rowNr + ", already further.");
			RSContentModifierArray a = RSContentModifierArray.EMPTY;
			// Example: trimming from Header to Detail keeps an iteration selection ending at
			// Footer and drops one ending at PageHeader.
			for (int i = 0; i < selections.size(); i++)
				if (isLater(selections.get(i).getSelection(), rowNr, elemNr))
					a = a.add(selections.get(i));
			IterSelAccessor r = new IterSelAccessor(parentModif, a, rowNr, elemNr, selValues);
			return r;
		}

		/// <summary>
		/// True when the selection ends at or after rowNr. A normal selection whose end lies in a
		/// later element returns true and is kept whatever the band.
		/// </summary>
		private static bool isLater(RSCondSel sel, RSIterRow rowNr, int elemNr) {
			if (sel.isIter())
				return isLaterOrEqual(sel.asIter().getEnd(), rowNr);
			else if (sel.isNormal()) {
				if (sel.asNormal().getEnd().getPos() == elemNr) {
					RSSelPtr end = sel.asNormal().getEnd();
					Err.ensure(end.getPos() >= elemNr);
					if (end.getPos() == elemNr) {
						RSIterRow ir = tryGetIter(end.getElemPtr());
						Err.errN(ir);
						return isLaterOrEqual(ir, rowNr);
					} else
						return true;
				} else
					return true;
			} else if (sel.isTable())
				throw Err.err("iter selecion expected");
			else if (sel.isGrid() || sel.isGridCells())
				throw Err.err("iter selecion expected");
			else {
				throw Err.errM(sel);
			}
		}

		/// <summary>
		/// Returns null for paragraph, table row, grid row, page break and chart pointers, the band
		/// for an iteration pointer, and throws for any other kind.
		/// </summary>
		private static RSIterRow tryGetIter(RSSelElemPtr ptr) {
			if (ptr.isPar() || ptr.isTableRow() || ptr.isGridRow() || ptr.isPageBr() || ptr.isChart())
				return null;
			else if (ptr.isIter())
				return ptr.asIter();
			else {
				throw Err.errM(ptr);
			}
		}

		/// <summary>
		/// Returns whether band a is at or after band b in the order Header, PageHeader, Detail,
		/// PageFooter, Footer, so a Footer is later than or equal to every band. An unknown band
		/// throws.
		/// </summary>
		private static bool isLaterOrEqual(RSIterRow a, RSIterRow b) {
			if (a.isFooter())
				return true;
			else if (a.isPageFooter())
				return b.isPageFooter() || b.isDetail() || b.isPageHeader() || b.isHeader();
			else if (a.isDetail())
				return b.isDetail() || b.isPageHeader() || b.isHeader();
			else if (a.isPageHeader())
				return b.isPageHeader() || b.isHeader();
			else if (a.isHeader())
				return b.isHeader();
			else {
				throw Err.err();
			}
		}

		/// <summary>
		/// Mirror of isLaterOrEqual: a is at or before b, with Header earliest.
		/// </summary>
		private static bool isEarlierOrEqual(RSIterRow a, RSIterRow b) {
			if (a.isHeader())
				return true;
			else if (a.isPageHeader())
				return b.isFooter() || b.isPageFooter() || b.isDetail() || b.isPageHeader();
			else if (a.isDetail())
				return b.isFooter() || b.isPageFooter() || b.isDetail();
			else if (a.isPageFooter())
				return b.isFooter() || b.isPageFooter();
			else if (a.isFooter())
				return b.isFooter();
			else {
				throw Err.err();
			}
		}


		/////////////////////////////////////////////////////////////////////////

		public virtual ContentSelAccessor getCurrentRow() {
			// Parent modifiers always apply. Selections are added after them, in their stored
			// order.
			RSContentModifierArray a = this.parentModif;
			for (int i = 0; i < this.selections.size(); i++) {
				RSCondSel cs = this.selections.get(i).getSelection();
				if (cs.isIter()) {
					// After trimToRow, no iteration selection may end before the current band. The
					// selection still has to have begun to be included.
					Err.ensure(isLaterOrEqual(cs.asIter().getEnd(), this.row));
					if (isEarlierOrEqual(cs.asIter().getBegin(), this.row))
						a = a.add(this.selections.get(i));
				} else if (cs.isNormal()) {
					RSSelPtr beg = cs.asNormal().getBegin();
					RSSelPtr end = cs.asNormal().getEnd();
					Err.ensure(beg.getPos() == this.elemNr || end.getPos() == this.elemNr);
					// A selection that begins in this element applies once its begin band is at or
					// before the current band.
					if (beg.getPos() == this.elemNr) {
						RSIterRow ib = tryGetIter(beg.getElemPtr());
						Err.errN(ib);
						if (isEarlierOrEqual(ib, this.row))
							a = a.add(this.selections.get(i));
					} else {
						// The selection begins in another element and so ends in this one. It is
						// already under way, so it is included after checking that its end band
						// has not passed.
						RSIterRow ie = tryGetIter(end.getElemPtr());
						Err.errN(ie);
						Err.ensure(isLaterOrEqual(ie, this.row));
						a = a.add(this.selections.get(i));
					}
				} else if (cs.isTable())
					throw Err.err("iter selecion expected");
				else if (cs.isGrid() || cs.isGridCells())
					throw Err.err("iter selecion expected");
				else {
					throw Err.errM(cs);
				}
			}
			ContentSelAccessor r = ContentSelAccessor.create(a, this.selValues);
			return r;
		}

		public virtual RSContentModifierArray getParentModifiers() {
			RSContentModifierArray r = this.parentModif;
			return r;
		}

		public virtual IterSelAccessor updateSelValues(ExprValues newSelValues) {
			// The selections and the band are kept. Only the selection values are replaced by the
			// merge of the old and new values.
			IterSelAccessor r = new IterSelAccessor(this.parentModif, this.selections, this.row, this.elemNr, ExprValuesHelper.merge(this.selValues, newSelValues));
			return r;
		}

		public virtual ExprValues getSelValues() {
			ExprValues r = this.selValues;
			return r;
		}

		/////////////////////////////////////////////////////////////////////////


		public virtual RSContentModifierArray getAllModifiers() {
			// Includes every stored selection whether or not it has begun at the current band.
			RSContentModifierArray r = this.parentModif.concat(this.selections);
			return r;
		}

		/////////////////////////////////////////////////////////////////////////


		public virtual RSContentModifierArray getSelectionModifiers() {
			RSContentModifierArray r = this.selections;
			return r;
		}
	}
}
