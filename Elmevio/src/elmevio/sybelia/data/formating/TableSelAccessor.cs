using elmevio.sybelia.data.types;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.sybelia.data.formating {
	/// <summary> Gives access to the table selections that apply to a table element and to its rows. </summary>
	public class TableSelAccessor {
		
		/// <summary>
		/// Every accessor starts at row 0. Later rows are reached only through trimToRow, which
		/// moves forward.
		/// </summary>
		public static TableSelAccessor create(RSContentModifierArray parent, RSContentModifierArray sel, int elemNr,
			ExprValues selValues) {
			TableSelAccessor acc = new TableSelAccessor(parent, sel, 0, elemNr, selValues);
			return acc;
		}
		
		
		private TableSelAccessor(RSContentModifierArray parent, RSContentModifierArray sel, int row, int elemNr,
			ExprValues selValues) {
			parentModif = parent;
			selections = sel;
			this.row = row;
			this.elemNr = elemNr;
			this.selValues = selValues;
		}
		
		/// <summary> Trims this TableSelAccessor to the passed row by eliminating any selections before that row. </summary>
		public virtual TableSelAccessor trimToRow(int start) {
			// Rows can only move forward. Selections dropped by an earlier trim cannot be
			// restored, so trimming backwards is rejected.
			if (start < row) {
				throw Err.err("Cannot trim to " + start + ", already further.");
			}
			RSContentModifierArray sel = RSContentModifierArray.EMPTY;
			for (int i = 0; i < selections.size(); i++) {
				// Keeps a selection only if its end is at or after the start row. Selections that
				// ended before this row can no longer apply here or to any later row.
				if (isLater(selections.get(i).getSelection(), start, elemNr)) {
					sel = sel.add(selections.get(i));
				}
			}
			TableSelAccessor acc = new TableSelAccessor(parentModif, sel, start, elemNr, selValues);
			return acc;
		}
		
		/// <summary>
		/// Tells whether a selection ends at or after the given row of element elemNr. A plain
		/// selection that ends in a later element always counts as later.
		/// </summary>
		private static bool isLater(RSCondSel modifier, int row, int elemNr) {
			bool isLater;
			if (modifier.isTable()) {
				isLater = modifier.asTable().getEnd().getRow() >= row?true:false;
				
			} else if (modifier.isNormal()) {
				RSSelPtr end = modifier.asNormal().getEnd();
				// The end of a plain selection may not lie before this element. Selections passed
				// here are expected to reach at least this element.
				Err.ensure(end.getPos() >= elemNr);
				if (end.getPos() == elemNr) {
					// The end lies inside this table, so its row number decides. getTableRow
					// throws if the end does not point at a table row.
					int rowSel = getTableRow(end.getElemPtr());
					isLater = rowSel >= row?true:false;
					
				} else {
					isLater = true;
				}
				
			} else if (modifier.isGrid() || modifier.isGridCells()) {
				// Only table and plain selections are valid inside a table. Grid, iterator and
				// other kinds are rejected rather than ignored.
				throw Err.err("table selecion expected");
			} else if (modifier.isIter()) {
				throw Err.err("table selecion expected");
			} else {
				throw Err.errM(modifier);
			}
			return isLater;
		}
		
		/// <summary> Note that table row is returned only as the number of row in the array of all the rows of the table !!
		/// <para>
		/// Any replicas or reminders are not counted or considered at all.
		/// </para>
		/// Use this just to compare two RSElemPtrs and see which is later in the vector defined by odering drawing. </summary>
		private static int getTableRow(RSSelElemPtr elemPtr) {
			// Any pointer that is not a table row is an error here. Callers therefore never get a
			// fallback row number.
			int row;
			if (elemPtr.isPar() || elemPtr.isGridRow() || elemPtr.isIter() || elemPtr.isPageBr() || elemPtr.isChart()) {
				throw Err.err();
			} else if (elemPtr.isTableRow()) {
				row = elemPtr.asTableRow();
			} else {
				throw Err.errM(elemPtr);
			}
			return row;
		}
		
		/// <summary> Retruns the accessor to the current row. </summary>
		public virtual TableRowSelAccessor getCurrentRowAccessor() {
			RSContentModifierArray currSelections = RSContentModifierArray.EMPTY;
			RSContentModifierArray currParentModifiers = parentModif;
			for (int i = 0; i < selections.size(); i++) {
				RSCondSel modifier = selections.get(i).getSelection();
				if (modifier.isTable()) {
					// This holds only after trimToRow has dropped every selection that ends before
					// the current row.
					Err.ensure(modifier.asTable().getEnd().getRow() >= row);
					//here there is an starting row before the current one
					if (modifier.asTable().getBegin().getRow() <= row) {
						currSelections = currSelections.add(selections.get(i));
					}
				} else if (modifier.isNormal()) {
					RSSelPtr begin = modifier.asNormal().getBegin();
					// A plain selection that begins in this element applies only once its begin
					// row is reached. One that begins in another element is taken as already
					// active.
					if (begin.getPos() == elemNr) {
						int rowSel = getTableRow(begin.getElemPtr());
						if (rowSel <= row) {
							// Added to the parent modifiers, so the row treats it as enclosing
							// formatting rather than a cell selection.
							currParentModifiers = currParentModifiers.add(selections.get(i));
						}
					} else {
						currParentModifiers = currParentModifiers.add(selections.get(i));
					}
				} else if (modifier.isGrid()) {
					throw Err.err("table selecion expected");
				} else if (modifier.isIter()) {
					throw Err.err("table selecion expected");
				} else if (modifier.isGridCells()) {
					throw Err.err("table selecion expected");
				} else {
					throw Err.errM(modifier);
				}
			}
			TableRowSelAccessor rowAcc = TableRowSelAccessor.create(currParentModifiers, currSelections, selValues);
			return rowAcc;
		}
		
		public virtual RSContentModifierArray getParentModifiers() {
			RSContentModifierArray res = parentModif;
			return res;
		}
		
		public virtual RSContentModifierArray getSelectionModifiers() {
			RSContentModifierArray res = selections;
			return res;
		}
		
		public virtual ExprValues getSelValues() {
			ExprValues res = selValues;
			return res;
		}
		
		/// <summary> Returns all modifiers that represent whole selection of given element. In case of Paragraph it is probably
		/// not clever reusage of this function, so we don't do it. </summary>
		public virtual RSContentModifierArray getWholeElemModifiers(RSTable table) {
			// The result always starts from the parent modifiers, so enclosing formatting comes
			// first in the returned array. The other get...Modifiers methods follow the same rule.
			RSContentModifierArray res = parentModif;
			for (int i = 0; i < selections.size(); i++) {
				RSCondSel modifier = selections.get(i).getSelection();
				if (modifier.isTable()) {
					// A table selection counts only if it spans the table from its first cell to
					// its last, as judged by ContentSelHelper.
					if (ContentSelHelper.isWholeSelected(table, modifier.asTable().getBegin(), modifier.asTable().getEnd())) {
						res = res.add(selections.get(i));
					}
				} else if (modifier.isNormal()) {
					// in order to mark whole table, two conditions are needed
					// - begin of selection is before end of table
					// - end of selection is after begin of table
					RSSelPtr beg = modifier.asNormal().getBegin();
					RSSelPtr end = modifier.asNormal().getEnd();
					if (isWholeSelected(table, beg, end)) {
						res = res.add(selections.get(i));
					}
				} else if (modifier.isGrid() || modifier.isIter() || modifier.isGridCells()) {
					throw Err.err("table selecion expected");
				} else {
					throw Err.errM(modifier);
				}
			}
			return res;
		}
		
		/// <summary>
		/// A selection fails to cover the whole table in two cases. The first is when it begins in
		/// this element or a later one, but not at the table's start. The second is when it ends in
		/// this element or an earlier one, but not at the table's end. A selection running from
		/// element 2 to element 5 fully covers table element 3.
		/// </summary>
		private bool isWholeSelected(RSTable table, RSSelPtr beg, RSSelPtr end) {
			bool result;
			if ((beg.getPos() >= elemNr && !ContentSelHelper.isBeginSel(table, beg.getElemPtr())) ||
				(end.getPos() <= elemNr && !ContentSelHelper.isEndSel(table, end.getElemPtr()))) {
				result = false;
			} else {
				result = true;
			}
			return result;
		}
		
		/// <summary> Returns all modifiers that represent whole row selection. In this row with the given number if passed table
		/// is selected. </summary>
		public virtual RSContentModifierArray getWholeRowModifiers(RSTable table, int rowNr) {
			RSContentModifierArray res = parentModif;
			for (int i = 0; i < selections.size(); i++) {
				RSCondSel modifier = selections.get(i).getSelection();
				if (modifier.isTable()) {
					RSTableSelPtr beg = modifier.asTable().getBegin();
					RSTableSelPtr end = modifier.asTable().getEnd();
					//now test if it is a whole row
					if (beg.getRow() <= rowNr && end.getRow() >= rowNr && //only on the right row
						beg.getCol() == 0 && end.getCol() == table.getCols().size() - 1) { //select whole row
						res = res.add(selections.get(i));
					}
				} else if (modifier.isNormal()) {
					RSSelPtr begin = modifier.asNormal().getBegin();
					RSSelPtr end = modifier.asNormal().getEnd();
					if (isWholeRowSelected(begin, end, elemNr, rowNr)) {
						res = res.add(selections.get(i));
					}
				} else if (modifier.isGrid() || modifier.isIter() || modifier.isGridCells()) {
					throw Err.err("table selecion expected");
				} else {
					throw Err.errM(modifier);
				}
			}
			return res;
		}
		
		private static bool isWholeRowSelected(RSSelPtr begin, RSSelPtr end, int elemNr, int rowNr) {
			bool isWholeRowSelected;
			// The begin must be in an earlier element or at a row at or above rowNr. The end must
			// be in a later element or at a row at or below it. Example: begin row 1 and end row 3
			// cover row 2.
			if ((begin.getPos() < elemNr || getTableRow(begin.getElemPtr()) <= rowNr)
				&& (end.getPos() > elemNr || getTableRow(end.getElemPtr()) >= rowNr)) {
				isWholeRowSelected = true;
			} else {
				isWholeRowSelected = false;
			}
			return isWholeRowSelected;
		}
		
		/// <summary> Returns all modifiers that represent whole col selection. In this col with the given number if passed table
		/// is selected. </summary>
		public virtual RSContentModifierArray getWholeColModifiers(RSTable rs, int col) {
			RSContentModifierArray res = parentModif;
			// This is the index of the last row. For a table with no rows it becomes -1, and then
			// no table selection can match it.
			int lastRow = rs.getRows().size() - 1;
			for (int i = 0; i < selections.size(); i++) {
				RSCondSel modifier = selections.get(i).getSelection();
				if (modifier.isTable()) {
					RSTableSelPtr beg = modifier.asTable().getBegin();
					RSTableSelPtr end = modifier.asTable().getEnd();
					//now test if it is a whole col
					if (beg.getRow() == 0 && end.getRow() == lastRow &&
						beg.getCol() <= col && end.getCol() >= col) {
						res = res.add(selections.get(i));
					}
				} else if (modifier.isNormal()) {
					RSSelPtr begin = modifier.asNormal().getBegin();
					RSSelPtr end = modifier.asNormal().getEnd();
					//in order to mark whole table, two conditions are needed
					//- begin of selection is before end of table
					//- end of selection is after begin of table
					if (isWholeSelected(rs, begin, end)) {
						res = res.add(selections.get(i));
					}
				} else if (modifier.isGrid() || modifier.isGridCells()) {
					throw Err.err("table selecion expected");
				} else if (modifier.isIter()) {
					throw Err.err("table selecion expected");
				} else {
					throw Err.errM(modifier);
				}
			}
			return res;
		}
		
		/// <summary> Holds unchanged the parent modifiers. </summary>
		private readonly RSContentModifierArray parentModif;
		
		/// <summary> Holds all the modifiers for this accessor. </summary>
		private readonly RSContentModifierArray selections;
		
		/// <summary> The current row number we're in. </summary>
		private readonly int row;
		
		/// <summary> The current element number we're in somwehere. </summary>
		private readonly int elemNr;
		
		/// <summary> Holds the unchanged values from the selection </summary>
		private readonly ExprValues selValues;
	}
}
