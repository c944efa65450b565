/*
 * Turns the logic layer's context-menu state into the document's right-click menu. The constructor
 * wraps the incoming contextAction model in a FilterModel whose ContextMenuFilter maps each state
 * to either a closed menu or an opened menu at the given coordinates. For an opened state, getMenu
 * walks the action array in order, and addItem translates each action type into a menu item. Each
 * item comes from one of the injected managers, renamed with dictionary text or with its enabled
 * state overridden by the action's status. Group-by entries become a submenu built by
 * createGroupBySubMenu and getItem, and an unrecognised type throws.
 */
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.mgrs
{
    using System;
    
    public class DocumentContextActionMgr
    {
        /// <summary>
        /// Derived model handed out by getActionModel; its values are ContextMenu objects rather
        /// than the raw states held in contextAction.
        /// </summary>
        private readonly ocean.models.Model actModel;
        
        /// <summary>
        /// Source model whose values are ContextMenuState objects, read by ContextMenuFilter.
        /// </summary>
        private readonly ocean.models.Model contextAction;
        
        private readonly LogicMgr logicMgr;
        
        private readonly StyleMgr styleMgr;
        
        private readonly IterManipMgr iterManipMgr;

        private readonly GroupByMgr groupByMgr;
        
        private readonly ExpressionMgr exprMgr;

        private readonly elmevio.ui.appLogic.ufscomp.UFExprWizard ufExprWizard;
        
        private readonly MarginMgr marginMgr;
        
        private readonly ChartMgr chartMgr;
        
        private readonly ImageMgr imageMgr;
        
        private readonly BorderMgr borderMgr;
        
        private readonly elmevio.ui.lang.Dictionary dictionary;
        
        /// <summary>
        /// When true, the add-expression entry is left out of the menu.
        /// </summary>
        private readonly bool userMode;
        
        private readonly AnchorMgr anchorMgr;

        public DocumentContextActionMgr(ocean.models.Model contextAction, LogicMgr logicMgr, StyleMgr styleMgr, IterManipMgr iterManipMgr, GroupByMgr groupByMgr, ExpressionMgr exprMgr, elmevio.ui.appLogic.ufscomp.UFExprWizard ufExprWizard, MarginMgr marginMgr, ChartMgr chartMgr, ImageMgr imageMgr, BorderMgr borderMgr, elmevio.ui.lang.Dictionary dictionary, AnchorMgr anchorMgr, bool userMode)
        {
            this.contextAction = contextAction;
            this.iterManipMgr = iterManipMgr;
            this.styleMgr = styleMgr;
            this.logicMgr = logicMgr;
            this.exprMgr = exprMgr;
            this.groupByMgr = groupByMgr;
            this.ufExprWizard = ufExprWizard;
            this.marginMgr = marginMgr;
            // ContextMenuFilter's constructor only stores this manager; the other manager fields
            // are read later, inside filter and addItem.
            actModel = this.createActModel();
            this.chartMgr = chartMgr;
            this.imageMgr = imageMgr;
            this.dictionary = dictionary;
            this.userMode = userMode;
            this.borderMgr = borderMgr;
            this.anchorMgr = anchorMgr;
        }
        
        private ocean.models.Model createActModel()
        {
            ocean.models.Filter f = new ContextMenuFilter(this);
            ocean.models.Model model = new ocean.models.FilterModel(contextAction, f);
            return model;
        }
        
        public virtual ocean.models.Model getActionModel()
        {
            ocean.models.Model mr = actModel;
            return mr;
        }
        
        /// <summary>
        /// When status is false, the enabled model is replaced by a constant false, so the item is
        /// disabled whatever the action's own model says. When status is true, the action's own
        /// enabled model is kept. Handler, image, shortcut, label and selection are copied
        /// unchanged into the new Action.
        /// </summary>
        private elmevio.ui.compLib.@base.Action getModifiedAction(elmevio.ui.compLib.@base.Action action, bool status)
        {
            ocean.models.Model model = ((!(status)) ?
                new ConstModel(new java.lang.Boolean(status)) :
                action.enabled);
            action = new elmevio.ui.compLib.@base.Action(action.handler, action.image, action.shortcut, action.label, model, action.selectedOrNull);
            elmevio.ui.compLib.@base.Action mr = action;
            return mr;
        }
        
        /// <summary>
        /// Builds one flat menu with the items in the order of the action array; an empty array
        /// yields a menu with no items.
        /// </summary>
        private elmevio.ui.compLib.@base.Menu getMenu(elmevio.logic.intf.types.ContextAction contextOptions)
        {
            elmevio.logic.intf.types.ActionArray ac = contextOptions.getActionArray();
            // ItemArray.add returns a new array, so every addition is assigned back to the
            // variable.
            elmevio.ui.compLib.@base.Menu.ItemArray ar = elmevio.ui.compLib.@base.Menu.ItemArray.ZERO;
            int i;
			elmevio.logic.intf.types.MouseContextAction a;
            for (i = 0; (i < ac.size()); i++)
            {
                a = ac.get(i);
                ar = this.addItem(ar, a);
            }
            elmevio.ui.compLib.@base.Menu m = new elmevio.ui.compLib.@base.Menu(ar);
            return m;
        }
        
        /// <summary>
        /// Adds zero, one or two items for a single action. Paste adds both paste and paste special
        /// with the same status, and the grid/iteration change types add nothing. Several types,
        /// such as expand, insert column or row, margins, chart edits, image, border and anchor,
        /// use the manager's action as it is and ignore ca.getStatus.
        /// </summary>
        private elmevio.ui.compLib.@base.Menu.ItemArray addItem(elmevio.ui.compLib.@base.Menu.ItemArray items, elmevio.logic.intf.types.MouseContextAction ca)
        {
            elmevio.logic.intf.types.MouseContextActionType t = ca.getActionType();
            elmevio.ui.compLib.@base.Action of_;
            elmevio.ui.compLib.@base.Action tficaOrNull;
            if (t.isCopy())
            {
                // The status override is applied first, then the label is replaced with the
                // dictionary's copy text.
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(this.getModifiedAction(logicMgr.copyAction, ca.getStatus()), dictionary.getCopyMenu())));
            }
            else if (t.isPaste())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(this.getModifiedAction(logicMgr.pasteAction, ca.getStatus()), dictionary.getPasteMenu())));
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(this.getModifiedAction(logicMgr.pasteSpecialAction, ca.getStatus()), dictionary.getPasteSpecialMenu())));
            }
            else if (t.isCut())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(this.getModifiedAction(logicMgr.cutAction, ca.getStatus()), dictionary.getCutMenu())));
            }
            else if (t.isFontStyle())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(this.getModifiedAction(styleMgr.showFontDialogAction, ca.getStatus()), dictionary.getFontMenu())));
            }
            else if (t.isSeparator())
            {
                items = items.add(elmevio.ui.compLib.@base.Menu.Item.createSeparator());
            }
            else if (t.isFilter())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(this.getModifiedAction(iterManipMgr.showFilterDialogAction, ca.getStatus())));
            }
            else if (t.isFilterForExp())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(this.getModifiedAction(iterManipMgr.showFilterForExpressionDialogAction, ca.getStatus())));
            }
            else if (t.isSortOrder())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(this.getModifiedAction(iterManipMgr.showSortDialogAction, ca.getStatus())));
            }
            else if ( (t.isChangeGrid2Iter()) || (t.isChangeIter2Grid()) )
            {
                //nothing
            }
            else if (t.isFunctions())
            {
                // The functions submenu is built from logicMgr and the dictionary alone, without
                // the action's status.
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(MenuHelper.createFunctionsSub(logicMgr, dictionary)));
            }
            else if (t.isGroupBy())
            {
                // The type itself carries the group-by entries, which become a nested submenu.
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(this.createGroupBySubMenu(t.asGroupBy())));
            }
            else if (t.isFormatExpr())
            {
                // Here the rename happens before the status override, the reverse of the copy,
                // paste, cut and font entries.
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(this.getModifiedAction(elmevio.ui.compLib.@base.Action.rename(exprMgr.showFormatDialogAction, dictionary.getExprFormatContextMenu()), ca.getStatus())));
            }
            else if (t.isExpand())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(logicMgr.expand));
            }
            else if (t.isExpandInner())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(logicMgr.expandInner));
            }
            else if (t.isInsertCol())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(logicMgr.insertColAction, dictionary.getTableInsertColForContextMenu())));
            }
            else if (t.isInsertRow())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(logicMgr.insertRowAction, dictionary.getTableInsertRowForContextMenu())));
            }
            else if (t.isAddUFNExpr())
            {
				// In user mode the add-expression action is omitted, even though its type is
				// present in the array.
				if (!(userMode))
				{
					items = items.add(new elmevio.ui.compLib.@base.Menu.Item(this.getModifiedAction(this.ufExprWizard.addUFExprAction, ca.getStatus())));
				}
            }
            else if (t.isChangeTableGridMargin())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(marginMgr.changeCellsMarginsAction, dictionary.getCellMarginContextMenu())));
            }
            else if (t.isEditChartType())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(chartMgr.editChartTypeAction));
            }
            else if (t.isEditChartData())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(chartMgr.editChartDataAction));
            }
            else if (t.isEditChartFormatting())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(chartMgr.editChartFormattingAction));
            }
            else if (t.isChartSelection())
            {
                // tryCreateFormatAction may return null, for example when there is nothing to
                // format; then no item is added.
                of_ = chartMgr.tryCreateFormatAction();
                if (of_ != null)
                {
                    items = items.add(new elmevio.ui.compLib.@base.Menu.Item(of_));
                }
            }
            else if (t.isDelChartElem())
            {
                // As with the format action, a null result means the delete entry is skipped.
                tficaOrNull = chartMgr.tryCreateDeleteAction();
                if (tficaOrNull != null)
                {
                    items = items.add(new elmevio.ui.compLib.@base.Menu.Item(tficaOrNull));
                }
            }
            else if (t.isChangeGridIntoChart())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(chartMgr.changeGridIntoChartAction));
            }
            else if (t.isChangeChartIntoGrid())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(chartMgr.changeChartIntoGridAction));
            }
            else if (t.isImageResize())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(imageMgr.showImageSizeDialogAction));
            }
            else if (t.isChangeBorders())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(elmevio.ui.compLib.@base.Action.rename(borderMgr.showBorderDialogAction, dictionary.getBorderMenu())));
            }
            else if (t.isEditAnchor())
            {
                items = items.add(new elmevio.ui.compLib.@base.Menu.Item(anchorMgr.editAnchorAction));
            }
            else
            {
                // Any action type not matched above is an error, reported with the type.
                throw Err.errM(t);
            }
            elmevio.ui.compLib.@base.Menu.ItemArray mr = items;
            return mr;
        }
        
        /// <summary>
        /// Creates a submenu titled with the dictionary's group-by name; its items follow the order
        /// of the group-by action array.
        /// </summary>
        private elmevio.ui.compLib.@base.Menu.SubMenu createGroupBySubMenu(elmevio.logic.intf.types.GroupByContextAction actionArray)
        {
            elmevio.ui.compLib.@base.Menu.ItemArray items = elmevio.ui.compLib.@base.Menu.ItemArray.ZERO;
            int i;
            for (i = 0; (i < actionArray.size()); i++)
            {
                items = items.add(this.getItem(actionArray.get(i)));
            }
            elmevio.ui.compLib.@base.Menu.SubMenu subMenu;
            subMenu = new elmevio.ui.compLib.@base.Menu.SubMenu(dictionary.getGroupBySubmenuName(), items);
            return subMenu;
        }
        
        /// <summary>
        /// Maps each group-by type to a groupByMgr action used as it is; unlike addItem, no status
        /// override is applied here.
        /// </summary>
        private elmevio.ui.compLib.@base.Menu.Item getItem(elmevio.logic.intf.types.GroupByContextActionType ca)
        {
            elmevio.ui.compLib.@base.Menu.Item mi;
            if (ca.isSeparator())
            {
                mi = elmevio.ui.compLib.@base.Menu.Item.createSeparator();
            }
            else if (ca.isGroupByExpr())
            {
                mi = new elmevio.ui.compLib.@base.Menu.Item(groupByMgr.groupByExprs);
            }
            else if (ca.isGroupByRel())
            {
                mi = new elmevio.ui.compLib.@base.Menu.Item(groupByMgr.groupByEntity);
            }
            else if (ca.isAddMultiGroups())
            {
                mi = new elmevio.ui.compLib.@base.Menu.Item(groupByMgr.addMultlipleGroupItems);
            }
            else if (ca.isGroupByDialog())
            {
                mi = new elmevio.ui.compLib.@base.Menu.Item(groupByMgr.showGroupByDialog);
            }
            else if (ca.isAddGroupItem())
            {
                mi = new elmevio.ui.compLib.@base.Menu.Item(groupByMgr.addGroupItemByExpr);
            }
            else if (ca.isAddGroupByRelItem())
            {
                mi = new elmevio.ui.compLib.@base.Menu.Item(groupByMgr.addGroupItemByEntity);
            }
            else if (ca.isRemoveGroupBy())
            {
                mi = new elmevio.ui.compLib.@base.Menu.Item(groupByMgr.removeGroupItem);
            }
            else if (ca.isUnGroup())
            {
                mi = new elmevio.ui.compLib.@base.Menu.Item(groupByMgr.ungroup);
            }
            else
            {
                // An unrecognised group-by type throws, reported with the offending value.
                throw Err.errM(ca);
            }
            return mi;
        }
        
        /// <summary>
        /// Boxes the context action's selection flag as a java.lang.Boolean.
        /// </summary>
        private java.lang.Boolean getSel(elmevio.logic.intf.types.ContextAction contextOptions)
        {
            java.lang.Boolean b = new java.lang.Boolean(contextOptions.getSel());
            return b;
        }
        
        /// <summary>
        /// Converts each ContextMenuState coming from the source model into a ContextMenu value for
        /// the UI.
        /// </summary>
        public class ContextMenuFilter : ocean.models.Filter
        {
            private DocumentContextActionMgr owner;
            public virtual object filter(object o)
            {
                // The model value must be a ContextMenuState; any other object fails the cast.
                elmevio.logic.intf.appliers.ContextMenuState contextMenuState = ((elmevio.logic.intf.appliers.ContextMenuState)o);
                object mr;
                if (contextMenuState.isClosed())
                {
                    mr = elmevio.ui.compLib.@base.ContextMenu.createClosed();
                }
                else if (contextMenuState.isOpened())
                {
                    elmevio.logic.intf.types.OpenContextMenuState openContextMenuState = contextMenuState.asOpened();
                    // The menu is rebuilt from the current action array each time an opened state
                    // arrives, placed at that state's x and y location.
                    mr = elmevio.ui.compLib.@base.ContextMenu.createOpened(openContextMenuState.getLoc().getX(), openContextMenuState.getLoc().getY(), owner.getMenu(openContextMenuState.getContextAction()));
                }
                else
                {
                    // A state that is neither closed nor opened throws, reported with the state.
                    throw Err.errM(contextMenuState);
                }
                return mr;
            }
            public ContextMenuFilter(DocumentContextActionMgr owner)
            {
                this.owner = owner;
            }
        }
    }
}
