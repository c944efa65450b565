/*
 * Gives the modifiers for cells of one table row: the parent modifiers plus each table selection
 * whose column range contains the requested column, wrapped in a ContentSelAccessor with the row's
 * selection values.
 */
using elmevio.sybelia.data.expr;
using elmevio.sybelia.data.types;
using elmevio.reportschema.document;
using java.lang;
using ocean.common;

namespace elmevio.sybelia.data.formating {
	public class TableRowSelAccessor {

		private readonly RSContentModifierArray parentModif;
		private readonly RSContentModifierArray selections;
		private readonly ExprValues selValues;

		private TableRowSelAccessor(RSContentModifierArray parentModif, RSContentModifierArray sel, ExprValues selValues) {
			this.parentModif = parentModif;
			this.selections = sel;
			this.selValues = selValues;
		}

		public static TableRowSelAccessor create(RSContentModifierArray parentModif, RSContentModifierArray sel, ExprValues selValues) {
			TableRowSelAccessor a = new TableRowSelAccessor(parentModif, sel, selValues);
			return a;
		}

		/// <summary>
		/// Parent modifiers come first, then matching selections in their stored order. The array
		/// is rebuilt on every call.
		/// </summary>
		public virtual ContentSelAccessor getContentSelAccessor(int col) {
			RSContentModifierArray r = this.parentModif;
			for (int i = 0; i < this.selections.size(); i++)
				if (overlap(this.selections.get(i).getSelection(), col))
					r = r.add(this.selections.get(i));
			ContentSelAccessor a = ContentSelAccessor.create(r, this.selValues);
			return a;
		}

		private static bool overlap(RSCondSel sel, int col) {
			// Both column bounds are inclusive. For example, a selection spanning columns 1 to 3
			// matches column 1 and column 3 but not column 4. Any non-table selection throws.
			if (sel.isTable())
				return sel.asTable().getBegin().getCol() <= col && sel.asTable().getEnd().getCol() >= col;
			else if (sel.isGrid() || sel.isGridCells())
				throw Err.err("table selecion expected");
			else if (sel.isIter())
				throw Err.err("table selecion expected");
			else if (sel.isNormal())
				throw Err.err("table selecion expected");
			else {
				throw Err.errM(sel);
			}
		}
	}
}
