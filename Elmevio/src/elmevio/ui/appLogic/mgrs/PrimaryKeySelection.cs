/*
 * Lets the user pick the primary-key columns of a stored procedure's result and, if allowed,
 * rename them. The whole column array lives in one SimpleModel, and every check box and name cell
 * derives from it by index through ColFilter. KeyFilter and NameFilter then read the key flag and
 * the name from that column. An edit builds a new array with just that one column replaced and
 * stores it, so every cell re-reads the new state. fillRows throws away the previous cells and
 * builds a header row plus one row of two cells per column.
 */
using System.Collections.Generic;
using elmevio.odl.intf.types.erschema;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;
using Shortcut = elmevio.ui.compLib.types.Shortcut;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// The result columns of a stored procedure, one row each: a check box that makes the column
	/// part of the primary key, and its name (editable when names may change). getResult gives the
	/// columns as the user left them.
	/// </summary>
	public class PrimaryKeySelection
	{
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly bool canChangeName;
		private readonly SimpleModel colsSM;
		private readonly Panel rowsPanel;
		/// <summary>
		/// Holds the handle of every cell added to the grid, header labels included, so fillRows
		/// can remove them all before rebuilding.
		/// </summary>
		private readonly List<Disposable> rows;

		public PrimaryKeySelection(CompsFactory cFactory, Dictionary dictionary, SPResultColArray cols, bool canChangeName)
		{
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.canChangeName = canChangeName;
			this.colsSM = new SimpleModel(cols);
			// A two-column grid: the key check box on the left and the name on the right.
			this.rowsPanel = FrameworkCreator.createPanel(new UniLayout(2, 0, 10, 3));
			this.rows = new List<Disposable>();
		}

		public virtual CompHandle createMainPanel()
		{
			Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 5));
			CompsHelper.addToPanel(panel, cFactory.createTextLabel(dictionary.getSetPrimaryKeyHeader()));
			CompsHelper.addToPanel(panel, rowsPanel.getHandle());
			fillRows();
			CompHandle rval = panel.getHandle();
			return rval;
		}

		public virtual void refreshCols(SPResultColArray cols)
		{
			// The new array is stored before the rows are rebuilt. In between, the old rows read
			// it through ColFilter, which copes with an index past the end.
			colsSM.set(cols);
			fillRows();
		}

		public virtual SPResultColArray getResult()
		{
			SPResultColArray rval = getCols();
			return rval;
		}

		private SPResultColArray getCols()
		{
			return (SPResultColArray) colsSM.get();
		}

		/// <summary>
		/// The array is rebuilt from EMPTY, with column ix replaced and the size kept. For example,
		/// [a, b, c] with ix 1 becomes [a, col, c]. Setting the model refreshes the existing cells;
		/// no rows are rebuilt.
		/// </summary>
		private void setCol(int ix, SPResultCol col)
		{
			SPResultColArray cols = getCols();
			SPResultColArray changed = SPResultColArray.EMPTY;
			for (int i = 0; i < cols.size(); i++)
			{
				changed = changed.add(i == ix ? col : cols.get(i));
			}
			colsSM.set(changed);
		}

		private void fillRows()
		{
			// The old cells are disposed before the list is cleared, so no stale cell is left on
			// the panel.
			for (int i = 0; i < rows.Count; i++)
			{
				rows[i].dispose();
			}
			rows.Clear();
			// The header row is two labels, one for the key column and one for the name column.
			rows.Add(rowsPanel.add(cFactory.createTextLabel(dictionary.getPrimaryKey()), ImmOption.createNone()));
			rows.Add(rowsPanel.add(cFactory.createTextLabel(dictionary.getPrimaryKeyColName()), ImmOption.createNone()));
			Model enabled = new ConstModel(java.lang.Boolean.TRUE);
			SPResultColArray cols = getCols();
			for (int i = 0; i < cols.size(); i++)
			{
				Model colM = new FilterModel(colsSM.getModel(), new ColFilter(i));
				Model keyM = new FilterModel(colM, new KeyFilter());
				// The check box has an empty label, because the header row names the column.
				Action key = new Action(new KeyToggle(this, i), ImageOption.createNone(), Shortcut.createNone(), new ConstModel(""), enabled, keyM);
				rows.Add(rowsPanel.add(CompsHelper.createCheckBox(cFactory, key), ImmOption.createNone()));
				Model nameM = new FilterModel(colM, new NameFilter());
				// When names may change, the cell is a one-line text box that writes back through
				// NameSetter. Otherwise it is a label showing the name.
				CompHandle name = canChangeName ? cFactory.createTextBox(1, 20, nameM, new NameSetter(this, i), enabled) : cFactory.createTextLabel(nameM);
				rows.Add(rowsPanel.add(name, ImmOption.createNone()));
			}
		}

		private class ColFilter : Filter
		{
			private readonly int ix;

			public ColFilter(int ix)
			{
				this.ix = ix;
			}

			public virtual object filter(object o)
			{
				SPResultColArray cols = (SPResultColArray) o;
				// A row of an array that was replaced reads as an empty column until it is rebuilt.
				return ix < cols.size() ? cols.get(ix) : null;
			}
		}

		private class KeyFilter : Filter
		{
			public virtual object filter(object o)
			{
				// A missing column (null from ColFilter) reads as not a key.
				return BoolOptionHelper.getOption(o != null && ((SPResultCol) o).getIsKeyCol());
			}
		}

		private class NameFilter : Filter
		{
			public virtual object filter(object o)
			{
				// A missing column shows an empty name.
				return o == null ? "" : ((SPResultCol) o).getName();
			}
		}

		private class KeyToggle : Proc
		{
			private readonly PrimaryKeySelection owner;
			private readonly int ix;

			public KeyToggle(PrimaryKeySelection owner, int ix)
			{
				this.owner = owner;
				this.ix = ix;
			}

			public virtual void run()
			{
				// The toggle reads column ix from the current array, so it always flips the stored
				// flag, not a copy held by the cell.
				SPResultCol col = owner.getCols().get(ix);
				owner.setCol(ix, col.setIsKeyCol(!col.getIsKeyCol()));
			}
		}

		private class NameSetter : ArgProc
		{
			private readonly PrimaryKeySelection owner;
			private readonly int ix;

			public NameSetter(PrimaryKeySelection owner, int ix)
			{
				this.owner = owner;
				this.ix = ix;
			}

			public virtual void run(object o)
			{
				SPResultCol col = owner.getCols().get(ix);
				// o is the text box's new string; each edit replaces the column with the renamed
				// one.
				owner.setCol(ix, col.setName((string) o));
			}
		}
	}
}
