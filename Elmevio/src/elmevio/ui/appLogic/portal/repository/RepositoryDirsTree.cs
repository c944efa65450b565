/*
 * Shows a modal OK/Cancel dialog that asks for a report name and a node in the repository tree,
 * and turns the answer into a CreateRepEmptyReportCmd. The static tryShow builds an instance whose
 * constructor seeds two SimpleModels: treeSM with a tree view of the repository root, and textSM
 * with the name input. DirsTreeMM writes each tree selection back into treeSM. On OK, getResult
 * reads both models; Cancel yields null.
 */
using System;

using ocean.models;
using elmevio.ui.appLogic.dialog;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.portal.repository.impl;
using elmevio.ui.appLogic.resources;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using elmevio.logic.intf.appliers;
using elmevio.reportschema.repository;

namespace elmevio.ui.appLogic.portal.repository
{
	public class RepositoryDirsTree
	{
		private readonly elmevio.ui.compLib.@base.CompsFactory cFactory;
		private readonly elmevio.ui.framework.ParentComp parentComp;
		/// <summary>
		/// Holds the current TreeView; DirsTreeMM replaces it on each selection, and this is how
		/// the chosen node reaches getResult.
		/// </summary>
		private readonly ocean.models.SimpleModel treeSM;
		/// <summary>
		/// Holds the name field's StringInput; the field reads and writes it through getModel and
		/// getSetter, and getResult casts its value back to StringInput.
		/// </summary>
		private readonly ocean.models.SimpleModel textSM;
		private readonly elmevio.ui.lang.Dictionary dictionary;

		/// <summary>
		/// Returns the command for the chosen node and name, or null on cancel. A fresh instance is
		/// made per call, so no model state carries over between dialogs.
		/// </summary>
		public static elmevio.logic.intf.appliers.CreateRepEmptyReportCmd tryShow(elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.framework.ParentComp parentComp, elmevio.ui.lang.Dictionary dict, elmevio.reportschema.repository.ReportRepository root)
		{
			RepositoryDirsTree b = new RepositoryDirsTree(cFactory, parentComp, dict, root);
			elmevio.logic.intf.appliers.CreateRepEmptyReportCmd a = b.tryShow();
			return a;
		}

		private RepositoryDirsTree(elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ui.framework.ParentComp parentComp, elmevio.ui.lang.Dictionary dict, elmevio.reportschema.repository.ReportRepository root)
		{
			this.cFactory = cFactory;
			this.parentComp = parentComp;
			treeSM = new ocean.models.SimpleModel(elmevio.ui.appLogic.portal.repository.impl.RepositoryTreeFunc.createTreeView(root, (elmevio.reportschema.document.ReposedReportPath)null, true));
			// Seeds the name with an empty input built by mkSynInvalid, so the field begins in its
			// invalid state rather than holding a valid empty string.
			textSM = new ocean.models.SimpleModel(elmevio.ui.appLogic.dialog.types.StringInput.mkSynInvalid("error", ""));
			dictionary = dict;
		}

		private void createContent(elmevio.ui.framework.Panel panel, elmevio.ui.appLogic.dialog.DialogContent content)
		{
			// Components are added in this order: the name field first, then the tree.
			addPanel(panel, createText(content));
			addPanel(panel, createTree());
		}

		private elmevio.ui.framework.CompHandle createTree()
		{
			elmevio.ui.compLib.@base.Menu emptyMenu = new elmevio.ui.compLib.@base.Menu(elmevio.ui.compLib.@base.Menu.ItemArray.ZERO);
			// The tree gets a fixed empty context menu, and its selection is handled by a
			// DirsTreeMM bound to this dialog.
			elmevio.ui.framework.CompHandle tree = cFactory.createSingleTree(elmevio.ui.appLogic.resources.Config.REPOSITORY_TREE_DIALOG_SIZE, treeSM.getModel(), getTreeMM(),
				new ocean.models.ConstModel(emptyMenu));

			return tree;
		}

		private elmevio.ui.compLib.@base.SingleTreeMM getTreeMM()
		{
			return new DirsTreeMM(this);
		}

		private elmevio.ui.framework.CompHandle createText(elmevio.ui.appLogic.dialog.DialogContent content)
		{
			// The same dictionary label names the field and is passed to the validator.
			elmevio.ui.appLogic.dialog.StringValidator validator = elmevio.ui.appLogic.dialog.ValidatorHelper.getStringValidator(dictionary.getReposedReportName(), dictionary);
			elmevio.ui.appLogic.dialog.InputField field = elmevio.ui.appLogic.dialog.InputField.createStr(textSM.getModel(), textSM.getSetter(), dictionary.getReposedReportName(), validator, 20,
				elmevio.ui.appLogic.helpers.CompsHelper.MODEL_TRUE, elmevio.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content);

			return elmevio.ui.appLogic.comps.EditBox.create(cFactory, field);
		}

		private void addPanel(elmevio.ui.framework.Panel panel, elmevio.ui.framework.CompHandle handle)
		{
			panel.add(handle, elmevio.ui.framework.types.ImmOption.createNone());
		}

		/// <summary>
		/// The DialogContent is created around the panel's handle before the panel is filled,
		/// because createText needs the content object to build its InputField. Any result other
		/// than OK or CANCEL throws.
		/// </summary>
		private elmevio.logic.intf.appliers.CreateRepEmptyReportCmd tryShow()
		{
			elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanelWithInsets(elmevio.ui.framework.types.Insets.create(5, 5, 5, 5),
				new elmevio.ui.appLogic.layouts.UniLayout(1, 0, 20, 10));
			elmevio.ui.appLogic.dialog.DialogContent content = new elmevio.ui.appLogic.dialog.DialogContent(dictionary.getReposedReportSaveDesc(), panel.getHandle());
			createContent(panel, content);

			elmevio.ui.appLogic.dialog.types.DialogResult result = elmevio.ui.appLogic.dialog.OkCancelDialog.show(parentComp, cFactory, dictionary.getReposedReportSaveAs(), content, dictionary);
			if (result.isOK())
			{
				return getResult();
			}
			else if (result.isCANCEL())
			{
				return null;
			}
			else
			{
				throw ocean.common.Err.err();
			}
		}

		/// <summary>
		/// Example: typing "  Sales " and selecting a node yields a command with that node's
		/// converted path and the name "Sales", since the input is trimmed.
		/// </summary>
		private elmevio.logic.intf.appliers.CreateRepEmptyReportCmd getResult()
		{
			elmevio.ui.appLogic.dialog.types.StringInput input = (elmevio.ui.appLogic.dialog.types.StringInput)textSM.getModel().get();
			string name = elmevio.ui.appLogic.dialog.InputHelper.getString(input).Trim();
			elmevio.reportschema.document.ReposedReportPath path = elmevio.ui.appLogic.portal.repository.impl.RepositoryTreeFunc.convert(getTreeView().getNodePtr());

			return elmevio.logic.intf.appliers.CreateRepEmptyReportCmd.create(path, name);
		}

		private elmevio.ui.compLib.types.TreeView getTreeView()
		{
			return (elmevio.ui.compLib.types.TreeView)treeSM.get();
		}

		/// <summary>
		/// Tree model manager for the dialog in which only selection changes have an effect.
		/// Dragging is refused by returning false, and expand and double-click are ignored.
		/// </summary>
		public class DirsTreeMM : elmevio.ui.compLib.@base.SingleTreeMM
		{
			private RepositoryDirsTree owner;

			public DirsTreeMM(RepositoryDirsTree owner)
			{
				this.owner = owner;
			}

			public virtual void setSelectedNode(elmevio.ui.compLib.types.TreeNodePtr ptr)
			{
				// setNodePtr returns a view carrying the new pointer, and it is stored back into
				// treeSM for getResult to read.
				elmevio.ui.compLib.types.TreeView a = owner.getTreeView().setNodePtr(ptr);
				owner.treeSM.set(a);
			}

			public virtual bool startDrag(bool special)
			{
				bool a = false;
				return a;
			}

			public virtual void expand(elmevio.ui.compLib.types.TreeNodePtr ptr)
			{
				return;
			}

			public virtual void handleDoubleClick(elmevio.ui.compLib.types.TreeNodePtr ptr)
			{
				return;
			}
		}	
	}
}
