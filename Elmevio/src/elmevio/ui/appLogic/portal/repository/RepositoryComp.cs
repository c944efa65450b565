/*
 * Builds the repository portal view: a panel with a toolbar at the top and a single-selection tree
 * in the center. The constructor creates a RepositoryCompHandler and hands it to a RepositoryMgr.
 * That one manager then supplies the tree's model and model manager, plus the actions behind both
 * the toolbar buttons and the tree's context menu. Callers embed the finished view through
 * getHandle.
 */
using System;

using ocean.common;
using ocean.models;
using elmevio.ui.appLogic.ctrls.exprcreator;
using elmevio.ui.appLogic.dialog;
using elmevio.ui.appLogic.dialog.impl;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.portal.repository.impl;
using elmevio.ui.appLogic.resources;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using elmevio.logic.intf.appliers;
using elmevio.reportschema.document;
using elmevio.reportschema.repository;

namespace elmevio.ui.appLogic.portal.repository
{
	public class RepositoryComp
	{
		/// <summary>
		/// Root container that getHandle returns; it is created and filled once in the constructor
		/// with a GridLayout.
		/// </summary>
		private readonly elmevio.ui.framework.Panel mainPanel;

		private readonly elmevio.ui.compLib.@base.CompsFactory cFactory;

		private readonly elmevio.ui.lang.Dictionary dictionary;

		public RepositoryComp(elmevio.ui.appLogic.intf.Functions func, ocean.models.Model repositoryM, ocean.models.Model docM, ocean.models.Model logicM, elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM, elmevio.logic.intf.appliers.RepositoryCmd.MMIntf repTreeMM, elmevio.logic.intf.appliers.AppCmd.MMIntf appMM, elmevio.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFact, elmevio.ui.appLogic.intf.ReposedReportFileHandler reposedReportFileHandler, ocean.models.Model linkActiveM, elmevio.ui.compLib.@base.CompsFactory factory, elmevio.ui.framework.ParentComp parentComp, elmevio.ui.lang.Dictionary dictionary)
		{
			// cFactory and dictionary must be assigned first, because createSingleTree,
			// createToolbar and createTreeContextMenu below read these fields.
			cFactory = factory;
			this.dictionary = dictionary;
			// The handler is built before the manager because the manager takes it as a
			// constructor argument.
			elmevio.ui.appLogic.portal.repository.impl.RepositoryCompHandler a = new 
				RepositoryCompHandler(repositoryM, repTreeMM, appMM, reposedReportFileHandler, dictionary);
			elmevio.ui.appLogic.portal.repository.impl.RepositoryMgr b = new 
				RepositoryMgr(func, repositoryM, docM, logicM, logicMM, ecFact, a, linkActiveM, factory, parentComp, dictionary);
			// Tree content and selection handling come from the manager, and the context menu is
			// wrapped in a ConstModel, so the tree gets one fixed menu built here.
			elmevio.ui.framework.CompHandle c = cFactory.createSingleTree(elmevio.ui.appLogic.resources.Config.TREE_SIZE, b.getTreeModel(), b.getTreeMM(), 
				new ocean.models.ConstModel(this.createTreeContextMenu(b)));

			// The panel must exist before addToPanel runs; the toolbar goes into the top cell and
			// the tree into the center cell.
			mainPanel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.GridLayout());
			addToPanel(this.createToolbar(b), elmevio.ui.appLogic.layouts.GridLocation.createTop(), mainPanel);

			addToPanel(c, elmevio.ui.appLogic.layouts.GridLocation.createCenter(), mainPanel);
		}

		/// <summary>
		/// The toolbar has two groups split by a separator: create directory, create report and
		/// edit, then add link and go to linked, each using the manager's action directly.
		/// </summary>
		private elmevio.ui.framework.CompHandle createToolbar(elmevio.ui.appLogic.portal.repository.impl.RepositoryMgr repositoryMgr)
		{
			elmevio.ui.compLib.@base.ToolbarHandle a = cFactory.createToolbar();

			a.add(this.getToolButton(repositoryMgr.createDirectoryAction));
			a.add(this.getToolButton(repositoryMgr.createReportAction));
			a.add(this.getToolButton(repositoryMgr.editAction));

			a.addSeparator();

			a.add(this.getToolButton(repositoryMgr.addLinkAction));
			a.add(this.getToolButton(repositoryMgr.gotoLinkedAction));

			elmevio.ui.framework.CompHandle b = a.getHandle();

			return b;
		}

		private elmevio.ui.framework.CompHandle getToolButton(elmevio.ui.compLib.@base.Action action)
		{
			elmevio.ui.framework.CompHandle a = cFactory.createToolbarButton(action, elmevio.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);

			return a;
		}

		/// <summary>
		/// Each item is a manager action passed through Action.rename with a context-menu label
		/// from the dictionary, so editAction shows here under the edit-report label. Separators
		/// split the items into four groups: edit, edit label and delete; create directory, create
		/// report and open from file; move and paste; add link.
		/// </summary>
		private elmevio.ui.compLib.@base.Menu createTreeContextMenu(elmevio.ui.appLogic.portal.repository.impl.RepositoryMgr repositoryMgr)
		{
			// Starts from the empty ItemArray.ZERO; each add result is assigned back to a, and
			// only the final value reaches the Menu.
			elmevio.ui.compLib.@base.Menu.ItemArray a = elmevio.ui.compLib.@base.Menu.ItemArray.ZERO;

			a = a.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(repositoryMgr.
				editAction, dictionary.getEditReportTreeContextMenu())));

		    a = a.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(repositoryMgr.
		        editLabelAction, dictionary.getEditLabelTreeContextMenu())));

		    a = a.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(repositoryMgr.
				deleteAction, dictionary.getDeleteDirTreeContextMenu())));

			a = a.add(elmevio.ui.compLib.@base.Menu.Item.createSeparator());

			a = a.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(repositoryMgr.
				createDirectoryAction, dictionary.getCreateDirTreeContextMenu())));

			a = a.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(repositoryMgr.
				createReportAction, dictionary.getCreateReportTreeContextMenu())));

			a = a.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(repositoryMgr.
				openReportFromFileAction, dictionary.getOpenReportTreeContextMenu())));

			a = a.add(elmevio.ui.compLib.@base.Menu.Item.createSeparator());

			a = a.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(repositoryMgr.
				moveNodeAction, dictionary.getMoveNodeTreeContextMenu())));

			a = a.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(repositoryMgr.
				pasteNodeAction, dictionary.getPasteNodeTreeContextMenu())));

			a = a.add(elmevio.ui.compLib.@base.Menu.Item.createSeparator());

			a = a.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(repositoryMgr.
				addLinkAction, dictionary.getAddLinkContextMenu())));

			elmevio.ui.compLib.@base.Menu b = new elmevio.ui.compLib.@base.Menu(a);

			return b;
		}

		/// <summary>
		/// GridLayout.createLocation turns the GridLocation into the location object that panel.add
		/// receives.
		/// </summary>
		private static void addToPanel(elmevio.ui.framework.CompHandle handle, elmevio.ui.appLogic.layouts.GridLocation location, elmevio.ui.framework.Panel panel)
		{
			panel.add(handle, elmevio.ui.appLogic.layouts.GridLayout.createLocation(location));
		}

		public virtual elmevio.ui.framework.CompHandle getHandle()
		{
			elmevio.ui.framework.CompHandle a = mainPanel.getHandle();

			return a;
		}
	}
}
