/*
 * Shows a form for creating or editing a user-defined relationship and returns it as a
 * UFUserDefRel, or null on Cancel. The constructor seeds one SimpleModel per field, either from an
 * existing relationship or from defaults and an optional start entity; the text and combo boxes
 * edit these models. On OK, RelValidator calls tryGetResult(true), which parses and checks the
 * fields, shows the first error and keeps the box open. After the box closes with OK,
 * tryGetResult(false) builds the result again from the same models. An edited relationship keeps
 * its ident, and a new one gets the first free "relN".
 */
using System.Collections.Generic;
using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Entity = elmevio.odl.intf.types.erschema.Entity;

namespace elmevio.ui.appLogic.ufscomp
{
	/// <summary>
	/// Defines a user relationship: its name and backward name, the two entities, how many rows of
	/// each side it joins (one or many) and the join conditions, typed as "column1 = column2"
	/// pairs separated by ';' (the first column of the first entity, the second of the second).
	/// OK is refused, with the reason shown, while the name is empty or taken or an entity or
	/// column is unknown. Gives the relationship, or null on Cancel.
	/// </summary>
	public class UFRelDialog
	{
		private readonly CompsFactory cf;
		private readonly ErrorDialog errDialog;
		private readonly ERSchema erSchema;
		private readonly UFNames ufn;
		private readonly Dictionary dictionary;
		/// <summary>
		/// This is null for a new relationship. Otherwise it holds the edited one's ident, which
		/// the result keeps and isNameTaken uses to skip the relationship itself.
		/// </summary>
		private readonly string identOrNull;
		private readonly SimpleModel nameSM;
		private readonly SimpleModel nameBkwSM;
		private readonly SimpleModel ent1SM;
		private readonly SimpleModel ent2SM;
		private readonly SimpleModel many1SM;
		private readonly SimpleModel many2SM;
		private readonly SimpleModel condsSM;

		private UFRelDialog(CompsFactory cf, ErrorDialog errDialog, Model docM, UFNames ufn, UFUserDefRel relOrNull, EntityRef entOrNull, Dictionary dictionary)
		{
			this.cf = cf;
			this.errDialog = errDialog;
			this.erSchema = ODDLHelper.getERSchema((elmevio.logic.intf.appliers.DocumentOption) docM.get());
			this.ufn = ufn;
			this.dictionary = dictionary;
			this.identOrNull = relOrNull == null ? null : relOrNull.getIdent();
			// When creating from an entity, both ends start at that entity. Without one, both
			// start with an empty name.
			string ent1 = entOrNull == null ? "" : entOrNull.getEntityName();
			this.nameSM = new SimpleModel(relOrNull == null ? (string) dictionary.getUserDefRelDefaultName().get() : relOrNull.getName());
			this.nameBkwSM = new SimpleModel(relOrNull == null ? (string) dictionary.getUserDefRelDefaultBkwName().get() : relOrNull.getNameBkw());
			this.ent1SM = new SimpleModel(ObjectOption.createValue(relOrNull == null ? ent1 : relOrNull.getRel().getRel().getEntFrom().getEntityName()));
			this.ent2SM = new SimpleModel(ObjectOption.createValue(relOrNull == null ? ent1 : relOrNull.getRel().getRel().getEntTo().getEntityName()));
			// A new relationship starts as one-to-many: the first side one, the second side many.
			// An edited one takes its quantities from the relationship, and any quantity that is
			// not many is shown as one.
			this.many1SM = new SimpleModel(ObjectOption.createValue(java.lang.Boolean.valueOf(relOrNull != null && relOrNull.getRel().getRel().getQtyFrom().isMany())));
			this.many2SM = new SimpleModel(ObjectOption.createValue(java.lang.Boolean.valueOf(relOrNull == null || relOrNull.getRel().getRel().getQtyTo().isMany())));
			// The conditions are shown in the same format that tryGetResult parses back.
			this.condsSM = new SimpleModel(relOrNull == null ? "" : printConds(relOrNull.getRel().getEqConds()));
		}

		public static UFUserDefRel tryShowDialog(ParentComp pc, CompsFactory cf, ErrorDialog errDialog, Model docM, UFNames ufn, EntityRef entity, SchemaPrivileges privilegesOrNull, Dictionary dictionary)
		{
			UFRelDialog dialog = new UFRelDialog(cf, errDialog, docM, ufn, null, entity, dictionary);
			return dialog.tryShow(pc);
		}

		/// <summary>
		/// This overload edits an existing relationship instead of creating one from an entity.
		/// </summary>
		public static UFUserDefRel tryShowDialog(ParentComp pc, CompsFactory cf, ErrorDialog errDialog, Model docM, UFNames ufn, UFUserDefRel rel, SchemaPrivileges privilegesOrNull, Dictionary dictionary)
		{
			UFRelDialog dialog = new UFRelDialog(cf, errDialog, docM, ufn, rel, null, dictionary);
			return dialog.tryShow(pc);
		}

		private static string printConds(EqConds conds)
		{
			string rval = "";
			for (int i = 0; i < conds.size(); i++)
			{
				// For example, the conditions (A, X) and (B, Y) print as "A = X; B = Y".
				rval += (i > 0 ? "; " : "") + conds.get(i).getCol1() + " = " + conds.get(i).getCol2();
			}
			return rval;
		}

		private UFUserDefRel tryShow(ParentComp pc)
		{
			Model enabled = new ConstModel(java.lang.Boolean.TRUE);
			EntityDefs.Entry[] all = erSchema.getEntities().getAll();
			object[] names = new object[all.Length];
			for (int i = 0; i < all.Length; i++)
			{
				names[i] = all[i].key;
			}
			// In the quantity combo boxes, false stands for one and true for many. QtyFilter shows
			// their labels, and qty turns them into a RelQty.
			object[] qtys = new object[] { java.lang.Boolean.FALSE, java.lang.Boolean.TRUE };
			Panel fields = FrameworkCreator.createPanel(new UniLayout(2, 0, 10, 5));
			addRow(fields, dictionary.getUserdefrelDialogName(), cf.createTextBox(1, 25, nameSM.getModel(), nameSM.getSetter(), enabled));
			addRow(fields, dictionary.getUserDefRelDefaultBkwName(), cf.createTextBox(1, 25, nameBkwSM.getModel(), nameBkwSM.getSetter(), enabled));
			addRow(fields, dictionary.getUserdefrelDialogEntity1(), combo(ent1SM, names, new ToStringFilter(), enabled));
			addRow(fields, dictionary.getUserdefrelDialogQty1(), combo(many1SM, qtys, new QtyFilter(dictionary), enabled));
			addRow(fields, dictionary.getUserdefrelDialogEntity2(), combo(ent2SM, names, new ToStringFilter(), enabled));
			addRow(fields, dictionary.getUserdefrelDialogQty2(), combo(many2SM, qtys, new QtyFilter(dictionary), enabled));
			addRow(fields, dictionary.getUserdefrelDialogCond(), cf.createTextBox(1, 40, condsSM.getModel(), condsSM.getSetter(), enabled));

			// RelValidator keeps the box open on OK until tryGetResult accepts the fields.
			MsgBoxResult r = CustomMsgBox.show(pc, cf, dictionary.getUserdefrelDialogTitle(), fields.getHandle(), ButtonsConsts.OK_CANCEL, new RelValidator(this), dictionary);
			UFUserDefRel rval;
			if (r.isOK())
			{
				// RelValidator has already accepted these fields, so the relationship is built
				// again from them without reporting errors.
				rval = tryGetResult(false);
			}
			else if (r.isCANCEL() || r.isDialogCancel())
			{
				rval = null;
			}
			else
			{
				throw Err.errM(r);
			}
			return rval;
		}

		private void addRow(Panel panel, Model labelM, CompHandle field)
		{
			CompsHelper.addToPanel(panel, cf.createTextLabel(labelM));
			CompsHelper.addToPanel(panel, field);
		}

		private CompHandle combo(SimpleModel sm, object[] values, Filter convert, Model enabled)
		{
			ListAction action = new ListAction(sm.getSetter(), enabled, sm.getModel(), new ConstModel(values), convert);
			return cf.createNewComboBox(action, CompsHelper.EMPTY_PROC, 200);
		}

		private static string text(SimpleModel sm)
		{
			return ((string) sm.get()).Trim();
		}

		/// <summary>
		/// The value a combo box's model holds as its chosen option.
		/// </summary>
		private static object chosen(SimpleModel sm)
		{
			return ((ObjectOption) sm.get()).asValue();
		}

		private static RelQty qty(SimpleModel sm)
		{
			return ((java.lang.Boolean) chosen(sm)).booleanValue() ? RelQty.createMany() : RelQty.createOne();
		}

		/// <summary>
		/// The relationship the fields describe; null, with the reason shown when report is set,
		/// when they describe none.
		/// </summary>
		private UFUserDefRel tryGetResult(bool report)
		{
			string name = text(nameSM);
			string ent1 = ((string) chosen(ent1SM)).Trim();
			string ent2 = ((string) chosen(ent2SM)).Trim();
			Entity e1 = erSchema.getEntities().tryGet(ent1);
			Entity e2 = erSchema.getEntities().tryGet(ent2);
			Model errorOrNull = null;
			EqConds conds = EqConds.EMPTY;
			// The checks run in order and only the first failure is reported: empty name, taken
			// name, unknown entity, then the conditions.
			if (name.Length == 0)
			{
				errorOrNull = dictionary.getUserdefrelDialogEmptyName();
			}
			else if (isNameTaken(name))
			{
				errorOrNull = dictionary.getUserdefrelDialogAmbigousName();
			}
			else if (e1 == null || e2 == null)
			{
				// This names the first unknown entity; when both are unknown, it names the first
				// one.
				errorOrNull = dictionary.getUserdefrelDialogUnknownEntity(new ConstModel(e1 == null ? ent1 : ent2));
			}
			else
			{
				// For example, "ID = CUST_ID; ; CODE = CODE" splits into three parts, and the
				// blank middle part is skipped. The loop stops at the first unknown column.
				string[] pairs = text(condsSM).Split(';');
				for (int i = 0; i < pairs.Length && errorOrNull == null; i++)
				{
					if (pairs[i].Trim().Length == 0)
					{
						continue;
					}
					// A pair without exactly one '=' gets an empty second column.
					string[] cols = pairs[i].Split('=');
					string col1 = cols[0].Trim();
					string col2 = cols.Length == 2 ? cols[1].Trim() : "";
					if (e1.getAttr().tryGet(col1) == null)
					{
						errorOrNull = dictionary.getUserdefrelDialogUnknownColumn(new ConstModel(col1));
					}
					else if (e2.getAttr().tryGet(col2) == null)
					{
						errorOrNull = dictionary.getUserdefrelDialogUnknownColumn(new ConstModel(col2));
					}
					else
					{
						conds = conds.add(EqCond.create(col1, col2));
					}
				}
				// At least one condition is required. An empty list is reported with the
				// unknown-column message and an empty column name.
				if (errorOrNull == null && conds.size() == 0)
				{
					errorOrNull = dictionary.getUserdefrelDialogUnknownColumn(new ConstModel(""));
				}
			}
			UFUserDefRel rval = null;
			if (errorOrNull != null)
			{
				if (report)
				{
					errDialog.show(dictionary.getUserdefrelDialogTitle(), errorOrNull);
				}
			}
			else
			{
				Relationship rel = Relationship.create(EntityRef.create(ent1), EntityRef.create(ent2), qty(many1SM), qty(many2SM));
				// Editing keeps the original ident; only a new relationship gets a generated one.
				string ident = identOrNull != null ? identOrNull : newIdent();
				rval = UFUserDefRel.create(ident, name, text(nameBkwSM), UserDefRel.create(rel, conds));
			}
			return rval;
		}

		private bool isNameTaken(string name)
		{
			UFUserDefRelArray rels = ufn.tryGetUserDefRels();
			for (int i = 0; rels != null && i < rels.size(); i++)
			{
				UFUserDefRel rel = rels.get(i);
				// Another relationship with the same name clashes, while the edited one is skipped
				// by comparing idents. Because strings compare by value, the name check is
				// case-sensitive.
				if (rel.getName() == name && rel.getIdent() != identOrNull)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// An ident no other user relationship has: "rel1", "rel2", ...
		/// </summary>
		private string newIdent()
		{
			UFUserDefRelArray rels = ufn.tryGetUserDefRels();
			HashSet<string> used = new HashSet<string>();
			for (int i = 0; rels != null && i < rels.size(); i++)
			{
				used.Add(rels.get(i).getIdent());
			}
			int n = 1;
			// For example, with rel1 and rel3 in use, n stops at 2 and the result is rel2.
			while (used.Contains("rel" + n))
			{
				n++;
			}
			return "rel" + n;
		}

		private class RelValidator : MsgBoxValidator
		{
			private readonly UFRelDialog dialog;

			public RelValidator(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual bool isValid(MsgBoxResult result)
			{
				// Cancel and closing the box always pass. OK passes only when the fields describe
				// a relationship; otherwise tryGetResult has already shown the reason.
				return !result.isOK() || dialog.tryGetResult(true) != null;
			}
		}

		private class ToStringFilter : Filter
		{
			public virtual object filter(object o)
			{
				// Combo items are shown as their text, and null is shown as an empty string.
				return o == null ? "" : o.ToString();
			}
		}

		private class QtyFilter : Filter
		{
			private readonly Dictionary dictionary;

			public QtyFilter(Dictionary dictionary)
			{
				this.dictionary = dictionary;
			}

			public virtual object filter(object o)
			{
				// The labels come from the dictionary, so true shows the many label and false the
				// one label.
				return ((java.lang.Boolean) o).booleanValue() ? dictionary.getUserdefrelDialogQtyMany().get() : dictionary.getUserdefrelDialogQtyOne().get();
			}
		}
	}
}
