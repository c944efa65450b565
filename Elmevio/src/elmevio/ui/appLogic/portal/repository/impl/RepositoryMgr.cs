/*
 * The repository model feeds every part of this panel through filters: one filter turns it into
 * the tree's nodes, and others, combined with the selection held in selSM or with the logic model,
 * give each action its enabled flag. Every action wraps a RepProc whose index selects one branch
 * of run, and that branch reads the repository and the selection at the moment it runs. Tree
 * events arrive through RepTreeMM, which writes the selection and can run the edit branch
 * directly. All changes to the repository are requested from the handler, never made here.
 */
using ocean.common;
using ocean.models;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.repository;
using elmevio.ui.appLogic.ctrls.exprcreator;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.resources;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using Action = elmevio.ui.compLib.@base.Action;
using TreeNodePtr = elmevio.ui.compLib.types.TreeNodePtr;
using TreeNodesPtr = elmevio.ui.compLib.types.TreeNodesPtr;
using TreeViewNodes = elmevio.ui.compLib.types.TreeViewNodes;
using FSPath = elmevio.ui.compLib.types.FSPath;

namespace elmevio.ui.appLogic.portal.repository.impl
{
	/// <summary>
	/// The repository tree panel: the tree of directories and reports with its selection, and
	/// the actions on the selected node (create, rename, delete, move, open for editing, add a
	/// report file) and on links (add a link to a repository report at the caret, follow the
	/// link at the caret). Changes go through the RepositoryCompHandler.
	/// </summary>
	public class RepositoryMgr
	{
		private const string GRS_EXT = "grs";

		private readonly Functions func;
		private readonly Model repositoryM;
		private readonly Model docM;
		private readonly Model logicM;
		private readonly LogicCmd.MMIntf logicMM;
		private readonly ExpressionCreatorFactory ecFact;
		private readonly RepositoryCompHandler handler;
		private readonly CompsFactory cFactory;
		private readonly ParentComp parentComp;
		private readonly Dictionary dictionary;

		/// <summary>
		/// The selected tree node, starting as TreeNodePtr.EMPTY; RepTreeMM and the delete branch
		/// write it, while getSelected and the selection filters read it.
		/// </summary>
		private readonly SimpleModel selSM;
		private readonly Model treeModel;
		private readonly SingleTreeMM treeMM;

		public readonly Action createDirectoryAction;
		public readonly Action createReportAction;
		public readonly Action editAction;
		public readonly Action editLabelAction;
		public readonly Action deleteAction;
		public readonly Action openReportFromFileAction;
		public readonly Action moveNodeAction;
		public readonly Action pasteNodeAction;
		public readonly Action addLinkAction;
		public readonly Action gotoLinkedAction;

		public RepositoryMgr(Functions func, Model repositoryM, Model docM, Model logicM, LogicCmd.MMIntf logicMM,
				ExpressionCreatorFactory ecFact, RepositoryCompHandler handler, Model linkActiveM, CompsFactory factory,
				ParentComp parentComp, Dictionary dictionary)
		{
			this.func = func;
			this.repositoryM = repositoryM;
			this.docM = docM;
			this.logicM = logicM;
			this.logicMM = logicMM;
			this.ecFact = ecFact;
			this.handler = handler;
			this.cFactory = factory;
			this.parentComp = parentComp;
			this.dictionary = dictionary;

			// selSM is created before the tree model and the filters below, because they are built
			// from its model.
			selSM = new SimpleModel(TreeNodePtr.EMPTY);
			Model nodesM = new FilterModel(repositoryM, new TreeNodesFilter());
			treeModel = RepositoryTreeFunc.getTreeModel(nodesM, selSM.getModel());
			treeMM = new RepTreeMM(this);

			Model repM = new FilterModel(repositoryM, new HasRepositoryFilter());
			// The same filter class serves two flags: with true it enables only while a report is
			// selected, with false while any node below the root is selected.
			Model reportSelM = new MultiFilterModel(new Model[] { repositoryM, selSM.getModel() }, new SelectedKindFilter(true));
			Model nodeSelM = new MultiFilterModel(new Model[] { repositoryM, selSM.getModel() }, new SelectedKindFilter(false));
			Model linkM = new MultiFilterModel(new Model[] { repositoryM, logicM }, new CanLinkFilter());

			// The index given to RepProc picks the branch in run, from 0 (create directory) to 9
			// (follow link); RepTreeMM's double click also relies on 2 meaning edit, so an index
			// and its branch must change together.
			createDirectoryAction = action(new RepProc(this, 0), Icons.REPOSITORY_NEW_DIR, dictionary.getCreateDirTreeActionName(), repM);
			createReportAction = action(new RepProc(this, 1), Icons.REPOSITORY_NEW_REPORT, dictionary.getCreateReportTreeActionName(), repM);
			editAction = action(new RepProc(this, 2), Icons.REPOSITORY_EDIT_REPORT, dictionary.getEditReportTreeActionName(), reportSelM);
			// An image of -1 makes action use ImageOption.createNone, so this action has no icon.
			editLabelAction = action(new RepProc(this, 3), -1, dictionary.getEditLabelTreeActionName(), nodeSelM);
			deleteAction = action(new RepProc(this, 4), Icons.REPOSITORY_DELETE, dictionary.getDeleteDirTreeActionName(), nodeSelM);
			openReportFromFileAction = action(new RepProc(this, 5), Icons.OPEN_FILE, dictionary.getOpenReportTreeActionName(), repM);
			moveNodeAction = action(new RepProc(this, 6), -1, dictionary.getMoveNodeTreeActionName(), nodeSelM);
			// Paste is enabled only while the repository document's state records a move from the
			// tree.
			pasteNodeAction = action(new RepProc(this, 7), -1, dictionary.getPasteNodeTreeActionName(),
				new FilterModel(repositoryM, new MovingFilter()));
			addLinkAction = action(new RepProc(this, 8), Icons.ADD_LINK, dictionary.getAddLink(), linkM);
			// Following a link is enabled by the linkActiveM passed in by the caller, not by a
			// filter built here.
			gotoLinkedAction = action(new RepProc(this, 9), Icons.REPOSITORY_GOTO_LINK, dictionary.getGoThroughLink(), linkActiveM);
		}

		/// <summary>
		/// Every action gets no shortcut and the last Action argument is left null.
		/// </summary>
		private static Action action(Proc proc, int image, Model labelM, Model enabledM)
		{
			ImageOption io = image < 0 ? ImageOption.createNone() : ImageHelper.getImage(image);
			return new Action(proc, io, Shortcut.createNone(), labelM, enabledM, null);
		}

		public virtual Model getTreeModel()
		{
			return treeModel;
		}

		public virtual SingleTreeMM getTreeMM()
		{
			return treeMM;
		}

		// ---- the repository and the selection ----

		private static RepositoryDoc tryGetDoc(object o)
		{
			// A null or None option gives null and a Value gives its document; any other case
			// throws.
			RepositoryDocOption option = (RepositoryDocOption)o;
			if (option == null || option.isNone())
			{
				return null;
			}
			else if (option.isValue())
			{
				return option.asValue();
			}
			throw Err.errM(option);
		}

		private static ReportRepository tryGetRep(object o)
		{
			RepositoryDoc doc = tryGetDoc(o);
			return doc == null ? null : doc.getRep();
		}

		private static bool isReport(ReportRepository rep, ReposedReportPath path)
		{
			// An empty path is never a report; otherwise it is a report only if a report node is
			// found at that path.
			return path.size() > 0 && ReportsTreeHelper.tryFindReportNode(rep.getRoot(), path) != null;
		}

		private ReposedReportPath getSelected()
		{
			return RepositoryTreeFunc.convert((TreeNodePtr)selSM.get());
		}

		/// <summary>
		/// The directory a new node goes in: the selected directory, the directory of the
		/// selected report, or the root.
		/// </summary>
		private ReposedReportPath getTargetDir(ReportRepository rep)
		{
			// With nothing selected the target is the path holding just the root id.
			ReposedReportPath path = getSelected();
			if (path.size() == 0)
			{
				return ReposedReportPath.EMPTY.add(rep.getRoot().getId());
			}
			if (isReport(rep, path))
			{
				ReposedReportPath dir = ReposedReportPath.EMPTY;
				// Drops the last element: a selected report [root, a, r] gives [root, a], the
				// directory that holds it; a selected directory path is returned unchanged.
				for (int i = 0; i < path.size() - 1; i++)
				{
					dir = dir.add(path.get(i));
				}
				return dir;
			}
			return path;
		}

		private void run(int which)
		{
			// Without a repository no branch runs; each branch uses the selection as it is now.
			ReportRepository rep = tryGetRep(repositoryM.get());
			if (rep == null)
			{
				return;
			}
			ReposedReportPath sel = getSelected();
			string label;
			if (which == 0)
			{
				// The dialog starts with the dictionary's default name, and a null label means the
				// user cancelled.
				label = TreeLabelDialog.tryShow(cFactory, parentComp, (string)dictionary.getNewRepositoryFolder().get(), dictionary);
				if (label != null)
				{
					handler.createDirectory(getTargetDir(rep), label);
				}
			}
			else if (which == 1)
			{
				label = TreeLabelDialog.tryShow(cFactory, parentComp, (string)dictionary.getEmptyDocumentGrsName().get(), dictionary);
				if (label != null)
				{
					handler.createEmptyReport(getTargetDir(rep), label);
				}
			}
			else if (which == 2)
			{
				if (isReport(rep, sel))
				{
					handler.editGrs(sel);
				}
			}
			else if (which == 3)
			{
				string old = ReportsTreeHelper.tryFindTreeNodeName(rep.getRoot(), sel);
				// If the selected node's name cannot be found, no dialog is shown; the name is
				// changed only when the new label differs from the old one.
				label = old == null ? null : TreeLabelDialog.tryShow(cFactory, parentComp, old, dictionary);
				if (label != null && label != old)
				{
					handler.changeNodeName(sel, label);
				}
			}
			else if (which == 4)
			{
				string name = ReportsTreeHelper.tryFindTreeNodeName(rep.getRoot(), sel);
				// A node whose name is not found is asked about with an empty name.
				MsgBoxResult res = MsgBox.show(parentComp, cFactory, MsgBoxIcon.createWARNING(), dictionary.getDeleteActionName(),
					dictionary.getAskDeleteRepositoryNode(new ConstModel(name == null ? "" : name)), ButtonsConsts.YES_NO, dictionary);
				if (res.isYES())
				{
					handler.delete(sel);
					// Clearing the selection leaves an empty path, so the selection filters turn
					// edit, rename, delete and move off instead of pointing at the removed node.
					selSM.set(TreeNodePtr.EMPTY);
				}
			}
			else if (which == 5)
			{
				ExtensionFilter filter = FileHelper.createSingleExtFilter(dictionary.getReportFileFilterDescr(), GRS_EXT);
				FileDialogResult file = cFactory.showOpenFileDialog(parentComp, FSPath.create("./"), filter, dictionary);
				if (file.isOK())
				{
					// The new report takes the file's name without its extension, e.g. "sales.grs"
					// gives "sales".
					string name = System.IO.Path.GetFileNameWithoutExtension(file.asOK().getPath());
					handler.addGrsToRepository(file.asOK(), getTargetDir(rep), name);
				}
			}
			else if (which == 6)
			{
				// Moving only hands the selected node to the handler; the paste branch later puts
				// it into the target directory.
				handler.moveTreeNode(sel);
			}
			else if (which == 7)
			{
				// A false result from the handler means the node was not placed, which is reported
				// in an error box.
				if (!handler.pasteTreeNode(getTargetDir(rep)))
				{
					MsgBox.show(parentComp, cFactory, MsgBoxIcon.createERROR(), dictionary.getMessageError(),
						dictionary.getRepNodeMoveFailed(), ButtonsConsts.OK, dictionary);
				}
			}
			else if (which == 8)
			{
				doAddLink(rep, sel);
			}
			else if (which == 9)
			{
				// The link is the one the report parameters function reports at the caret; null
				// means none, and nothing is opened.
				LinkedReposedReport linked = func.getReportParamsFunc().tryGetActiveLinkedReport();
				if (linked != null)
				{
					handler.editGrs(linked.getPath(), linked.getArgs());
				}
			}
			else
			{
				// Any index outside 0 to 9 throws.
				throw Err.err();
			}
		}

		/// <summary>
		/// The link wizard picks the report and maps its parameters; the link is inserted at the
		/// caret of the open report.
		/// </summary>
		private void doAddLink(ReportRepository rep, ReposedReportPath sel)
		{
			ExtLogic el = (ExtLogic)logicM.get();
			DocumentOption doc = (DocumentOption)docM.get();
			ERSchema er = doc.getStore().getOddlValue().getSchema().getSchema().getEr();
			// The wizard starts at the selected report when there is one, else at the root, and
			// takes the ER schema from the document's stored data definition and the UFS from the
			// logic model.
			RepositoryLinkSpec spec = CreateLinkWizard.tryShow(cFactory, dictionary, parentComp, ecFact.create(), func.getReportParamsFunc(),
				er, el.getUfs(), rep, isReport(rep, sel) ? sel : ReposedReportPath.EMPTY.add(rep.getRoot().getId()), (string)dictionary.getNewLinkName().get());
			// A null spec means the wizard was cancelled.
			if (spec != null)
			{
				// The link is created in the report logic with a repository destination carrying
				// the wizard's parameter mapping.
				logicMM.createRptLink(spec.getName(), RptLinkDest.mkRepository(spec.getDest(), spec.getParams()));
			}
		}

		// ---- filters, tree callbacks, procs ----

		public class TreeNodesFilter : Filter
		{
			public virtual object filter(object o)
			{
				return RepositoryTreeFunc.createTreeView(tryGetRep(o), false);
			}
		}

		public class HasRepositoryFilter : Filter
		{
			public virtual object filter(object o)
			{
				return new java.lang.Boolean(tryGetRep(o) != null);
			}
		}

		/// <summary>
		/// With reportOnly, true while a report is selected; else while any node but the root is.
		/// </summary>
		public class SelectedKindFilter : MultiFilter
		{
			private readonly bool reportOnly;

			public SelectedKindFilter(bool reportOnly)
			{
				this.reportOnly = reportOnly;
			}

			public virtual object filter(object[] os)
			{
				// The order of os follows the Model array in the constructor: the repository
				// first, then the selected node.
				ReportRepository rep = tryGetRep(os[0]);
				ReposedReportPath path = RepositoryTreeFunc.convert((TreeNodePtr)os[1]);
				// A path of size 1 is the root alone, so [root] gives false here and the root
				// cannot be renamed, deleted or moved, while [root, a] gives true.
				bool res = rep != null && (reportOnly ? isReport(rep, path) : path.size() > 1);
				return new java.lang.Boolean(res);
			}
		}

		public class MovingFilter : Filter
		{
			public virtual object filter(object o)
			{
				RepositoryDoc doc = tryGetDoc(o);
				return new java.lang.Boolean(doc != null && doc.getState().getOperation().isMoveFromTree());
			}
		}

		public class CanLinkFilter : MultiFilter
		{
			public virtual object filter(object[] os)
			{
				// os[1] is the logic model's value; linking needs both a repository and a report
				// in the logic state.
				ExtLogic el = (ExtLogic)os[1];
				return new java.lang.Boolean(tryGetRep(os[0]) != null && el != null && el.getLogicOption().isLogic());
			}
		}

		public class RepTreeMM : SingleTreeMM
		{
			private readonly RepositoryMgr owner;

			public RepTreeMM(RepositoryMgr owner)
			{
				this.owner = owner;
			}

			public virtual void setSelectedNode(TreeNodePtr ptr)
			{
				// A null pointer is stored as EMPTY, so getSelected and the filters never receive
				// null.
				owner.selSM.set(ptr == null ? TreeNodePtr.EMPTY : ptr);
			}

			/// <summary>
			/// Nodes are moved with the move and paste actions, not dragged.
			/// </summary>
			public virtual bool startDrag(bool special)
			{
				return false;
			}

			/// <summary>
			/// The whole tree is built at once, so there is nothing to load on expanding.
			/// </summary>
			public virtual void expand(TreeNodePtr ptr)
			{
			}

			/// <summary>
			/// A double click on a report opens it for editing.
			/// </summary>
			public virtual void handleDoubleClick(TreeNodePtr ptr)
			{
				// The node is selected first because the edit branch reads the selection; on a
				// directory that branch does nothing.
				setSelectedNode(ptr);
				owner.run(2);
			}
		}

		public class RepProc : Proc
		{
			private readonly RepositoryMgr owner;
			private readonly int which;

			public RepProc(RepositoryMgr owner, int which)
			{
				this.owner = owner;
				this.which = which;
			}

			public virtual void run()
			{
				owner.run(which);
			}
		}
	}
}
