/*
 * Keeps the edited privileges, the shown group, the new-name text and the two tree views in
 * separate simple models that the combo box, text box and trees are bound to. Each change builds a
 * new value through the set... calls and stores it back into those models. Adding a group or
 * moving items goes through setGroup, which stores the group into the privileges and then
 * refreshes through showGroup; picking a group in the combo box only refreshes. The modal box
 * blocks until it closes, and then the privileges model is read back.
 */
using System.Collections.Generic;
using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Entities = elmevio.odl.intf.types.erschema.Entities;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Edits the privilege groups of the schema. The chosen group (which becomes the current one on
	/// OK) shows what it grants and what it denies in two trees (PrivilegesTree); "&gt;&gt;" denies
	/// the entities, attributes and functions selected on the granted side, "&lt;&lt;" grants back
	/// those selected on the denied side. A new group, named in the box beside "Add", starts
	/// granting everything. OK gives the privileges, Cancel null.
	/// </summary>
	public class PrivilegesDialog
	{
		private readonly CompsFactory cFactory;
		private readonly ERSchema erSchema;
		private readonly Dictionary dictionary;
		/// <summary>
		/// Holds the SchemaPrivileges being edited; tryShow returns its final value on OK.
		/// </summary>
		private readonly SimpleModel privilegesSM;
		/// <summary>
		/// Its model is handed to PrivilegesTree, so updateTrees builds the trees for whatever
		/// group this holds.
		/// </summary>
		private readonly SimpleModel groupSM;
		private readonly SimpleModel newNameSM;
		/// <summary>
		/// posSM and negSM hold the tree views that tree builds; move reads the selection from them
		/// as MultiSelTreeView.
		/// </summary>
		private readonly SimpleModel posSM;
		private readonly SimpleModel negSM;
		private readonly PrivilegesTree tree;

		private PrivilegesDialog(CompsFactory cFactory, ERSchema erSchema, SchemaPrivileges privileges, Dictionary dictionary, UFNames ufNames)
		{
			this.cFactory = cFactory;
			this.erSchema = erSchema;
			this.dictionary = dictionary;
			this.privilegesSM = new SimpleModel(privileges);
			PrivilegeGroup group = null;
			// The starting group is the current group if it is a named group still present, else
			// the first group, else PrivilegesMgr.EMPTY_GROUP when there are no groups.
			GroupOption current = privileges.getCurrGroup();
			if (current.isGroup())
			{
				group = privileges.getPrivilegeGroups().tryGet(current.asGroup().getGroupName());
			}
			if (group == null && privileges.getPrivilegeGroups().size() > 0)
			{
				group = privileges.getPrivilegeGroups().getAll()[0];
			}
			this.groupSM = new SimpleModel(group == null ? PrivilegesMgr.EMPTY_GROUP : group);
			this.newNameSM = new SimpleModel("");
			this.tree = new PrivilegesTree(erSchema, groupSM.getModel(), dictionary, ufNames);
			// Must run before the views are read, or posSM and negSM would not show the chosen
			// group.
			tree.updateTrees();
			this.posSM = new SimpleModel(tree.getPositiveTree());
			this.negSM = new SimpleModel(tree.getNegativeTree());
		}

		public static SchemaPrivileges tryShow(ParentComp pc, CompsFactory cFactory, ERSchema erSchema, SchemaPrivileges privileges, Dictionary dictionary, UFNames ufNames)
		{
			PrivilegesDialog dialog = new PrivilegesDialog(cFactory, erSchema, privileges, dictionary, ufNames);
			return dialog.tryShow(pc);
		}

		private SchemaPrivileges getPrivileges()
		{
			return (SchemaPrivileges) privilegesSM.get();
		}

		private PrivilegeGroup getGroup()
		{
			return (PrivilegeGroup) groupSM.get();
		}

		private SchemaPrivileges tryShow(ParentComp pc)
		{
			Model enabled = new ConstModel(java.lang.Boolean.TRUE);
			// The combo box's names are derived from the privileges model, so a group added
			// through setGroup appears as soon as privilegesSM is set; selectedM follows the shown
			// group's name.
			Model namesM = new FilterModel(privilegesSM.getModel(), new GroupNamesFilter());
			Model selectedM = new FilterModel(groupSM.getModel(), new GroupNameFilter());
			ListAction groups = new ListAction(new SelectGroupProc(this), enabled, selectedM, namesM, new ToStringFilter());
			Panel groupPanel = FrameworkCreator.createPanel(new UniLayout(4, 0, 5, 0));
			CompsHelper.addToPanel(groupPanel, cFactory.createTextLabel(dictionary.getPrivilegeGroups()));
			CompsHelper.addToPanel(groupPanel, cFactory.createNewComboBox(groups, CompsHelper.EMPTY_PROC, 150));
			// Bound to newNameSM, which addGroup reads and clears.
			CompsHelper.addToPanel(groupPanel, cFactory.createTextBox(1, 15, newNameSM.getModel(), newNameSM.getSetter(), enabled));
			CompsHelper.addToPanel(groupPanel, CompsHelper.createButton(cFactory, new Action(new AddGroupProc(this), dictionary.getAdd(), ImageOption.createNone())));

			Dim size = Dim.create(220, 250);
			Menu emptyMenu = new Menu(Menu.ItemArray.ZERO);
			Panel moves = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 10));
			CompsHelper.addToPanel(moves, CompsHelper.createButton(cFactory, new Action(new MoveProc(this, true), new ConstModel(">>"), ImageOption.createNone())));
			CompsHelper.addToPanel(moves, CompsHelper.createButton(cFactory, new Action(new MoveProc(this, false), new ConstModel("<<"), ImageOption.createNone())));
			Panel trees = FrameworkCreator.createPanel(new UniLayout(3, 0, 10, 5));
			CompsHelper.addToPanel(trees, cFactory.createTextLabel(dictionary.getPositivePrivileges()));
			// Empty placeholder in the slot paired with the move buttons, keeping each label over
			// its tree.
			CompsHelper.addToPanel(trees, FrameworkCreator.createPanel(new UniLayout(0, 0)).getHandle());
			CompsHelper.addToPanel(trees, cFactory.createTextLabel(dictionary.getNegative()));
			CompsHelper.addToPanel(trees, cFactory.createMultiTree(size, posSM.getModel(), tree.createTreeMM(posSM), new ConstModel(emptyMenu)));
			CompsHelper.addToPanel(trees, moves.getHandle());
			CompsHelper.addToPanel(trees, cFactory.createMultiTree(size, negSM.getModel(), tree.createTreeMM(negSM), new ConstModel(emptyMenu)));

			Panel main = FrameworkCreator.createPanelWithInsets(Insets.create(5, 5, 5, 5), new UniLayout(1, 0, 0, 10));
			CompsHelper.addToPanel(main, groupPanel.getHandle());
			CompsHelper.addToPanel(main, trees.getHandle());

			MsgBoxResult r = CustomMsgBox.show(pc, cFactory, dictionary.getPrivilegesDialogName(), main.getHandle(), ButtonsConsts.OK_CANCEL, dictionary);
			SchemaPrivileges rval;
			if (r.isOK())
			{
				rval = getPrivileges();
				// The current group changes only when the shown group's name is among the groups;
				// with no groups and none added, EMPTY_GROUP is shown and the current group is
				// left as it was.
				if (rval.getPrivilegeGroups().hasKey(getGroup().getGroupName()))
				{
					rval = rval.setCurrGroup(GroupOption.createGroup(GroupRef.create(getGroup().getGroupName())));
				}
			}
			else if (r.isCANCEL() || r.isDialogCancel())
			{
				rval = null;
			}
			else
			{
				// Any result other than OK or a cancel is treated as an error.
				throw Err.errM(r);
			}
			return rval;
		}

		private void showGroup(PrivilegeGroup group)
		{
			// The group is set before updateTrees because the tree reads it from this model.
			groupSM.set(group);
			tree.updateTrees();
			posSM.set(tree.getPositiveTree());
			negSM.set(tree.getNegativeTree());
		}

		private void setGroup(PrivilegeGroup group)
		{
			// Stores the group into the groups before refreshing, so the combo box names and the
			// trees agree.
			privilegesSM.set(getPrivileges().setPrivilegeGroups(getPrivileges().getPrivilegeGroups().put(group)));
			showGroup(group);
		}

		private void addGroup()
		{
			// The name is trimmed first; a blank name or one already used is ignored and the box
			// keeps its text. For example "  Sales " becomes "Sales", and if "Sales" exists
			// nothing happens.
			string name = ((string) newNameSM.get()).Trim();
			if (name.Length > 0 && !getPrivileges().getPrivilegeGroups().hasKey(name))
			{
				newNameSM.set("");
				setGroup(PrivilegesMgr.emptyPrivilegeGroup(name));
			}
		}

		private void selectGroup(string name)
		{
			// An unknown name gives null and leaves the display unchanged.
			PrivilegeGroup group = getPrivileges().getPrivilegeGroups().tryGet(name);
			if (group != null)
			{
				showGroup(group);
			}
		}

		/// <summary>
		/// Denies (deny) or grants back the items selected in the tree of the other side.
		/// </summary>
		private void move(bool deny)
		{
			// Denying takes the selection from the granted tree, granting takes it from the denied
			// tree.
			MultiSelTreeView view = (MultiSelTreeView) (deny ? posSM.get() : negSM.get());
			TreeNodesPtr selected = view.getNodesPtr();
			PrivilegeGroup group = getGroup();
			for (int i = 0; i < selected.size(); i++)
			{
				// Turns each selected node into the entity, attribute or function it stands for.
				PrivilegesSelTreeNode item = PrivilegesTree.figureSelectedData(selected.get(i), view.getNodes());
				// Items are applied one after another to the same group, so each sees the earlier
				// changes.
				group = deny ? this.deny(group, item) : grant(group, item);
			}
			// With nothing selected nothing is stored or refreshed.
			if (selected.size() > 0)
			{
				setGroup(group);
			}
		}

		private PrivilegeGroup deny(PrivilegeGroup group, PrivilegesSelTreeNode item)
		{
			Privileges negative = group.getNegativeP();
			PrivilegeKind kind = group.getPrivilegeKind();
			if (item.isFunc())
			{
				negative = negative.setFunctions(negative.getFunctions().add(item.asFunc()));
				if (kind.isPositive())
				{
					// A positive kind lists granted functions explicitly, so the denied one is
					// also taken out of that list.
					kind = PrivilegeKind.createPositive(kind.asPositive().setFunctions(without(kind.asPositive().getFunctions(), item.asFunc())));
				}
			}
			else
			{
				string entity = item.isEnt() ? item.asEnt().getEntityName() : item.asAttr().getEntity().getEntityName();
				// By default the whole entity is denied, with all its attributes.
				AttrPrivileges attrs = AttrPrivileges.createAll();
				EntityPrivilege denied = negative.getEntities().tryGet(entity);
				if (item.isAttr())
				{
					// For an attribute, an entity already denied in full stays denied in full;
					// otherwise the attribute is added to the denied set unless already there.
					// Example: denied {a}, deny b gives {a, b}; denying a again keeps {a}.
					AttrRefs refs = denied != null && denied.getAttrs().isSome() ? denied.getAttrs().asSome() : AttrRefs.EMPTY;
					attrs = denied != null && denied.getAttrs().isAll() ? denied.getAttrs() : AttrPrivileges.createSome(refs.find(item.asAttr().getAttr()) < 0 ? refs.add(item.asAttr().getAttr()) : refs);
				}
				negative = negative.setEntities(negative.getEntities().put(EntityPrivilege.create(entity, attrs)));
				// Only denying a whole entity removes it from the positive list; denying one
				// attribute leaves the entity listed as granted.
				if (kind.isPositive() && item.isEnt())
				{
					kind = PrivilegeKind.createPositive(kind.asPositive().setEntities(kind.asPositive().getEntities().remove(entity)));
				}
			}
			return group.setNegativeP(negative).setPrivilegeKind(kind);
		}

		private PrivilegeGroup grant(PrivilegeGroup group, PrivilegesSelTreeNode item)
		{
			Privileges negative = group.getNegativeP();
			PrivilegeKind kind = group.getPrivilegeKind();
			if (item.isFunc())
			{
				// The function leaves the denied list, and a positive kind lists it as granted
				// again.
				negative = negative.setFunctions(without(negative.getFunctions(), item.asFunc()));
				if (kind.isPositive())
				{
					kind = PrivilegeKind.createPositive(kind.asPositive().setFunctions(kind.asPositive().getFunctions().add(item.asFunc())));
				}
			}
			else
			{
				string entity = item.isEnt() ? item.asEnt().getEntityName() : item.asAttr().getEntity().getEntityName();
				EntityPrivilege denied = negative.getEntities().tryGet(entity);
				// The entity's denied entry is dropped first; for an entity item that grants back
				// the whole entity.
				Entities entities = negative.getEntities().remove(entity);
				if (item.isAttr() && denied != null)
				{
					AttrRefs rest = AttrRefs.EMPTY;
					// When the entity was denied in full, the schema's attributes other than this
					// one stand in for the denied set. Example: denied all of {a, b, c}, granting
					// b leaves a and c denied; denied only {b}, granting b leaves nothing.
					AttrRefs refs = denied.getAttrs().isSome() ? denied.getAttrs().asSome() : PrivilegesMgr.getAllAttrsWithout(item.asAttr().getEntity(), item.asAttr().getAttr(), erSchema);
					for (int i = 0; i < refs.size(); i++)
					{
						if (!refs.get(i).eq(item.asAttr().getAttr()))
						{
							rest = rest.add(refs.get(i));
						}
					}
					// An empty rest adds no entry, so the entity is no longer denied at all.
					if (rest.size() > 0)
					{
						entities = entities.put(EntityPrivilege.create(entity, AttrPrivileges.createSome(rest)));
					}
				}
				negative = negative.setEntities(entities);
				if (kind.isPositive())
				{
					// A positive kind lists the entity with all attributes, even when only one
					// attribute was granted back.
					kind = PrivilegeKind.createPositive(kind.asPositive().setEntities(kind.asPositive().getEntities().put(EntityPrivilege.create(entity, AttrPrivileges.createAll()))));
				}
			}
			return group.setNegativeP(negative).setPrivilegeKind(kind);
		}

		/// <summary>
		/// Builds a new list without any element equal to func, keeping the order of the rest.
		/// </summary>
		private static FunctionRefs without(FunctionRefs refs, FunctionRef func)
		{
			FunctionRefs rval = FunctionRefs.EMPTY;
			for (int i = 0; i < refs.size(); i++)
			{
				if (!refs.get(i).eq(func))
				{
					rval = rval.add(refs.get(i));
				}
			}
			return rval;
		}

		private class GroupNamesFilter : Filter
		{
			public virtual object filter(object o)
			{
				// Names come in getAll order as an object array for the combo box.
				PrivilegeGroup[] groups = ((SchemaPrivileges) o).getPrivilegeGroups().getAll();
				List<object> names = new List<object>();
				for (int i = 0; i < groups.Length; i++)
				{
					names.Add(groups[i].getGroupName());
				}
				return names.ToArray();
			}
		}

		private class GroupNameFilter : Filter
		{
			public virtual object filter(object o)
			{
				return ((PrivilegeGroup) o).getGroupName();
			}
		}

		private class ToStringFilter : Filter
		{
			public virtual object filter(object o)
			{
				// Null shows as an empty string.
				return o == null ? "" : o.ToString();
			}
		}

		private class SelectGroupProc : ArgProc
		{
			private readonly PrivilegesDialog dialog;

			public SelectGroupProc(PrivilegesDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual void run(object o)
			{
				// The name picked in the combo box goes to selectGroup.
				dialog.selectGroup((string) o);
			}
		}

		private class AddGroupProc : Proc
		{
			private readonly PrivilegesDialog dialog;

			public AddGroupProc(PrivilegesDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual void run()
			{
				dialog.addGroup();
			}
		}

		private class MoveProc : Proc
		{
			private readonly PrivilegesDialog dialog;
			/// <summary>
			/// True for the "&gt;&gt;" button, false for "&lt;&lt;".
			/// </summary>
			private readonly bool deny;

			public MoveProc(PrivilegesDialog dialog, bool deny)
			{
				this.dialog = dialog;
				this.deny = deny;
			}

			public virtual void run()
			{
				dialog.move(deny);
			}
		}
	}
}
