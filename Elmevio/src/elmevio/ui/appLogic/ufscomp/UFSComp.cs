/*
 * Builds the tree component's view: a toolbar above a multi-tree in one grid-layout panel. The
 * toolbar actions and the tree's model, model manager and menu model all come from the UFSMgr
 * passed in. Everything is assembled in the constructor, and getHandle exposes the finished panel.
 */
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using ocean.common;
using ocean.models;
using elmevio.ui.appLogic.resources;
using elmevio.ui.lang;

namespace elmevio.ui.appLogic.ufscomp {

	public class UFSComp {
		private readonly Panel	mainPanel;

		private readonly CompsFactory 	cFactory;
		private readonly Dictionary 	dictionary;
		private readonly bool 			userMode;

		public UFSComp(CompsFactory cFactory, UFSMgr mgr,
					   Proc focusTransfer, Dictionary dictionary, bool userMode) {
			// This field must be set before createButton runs below, because createButton reads
			// cFactory.
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.userMode = userMode;
			ToolbarHandle 	toolbarInter	= cFactory.createToolbar();
			toolbarInter.add(this.createButton(mgr.pasteAction, focusTransfer));
			toolbarInter.add(this.createButton(mgr.specialPasteAction, focusTransfer));
			toolbarInter.addSeparator();
			toolbarInter.add(this.createButton(mgr.addOddlParamAction, focusTransfer));
			// In user mode the tree options button and its separator are left out; paste, special
			// paste and add-parameter appear in both modes.
			if (!userMode) {
				toolbarInter.addSeparator();
				toolbarInter.add(this.createButton(mgr.showTreeOptionsAction, focusTransfer));
			}

			CompHandle multiTree = cFactory.createMultiTree(Config.TREE_SIZE,
					mgr.getTreeModel(), mgr.getTreeMM(), mgr.getTreeMenuM());
			// The grid layout lets the toolbar take the top slot and the tree the center slot.
			mainPanel = FrameworkCreator.createPanel(new GridLayout());
			addToPanel(toolbarInter.getHandle(), GridLocation.createTop(), mainPanel); // top
			addToPanel(multiTree, GridLocation.createCenter(), mainPanel); //center
		}

		private static ImageOption getImageOp(int img) {
			ImageOption imgOp = ImageOption.createImage(Image.create(img));
			return imgOp;
		}

		private CompHandle createButton(Action action, Proc focusTransfer) {
			// Every toolbar button gets the same focusTransfer procedure, which is passed through
			// to the factory.
			CompHandle 	cb 	= cFactory.createToolbarButton(action, focusTransfer);
			return cb;
		}

		private static void addToPanel(CompHandle handle, Panel panel) {
			panel.add(handle, ImmOption.createNone());
		}

		private static void addToPanel(CompHandle handle, GridLocation location, Panel panel) {
			panel.add(handle, GridLayout.createLocation(location));
		}

		public virtual CompHandle getHandle() {
			CompHandle co = mainPanel.getHandle();
			return co;
		}
	}
}
