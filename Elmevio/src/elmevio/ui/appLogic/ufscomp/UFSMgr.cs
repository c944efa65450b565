/*
 * Builds the data tree's models and actions from the app's document, logic and options models, and
 * carries out those actions on the current tree selection. The document is split by three filters
 * into the ODDL value, a retrieving flag and hierarchy support; with the logic, options, language
 * and expanded-node models these feed nodesM, and the tree model combines nodesM with the
 * selection held in selSM. UFSTreeMM turns tree events into changes of selSM and expandedSM, or
 * into insert, drag and user-name removal. Each Action wraps a UFSProc that calls run with its
 * operation code. SelectionFilter derives enabled states from the same node conversions that run
 * checks again before acting.
 */
using elmevio.config;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.resources;
using elmevio.ui.appLogic.ufscomp.types;
using elmevio.ui.appLogic.ufscomp.ufstree;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;
using TreeNodePtr = elmevio.ui.compLib.types.TreeNodePtr;
using TreeNodesPtr = elmevio.ui.compLib.types.TreeNodesPtr;
using TreeViewNodes = elmevio.ui.compLib.types.TreeViewNodes;
using UFSCompOptions = elmevio.ui.appLogic.ufscomp.types.UFSCompOptions;

namespace elmevio.ui.appLogic.ufscomp
{
	/// <summary>
	/// The data tree ("My data"): the tree of the data source's entities, fields, functions and
	/// parameters with the user's names, its selection and expanded nodes, and the actions on the
	/// selection: insert it into the report (plain or special), drag it, name it, relate it, add
	/// an ODDL parameter for it, and the tree options.
	/// </summary>
	public class UFSMgr
	{
		/// <summary>
		/// Operation codes carried by UFSProc into run and by SelectionFilter into its enabled
		/// rule; each action and menu item is bound to one of them.
		/// </summary>
		private const int PASTE = 0;
		private const int SPECIAL_PASTE = 1;
		private const int ADD_ODDL_PARAM = 2;
		private const int TREE_OPTIONS = 3;
		private const int EDIT_UFNAME = 4;
		private const int REMOVE_UFNAME = 5;
		private const int ADD_USER_REL = 6;
		private const int EDIT_USER_REL = 7;
		private const int REMOVE_USER_REL = 8;

		private readonly AppComp app;
		private readonly Model docM;
		private readonly Model logicM;
		private readonly Model optionsM;
		private readonly Dictionary dictionary;

		/// <summary>
		/// selSM holds a MultiSelection of node pointers and expandedSM an ExpandedNodes map of key
		/// paths; in this class only UFSTreeMM writes them, and the models built in the constructor
		/// read them.
		/// </summary>
		private readonly SimpleModel selSM;
		private readonly SimpleModel expandedSM;
		private readonly Model nodesM;
		private readonly Model treeModel;
		private readonly MultiTreeMM treeMM;
		private readonly UFRelMgr relMgr;

		public readonly Action pasteAction;
		public readonly Action specialPasteAction;
		public readonly Action addOddlParamAction;
		public readonly Action showTreeOptionsAction;

		public UFSMgr(AppComp app)
		{
			this.app = app;
			this.docM = app.getDocM();
			this.logicM = app.getLogicM();
			this.optionsM = app.getUfsOptionsM();
			this.dictionary = app.getDictionary();
			this.relMgr = new UFRelMgr(docM, logicM, app.getLogicMM(), app.getParentComp(), app.getCFactory(), app.getErrorDialog(), dictionary);

			// The tree starts with an empty selection and no expanded node.
			selSM = new SimpleModel(MultiSelection.create(TreeNodesPtr.EMPTY));
			expandedSM = new SimpleModel(ExpandedNodes.EMPTY);
			// Three views of one document model, so that nodesM can follow the ODDL value, the
			// retrieving flag and hierarchy support separately.
			Model oddlM = new FilterModel(docM, new OddlFilter());
			Model retrievingM = new FilterModel(docM, new RetrievingFilter());
			Model hierarchyM = new FilterModel(docM, new HierarchyFilter());
			nodesM = UFSMgrFunc.createTreeViewNodesModel(oddlM, logicM, expandedSM.getModel(), optionsM, retrievingM, hierarchyM,
				dictionary, app.getLangM());
			treeModel = UFSMgrFunc.getTreeModel(nodesM, selSM.getModel(), optionsM);
			treeMM = new UFSTreeMM(this);

			// Insert and special insert share one enabled model built with the PASTE rule: a logic
			// value is present and at least one node is selected.
			Model selM = new MultiFilterModel(new Model[] { logicM, selSM.getModel() }, new SelectionFilter(this, PASTE));
			pasteAction = action(PASTE, Icons.INSERT, dictionary.getPasteActionName(), selM);
			specialPasteAction = action(SPECIAL_PASTE, Icons.INSERT_AS, dictionary.getPasteSpecialActionName(), selM);
			addOddlParamAction = action(ADD_ODDL_PARAM, Icons.ADD_ODDL_PARAM, dictionary.getAddOddlParam(),
				new MultiFilterModel(new Model[] { logicM, selSM.getModel() }, new SelectionFilter(this, ADD_ODDL_PARAM)));
			// The options action is always enabled; in user mode it is left out of the menu.
			showTreeOptionsAction = action(TREE_OPTIONS, Icons.DETAILS_INFO, dictionary.getUfstOptionsActionName(), new ConstModel(java.lang.Boolean.TRUE));
		}

		private Action action(int which, int image, Model labelM, Model enabledM)
		{
			// Each action runs through its own UFSProc with the given code, and no shortcut is
			// bound.
			return new Action(new UFSProc(this, which), ImageHelper.getImage(image), Shortcut.createNone(), labelM, enabledM, null);
		}

		public virtual Model getTreeModel()
		{
			return treeModel;
		}

		public virtual MultiTreeMM getTreeMM()
		{
			return treeMM;
		}

		/// <summary>
		/// The context menu of the tree; the user-name and relation items are left out while the
		/// options make the schema read-only.
		/// </summary>
		public virtual Model getTreeMenuM()
		{
			// A new menu is built on every call and wrapped in a constant model, so the user mode
			// read below counts only for menus obtained after it changes; enabled states still
			// follow their models.
			Menu.ItemArray items = Menu.ItemArray.ZERO;
			items = items.add(new Menu.Item(Action.rename(pasteAction, dictionary.getPasteMenu())));
			items = items.add(new Menu.Item(Action.rename(specialPasteAction, dictionary.getPasteSpecialMenu())));
			items = items.add(Menu.Item.createSeparator());
			if (!app.getUserMode())
			{
				// Three enabled rules: one element that can take a user name, one user-defined
				// relation, one entity. Remove-name shares the first rule and remove-relation the
				// second, and run checks the finer conditions again, so removing a name also needs
				// an existing name.
				Model single = new MultiFilterModel(new Model[] { logicM, selSM.getModel() }, new SelectionFilter(this, EDIT_UFNAME));
				Model rel = new MultiFilterModel(new Model[] { logicM, selSM.getModel() }, new SelectionFilter(this, EDIT_USER_REL));
				Model ent = new MultiFilterModel(new Model[] { logicM, selSM.getModel() }, new SelectionFilter(this, ADD_USER_REL));
				items = items.add(new Menu.Item(action(EDIT_UFNAME, Icons.EDIT, dictionary.getEditUfnameContextMenu(), single)));
				items = items.add(new Menu.Item(action(REMOVE_UFNAME, Icons.DELETE, dictionary.getRemoveUfname(), single)));
				items = items.add(Menu.Item.createSeparator());
				items = items.add(new Menu.Item(action(ADD_USER_REL, Icons.LBLUE_PLUS, dictionary.getAddUserDefRelHeader(), ent)));
				items = items.add(new Menu.Item(action(EDIT_USER_REL, Icons.EDIT, dictionary.getEditUserDefRelTitle(), rel)));
				items = items.add(new Menu.Item(action(REMOVE_USER_REL, Icons.DELETE, dictionary.getDelLinkMenu(), rel)));
				items = items.add(new Menu.Item(app.getUfExprWizard().addUFExprAction));
				items = items.add(Menu.Item.createSeparator());
			}
			items = items.add(new Menu.Item(Action.rename(addOddlParamAction, dictionary.getAddOddlParamContextMenu())));
			if (!app.getUserMode())
			{
				items = items.add(new Menu.Item(Action.rename(showTreeOptionsAction, dictionary.getUfsPropertiesContextMenu())));
			}
			return new ConstModel(new Menu(items));
		}

		// ---- the selection ----

		private UFSCompOptions getOptions()
		{
			// The options model may hold null; every caller here treats null as all flags being
			// false.
			UFSCompOptions o = (UFSCompOptions)optionsM.get();
			return o;
		}

		private UFTreeDatas getSelected(object selection)
		{
			// Maps the selection's pointers onto node data of the current nodes; a null nodes
			// value or selection yields the empty list, never null.
			TreeViewNodes nodes = (TreeViewNodes)nodesM.get();
			MultiSelection sel = (MultiSelection)selection;
			return nodes == null || sel == null ? UFTreeDatas.EMPTY : UFSFunc.getUFSTreeDatas(nodes, sel.getNodes());
		}

		private UFTreeData tryGetSingle(object selection)
		{
			UFTreeDatas sel = getSelected(selection);
			// Actions other than insert need exactly one node, so a selection of two or more
			// counts as none.
			return sel.size() == 1 ? sel.get(0) : null;
		}

		private bool validOnly()
		{
			UFSCompOptions o = getOptions();
			return o != null && new OptionsHelper(o).showValidOnly();
		}

		/// <summary>
		/// The selection as it is inserted into the report, null when it cannot be.
		/// </summary>
		private elmevio.reportschema.clipboard.RSClipboard tryGetClipboard(bool special)
		{
			UFTreeDatas sel = getSelected(selSM.get());
			// An empty selection gives null, which doPaste reports as a failure and startDrag
			// takes as no drag.
			if (sel.size() == 0)
			{
				return null;
			}
			UFSCompOptions o = getOptions();
			bool defaultFormat = o != null && new OptionsHelper(o).getUseDefaultExprFormat();
			ERSchema er = ODDLHelper.getERSchema((DocumentOption)docM.get());
			return UFSFunc.tryGetClipboard(special, defaultFormat, er, ((ExtLogic)logicM.get()).getUfs(),
				app.getFunctions().getExpressionFunc(), er.getRels(), sel);
		}

		/// <summary>
		/// Insert and options need no single node. Every other code returns quietly unless exactly
		/// one node is selected, and a code not handled below throws.
		/// </summary>
		private void run(int which)
		{
			if (which == PASTE || which == SPECIAL_PASTE)
			{
				doPaste(which == SPECIAL_PASTE);
				return;
			}
			if (which == TREE_OPTIONS)
			{
				doShowTreeOptions();
				return;
			}
			UFTreeData single = tryGetSingle(selSM.get());
			if (single == null)
			{
				return;
			}
			if (which == ADD_ODDL_PARAM)
			{
				// Either value may be null; the parameters dialog receives both as found.
				EntityRef ent = UFSMgrHelper.tryAsEntityOrFunRef(single, validOnly());
				ODDLParamKey key = UFSMgrHelper.tryAsOddlParamKey(single);
				app.getOddlParamsMgr().doShowParamsDialog(ent, key);
			}
			else if (which == EDIT_UFNAME)
			{
				UFSchemaElem elem = UFSMgrHelper.tryAsSchemaElem(single, validOnly());
				if (elem != null)
				{
					app.getUfNameMgr().editUFName(elem);
				}
			}
			else if (which == REMOVE_UFNAME)
			{
				UFSchemaElem elem = UFSMgrHelper.tryAsSchemaElem(single, validOnly());
				// A removal needs an existing user name, so Delete on an unnamed element does
				// nothing.
				if (elem != null && UFSMgrHelper.hasUFName(single))
				{
					app.getLogicMM().removeUFName(elem);
				}
			}
			else if (which == ADD_USER_REL)
			{
				// Only a node that reads as an entity can start a new user-defined relation.
				EntityRef ent = UFSMgrHelper.tryAsEntitySel(single, validOnly());
				if (ent != null)
				{
					relMgr.addUserDefRel(ent);
				}
			}
			else if (which == EDIT_USER_REL || which == REMOVE_USER_REL)
			{
				// Edit and remove both work on the relation identifier, and nothing happens when
				// the node is not a user-defined relation.
				string ident = UFSMgrHelper.tryAsUserDefRel(single);
				if (ident != null)
				{
					if (which == EDIT_USER_REL)
					{
						relMgr.editUserDefRel(ident);
					}
					else
					{
						relMgr.removeUserDefRel(ident);
					}
				}
			}
			else
			{
				throw Err.err();
			}
		}

		/// <summary>
		/// Inserts the selection at the caret, asking for a user name when the options say so.
		/// </summary>
		private void doPaste(bool special)
		{
			elmevio.reportschema.clipboard.RSClipboard clip = tryGetClipboard(special);
			if (clip == null)
			{
				app.getErrorDialog().showOperationFailed();
				return;
			}
			UFSCompOptions o = getOptions();
			bool askUfn = o != null && new OptionsHelper(o).askForUFName();
			// askUfn is false when the options are null; the clipboard data goes to the shared
			// cut-and-paste operations together with the special flag.
			app.getCutAndPasteOperations().doPaste(elmevio.convertschema.ClipboardDataToPaste.createOwn(clip), special, askUfn);
		}

		/// <summary>
		/// The options dialog; the chosen options are kept in the configuration.
		/// </summary>
		private void doShowTreeOptions()
		{
			UFSCompOptions o = getOptions();
			UFSCompOptions res = UFSWorkingModeDialog.tryShow(app.getParentComp(), app.getCFactory(), o, dictionary);
			// A null result, or options equal to the current ones, leave the configuration
			// untouched; when there were no options, any result is stored.
			if (res != null && (o == null || !res.eq(o)))
			{
				FullConfig conf = (FullConfig)app.getConfigM().get();
				UFSCompConfig ufsConf = conf.getConfig().getUfsCompConfig();
				// The new options are converted and written into the UFS component part of the
				// full configuration.
				app.getConfigMM().setUFSCompConf(ufsConf.setCompOpts(UFSConfigConverter.convert(res)));
			}
		}

		/// <summary>
		/// Adds the path of ptr from index i, keeping existing children on the way. E.g. with en
		/// empty and ptr ("a","b"): i=0 finds no "a" and recurses from EMPTY; i=1 finds no "b" and
		/// recurses; i=2 equals the size and returns EMPTY. So the result is en.put("a",
		/// EMPTY.put("b", EMPTY)).
		/// </summary>
		private static ExpandedNodes addExpanded(ExpandedNodes en, TreeNodePtr ptr, int i)
		{
			if (i == ptr.size())
			{
				return en;
			}
			string key = ptr.get(i);
			ExpandedNodes child = en.tryGet(key);
			return en.put(key, addExpanded(child == null ? ExpandedNodes.EMPTY : child, ptr, i + 1));
		}

		// ---- filters, tree callbacks, procs ----

		public class OddlFilter : Filter
		{
			/// <summary>
			/// Each filter narrows a DocumentOption from docM to one value for nodesM.
			/// </summary>
			public virtual object filter(object o)
			{
				return ODDLHelper.getODDLValue((DocumentOption)o);
			}
		}

		public class RetrievingFilter : Filter
		{
			public virtual object filter(object o)
			{
				ODDLState st = ODDLHelper.getODDLState((DocumentOption)o);
				// True only while the ODDL state is offline and retrieving; any other state gives
				// false.
				return new java.lang.Boolean(st.isOffline() && st.asOffline().isRetrieving());
			}
		}

		public class HierarchyFilter : Filter
		{
			public virtual object filter(object o)
			{
				return new java.lang.Boolean(ODDLHelper.getHierarchySupport((DocumentOption)o));
			}
		}

		/// <summary>
		/// Enabled states from the report and the tree selection: inserting needs a report and a
		/// selection, the other actions one selected node of the right kind.
		/// </summary>
		public class SelectionFilter : MultiFilter
		{
			private readonly UFSMgr owner;
			private readonly int which;

			public SelectionFilter(UFSMgr owner, int which)
			{
				this.owner = owner;
				this.which = which;
			}

			public virtual object filter(object[] os)
			{
				// os[0] is the logic value and os[1] the selection, in the order of the Model
				// array given to each MultiFilterModel.
				ExtLogic el = (ExtLogic)os[0];
				bool res;
				if (which == PASTE)
				{
					// Insert allows any number of nodes, but the logic option must be a logic.
					res = el != null && el.getLogicOption().isLogic() && owner.getSelected(os[1]).size() > 0;
				}
				else
				{
					UFTreeData single = owner.tryGetSingle(os[1]);
					if (single == null)
					{
						res = false;
					}
					else if (which == ADD_ODDL_PARAM)
					{
						// Besides a logic, the node must read as an entity or function reference,
						// or as an existing ODDL parameter key.
						res = el != null && el.getLogicOption().isLogic()
							&& (UFSMgrHelper.tryAsEntityOrFunRef(single, owner.validOnly()) != null || UFSMgrHelper.tryAsOddlParamKey(single) != null);
					}
					else if (which == EDIT_UFNAME)
					{
						res = UFSMgrHelper.tryAsSchemaElem(single, owner.validOnly()) != null;
					}
					else if (which == ADD_USER_REL)
					{
						res = UFSMgrHelper.tryAsEntitySel(single, owner.validOnly()) != null;
					}
					else if (which == EDIT_USER_REL)
					{
						res = UFSMgrHelper.tryAsUserDefRel(single) != null;
					}
					else
					{
						// Only PASTE, ADD_ODDL_PARAM, EDIT_UFNAME, ADD_USER_REL and EDIT_USER_REL
						// are given to this filter: special insert and both removals reuse those
						// rules, and options use a constant. Any other code throws.
						throw Err.err();
					}
				}
				return new java.lang.Boolean(res);
			}
		}

		public class UFSTreeMM : MultiTreeMM
		{
			private readonly UFSMgr owner;

			public UFSTreeMM(UFSMgr owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Delete removes the user name of the selected element; other keys do nothing here.
			/// </summary>
			public virtual void keyPressed(TreeKey key)
			{
				// In user mode Delete is ignored, as the menu hides the user-name items there.
				if (key.isDelete() && !owner.app.getUserMode())
				{
					owner.run(REMOVE_UFNAME);
				}
			}

			public virtual void setSelectedNodes(TreeNodesPtr ptrs)
			{
				// A null list from the tree is stored as empty, so the casts and getSelected never
				// meet a null selection.
				owner.selSM.set(MultiSelection.create(ptrs == null ? TreeNodesPtr.EMPTY : ptrs));
			}

			public virtual void addToSelection(TreeNodePtr ptr)
			{
				TreeNodesPtr nodes = ((MultiSelection)owner.selSM.get()).getNodes();
				owner.selSM.set(MultiSelection.create(nodes.add(ptr)));
			}

			public virtual void removeFromSelection(TreeNodePtr ptr)
			{
				TreeNodesPtr nodes = ((MultiSelection)owner.selSM.get()).getNodes();
				TreeNodesPtr res = TreeNodesPtr.EMPTY;
				// Keeps every pointer not equal to ptr, so all equal entries go. If ptr was not
				// selected, an equal selection is set again.
				for (int i = 0; i < nodes.size(); i++)
				{
					if (!nodes.get(i).eq(ptr))
					{
						res = res.add(nodes.get(i));
					}
				}
				owner.selSM.set(MultiSelection.create(res));
			}

			/// <summary>
			/// A double click inserts the node into the report.
			/// </summary>
			public virtual void handleDoubleClick(TreeNodePtr ptr)
			{
				// The clicked node replaces the selection first, because run(PASTE) reads selSM.
				owner.selSM.set(MultiSelection.create(TreeNodesPtr.EMPTY.add(ptr)));
				owner.run(PASTE);
			}

			/// <summary>
			/// The selection is dragged as the clipboard it would be inserted as; the report view
			/// takes it from the drag model on drop.
			/// </summary>
			public virtual bool startDrag(bool special)
			{
				elmevio.reportschema.clipboard.RSClipboard clip = owner.tryGetClipboard(special);
				// False tells the tree that no drag started.
				if (clip == null || clip.isEmpty())
				{
					return false;
				}
				owner.app.getDndSM().set(DragContent.create(clip, true, special));
				return true;
			}

			public virtual void expand(TreeNodePtr ptr)
			{
				// Expanding only adds paths; nothing in this class removes one.
				owner.expandedSM.set(addExpanded((ExpandedNodes)owner.expandedSM.get(), ptr, 0));
			}

			/// <summary>
			/// The tree's labels are not edited in place; names are given through the user name
			/// dialog.
			/// </summary>
			public virtual void setName(TreeNodePtr ptr, string nameToSet)
			{
			}
		}

		public class UFSProc : Proc
		{
			private readonly UFSMgr owner;
			private readonly int which;

			public UFSProc(UFSMgr owner, int which)
			{
				this.owner = owner;
				this.which = which;
			}

			public virtual void run()
			{
				// Runs when the action fires, with the code fixed at construction.
				owner.run(which);
			}
		}
	}
}
