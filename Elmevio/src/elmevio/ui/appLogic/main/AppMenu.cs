/*
 * Builds the application's main menu bar from the actions of the injected managers, with labels
 * taken from the dictionary, and exposes it as a model. The model rebuilds the whole Menu whenever
 * the recent report history or the data-definition history in the configuration changes. The
 * constructor stores its collaborators, reads the configuration model, builds the menu model and
 * subscribes the language-change proc to the language model. Each create method fills one submenu
 * by appending items to an ItemArray, and leaves some items out in applet mode, in user mode, or
 * when an optional manager is null. The language items set the language through langSetter and
 * show a check by comparing names with the current language.
 */
using elmevio.config;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.mgrs;
using elmevio.ui.appLogic.ufscomp;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.main
{
    /// <summary>
    /// Handles the creation (actualization) of the menu.
    /// </summary>
    public class AppMenu
    {
        /// <summary>
        /// Holds the model whose value is the complete Menu. It is set once in the constructor and
        /// handed out by getMenuM.
        /// </summary>
        private readonly Model menuM;

        /// <summary>
        /// Action listed first in the View menu, under the toolbox label from the dictionary.
        /// </summary>
        private readonly Action showToolbox;
        /// <summary>
        /// Supplies the toolbar toggle actions for the Toolbars submenu. Its repository toggle may
        /// be null.
        /// </summary>
        private readonly AppToolbar toolbar;
        /// <summary>
        /// Source of most File menu actions and of the appletMode flag, which trims the File, Tools
        /// and configuration menus.
        /// </summary>
        private readonly DocumentMgr docMgr;
        /// <summary>
        /// When null, createMenu leaves the repository menu out of the menu bar.
        /// </summary>
        private readonly ReportRepositoryMgr docRepositoryMgrOrNull;
        private readonly LogicMgr logicMgr;
        private readonly StyleMgr styleMgr;
        private readonly BorderMgr borderMgr;
        private readonly IterManipMgr iterManipMgr;
        private readonly ViewportMgr viewMgr;
        private readonly OddlParamsMgr oddlParamsMgr;
        private readonly TableMgr tableMgr;
        private readonly AnchorMgr anchorMgr;
        private readonly AboutMgr aboutMgr;
        /// <summary>
        /// When null, the Help menu starts with the registration or About item instead of help
        /// contents.
        /// </summary>
        private readonly HelpMgr helpMgrOrNull;
        private readonly ChartMgr chartMgr;
        private readonly ImageMgr imageMgr;
        private readonly UFExprWizard ufExprWizard;
        private readonly GroupByMgr groupByMgr;
        private readonly ExpressionMgr exprMgr;
        private readonly DataLimitMgr dataLimitMgr;
        private readonly FormatMgr formatMgr;
        /// <summary>
        /// Provides the label model for every submenu title and renamed action. Recent-file entries
        /// are the exception: their labels are built from paths.
        /// </summary>
        private readonly Dictionary dictionary;
        /// <summary>
        /// Current-language model. It drives the checked state of the language items and the
        /// language-change listener registered in the constructor.
        /// </summary>
        private readonly Model langM;
        /// <summary>
        /// Run with the chosen Lang when a language item is activated.
        /// </summary>
        private readonly ArgProc langSetter;
        private readonly SearchMgr searchMgr;
        private readonly PrivilegesMgr privilegesMgr;
        private readonly MarginMgr marginMgr;
        private readonly UFSMgr ufsMgr;
        private readonly CondSelMgr selMgr;
        private readonly UserQueriesMgr userQueriesMgr;
        private readonly ConfigMgr configMgr;
        private readonly RegistrationMgr registrationMgr;

        /// <summary>
        /// Assigned once, at the end of the constructor, and returned by getDisposer.
        /// </summary>
        private Disposable listener;
        /// <summary>
        /// Shared with the ProcQueue that dispatches language-change notifications.
        /// </summary>
        private readonly Monitor lock_ = new Monitor();

        /// <summary>
        /// When true, hides registration, the data-source and offline items, the data-set creator,
        /// the configuration submenu, and creating or saving data definitions.
        /// </summary>
        private readonly bool userMode;

        /// <summary>
        /// Passed only to the top-level Menu, not to the submenus.
        /// </summary>
        private readonly Proc focusTransfer;


        /// <summary>
        /// The configuration model. Both history models are derived from it.
        /// </summary>
        private readonly Model configM;


        /// <summary>
        /// Stores every collaborator first, because createMenuM and the listener registration at
        /// the end read fields such as configM, logicMgr and langM. Only docRepositoryMgrOrNull and
        /// helpMgrOrNull are checked for null later. The others are used directly, and configMgr is
        /// dereferenced in this constructor.
        /// </summary>
        public AppMenu(
            Action showToolbox,
            AppToolbar toolbar,
            DocumentMgr docMgr,
            ReportRepositoryMgr docRepositoryMgrOrNull,
            LogicMgr logicMgr,
            StyleMgr styleMgr,
            BorderMgr borderMgr,
            IterManipMgr iterManipMgr,
            ViewportMgr viewMgr,
            OddlParamsMgr oddlParamsMgr,
            TableMgr tableMgr,
            UFExprWizard ufExprWizard,
            GroupByMgr groupByMgr,
            ExpressionMgr exprMgr,
            DataLimitMgr dataLimitMgr,
            FormatMgr formatMgr,
            Dictionary dictionary,
            Model langM,
            ArgProc langSetter,
            SearchMgr searchMgr,
            PrivilegesMgr privilegesMgr,
            MarginMgr marginMgr,
            UFSMgr ufsMgr,
            CondSelMgr selMgr,
            UserQueriesMgr userQueriesMgr,
            ChartMgr chartMgr,
            ImageMgr imageMgr,
            AnchorMgr anchorMgr,
            AboutMgr aboutMgr,
            RegistrationMgr registrationMgr,
            HelpMgr helpMgrOrNull,
            ConfigMgr configMgr,
            bool userMode,
            Proc focusTransfer
        )
        {
            this.showToolbox = showToolbox;

            this.toolbar = toolbar;
            this.docMgr = docMgr;
            this.docRepositoryMgrOrNull = docRepositoryMgrOrNull;
            this.logicMgr = logicMgr;
            this.styleMgr = styleMgr;
            this.borderMgr = borderMgr;
            this.iterManipMgr = iterManipMgr;
            this.viewMgr = viewMgr;
            this.oddlParamsMgr = oddlParamsMgr;
            this.tableMgr = tableMgr;
            this.chartMgr = chartMgr;
            this.imageMgr = imageMgr;
            this.ufExprWizard = ufExprWizard;
            this.groupByMgr = groupByMgr;
            this.exprMgr = exprMgr;
            this.dataLimitMgr = dataLimitMgr;
            this.formatMgr = formatMgr;
            this.dictionary = dictionary;
            this.langM = langM;
            this.langSetter = langSetter;
            this.searchMgr = searchMgr;
            this.privilegesMgr = privilegesMgr;
            this.marginMgr = marginMgr;
            this.ufsMgr = ufsMgr;
            this.selMgr = selMgr;
            this.userQueriesMgr = userQueriesMgr;
            this.anchorMgr = anchorMgr;
            this.aboutMgr = aboutMgr;
            this.configMgr = configMgr;
            this.registrationMgr = registrationMgr;
            this.helpMgrOrNull = helpMgrOrNull;

            this.userMode = userMode;

            this.focusTransfer = focusTransfer;

            // Read once. Later configuration changes reach the menu through this model's
            // notifications, not through a new call to getConfigM.
            configM = configMgr.getConfigM();

            // Built after configM is assigned, because the history models read from it.
            menuM = createMenuM();

            // Subscribes the language-change handler to langM through a queued, cached dispatcher
            // guarded by lock_. The returned handle is what getDisposer hands out to end the
            // subscription.
            listener =
                langM.addListener(
                    new CachedProcQueue(
                        new ProcQueue(lock_)
                        ),
                    logicMgr.getLangChangedProc());
        }


        /// <summary>
        /// Sets the top-level order: File, Edit, View, Insert, Format, Tools, Data, Chart, then the
        /// repository menu only when a repository manager exists, and Help last.
        /// </summary>
        private Menu createMenu(FSPathHistory grsHist, FSPathHistory ufnHist)
        {
            // Each add result is assigned back to the variable, so the array always holds the
            // items appended so far. The same pattern is used in every create method.
            Menu.ItemArray itemsAr = Menu.ItemArray.ZERO;

            itemsAr =
                itemsAr.add(new Menu.Item(
                    createFileMenu(grsHist, ufnHist)
                    ));
            itemsAr = itemsAr.add(new Menu.Item(createEditMenu()));
            // The Toolbars submenu is built first and nested inside View rather than placed on the
            // menu bar.
            itemsAr = itemsAr.add(new Menu.Item(createViewMenu(createToolbarMenu())));
            itemsAr = itemsAr.add(new Menu.Item(createInsertMenu()));
            itemsAr = itemsAr.add(new Menu.Item(createFormatMenu()));
            itemsAr = itemsAr.add(new Menu.Item(createToolMenu()));
            // The functions submenu comes from MenuHelper and is nested inside the Data menu after
            // the group-by submenu.
            itemsAr = itemsAr.add(new Menu.Item(
                createDataMenu(
                    MenuHelper.createFunctionsSub(logicMgr, dictionary)
                    )));

            itemsAr = itemsAr.add(new Menu.Item(createChartMenu()));

            // Without a repository manager the repository menu is left out entirely rather than
            // shown disabled.
            if (docRepositoryMgrOrNull != null)
            {
                itemsAr = itemsAr.add(new Menu.Item(
                    createFileRepositorySubMenu(docRepositoryMgrOrNull)
                    ));
            }

            itemsAr = itemsAr.add(new Menu.Item(createHelpMenu()));

            // Only the top-level Menu receives focusTransfer. Everything below it is plain SubMenu
            // and Item values.
            Menu menu = new Menu(itemsAr, focusTransfer);

            return menu;
        }

        /// <summary>
        /// Order: optional help contents with a separator, optional registration, then About.
        /// </summary>
        private Menu.SubMenu createHelpMenu()
        {
            Menu.ItemArray itemsAr = Menu.ItemArray.ZERO;

            // Help contents and its separator appear only when a help manager exists; About is
            // always present.
            if (helpMgrOrNull != null)
            {
                itemsAr = itemsAr.add(new Menu.Item(helpMgrOrNull.helpContentsAction));
                itemsAr = itemsAr.add(Menu.Item.createSeparator());
            }

            // Registration is offered only outside user mode.
            if (!userMode)
            {
                itemsAr = itemsAr.add(new Menu.Item(registrationMgr.registerAction));
            }

            itemsAr = itemsAr.add(new Menu.Item(aboutMgr.showAboutAction));

            // Label comes from getHelpAppmenu. Every item keeps its action's own label, because
            // nothing here is renamed.
            Menu.SubMenu helpSub = new Menu.SubMenu(dictionary.getHelpAppmenu(), itemsAr);

            return helpSub;
        }

        /// <summary>
        /// Called only with a non-null manager. Order: new, open, close, a separator, then save and
        /// save as.
        /// </summary>
        private Menu.SubMenu createFileRepositorySubMenu(ReportRepositoryMgr repositoryMgr)
        {
            Menu.ItemArray ar = Menu.ItemArray.ZERO;

            ar = ar.add(new Menu.Item(repositoryMgr.newRepAction));

            ar = ar.add(new Menu.Item(repositoryMgr.openRepAction));
            ar = ar.add(new Menu.Item(repositoryMgr.closeRepAction));
            ar = ar.add(Menu.Item.createSeparator());
            ar = ar.add(new Menu.Item(repositoryMgr.saveRepAction));
            ar = ar.add(new Menu.Item(repositoryMgr.saveRepAsAction));

            // The submenu title comes from getFileRepActionName, unlike the other top-level menus,
            // which use an Appmenu label.
            Menu.SubMenu submenu = new Menu.SubMenu(dictionary.getFileRepActionName(), ar);

            return submenu;
        }

        /// <summary>
        /// Receives the already built functions submenu from createMenu, so this method does not
        /// depend on MenuHelper itself.
        /// </summary>
        private Menu.SubMenu createDataMenu(Menu.SubMenu functionsSub)
        {
            Menu.ItemArray itemsAr = Menu.ItemArray.ZERO;

            // Rename gives the shared action a menu-specific label; the action it wraps is the
            // same one used elsewhere.
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(iterManipMgr.showSortDialogAction, dictionary.getSortAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(iterManipMgr.showFilterDialogAction, dictionary.getFilterAppmenu())));
            // Group-by actions are grouped in their own nested submenu, built fresh on each
            // rebuild.
            itemsAr = itemsAr.add(new Menu.Item(createGroupBySubMenu()));
            itemsAr = itemsAr.add(new Menu.Item(functionsSub));
            itemsAr = itemsAr.add(Menu.Item.createSeparator());
            // Header/footer dialog and the avoid-breaking toggle come from iterManipMgr, like sort
            // and filter, but sit below the separator.
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(iterManipMgr.showHeaderFooterDialogAction, dictionary.getHeadersFootersAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(iterManipMgr.avoidBreakingGridRows, dictionary.getAvoidBreakingAppmenu())));

            // The Data menu's title comes from getListingAppmenu.
            Menu.SubMenu dataSub = new Menu.SubMenu(dictionary.getListingAppmenu(), itemsAr);

            return dataSub;
        }

        /// <summary>
        /// Order: new chart, then the three edit dialogs, the element format and delete submenus,
        /// and last the chart-to-grid and grid-to-chart conversions, with separators between the
        /// groups.
        /// </summary>
        private Menu.SubMenu createChartMenu()
        {
            Menu.ItemArray itemsAr = Menu.ItemArray.ZERO;

            // The same createChartAction is also used in the Insert menu under a different label.
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(chartMgr.createChartAction, dictionary.getNewChartAppmenu())));
            itemsAr = itemsAr.add(Menu.Item.createSeparator());
            // These three chart editing actions keep their own labels.
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.editChartTypeAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.editChartDataAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.editChartFormattingAction));
            itemsAr = itemsAr.add(Menu.Item.createSeparator());
            // The format and delete element submenus list the same eleven chart elements in the
            // same order.
            itemsAr = itemsAr.add(new Menu.Item(createFormatCharElemSubmenu()));
            itemsAr = itemsAr.add(new Menu.Item(createDeleteCharElemSubmenu()));
            itemsAr = itemsAr.add(Menu.Item.createSeparator());
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.changeChartIntoGridAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.changeGridIntoChartAction));

            Menu.SubMenu chartSub = new Menu.SubMenu(dictionary.getChartAppmenu(), itemsAr);

            return chartSub;
        }

        /// <summary>
        /// Eleven items, one per chart element, each keeping its own action label.
        /// </summary>
        private Menu.SubMenu createFormatCharElemSubmenu()
        {
            Menu.ItemArray itemsAr = Menu.ItemArray.ZERO;

            itemsAr = itemsAr.add(new Menu.Item(chartMgr.editChartTitleAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.editChartLegendAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.editChartBackgroundAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.editChartAxeXAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.editChartAxeYAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.editChartXLabelAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.editChartYLabelAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.editChartDataAreaAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.editChartHGridAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.editChartVGridWallAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.editChartHGridWallAction));

            Menu.SubMenu formatChartElemsSub = new Menu.SubMenu(dictionary.getFormatChartElemAppmenu(), itemsAr);

            return formatChartElemsSub;
        }

        /// <summary>
        /// Mirrors createFormatCharElemSubmenu element for element, so a new element belongs in
        /// both lists at the same position.
        /// </summary>
        private Menu.SubMenu createDeleteCharElemSubmenu()
        {
            Menu.ItemArray itemsAr = Menu.ItemArray.ZERO;

            itemsAr = itemsAr.add(new Menu.Item(chartMgr.deleteChartTitleAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.deleteChartLegendAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.deleteChartBackgroundAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.deleteChartAxeXAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.deleteChartAxeYAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.deleteChartXLabelAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.deleteChartYLabelAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.deleteChartDataAreaAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.deleteChartHGridAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.deleteChartVGridWallAction));
            itemsAr = itemsAr.add(new Menu.Item(chartMgr.deleteChartHGridWallAction));

            Menu.SubMenu deleteChartElemsSub = new Menu.SubMenu(dictionary.getDeleteChartElemAppmenu(), itemsAr);

            return deleteChartElemsSub;
        }

        /// <summary>
        /// Order: four grouping actions, a separator, add-by-expression, add-by-entity and remove
        /// group item, a separator, then ungroup.
        /// </summary>
        private Menu.SubMenu createGroupBySubMenu()
        {
            Menu.ItemArray itemsAr = Menu.ItemArray.ZERO;

            itemsAr = itemsAr.add(new Menu.Item(groupByMgr.groupByExprs));
            itemsAr = itemsAr.add(new Menu.Item(groupByMgr.groupByEntity));
            itemsAr = itemsAr.add(new Menu.Item(groupByMgr.addMultlipleGroupItems));
            itemsAr = itemsAr.add(new Menu.Item(groupByMgr.showGroupByDialog));
            itemsAr = itemsAr.add(Menu.Item.createSeparator());
            itemsAr = itemsAr.add(new Menu.Item(groupByMgr.addGroupItemByExpr));
            itemsAr = itemsAr.add(new Menu.Item(groupByMgr.addGroupItemByEntity));
            itemsAr = itemsAr.add(new Menu.Item(groupByMgr.removeGroupItem));
            itemsAr = itemsAr.add(Menu.Item.createSeparator());
            itemsAr = itemsAr.add(new Menu.Item(groupByMgr.ungroup));

            // Title comes from getGroupBySubmenuName. The items keep their own labels.
            Menu.SubMenu groupBySub = new Menu.SubMenu(dictionary.getGroupBySubmenuName(), itemsAr);

            return groupBySub;
        }

        /// <summary>
        /// Conditional-selection actions. The submenu is nested at the end of the Format menu.
        /// </summary>
        private Menu.SubMenu createSelectionsSubmenu()
        {
            Menu.ItemArray itemsAr = Menu.ItemArray.ZERO;

            // Add comes first and stands alone above a separator. Edit and delete follow, then
            // move up and move down.
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(selMgr.addCondSelAction, dictionary.getNewCondSelAppmenu())));
            itemsAr = itemsAr.add(Menu.Item.createSeparator());
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(selMgr.showModifierDialogAction, dictionary.getEditCondSelAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(selMgr.delCondSelAction, dictionary.getDeleteCondSelAppmenu())));
            itemsAr = itemsAr.add(Menu.Item.createSeparator());
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(selMgr.moveCondSelUpAction, dictionary.getMoveUpCondSelAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(selMgr.moveCondSelDownAction, dictionary.getMoveDownCondSelAppmenu())));

            Menu.SubMenu formatSub =
                new Menu.SubMenu(dictionary.getCondSelAppmenu(), itemsAr);

            return formatSub;
        }

        /// <summary>
        /// Order: text formatting (font, paragraph, tabulation), cell formatting (borders, margins,
        /// image size), expression format, then the conditional-selection submenu.
        /// </summary>
        private Menu.SubMenu createFormatMenu()
        {
            Menu.ItemArray itemsAr = Menu.ItemArray.ZERO;

            itemsAr = itemsAr.add(new Menu.Item(Action.rename(styleMgr.showFontDialogAction, dictionary.getFontAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(formatMgr.showParDialogAction, dictionary.getParagraphAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(logicMgr.showHTabPosDialogAction, dictionary.getTabulationAppmenu())));
            itemsAr = itemsAr.add(Menu.Item.createSeparator());
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(borderMgr.showBorderDialogAction, dictionary.getBordersAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(marginMgr.changeCellsMarginsAction, dictionary.getCellMarginsAppmenu())));
            // The image size dialog keeps its own label, unlike its neighbours.
            itemsAr = itemsAr.add(new Menu.Item(imageMgr.showImageSizeDialogAction));
            itemsAr = itemsAr.add(Menu.Item.createSeparator());
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(exprMgr.showFormatDialogAction, dictionary.getExprFormatAppmenu())));
            itemsAr = itemsAr.add(Menu.Item.createSeparator());
            itemsAr = itemsAr.add(new Menu.Item(createSelectionsSubmenu()));

            Menu.SubMenu formatSub =
                new Menu.SubMenu(dictionary.getFormatAppmenu(), itemsAr);

            return formatSub;
        }

        /// <summary>
        /// The toolMenu parameter is the Toolbars submenu built by createMenu. It sits second,
        /// right after the toolbox item.
        /// </summary>
        private Menu.SubMenu createViewMenu(Menu.SubMenu toolMenu)
        {
            Menu.ItemArray itemsAr = Menu.ItemArray.ZERO;

            itemsAr = itemsAr.add(new Menu.Item(Action.rename(showToolbox, dictionary.getToolboxAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(toolMenu));
            itemsAr = itemsAr.add(Menu.Item.createSeparator());
            // These four display toggles all come from logicMgr and are grouped between
            // separators.
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(logicMgr.showTableLines, dictionary.getGridLinesAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(logicMgr.showSpecialSignsAction, dictionary.getSpecialSignsAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(logicMgr.showAllVariables, dictionary.getHighlightExprAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(logicMgr.showFormulasAction, dictionary.getExprBodyAppmenu())));
            itemsAr = itemsAr.add(Menu.Item.createSeparator());
            // Refresh comes from oddlParamsMgr and zoom from viewMgr, but they share the last View
            // group with header/footer editing.
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(oddlParamsMgr.refreshDataAction, dictionary.getRefreshAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(logicMgr.editHeaderFooterAction, dictionary.getHeaderFooterAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(viewMgr.showSelectZoomDialogAction, dictionary.getZoomAppmenu())));

            Menu.SubMenu menuViewSub = new Menu.SubMenu(dictionary.getViewAppmenu(), itemsAr);

            return menuViewSub;
        }

        /// <summary>
        /// Lists one toggle per toolbar, each renamed with its toolbar label.
        /// </summary>
        private Menu.SubMenu createToolbarMenu()
        {
            Menu.ItemArray itemsAr = Menu.ItemArray.ZERO;

            itemsAr = itemsAr.add(new Menu.Item(Action.rename(toolbar.standardToolbar, dictionary.getStandardToolbarAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(toolbar.formatToolbar, dictionary.getFormatToolbarAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(toolbar.viewToolbar, dictionary.getViewToolbarAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(toolbar.borderToolbar, dictionary.getBorderToolbarAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(toolbar.dataToolbar, dictionary.getListingToolbarAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(toolbar.oddlToolbar, dictionary.getParamsToolbarAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(toolbar.exprToolbar, dictionary.getExprToolbarAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(toolbar.pageToolbar, dictionary.getNavigationToolbarAppmenu())));

            // The repository toolbar toggle is listed only when that toolbar exists, and it keeps
            // its own label instead of being renamed.
            if (toolbar.repositoryToolbarOrNull != null)
            {
                // Placed between the navigation toolbar and the advanced format toolbar.
                itemsAr = itemsAr.add(new Menu.Item(toolbar.repositoryToolbarOrNull));
            }

            // Advanced format is always the last toolbar toggle, whether or not the repository
            // toggle was added.
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(toolbar.advanceFormatToolbar, dictionary.getAdvancedFormatToolbarAppmenu())));

            Menu.SubMenu toolbarMenuSub =
                new Menu.SubMenu(dictionary.getToolbarsAppmenu(), itemsAr);

            return toolbarMenuSub;
        }

        /// <summary>
        /// Next page, previous page and the page selection dialog, all from viewMgr. Nested in the
        /// Edit menu under the Go to label.
        /// </summary>
        private Menu.SubMenu createNavigatorSubMenu()
        {
            Menu.ItemArray itemsAr1 = Menu.ItemArray.ZERO;
            itemsAr1 = itemsAr1.add(new Menu.Item(Action.rename(viewMgr.nextPageAction, dictionary.getNextPageAppmenu())));
            itemsAr1 = itemsAr1.add(new Menu.Item(Action.rename(viewMgr.prevPageAction, dictionary.getPrevPageAppmenu())));
            itemsAr1 = itemsAr1.add(new Menu.Item(Action.rename(viewMgr.showSelectPageDialogAction, dictionary.getPageAppmenu())));

            Menu.SubMenu navigateSub =
                new Menu.SubMenu(dictionary.getGotoAppmenu(), itemsAr1);
            return navigateSub;
        }

        /// <summary>
        /// Order: data insertion, table structure (table, row, column), generated fields (row
        /// number, page number, date), then chart, image and anchor.
        /// </summary>
        private Menu.SubMenu createInsertMenu()
        {
            Menu.ItemArray insertAr = Menu.ItemArray.ZERO;
            // Data insertion uses ufsMgr's paste actions. These are different objects from
            // logicMgr's paste actions in the Edit menu.
            insertAr = insertAr.add(new Menu.Item(Action.rename(ufsMgr.pasteAction, dictionary.getInsertDataAppmenu())));
            insertAr = insertAr.add(new Menu.Item(Action.rename(ufsMgr.specialPasteAction, dictionary.getInsertDataAsAppmenu())));
            insertAr = insertAr.add(Menu.Item.createSeparator());
            insertAr = insertAr.add(new Menu.Item(Action.rename(tableMgr.createTableAction, dictionary.getTableAppmenu())));
            insertAr = insertAr.add(new Menu.Item(Action.rename(logicMgr.insertRowAction, dictionary.getRowAppmenu())));
            insertAr = insertAr.add(new Menu.Item(Action.rename(logicMgr.insertColAction, dictionary.getColumnAppmenu())));
            insertAr = insertAr.add(Menu.Item.createSeparator());
            // The row number comes from iterManipMgr, while page number and date come from
            // logicMgr.
            insertAr = insertAr.add(new Menu.Item(Action.rename(iterManipMgr.insertRowNumberAction, dictionary.getInsertRowNumberMenu())));
            insertAr = insertAr.add(new Menu.Item(Action.rename(logicMgr.insertPageNumberAction, dictionary.getInsertPageNumberMenu())));
            insertAr = insertAr.add(new Menu.Item(Action.rename(logicMgr.insertCurrentDateAction, dictionary.getInsertDateAppmenu())));
            insertAr = insertAr.add(Menu.Item.createSeparator());
            // The same chart action as Chart > New, with a label for the Insert menu.
            insertAr = insertAr.add(new Menu.Item(Action.rename(chartMgr.createChartAction, dictionary.getInsertChartAppmenu())));
            // Image and anchor come after the chart and close the Insert menu.
            insertAr = insertAr.add(new Menu.Item(Action.rename(logicMgr.insertImage, dictionary.getImageAppmenu())));
            insertAr = insertAr.add(new Menu.Item(Action.rename(anchorMgr.createAnchorAction, dictionary.getAnchorAppmenu())));

            Menu.SubMenu insertSub = new Menu.SubMenu(dictionary.getInsertAppmenu(), insertAr);

            return insertSub;
        }


        /// <summary>
        /// Order: undo and redo, clipboard actions, find and the Go to submenu, then select all.
        /// </summary>
        private Menu.SubMenu createEditMenu()
        {
            Menu.ItemArray editAr = Menu.ItemArray.ZERO;
            // Undo and redo come from docMgr. The clipboard and select-all actions come from
            // logicMgr.
            editAr = editAr.add(new Menu.Item(Action.rename(docMgr.undoAction, dictionary.getUndoAppmenu())));
            editAr = editAr.add(new Menu.Item(Action.rename(docMgr.redoAction, dictionary.getRedoAppmenu())));
            editAr = editAr.add(Menu.Item.createSeparator());
            editAr = editAr.add(new Menu.Item(Action.rename(logicMgr.cutAction, dictionary.getCutAppmenu())));
            editAr = editAr.add(new Menu.Item(Action.rename(logicMgr.copyAction, dictionary.getCopyAppmenu())));
            editAr = editAr.add(new Menu.Item(Action.rename(logicMgr.pasteAction, dictionary.getPasteAppmenu())));
            editAr = editAr.add(new Menu.Item(Action.rename(logicMgr.pasteSpecialAction, dictionary.getPasteAsAppmenu())));
            editAr = editAr.add(Menu.Item.createSeparator());
            editAr = editAr.add(new Menu.Item(Action.rename(searchMgr.showSearchDialogAction, dictionary.getFindAppmenu())));
            // The navigation submenu is built here, nested below Find.
            editAr = editAr.add(new Menu.Item(createNavigatorSubMenu()));
            editAr = editAr.add(Menu.Item.createSeparator());
            editAr = editAr.add(new Menu.Item(Action.rename(logicMgr.selectAllAction, dictionary.getSelectAllAppmenu())));

            Menu.SubMenu editSub = new Menu.SubMenu(dictionary.getEditAppmenu(), editAr);
            return editSub;
        }


        /// <summary>
        /// The returned Proc sets this language through langSetter when the menu item runs.
        /// </summary>
        private Proc doLangChanged(Lang lang)
        {
            return new LangChangedProc(this, lang);
        }

        /// <summary>
        /// Wraps the expected language in a LangMatchProc. The language Action's checked-state
        /// filter later calls it with the current language.
        /// </summary>
        private LangProc getLangFromModel(Lang finalLang)
        {
            LangProc proc = new LangMatchProc(this, finalLang);
            return proc;
        }

        /// <summary>
        /// Builds one language item: handle runs on activation, label is its text, and langProc
        /// turns the current language into the checked state.
        /// </summary>
        private Action createLangAction(
            Proc handle,
            Model label,
            LangProc langProc
        )
        {
            // Always enabled. The checked state comes from the last Action argument, which maps
            // the current language to a BoolOption by comparing names with the expected language.
            Model activeM = new ConstModel(java.lang.Boolean.TRUE);

            // Starts with an empty image. createLangSubMenu additionally wraps each action with
            // disableImage.
            ImageOption img = ImageHelper.EMPTY;
            // Constructor arguments in order: handle, image, no shortcut, label, the constant
            // active model, and the checked-state model derived from langM.
            Action action =
                new Action(
                    handle,
                    img,
                    Shortcut.createNone(),
                    label,
                    activeM,
                    new FilterModel(langM, new LangFilter(langProc))
                );

            return action;
        }

        /// <summary>
        /// Builds three items, each pairing a setter proc for one Lang with a matcher for the same
        /// Lang, so activating an item checks that same item.
        /// </summary>
        private Menu.SubMenu createLangSubMenu()
        {
            Menu.ItemArray langAr = Menu.ItemArray.ZERO;

            // Expects at least three languages, used by index. Each index maps to the label on the
            // same lines below, so the order of getLangs must match the Polish, German and English
            // labels.
            Lang[] langs = Lang.getLangs();
            // Each entry is checked for null before it is used to build an action.
            Err.errN(langs[0]);
            // Polish item: it sets and matches langs[0].
            Action polAction = createLangAction(
                doLangChanged(langs[0]), 
                dictionary.getPlAppmenu(),
                getLangFromModel(langs[0])
                );
            Err.errN(langs[1]);
            // German item: it sets and matches langs[1].
            Action gerAction = createLangAction(
                doLangChanged(langs[1]),
                dictionary.getDeAppmenu(),
                getLangFromModel(langs[1])
                );
            Err.errN(langs[2]);
            // English item: it sets and matches langs[2].
            Action engAction = createLangAction(
                doLangChanged(langs[2]), 
                dictionary.getEnAppmenu(),
                getLangFromModel(langs[2])
                );

            // The display order (German, English, Polish) differs from the creation order; icons
            // are turned off for all three.
            langAr = langAr.add(new Menu.Item(Action.disableImage(gerAction)));
            langAr = langAr.add(new Menu.Item(Action.disableImage(engAction)));
            langAr = langAr.add(new Menu.Item(
                Action.disableImage(polAction)
                ));

            // Title comes from getLangAppmenu. The submenu is rebuilt along with the rest of the
            // menu.
            Menu.SubMenu langSub =
                new Menu.SubMenu(dictionary.getLangAppmenu(), langAr);
            return langSub;
        }

        /// <summary>
        /// Sections: data source, data limit, data-set creator, parameter prompt, expansion, then
        /// configuration and language. Separators sit between the later sections.
        /// </summary>
        private Menu.SubMenu createToolMenu()
        {
            Menu.ItemArray toolAr = Menu.ItemArray.ZERO;

            // DATASOURCE
            if (!docMgr.appletMode && !userMode)
            {
                // Shown only when neither applet mode nor user mode is on.
                toolAr = toolAr.add(new Menu.Item(
                    Action.rename(docMgr.showServerDialogAction, dictionary.getDataSourceAppmenu())));

                // The offline toggle is tied to the data-source item and shares its condition.
                toolAr = toolAr.add(new Menu.Item(
                    Action.rename(docMgr.offlineAction, dictionary.getOfflineAppmenu())));
            }

            // DATA LIMIT
            toolAr = toolAr.add(new Menu.Item(
                Action.rename(dataLimitMgr.showDataLimitDialogAction, dictionary.getDataLimitAppmenu())));

            // OTHER
            if (!userMode)
            {
                toolAr = toolAr.add(new Menu.Item(
                    Action.rename(userQueriesMgr.addAction, dictionary.getDataSetCreatorAppmenu())));
            }

            toolAr = toolAr.add(Menu.Item.createSeparator());
            // The prompt for all parameters stands alone between two separators.
            toolAr = toolAr.add(new Menu.Item(
                Action.rename(oddlParamsMgr.promptAllParamsAction, dictionary.getOddlPromptAllParams())));

            toolAr = toolAr.add(Menu.Item.createSeparator());
            // Both expansion actions come from logicMgr.
            toolAr = toolAr.add(new Menu.Item(
                Action.rename(logicMgr.expand, dictionary.getExpandExprAppmenu())
                ));
            toolAr = toolAr.add(new Menu.Item(
                Action.rename(logicMgr.expandInner, dictionary.getExpandInnerAppmenu())
                ));

            // In applet or user mode nothing is added between this separator and the language
            // submenu.
            toolAr = toolAr.add(Menu.Item.createSeparator());

            // CONFIG
            if (!docMgr.appletMode && !userMode)
            {
                // createConfigSubMenu repeats this same check on its own items.
                toolAr = toolAr.add(new Menu.Item(
                    createConfigSubMenu()));
            }

            // LANG
            toolAr = toolAr.add(new Menu.Item(
                createLangSubMenu()));

            // Title comes from getToolAppmenu.
            Menu.SubMenu toolSub = new Menu.SubMenu(dictionary.getToolAppmenu(), toolAr);
            return toolSub;
        }

        /// <summary>
        /// In applet mode the File menu keeps only open, save and an optional save-as, followed by
        /// printing. New, close, export, import, My Data, the history and Exit are left out.
        /// </summary>
        private Menu.SubMenu createFileMenu(FSPathHistory grsHist, FSPathHistory ufnHist)
        {
            // Read once, so both mode checks below use the same value.
            bool appletMode = docMgr.appletMode;

            Menu.ItemArray fileAr = Menu.ItemArray.ZERO;
            {
                // saveAsGrsActionOrNull may be null. When it is, the Save As item is left out in
                // both modes.
                Action saveGrsAsAction = docMgr.saveAsGrsActionOrNull;

                // Outside applet mode: new, open, close, a separator, save, optional save as, then
                // the export and import submenus.
                if (!appletMode)
                {
                    fileAr = fileAr.add(new Menu.Item(Action.rename(docMgr.newGrsAction, dictionary.getNewAppmenu())));
                    fileAr = fileAr.add(new Menu.Item(Action.rename(docMgr.openGrsAction, dictionary.getOpenAppmenu())));
                    fileAr = fileAr.add(new Menu.Item(Action.rename(docMgr.closeGrsAction, dictionary.getCloseAppmenu())));
                    fileAr = fileAr.add(Menu.Item.createSeparator());
                    fileAr = fileAr.add(new Menu.Item(Action.rename(docMgr.saveGrsAction, dictionary.getSaveAppmenu())));

                    if (saveGrsAsAction != null)
                    {
                        fileAr = fileAr.add(new Menu.Item(Action.rename(saveGrsAsAction, dictionary.getSaveAsAppmenu())));
                    }

                    fileAr = fileAr.add(new Menu.Item(createExportSubMenu()));
                    fileAr = fileAr.add(new Menu.Item(createImportSubMenu()));
                }
                else
                {
                    // In applet mode, save as still depends only on saveGrsAsAction being
                    // non-null.
                    fileAr = fileAr.add(new Menu.Item(Action.rename(docMgr.openGrsAction, dictionary.getOpenAppmenu())));
                    fileAr = fileAr.add(new Menu.Item(Action.rename(docMgr.saveGrsAction, dictionary.getSaveAppmenu())));

                    if (saveGrsAsAction != null)
                    {
                        fileAr = fileAr.add(new Menu.Item(Action.rename(saveGrsAsAction, dictionary.getSaveAsAppmenu())));
                    }
                }
            }
            // Page setup, print preview and print appear in both modes after this separator.
            fileAr = fileAr.add(Menu.Item.createSeparator());
            fileAr = fileAr.add(new Menu.Item(Action.rename(logicMgr.showPageSetupDialogAction, dictionary.getPageSetupAppmenu())));
            fileAr = fileAr.add(new Menu.Item(Action.rename(docMgr.showPrintPreviewDialogAction, dictionary.getPrintPreviewAppmenu())));
            fileAr = fileAr.add(new Menu.Item(Action.rename(docMgr.showPrintDialogAction, dictionary.getPrintAppmenu())));

            if (!appletMode)
            {
                fileAr = fileAr.add(Menu.Item.createSeparator());
                // The My Data submenu receives the data-definition history. The report history is
                // used on the next line.
                fileAr = fileAr.add(new Menu.Item(createFileUFNSubMenu(ufnHist)));

                // Adds nothing when the history is empty; otherwise it places separators around
                // the recent-files submenu ahead of Exit.
                fileAr = fileAr.concat(createOpenGrsHistMenu(grsHist));

                // Exit is the last File item and exists only outside applet mode.
                fileAr = fileAr.add(new Menu.Item(Action.rename(docMgr.exitAction, dictionary.getExitAppmenu())));
            }

            Menu.SubMenu fileSub = new Menu.SubMenu(dictionary.getFileAppmenu(), fileAr);
            return fileSub;
        }

        /// <summary>
        /// Order: associate and server-password actions, a separator, the data-definition file
        /// actions, then the optional recent-definitions block.
        /// </summary>
        private Menu.SubMenu createFileUFNSubMenu(FSPathHistory ufnHist)
        {
            Menu.ItemArray itemsAr1 = Menu.ItemArray.ZERO;

            itemsAr1 = itemsAr1.add(new Menu.Item(Action.rename(docMgr.associateWithUfnAction, dictionary.getAssociateAppmenu())));
            // The server password action keeps its own label.
            itemsAr1 = itemsAr1.add(new Menu.Item(docMgr.saveServerPasswdAction));

            itemsAr1 = itemsAr1.add(Menu.Item.createSeparator());
            // Creating and saving data definitions is hidden in user mode; opening them and the
            // associate items stay available.
            if (!userMode)
            {
                itemsAr1 = itemsAr1.add(new Menu.Item(Action.rename(docMgr.newUfnAction, dictionary.getNewMyDataAppmenu())));
            }
            // Open reuses the general Open label from the File menu.
            itemsAr1 = itemsAr1.add(new Menu.Item(Action.rename(docMgr.openUfnAction, dictionary.getOpenAppmenu())));
            if (!userMode)
            {
                itemsAr1 = itemsAr1.add(new Menu.Item(Action.rename(docMgr.saveUfnAction, dictionary.getSaveAppmenu())));
                itemsAr1 = itemsAr1.add(new Menu.Item(Action.rename(docMgr.saveAsUfnAction, dictionary.getSaveAsAppmenu())));
            }

            // Appends nothing when ufnHist is empty.
            itemsAr1 = itemsAr1.concat(createOpenUfnHistMenu(ufnHist));

            Menu.SubMenu dsmSub = new Menu.SubMenu(dictionary.getMyDataAppmenu(), itemsAr1);

            return dsmSub;
        }

        /// <summary>
        /// PDF, HTML and Excel export plus the Excel preview, all from docMgr.
        /// </summary>
        private Menu.SubMenu createExportSubMenu()
        {
            Menu.ItemArray itemsAr = Menu.ItemArray.ZERO;

            // The advanced PDF action is the one placed in the menu.
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(docMgr.generatePDFAdvancedAction, dictionary.getPdfAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(docMgr.generateHTMLAction, dictionary.getWwwAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(docMgr.generateXLSAction, dictionary.getExcelAppmenu())));
            itemsAr = itemsAr.add(new Menu.Item(Action.rename(docMgr.openXLSAction, dictionary.getExcelPreviewAppmenu())));

            Menu.SubMenu exportSub = new Menu.SubMenu(dictionary.getExportAppmenu(), itemsAr);

            return exportSub;
        }

        private Menu.SubMenu createImportSubMenu()
        {
            Menu.ItemArray importAr = Menu.ItemArray.ZERO;
            // HTML import reuses the same getWwwAppmenu label as HTML export.
            importAr = importAr.add(new Menu.Item(Action.rename(docMgr.importHTMLAction, dictionary.getWwwAppmenu())));

            Menu.SubMenu importSub = new Menu.SubMenu(dictionary.getImportAppmenu(), importAr);

            return importSub;
        }


        /// <summary>
        /// Upper length for a recent-file label before preparePath trims the middle of it.
        /// </summary>
        private static readonly int MAX_PATH_SIZE = 40;


        /// <summary>
        /// Each entry gets its own open action created for that path. Because of this, the Menu has
        /// to be rebuilt whenever the history list changes.
        /// </summary>
        private Menu.ItemArray createOpenGrsHistMenu(FSPathHistory hist)
        {
            Menu.ItemArray histAr = Menu.ItemArray.ZERO;
            // Empty history adds nothing at all, not even separators, so the File menu shows no
            // empty "recently used" block.
            if (hist.size() == 0)
            {
                return histAr;
            }
            else
            {
                Menu.ItemArray recAr = Menu.ItemArray.ZERO;
                for (int i = 0; i < hist.size(); ++i)
                {
                    // The full path goes to createOpenGrsAction. Only the label is shortened.
                    string path = hist.get(i).getPath();
                    // Numbering starts at 1 and follows history order, so the first history entry
                    // is labelled "1. ".
                    string sLabel = (i + 1) + ". " + preparePath(path, MAX_PATH_SIZE);
                    // Example: for a 60-character path at index 0, the label is "1. " followed by
                    // the first 19 characters, "{..}" and the last 19 characters.
                    recAr = recAr.add(new Menu.Item(
                        Action.rename(docMgr.createOpenGrsAction(path), new ConstModel(sLabel))));
                }

                // The separators frame the recent-files submenu between the My Data submenu and
                // Exit. The data-definition history below adds only a leading separator because it
                // closes its own submenu.
                histAr = histAr.add(Menu.Item.createSeparator());
                histAr = histAr.add(new Menu.Item(new Menu.SubMenu(dictionary.getRecentlyUsed(), recAr)));
                histAr = histAr.add(Menu.Item.createSeparator());
                return histAr;
            }
        }

        /// <summary>
        /// Same shape as the report-file history, but each entry opens a data-definition file
        /// through createOpenUfnAction.
        /// </summary>
        private Menu.ItemArray createOpenUfnHistMenu(FSPathHistory hist)
        {
            Menu.ItemArray histAr = Menu.ItemArray.ZERO;
            if (hist.size() == 0)
            {
                return histAr;
            }
            else
            {
                Menu.ItemArray recAr = Menu.ItemArray.ZERO;
                for (int i = 0; i < hist.size(); ++i)
                {
                    string path = hist.get(i).getPath();
                    // Uses the same numbering and shortening as the report history, starting at
                    // "1. ".
                    string sLabel = (i + 1) + ". " + preparePath(path, MAX_PATH_SIZE);
                    recAr = recAr.add(new Menu.Item(
                        Action.rename(docMgr.createOpenUfnAction(path), new ConstModel(sLabel))));
                }

                // No trailing separator here, since this block is the last thing in the My Data
                // submenu.
                histAr = histAr.add(Menu.Item.createSeparator());
                histAr = histAr.add(new Menu.Item(new Menu.SubMenu(dictionary.getRecentlyUsed(), recAr)));
                return histAr;
            }
        }

        /// <summary>
        /// The title is always added. The items are added only outside applet and user mode, which
        /// is also the only case in which createToolMenu calls this method.
        /// </summary>
        private Menu.SubMenu createConfigSubMenu()
        {
            Menu.ItemArray itemsAr = Menu.ItemArray.ZERO;

            if (!docMgr.appletMode && !userMode)
            {
                itemsAr = itemsAr.add(new Menu.Item(Action.rename(configMgr.openConfigAction, dictionary.getConfigAppmenuOpenFileActionName())));
                itemsAr = itemsAr.add(new Menu.Item(Action.rename(configMgr.saveConfigAction, dictionary.getConfigAppmenuSaveFileActionName())));
                itemsAr = itemsAr.add(new Menu.Item(Action.rename(configMgr.resetConfigAction, dictionary.getConfigAppmenuResetFileActionName())));

                itemsAr = itemsAr.add(Menu.Item.createSeparator());
                // The save-on-exit action keeps its own label and sits below a separator.
                itemsAr = itemsAr.add(new Menu.Item(configMgr.setSaveOnExitAction));
            }

            Menu.SubMenu configSubMenu = new Menu.SubMenu(dictionary.getConfigAppmenuMainItem(), itemsAr);

            return configSubMenu;
        }


        /// <summary>
        /// Returns str unchanged or shortened. Only the history menus call it, with MAX_PATH_SIZE.
        /// </summary>
        private static string preparePath(string str, int maxSize)
        {
            // Paths of maxSize characters or fewer are used as they are, and the result is only a
            // menu label. The real path handed to the open action is never shortened.
            if (str.Length <= maxSize)
            {
                return str;
            }

            // Srodek nie ma znaczenia, to tylko etykieta
            int c = maxSize / 2 - 1;
            // Guards maxSize values of 0 or 1, where c would be negative and Substring would
            // throw; such a path is shown untrimmed instead.
            if (c < 0)
            {
                return str;
            }

            // Worked example: a 50-character path with maxSize 40 gives c = 19, so the label keeps
            // the first 19 and last 19 characters joined by "{..}", 42 characters in total. Labels
            // can therefore run a little past maxSize, by up to 4 characters for even sizes.
            return str.Substring(0, c) + "{..}" + str.Substring(str.Length - c);
        }

        /// <summary>
        /// Converts the configured report history into a path history so both history menus can
        /// share one shape. Entry order is kept.
        /// </summary>
        private static FSPathHistory convertToPathHistory(GrsHistory grsHist)
        {
            FSPathHistory hist = FSPathHistory.EMPTY;
            for (int i = 0; i < grsHist.size(); ++i)
            {
                // The add result is assigned back, as with ItemArray, so the history grows one
                // entry per loop step.
                hist = hist.add(grsHist.get(i).getFileName());
            }

            return hist;
        }


        /// <summary>
        /// CachedModel with an equals comparator passes on a change only when the converted history
        /// really differs. Configuration edits that leave this history alone therefore do not
        /// rebuild the menu.
        /// </summary>
        private Model createOpenGrsHistM()
        {
            return new CachedModel(
                new FilterModel(configM, new GrsHistoryFilter(this)),
                Comparators.getEqualsComparator()
                );
        }

        /// <summary>
        /// Same caching as the report history, so a menu rebuild happens only when the
        /// data-definition history really changes.
        /// </summary>
        private Model createOpenUfnHistM()
        {
            return new CachedModel(
                new FilterModel(configM, new UfnHistoryFilter(this)),
                Comparators.getEqualsComparator()
                );
        }

        /// <summary>
        /// The whole menu is a value derived from the configuration model. When either history list
        /// changes, MenuMultiFilter calls createMenu again and a new Menu replaces the old one.
        /// Other menu state comes from the actions, not from this model.
        /// </summary>
        private Model createMenuM()
        {
            // The two history models are built here, before the multi-filter that reads them.
            Model openGrsHistM = createOpenGrsHistM();
            Model openUfnHistM = createOpenUfnHistM();

            Model res =
                new MultiFilterModel(
                    new Model[] {
                                    openGrsHistM,
                                    openUfnHistM
                                },
                    new MenuMultiFilter(this)
                );

            return res;
        }


        /// <summary>
        /// Always returns the model created in the constructor. Callers read the current Menu from
        /// it.
        /// </summary>
        public virtual Model getMenuM()
        {
            return menuM;
        }

        /// <summary>
        /// The caller owns this handle and disposes it to stop language-change notifications.
        /// </summary>
        public virtual Disposable getDisposer()
        {
            return listener;
        }

        /// <summary>
        /// Adapts a LangProc to the Filter interface, so a FilterModel over langM yields a
        /// BoolOption check state.
        /// </summary>
        private class LangFilter : Filter
        {
            private readonly LangProc proc;

            public LangFilter(LangProc proc)
            {
                this.proc = proc;
            }

            public virtual object filter(object o)
            {
                // The cast assumes langM holds a Lang. Any other value makes the cast throw.
                Lang lang = (Lang)o;
                object obj = proc.run(lang);
                return obj;
            }
        }

        /// <summary>
        /// Maps a language to a check state for one language item.
        /// </summary>
        private interface LangProc
        {
            BoolOption run(Lang lang);
        }

        /// <summary>
        /// Keeps the owner so that run can reach the private langSetter field of the enclosing
        /// AppMenu.
        /// </summary>
        public class LangChangedProc : Proc
        {
            private AppMenu owner;

            public readonly Lang lang;

            public virtual void run()
            {
                // Runs langSetter with the Lang fixed at construction, whatever the current
                // language is.
                owner.langSetter.run(lang);
            }

            public LangChangedProc(AppMenu owner, Lang lang)
            {
                this.owner = owner;
                this.lang = lang;
            }
        }

        /// <summary>
        /// Each language item has its own instance, holding the language the item stands for.
        /// </summary>
        public class LangMatchProc : AppMenu.LangProc
        {
            private AppMenu owner;

            public readonly Lang expectedLang;

            public virtual BoolOption run(Lang lang)
            {
                // Matching is by name, so two Lang objects with the same name count as the same
                // language.
                BoolOption option = BoolOptionHelper.getOption(lang.@is(expectedLang.getName()));
                return option;
            }

            public LangMatchProc(AppMenu owner, Lang expectedLang)
            {
                this.owner = owner;
                this.expectedLang = expectedLang;
            }
        }

        /// <summary>
        /// Turns the configuration value into the report path history through convertToPathHistory.
        /// </summary>
        public class GrsHistoryFilter : Filter
        {
            private AppMenu owner;

            public virtual object filter(object o)
            {
                // The cast assumes configM holds a FullConfig.
                FullConfig fullConfig = (FullConfig)o;
                object obj = AppMenu.convertToPathHistory(fullConfig.getConfig().getGrsHistory());
                return obj;
            }

            public GrsHistoryFilter(AppMenu owner)
            {
                this.owner = owner;
            }
        }

        /// <summary>
        /// Returns the data-definition history taken from the configuration.
        /// </summary>
        public class UfnHistoryFilter : Filter
        {
            private AppMenu owner;

            public virtual object filter(object o)
            {
                FullConfig fullConfig = (FullConfig)o;
                // Returned as it is. MenuMultiFilter later casts it to FSPathHistory, so it must
                // already be of that type.
                object obj = fullConfig.getConfig().getUfsHistory();
                return obj;
            }

            public UfnHistoryFilter(AppMenu owner)
            {
                this.owner = owner;
            }
        }

        /// <summary>
        /// Rebuilds the whole menu from the two histories each time the MultiFilterModel evaluates
        /// it.
        /// </summary>
        public class MenuMultiFilter : MultiFilter
        {
            private AppMenu owner;

            /// <summary>
            /// The order of os follows the array in createMenuM: index 0 is the report history and
            /// index 1 is the data-definition history. Swapping one without the other would fill
            /// the submenus with the wrong paths.
            /// </summary>
            public virtual object filter(object[] os)
            {
                FSPathHistory fSPathHistory = (FSPathHistory)os[0];
                // Each history is checked for null before createMenu is called.
                Err.errN(fSPathHistory);
                FSPathHistory fSPathHistory2 = (FSPathHistory)os[1];
                Err.errN(fSPathHistory2);
                // Builds a new Menu, with new submenus, renamed actions and history items, on
                // every call.
                object obj = owner.createMenu(fSPathHistory, fSPathHistory2);
                return obj;
            }

            public MenuMultiFilter(AppMenu owner)
            {
                this.owner = owner;
            }
        }
    }
}
