/*
 * Builds a modal OK/Cancel dialog that lists data remappers as a two-level tree, with each
 * remapper as a parent and its actions as children, and returns the action the user picked for
 * each remapper. The constructor turns the remapper array into tree nodes. It drops link actions
 * whose entities, relationships or join attributes fail the privilege check for the schema's
 * current privilege group, then preselects the first remaining action of every remapper. All tree
 * state sits in one SimpleModel. The tree's event handler rewrites the selection pointers there,
 * and a filter over the same model exposes the current selection. On OK the pointers are resolved
 * back to the SelectedRemapper data stored on action nodes; Cancel yields null.
 */
using System;


namespace elmevio.ui.appLogic.fd {
	using DialogContent = elmevio.ui.appLogic.dialog.DialogContent;
	using OkCancelDialog = elmevio.ui.appLogic.dialog.OkCancelDialog;
	using DialogResult = elmevio.ui.appLogic.dialog.types.DialogResult;
	using Config = elmevio.ui.appLogic.resources.Config;
	using GridLayout = elmevio.ui.appLogic.layouts.GridLayout;
	using GridLocation = elmevio.ui.appLogic.layouts.GridLocation;
	using TypeHelper = elmevio.ui.appLogic.helpers.TypeHelper;
	using TreeViewHelper = elmevio.ui.appLogic.helpers.TreeViewHelper;
	using CompsFactory = elmevio.ui.compLib.@base.CompsFactory;
	using TreeMM = elmevio.ui.compLib.@base.TreeMM;
	using CompHandle = elmevio.ui.framework.CompHandle;
	using ParentComp = elmevio.ui.framework.ParentComp;
	using Panel = elmevio.ui.framework.Panel;
	using ImmOption = elmevio.ui.framework.types.ImmOption;
	using Filter = ocean.models.Filter;
	using FilterModel = ocean.models.FilterModel;
	using Model = ocean.models.Model;
	using SimpleModel = ocean.models.SimpleModel;
	using ConstModel = ocean.models.ConstModel;
	using Monitor = ocean.common.Monitor;
	using Err = ocean.common.Err;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using DataRemapper = elmevio.reportschema.DataRemapper;
	using DataRemapperArray = elmevio.reportschema.DataRemapperArray;
	using LinkToAction = elmevio.reportschema.LinkToAction;
	using LinkToValueAction = elmevio.reportschema.LinkToValueAction;
	using RefKind = elmevio.reportschema.RefKind;
	using RemapperAction = elmevio.reportschema.RemapperAction;
	using RemapperActionArray = elmevio.reportschema.RemapperActionArray;
	using RemapperKey = elmevio.reportschema.RemapperKey;
	using SelectedRemapper = elmevio.reportschema.SelectedRemapper;
	using SelectedRemapperArray = elmevio.reportschema.SelectedRemapperArray;
	using UFNFactory = elmevio.ufn.UFNFactory;
	using UFSchema = elmevio.ufn.intf.types.UFSchema;
	using UFNIntf = elmevio.ufn.intf.UFNIntf;
	using UFNHelpers = elmevio.ufn.helpers.UFNHelpers;
	using Dictionary = elmevio.ui.lang.Dictionary;
	using AddParamAction = elmevio.reportschema.AddParamAction;
	using AttrRef = elmevio.odl.intf.types.erschema.AttrRef;
	using ERSchema = elmevio.odl.intf.types.erschema.ERSchema;
	using EntityRef = elmevio.odl.intf.types.erschema.EntityRef;
	using EqCond = elmevio.odl.intf.types.erschema.EqCond;
	using EqConds = elmevio.odl.intf.types.erschema.EqConds;
	using GroupOption = elmevio.odl.intf.types.erschema.GroupOption;
	using PrivilegeGroup = elmevio.odl.intf.types.erschema.PrivilegeGroup;
	using Relationship = elmevio.odl.intf.types.erschema.Relationship;
	using SchemaPrivileges = elmevio.odl.intf.types.erschema.SchemaPrivileges;
	using UserDefRel = elmevio.odl.intf.types.erschema.UserDefRel;
	using EntityUFNames = elmevio.ufn.intf.types.UFNames;
	using EnvIdent = elmevio.odl.intf.types.query.EnvIdent;
	using EnvRefKind = elmevio.odl.intf.types.query.EnvRefKind;
	using LinkPath = elmevio.odl.intf.types.query.LinkPath;
	using LocalEnvRef = elmevio.odl.intf.types.query.LocalEnvRef;
	using RelLink = elmevio.odl.intf.types.query.RelLink;
	using EditableOption = elmevio.ui.compLib.types.EditableOption;
	using MultiSelTreeView = elmevio.ui.compLib.types.MultiSelTreeView;
	using TreeChildren = elmevio.ui.compLib.types.TreeChildren;
	using TreeKey = elmevio.ui.compLib.types.TreeKey;
	using TreeNodePtr = elmevio.ui.compLib.types.TreeNodePtr;
	using TreeNodesPtr = elmevio.ui.compLib.types.TreeNodesPtr;
	using TreeViewNode = elmevio.ui.compLib.types.TreeViewNode;
	using TreeViewNodes = elmevio.ui.compLib.types.TreeViewNodes;
	
	
	/// <summary>
	/// Each instance serves one dialog showing: the tree model is built once in the constructor and
	/// is then changed only through the nested handler's selection calls.
	/// </summary>
	public class RemapperDialog {
		private readonly DialogContent dialogHandle;
		private readonly CompsFactory cFactory;
		/// <summary>
		/// Holds a MultiSelTreeView whose nodes never change after construction; only its selection
		/// pointer list is replaced on user selection.
		/// </summary>
		private readonly SimpleModel treeSM;
		private readonly Dictionary dictionary;
		/// <summary>
		/// Null when the schema carries no privileges or no current group; it is passed unchanged
		/// to every entity and attribute check.
		/// </summary>
		private readonly PrivilegeGroup privilegeGroupOrNull;
		private readonly UFNIntf ufnIntf;
		private readonly ERSchema er;
		private readonly EntityUFNames ufn;
		private readonly UFSchema ufs;
		
		
		/// <summary>
		/// The order matters: ufn, privilegeGroupOrNull and ufnIntf are read while the nodes are
		/// built, and treeSM must exist before the dialog content binds the tree component to its
		/// model.
		/// </summary>
		public RemapperDialog(CompsFactory cFactory, DataRemapperArray rarray, ERSchema er, UFSchema ufs, Dictionary dictionary) {
			this.cFactory = cFactory;
			this.er = er;
			this.ufs = ufs;
			ufn = UFNHelpers.getEnhancedUFNames(ufs);
			this.dictionary = dictionary;
			privilegeGroupOrNull = tryGetPrivileges(ufs.tryGetPrivileges());
			ufnIntf = UFNFactory.create();
			TreeViewNodes nodes = this.createTreeNodes(rarray);
			TreeNodesPtr ptr = this.createNodesPtr(nodes);
			MultiSelTreeView tree = MultiSelTreeView.create(ptr, nodes, false);
			treeSM = new SimpleModel(tree);
			dialogHandle = this.createDialogContent();
		}
		
		/// <summary>
		/// Resolves the schema's current privilege group by name. Absent privileges or a "none"
		/// current group give null, a named group gives whatever the group lookup returns, and any
		/// other option kind throws.
		/// </summary>
		public static PrivilegeGroup tryGetPrivileges(SchemaPrivileges privilegesOrNull) {
			PrivilegeGroup privilegeGroupOrNull;
			if (privilegesOrNull == null) {
				privilegeGroupOrNull = null;
			} else {
				GroupOption currGrp = privilegesOrNull.getCurrGroup();
				if (currGrp.isNone()) {
					privilegeGroupOrNull = null;
				} else {
					if (currGrp.isGroup()) {
						String groupName = currGrp.asGroup().getGroupName();
						privilegeGroupOrNull = privilegesOrNull.getPrivilegeGroups().tryGet(groupName);
					} else {
						throw Err.err();
					}
				}
			}
			return privilegeGroupOrNull;
		}
		
		private static CompHandle createTextLabel(CompsFactory cFactory, Model textM) {
			CompHandle textH = cFactory.createTextLabel(textM);
			return textH;
		}
		
		private static void addToPanel(Panel panel, CompHandle handle) {
			ImmOption @params = ImmOption.createNone();
			panel.add(handle, @params);
		}
		
		/// <summary>
		/// A fresh dialog is built per call. The result is null on Cancel; on OK it is the
		/// selection, which can be empty.
		/// </summary>
		public static SelectedRemapperArray tryShow(ParentComp pc, CompsFactory cFactory, DataRemapperArray rarray, ERSchema er, UFSchema ufs, Dictionary dictionary) {
			RemapperDialog dialog = new RemapperDialog(cFactory, rarray, er, ufs, dictionary);
			SelectedRemapperArray remapperArrayOrNull = dialog.tryShow(pc);
			return remapperArrayOrNull;
		}
		
		public virtual CompHandle getContentHandle() {
			CompHandle ch = dialogHandle.handle;
			return ch;
		}
		
		/// <summary>
		/// Uses the same pointer-to-data resolution as the OK path, so listeners see the selection
		/// the dialog would return at that moment.
		/// </summary>
		public virtual Model getSelectedMappersModel() {
			Filter f = new RemapperDialog.SelectedMappersFilter(this);
			Model filteredM = new FilterModel(treeSM.getModel(), f);
			return filteredM;
		}
		
		/// <summary>
		/// The tree fills the center cell of the grid, and MyTreeMM receives its selection events.
		/// </summary>
		private DialogContent createDialogContent() {
			CompHandle raTreeH = cFactory.createCustomTree(Config.REMAPPER_TREE_SIZE, treeSM.getModel(), new RemapperDialog.MyTreeMM(this), null);
			Panel panel = elmevio.ui.framework.FrameworkCreator.createPanel(new GridLayout());
			panel.add(raTreeH, GridLayout.createLocation(GridLocation.createCenter()));
			DialogContent dialogHandle = new DialogContent(dictionary.getSelectRemapper(), panel.getHandle());
			return dialogHandle;
		}
		
		/// <summary>
		/// The selection is read from treeSM only after the dialog closes, so it reflects the last
		/// change the handler made; results other than OK or Cancel throw.
		/// </summary>
		private SelectedRemapperArray tryShow(ParentComp pc) {
			elmevio.ui.appLogic.dialog.types.DialogResult res = elmevio.ui.appLogic.dialog.OkCancelDialog.showResizable(pc, cFactory, dictionary.getRemapperName(), dialogHandle, dictionary);
			SelectedRemapperArray selectedOrNull;
			if (res.isOK()) {
				MultiSelTreeView tree = (MultiSelTreeView)treeSM.get();
				selectedOrNull = this.getSelectedActions(tree.getNodes(), tree.getNodesPtr());
			} else if (res.isCANCEL()) {
				selectedOrNull = null;
			} else {
				throw Err.errM(res);
			}
			return selectedOrNull;
		}
		
		/// <summary>
		/// Pointers are resolved in list order. A pointer that finds no node, or finds a remapper
		/// node (created with null data), adds nothing. For example, pointers ["0","1"] and ["1"]
		/// yield only the SelectedRemapper of action "1" under remapper "0".
		/// </summary>
		private SelectedRemapperArray getSelectedActions(TreeViewNodes nodes, TreeNodesPtr ptrs) {
			SelectedRemapperArray selectedActions = SelectedRemapperArray.EMPTY;
			int i = 0;
			for (int len = ptrs.size(); i < len; i++) {
				TreeNodePtr ptr = ptrs.get(i);
				TreeViewNode node = elmevio.ui.appLogic.helpers.TreeViewHelper.tryFindTreeNode(nodes, ptr);
				ImmObject data = node != null ? node.tryGetData() : null;
				if (data != null) {
					selectedActions = selectedActions.add((SelectedRemapper)data);
				}
			}
			SelectedRemapperArray remapperArrayOrNull = selectedActions;
			return remapperArrayOrNull;
		}
		
		/// <summary>
		/// Builds the initial selection, with one pointer per remapper: [remapperId, firstChildId]
		/// when the remapper kept at least one action, else just [remapperId]. For example,
		/// remapper "0" with children "0" and "2" gets ["0","0"].
		/// </summary>
		private TreeNodesPtr createNodesPtr(TreeViewNodes nodes) {
			TreeNodesPtr nodesPtr = TreeNodesPtr.EMPTY;
			int i = 0;
			for (int len = nodes.size(); i < len; i++) {
				TreeViewNode node = nodes.get(i);
				TreeNodePtr ptr = TreeNodePtr.EMPTY;
				ptr = ptr.add(node.getId());
				TreeChildren children = node.getChildren();
				// Remapper nodes are always created with explicit children, so the lazy and none
				// cases are passed over here and the other-kind branch throws.
				if (!children.isNone() && !children.isLazy()) {
					if (children.isChildren()) {
						// The privilege checks can leave a remapper with no children; then only
						// the remapper id is kept.
						if (children.asChildren().size() > 0) {
							ptr = ptr.add(children.asChildren().get(0).getId());
						}
					} else {
						throw Err.errM(children);
					}
				}
				nodesPtr = nodesPtr.add(ptr);
			}
			TreeNodesPtr treeNodesPtr = nodesPtr;
			return treeNodesPtr;
		}
		
		/// <summary>
		/// Node ids are the array indices as strings, so the first segment of every pointer
		/// identifies a remapper by its position in rarray.
		/// </summary>
		private TreeViewNodes createTreeNodes(DataRemapperArray rarray) {
			TreeViewNodes nodes = TreeViewNodes.EMPTY;
			int i = 0;
			for (int len = rarray.size(); i < len; i++) {
				DataRemapper remapper = rarray.get(i);
				String id = i.ToString();
				TreeViewNode remapperNode = this.createRemapperNode(id, remapper);
				nodes = nodes.add(remapperNode);
			}
			TreeViewNodes treeViewNodes = nodes;
			return treeViewNodes;
		}
		
		/// <summary>
		/// Child ids are the action's index in the remapper's full action list, so skipped actions
		/// leave gaps; if action 1 is filtered out, the children are "0" and "2". The actions are
		/// copied into a plain array before iterating.
		/// </summary>
		private TreeViewNode createRemapperNode(String id, DataRemapper data) {
			TreeViewNodes children = TreeViewNodes.EMPTY;
			RemapperActionArray actions = data.getActions();
			{
				RemapperAction[] actionArray = new RemapperAction[actions.size()];
				for(int j = 0; j < actionArray.Length; j++)
					actionArray[j] = actions.get(j);
				for (int k = 0, len = actionArray.Length; k < len; k++) {
					RemapperAction action = actionArray[k];
					Err.errN(action);
					String actionId = k.ToString();
					TreeViewNode actionNode = this.tryCreateActionNode(actionId, data.getKey(), action, data.getTypeName());
					if (actionNode != null) {
						children = children.add(actionNode);
					}
				}
			}
			RefKind refKind = data.getRefKind();
			String text = this.createRefKindText(refKind, data.getKey(), data.getTypeName());
			// Base and variable references append the user-friendly entity name of the type; value
			// and parameter references keep only the ref-kind text, and any other kind throws.
			if (refKind.isBaseRef() || refKind.isVarRef()) {
				text = text + " " + UFNFactory.create().getEntityUFName(ufn, EntityRef.create(data.getTypeName()));
			} else {
				if (!refKind.isValue() && !refKind.isParam()) {
					throw Err.errM(refKind);
				}
			}
			// The remapper node carries null data, which is why getSelectedActions ignores
			// pointers that stop at this level.
			TreeViewNode remapperNode = TreeViewNode.create(id, text, EditableOption.createNo(), 87, 87, null, null, TreeChildren.createChildren(children));
			return remapperNode;
		}
		
		/// <summary>
		/// Picks a dictionary label per ref kind. The value kind builds "&lt;entity
		/// label&gt;&lt;typeName&gt;; &lt;value label&gt;&lt;data type name&gt;", and parameter
		/// refs pass the parameter to the dictionary text model.
		/// </summary>
		private String createRefKindText(RefKind refKind, RemapperKey key, String typeName) {
			String text;
			if (refKind.isBaseRef()) {
				text = (String)dictionary.getBaserefkindText().get();
			} else {
				if (refKind.isVarRef()) {
					text = (String)dictionary.getVarrefkindText().get();
				} else {
					if (refKind.isValue()) {
						text = ((((String)dictionary.getEntityText().get()) + typeName) + "; ") + ((String)dictionary.getValueRefkindText().get()) + elmevio.ui.appLogic.helpers.TypeHelper.getDataTypeName(refKind.asValue(), dictionary);
					} else {
						if (refKind.isParam()) {
							text = (String)dictionary.getParamkindText(new ConstModel(refKind.asParam())).get();
						} else {
							throw Err.err();
						}
					}
				}
			}
			return text;
		}
		
		/// <summary>
		/// Returns null only for link-to actions that fail the privilege checks, which hides them
		/// from the tree. Every other kind gets a label built from dictionary texts, except
		/// AddOptParam, which logs and keeps an empty label. Unknown kinds throw.
		/// </summary>
		private TreeViewNode tryCreateActionNode(String id, RemapperKey key, RemapperAction action, String typeName) {
			String text = "";
			if (action.isAddParam()) {
				AddParamAction addParam = action.asAddParam();
				text = (String)dictionary.getRemapperAddParam().get() + " " + UFNFactory.create().getEntityUFName(ufn, addParam.getRef());
			} else {
				if (action.isLinkTo()) {
					LinkToAction linkTo = action.asLinkTo();
					// Both the link target entity and every step of its path must pass; one
					// failure hides the whole action.
					if (!this.checkEntity(linkTo.getRef()) || !this.checkLinkPath(linkTo.getLinkPath())) {
						return null;
					}
					EnvRefKind @ref = linkTo.getEnvRef().getRef();
					if (@ref.isParam()) {
						text = text + ((String)dictionary.getRemapperLinkToParam().get() + " " + @ref.asParam());
					} else {
						if (@ref.isLocal()) {
							text = text + this.getLocalLinkString(linkTo.getIdent(), @ref.asLocal());
						} else {
							throw Err.err();
						}
					}
					// The " as <path>" suffix is added only for a non-empty link path.
					if (linkTo.getLinkPath().size() > 0) {
						text = text + (" " + ((String)dictionary.getRemapperLinkToAs().get()) + " " + this.createLinkPathText(linkTo.getLinkPath()));
					}
				} else {
					if (action.isAddVParam()) {
						text = (String)dictionary.getRemapperAddValueParam().get();
					} else {
						if (action.isLinkToValue()) {
							LinkToValueAction linkTo2 = action.asLinkToValue();
							EnvRefKind ref2 = linkTo2.getRef();
							if (ref2.isParam()) {
								text = ((String)dictionary.getRemapperLinkToValueParam().get()) + " " + ref2.asParam();
							} else {
								if (ref2.isLocal()) {
									text = text + this.getLocalLinkString(linkTo2.getIdent(), ref2.asLocal());
								} else {
									throw Err.err();
								}
							}
						} else {
							if (action.isDomainAll()) {
								text = ((String)dictionary.getRemapperDomainAll().get() + " ") + UFNFactory.create().getEntityUFName(ufn, action.asDomainAll());
							} else {
								if (action.isIterGroup()) {
									text = ((String)dictionary.getRemapperIterGroup().get() + " ") + this.getString(action.asIterGroup().getIdent());
								} else {
									if (action.isFunction()) {
										text = ((String)dictionary.getRemapperFunction().get() + " ") + action.asFunction().getRef().getFn();
									} else {
										if (action.isAddOptParam()) {
											ocean.common.Err.info("imposiible");
										} else {
											throw Err.err();
										}
									}
								}
							}
						}
					}
				}
			}
			// This pairing of remapper key and action is what the dialog returns when the node is
			// selected on OK.
			SelectedRemapper data = SelectedRemapper.create(key, action);
			TreeViewNode remapperNode = TreeViewNode.create(id, text, EditableOption.createNo(), 87, 87, null, data, TreeChildren.createNone());
			return remapperNode;
		}
		
		/// <summary>
		/// Each step must pass two checks: a user-defined relationship must pass its join-attribute
		/// checks, and the step's target entity must resolve and pass the entity check. An empty
		/// path passes.
		/// </summary>
		private bool checkLinkPath(LinkPath linkPath) {
			for (int i = 0; i < linkPath.size(); i++) {
				RelLink link = linkPath.get(i);
				UserDefRel linkOrNull = link.tryGetUserDefRel();
				if (linkOrNull != null && !this.checkLink(linkOrNull)) {
					return false;
				}
				EntityRef targetOrNull = this.tryGetTarget(link);
				if (targetOrNull == null || !this.checkEntity(targetOrNull)) {
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// User-defined links carry their own relationship; other links are looked up by name in
		/// the ER schema, and an unknown name gives null. A forward link leads to the
		/// relationship's "to" entity, a backward one to its "from" entity.
		/// </summary>
		private EntityRef tryGetTarget(RelLink link) {
			UserDefRel linkOrNull = link.tryGetUserDefRel();
			Relationship rel;
			if (linkOrNull != null) {
				rel = linkOrNull.getRel();
			} else {
				rel = this.er.getRels().tryGet(link.getRelRef().getRelName());
				if (rel == null) {
					return null;
				}
			}
			EntityRef target = !link.getForward() ? rel.getEntFrom() : rel.getEntTo();
			return target;
		}
		
		/// <summary>
		/// The first column of each equality condition is checked against the "from" entity and the
		/// second against the "to" entity. A relationship with no conditions passes.
		/// </summary>
		private bool checkLink(UserDefRel link) {
			EntityRef ent1 = link.getRel().getEntFrom();
			EntityRef ent2 = link.getRel().getEntTo();
			EqConds eqConds = link.getEqConds();
			for (int i = 0; i < eqConds.size(); i++) {
				EqCond eq = eqConds.get(i);
				if (!this.checkAttr(eq.getCol1(), ent1)) {
					return false;
				}
				if (!this.checkAttr(eq.getCol2(), ent2)) {
					return false;
				}
			}
			return true;
		}
		
		private bool checkAttr(String attr, EntityRef entRef) {
			AttrRef attrRef = AttrRef.create(attr);
			bool res = ufnIntf.checkAttr(privilegeGroupOrNull, entRef, attrRef);
			return res;
		}
		
		private bool checkEntity(EntityRef entRef) {
			bool res = ufnIntf.checkEntity(privilegeGroupOrNull, entRef);
			return res;
		}
		
		/// <summary>
		/// The group item index is appended only when it is above zero; itemIx 2 gives
		/// "&lt;link-to-entity text&gt; &lt;ident&gt; &lt;group item text&gt; 2".
		/// </summary>
		private String getLocalLinkString(EnvIdent ident, LocalEnvRef @ref) {
			String text = (String)dictionary.getRemapperLinkToEntity().get() + " " + this.getString(ident);
			if (@ref.getItemIx() > 0) {
				text = text + (" " + ((String)dictionary.getRemapperLinkToGroupItem().get()) + " " + @ref.getItemIx());
			}
			String res = text;
			return res;
		}
		
		/// <summary>
		/// Unknown identifiers render as "(unknown)"; any other identifier kind throws.
		/// </summary>
		private String getString(EnvIdent ident) {
			String res;
			if (ident.isIdent()) {
				res = ident.asIdent();
			} else {
				if (ident.isUnknown()) {
					res = "(unknown)";
				} else {
					throw Err.errM(ident);
				}
			}
			return res;
		}
		
		/// <summary>
		/// Joins the step names with " &lt;--&gt; "; steps A and B, with B iterating, give "A
		/// &lt;--&gt; B*".
		/// </summary>
		private String createLinkPathText(LinkPath path) {
			String txt = "";
			if (path.size() > 0) {
				txt = this.getLinkName(path.get(0));
			}
			for (int i = 1; i < path.size(); i++) {
				txt = txt + " <--> " + this.getLinkName(path.get(i));
			}
			String res = txt;
			return res;
		}
		
		private String getLinkName(RelLink link) {
			String tmp = UFNHelpers.tryGetLinkUFName(this.ufs, link);
			tmp = this.getFullLinkName(tmp, link);
			if (link.getIterate()) {
				tmp = tmp + "*";
			}
			String res = tmp;
			return res;
		}
		
		private String getFullLinkName(String nameOrNull, RelLink link) {
			// Falls back to the raw relationship name when no user-friendly link name exists.
			String res = nameOrNull == null ? link.getRelRef().getRelName() : nameOrNull;
			return res;
		}
		
		/// <summary>
		/// Only the three selection callbacks act, and all of them run the same logic. Expansion,
		/// renaming, keys, double clicks and deselection are ignored, and dragging is refused.
		/// </summary>
		private class MyTreeMM : TreeMM {
			/// <summary>
			/// Serializes the read-modify-write of treeSM between calls made through this handler
			/// instance.
			/// </summary>
			private readonly ocean.common.Monitor @lock;
			private RemapperDialog owner;
			
			public virtual void keyPressed(elmevio.ui.compLib.types.TreeKey key) {
			}
			
			public virtual void setName(elmevio.ui.compLib.types.TreeNodePtr ptr, String nameToSet) {
			}
			
			/// <summary>
			/// The pointer depth decides the action. Depth 0 clears all selections, and depth 1 (a
			/// click on a remapper) is ignored so its chosen action stays. Depth 2 replaces the
			/// pointer of the same remapper with the clicked one and moves it to the end of the
			/// list. Anything deeper throws.
			/// </summary>
			private void selectNode(TreeNodePtr ptr) {
				int depth = ptr.size();
				switch (depth) {
				case 0:
					{
						object gLck1 = @lock;
						System.Threading.Monitor.Enter(gLck1);
						try {
							MultiSelTreeView tree = (MultiSelTreeView)(owner.treeSM.get());
							owner.treeSM.set(tree.setNodesPtr(TreeNodesPtr.EMPTY));
						} finally {
							System.Threading.Monitor.Exit(gLck1);
						}
						break;
					}
				case 1:
					{
						break;
					}
				case 2:
					{
						object gLck2 = @lock;
						System.Threading.Monitor.Enter(gLck2);
						try {
							MultiSelTreeView tree = (MultiSelTreeView)(owner.treeSM.get());
							TreeNodesPtr activeNodes = tree.getNodesPtr();
							// For example, clicking ["0","1"] while the list holds ["0","0"] and
							// ["1","0"] produces ["1","0"] and ["0","1"]. If no pointer of that
							// remapper is present, as after a depth-0 clear, nothing is added.
							String id = ptr.get(0);
							int i = 0;
							for (int len = activeNodes.size(); i < len; i++) {
								if (String.Equals(id, activeNodes.get(i).get(0))) {
									activeNodes = activeNodes.remove(i);
									activeNodes = activeNodes.add(ptr);
								}
							}
							tree = tree.setNodesPtr(activeNodes);
							owner.treeSM.set(tree);
						} finally {
							System.Threading.Monitor.Exit(gLck2);
						}
						break;
					}
				default: {
					throw Err.err("Remapper tree is supposed to have 2 levels");
				}
				}
			}
			
			public virtual void deselect(TreeNodePtr ptr) {
			}
			
			public virtual void selectAsSingle(TreeNodePtr ptr) {
				this.selectNode(ptr);
			}
			
			public virtual void selectAsAdditional(TreeNodePtr ptr) {
				this.selectNode(ptr);
			}
			
			public virtual void selectAsRange(TreeNodePtr ptr) {
				this.selectNode(ptr);
			}
			
			public virtual void handleDoubleClick(TreeNodePtr ptr) {
			}
			
			public virtual bool startDrag(bool special) {
				bool res = false;
				return res;
			}
			
			public virtual void expand(TreeNodePtr ptr) {
			}
			
			public MyTreeMM(RemapperDialog owner) {
				this.owner = owner;
				@lock = new ocean.common.Monitor();
			}
		}
		
		/// <summary>
		/// Maps each MultiSelTreeView value of the tree model to the SelectedRemapperArray of its
		/// current pointers.
		/// </summary>
		public class SelectedMappersFilter : Filter {
			private RemapperDialog owner;
			
			public virtual Object filter(Object o) {
				MultiSelTreeView tree = (MultiSelTreeView)o;
				Object obj = owner.getSelectedActions(tree.getNodes(), tree.getNodesPtr());
				return obj;
			}
			
			public SelectedMappersFilter(RemapperDialog owner) {
				this.owner = owner;
			}
		}
	}
}
