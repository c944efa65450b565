/*
 * Each run of the action builds a form with two combo boxes, one for the column count and one for
 * the row count. Each combo is backed by a SimpleModel holding a java.lang.Integer. The combos
 * list the numbers from 1 to their maximum, and picking an item stores it in the model. On OK both
 * counts are read back and passed to logicMM.createTable; other known results do nothing and an
 * unknown one throws.
 */
using elmevio.logic.intf.appliers;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.resources;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Owns Insert > Table: asks for the number of columns and rows and creates the table at the
	/// caret.
	/// </summary>
	public class TableMgr
	{
		/// <summary>
		/// These are the upper ends of the two combo lists; each list starts at 1.
		/// </summary>
		private const int MAX_COLUMNS = 20;
		private const int MAX_ROWS = 50;
		private const int DEFAULT_COLUMNS = 2;
		private const int DEFAULT_ROWS = 2;

		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly LogicCmd.MMIntf logicMM;
		private readonly Dictionary dictionary;

		public readonly Action createTableAction;

		public TableMgr(AppComp app)
		{
			this.parentComp = app.getParentComp();
			this.cFactory = app.getCFactory();
			this.logicMM = app.getLogicMM();
			this.dictionary = app.getDictionary();

			createTableAction = new Action(new CreateTableProc(this), ImageHelper.getImage(Icons.TABLE),
				Shortcut.createNone(), dictionary.getInsertTableTitle(), app.getEnabledM(), null);
		}

		/// <summary>
		/// Boxes the values 1..max as java.lang.Integer; for max 3 the list is 1, 2, 3.
		/// </summary>
		private static object[] createValues(int max)
		{
			object[] values = new object[max];
			for (int i = 0; i < max; i++)
			{
				values[i] = new java.lang.Integer(i + 1);
			}
			return values;
		}

		private CompHandle createCountCombo(SimpleModel countSM, int max)
		{
			ListAction action = new ListAction(new SetCountProc(countSM), CompsHelper.MODEL_TRUE,
				countSM.getModel(), new ConstModel(createValues(max)), FilterHelper.getToStringFilter());
			return cFactory.createComboBox(action, CompsHelper.EMPTY_PROC);
		}

		private void doCreateTable()
		{
			// The models are new on each run, so the form always opens on 2 columns by 2 rows.
			SimpleModel colsSM = new SimpleModel(new java.lang.Integer(DEFAULT_COLUMNS));
			SimpleModel rowsSM = new SimpleModel(new java.lang.Integer(DEFAULT_ROWS));

			Panel panel = FrameworkCreator.createPanel(new TableLayout(2));
			CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(cFactory, dictionary.getColCountSubject()));
			CompsHelper.addToPanel(panel, createCountCombo(colsSM, MAX_COLUMNS));
			CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(cFactory, dictionary.getRowCountSubject()));
			CompsHelper.addToPanel(panel, createCountCombo(rowsSM, MAX_ROWS));

			MsgBoxResult res = CustomMsgBox.show(parentComp, cFactory, dictionary.getInsertTableHeader(),
				panel.getHandle(), ButtonsConsts.OK_CANCEL, dictionary);
			if (res.isOK())
			{
				int cols = ((java.lang.Integer)colsSM.get()).intValue();
				int rows = ((java.lang.Integer)rowsSM.get()).intValue();
				logicMM.createTable(cols, rows);
			}
			else if (res.isCANCEL() || res.isYES() || res.isNO() || res.isAPPLY() || res.isDialogCancel())
			{
			}
			else
			{
				throw Err.errM(res);
			}
		}

		public class SetCountProc : ArgProc
		{
			private readonly SimpleModel countSM;

			public SetCountProc(SimpleModel countSM)
			{
				this.countSM = countSM;
			}

			public virtual void run(object o)
			{
				// A null selection leaves the count as it was, so the model keeps a number.
				if (o != null)
				{
					countSM.set(o);
				}
			}
		}

		public class CreateTableProc : Proc
		{
			private readonly TableMgr owner;

			public CreateTableProc(TableMgr owner)
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				owner.doCreateTable();
			}
		}
	}
}
