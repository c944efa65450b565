/*
 * Assembles the designer around one application document, an AppDoc held by a GModelProxy.
 * Commands travel up a chain of wrappers: a viewport command becomes a logic command, then a
 * document command, then an application command that the proxy's model manager applies.
 * Configuration and repository commands wrap straight into application commands. Reading goes the
 * other way: the other models are FilterModels over the AppDoc or over each other, mostly cached
 * by equality. The constructor builds models, managers, then the view, toolbar and menu over the
 * managers' actions, then listeners and the main panel. dispose releases what was registered.
 */
using System;
using elmevio.config;
using elmevio.logic.factory;
using elmevio.logic.intf;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.odl.intf;
using elmevio.odl.intf.types.erschema;
using elmevio.registration.types;
using elmevio.ui.appLogic.appargs.types;
using elmevio.ui.appLogic.ctrls.exprcreator;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.fmtr;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.intf.converter.xls;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.mgrs;
using elmevio.ui.appLogic.mgrs.helpers;
using elmevio.ui.appLogic.mgrs.operations;
using elmevio.ui.appLogic.models;
using elmevio.ui.appLogic.models.common;
using elmevio.ui.appLogic.models.proxy;
using elmevio.ui.appLogic.models.proxyintf;
using elmevio.ui.appLogic.portal.repository;
using elmevio.ui.appLogic.ufscomp;
using elmevio.ui.appLogic.updaters;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;
using Clipboard = elmevio.logic.intf.Clipboard;
using Panel = elmevio.ui.framework.Panel;

namespace elmevio.ui.appLogic.main
{
	/// <summary>
	/// The root of the designer: holds the application document behind one synchronized model,
	/// the command interfaces of its parts (application, document, logic, viewport, config,
	/// repository), the managers that the menus, toolbars and key handling call, and the main
	/// component (toolbars, toolbox, report view and status bar). The desktop program builds it
	/// with the constructor, an embedding host with createInApplet.
	/// </summary>
	public class AppComp
	{
		private readonly ParentComp pc;
		private readonly CompsFactory cFactory;
		private readonly ChartFactory chartFactory;
		private readonly ImageFactory iFactory;
		private readonly ElmevioCompsFactory gFactory;
		private readonly FontsMetrics fontsMetrics;
		private readonly FontMS fms;
		private readonly Clipboard clip;
		/// <summary>
		/// Receives the window title that updateTitle builds from the document name, the data tree
		/// name and the registration state.
		/// </summary>
		private readonly ArgProc titleSetter;
		private readonly Proc exitingProc;
		private readonly ODDLDataSource dataSource;
		private readonly string version;
		private readonly ImageSet imageSet;
		private readonly HelpFunc help;
		private readonly bool isOracleDotnet;
		private readonly MailSender mailSender;
		private readonly XlsSheetRendererIntf xlsRenderer;
		/// <summary>
		/// Set only through the public constructor, while createInApplet passes null. The
		/// repository is built only when it is present.
		/// </summary>
		private readonly FileOperationsHandler fileOperationsHandlerOrNull;
		/// <summary>
		/// Set only through createInApplet; getAppletMode is true exactly while it is present.
		/// </summary>
		private readonly FileOpHandlerForApplet appletHandlerOrNull;
		/// <summary>
		/// Passed on by createInApplet; the desktop constructor leaves it null.
		/// </summary>
		private readonly EntityWithAttrs entityOrNull;
		private readonly bool repositoryStatus;
		private readonly bool userMode;
		/// <summary>
		/// When given, the report is measured with TrueType fonts from these directories instead of
		/// the host's metrics.
		/// </summary>
		private readonly string[] ttfPathsOrNull;
		private readonly SystemPathsRetrieverIntf sysPathsRetr;
		private readonly RegistrationHandler registrationHandler;

		/// <summary>
		/// The current language, English until setLang finds another. The dictionary is built over
		/// its model, and one of the title listeners follows it.
		/// </summary>
		private readonly SimpleModel langSM;
		private readonly Dictionary dictionary;
		private readonly ErrorDialog errorDialog;
		private readonly ErrorFunc errorFunc;
		/// <summary>
		/// Built over the chosen FontMS and shared with the appliers and the logic methods.
		/// </summary>
		private readonly SybeliaDocCache cache;

		/// <summary>
		/// Holds the AppDoc: every command ends in its model manager, and every derived model reads
		/// from its model.
		/// </summary>
		private readonly GModelProxy appProxy;
		private readonly Model appM;
		private readonly AppCmd.MMIntf appMM;
		private readonly DocumentCmd.MMIntf docMM;
		private readonly LogicCmd.MMIntf logicMM;
		private readonly ViewportCmd.MMIntf viewportMM;
		private readonly ConfigCmd.MMIntf configMM;
		private readonly RepositoryCmd.MMIntf repositoryMM;

		/// <summary>
		/// Filtered views of appM or of each other; none is written directly, only through the
		/// command interfaces above.
		/// </summary>
		private readonly Model docM;
		private readonly Model logicDocM;
		private readonly Model logicM;
		private readonly Model viewportM;
		private readonly Model configM;
		private readonly Model appStateM;
		private readonly Model repositoryM;
		private readonly Model styleM;
		private readonly Model bdStyleM;
		private readonly Model enabledM;
		private readonly Model actionsEnabledM;
		private readonly Model registrationM;
		private readonly Model userColorM;
		private readonly Model ufsOptionsM;
		private readonly Model erSchemaM;
		private readonly Model updaterDataM;
		/// <summary>
		/// Besides the language, the one writable model built here; it starts as null and is handed
		/// to the view.
		/// </summary>
		private readonly SimpleModel dndSM;
		private readonly Model contextMenuStateM;

		private readonly AppFunctions functions;
		private readonly ExpressionCreatorFactory ecFactory;
		private readonly AppStatusBar statusBar;
		private readonly ViewStatusUpdater viewStatusUpdater;

		private readonly FileOperations fileOperations;
		private readonly DocumentMgr docMgr;
		private readonly LogicMgr logicMgr;
		private readonly ViewportMgr viewMgr;
		private readonly RegistrationMgr registrationMgr;
		private readonly StyleMgr styleMgr;
		private readonly BorderMgr borderMgr;
		private readonly IterManipMgr iterManipMgr;
		private readonly TableMgr tableMgr;
		private readonly ChartMgr chartMgr;
		private readonly GroupByMgr groupByMgr;
		private readonly ExpressionMgr exprMgr;
		private readonly CondSelMgr selMgr;
		private readonly UFSMgr ufsMgr;
		private readonly ReportRepositoryMgr repositoryMgrOrNull;
		private readonly RepositoryFileOperations repositoryFileOpsOrNull;
		private readonly StoredProcMgr spMgr;
		private readonly OddlParamsMgr oddlParamsMgr;
		private readonly DataLimitMgr dataLimitMgr;
		private readonly FormatMgr formatMgr;
		private readonly SearchMgr searchMgr;
		private readonly PrivilegesMgr privilegesMgr;
		private readonly MarginMgr marginMgr;
		private readonly UserQueriesMgr userQueriesMgr;
		private readonly ImageMgr imageMgr;
		private readonly AnchorMgr anchorMgr;
		private readonly AboutMgr aboutMgr;
		private readonly HelpMgr helpMgr;
		private readonly ConfigMgr configMgr;
		private readonly UFExprWizard ufExprWizard;
		private readonly UFNameMgr ufNameMgr;
		private readonly SimpleOperations simpleOperations;
		private readonly CutAndPasteOperations cutAndPasteOperations;
		private readonly DocumentContextActionMgr contextActionMgr;
		private readonly AppToolbox toolbox;
		private readonly AppToolbar toolbar;
		private readonly AppView view;
		private readonly AppMenu menu;
		private readonly Action showToolboxAction;

		private readonly Panel mainPanel;
		private readonly SplitHandle split;
		/// <summary>
		/// The handle the split returns while the toolbox is in its left side, and null while it is
		/// hidden. showToolbox changes it only under a lock on the toolbox.
		/// </summary>
		private Disposable toolboxShownOrNull;
		/// <summary>
		/// Collects each listener and updater the constructor registers, so dispose can release
		/// them together.
		/// </summary>
		private readonly MultiDisposer disposer;

		/// <summary>
		/// Desktop entry: there is no applet handler or entity, so getAppletMode is false. The
		/// repository is built when repositoryStatus is true and a file handler is given.
		/// </summary>
		public AppComp(
			ParentComp pc,
			CompsFactory cFactory,
			ChartFactory chartFactory,
			ImageFactory iFactory,
			ElmevioCompsFactory gFactory,
			FontsMetrics fms,
			Clipboard clip,
			ArgProc titleSetter,
			Proc exitingProc,
			ODDLDataSource dataSource,
			string version,
			ImageSet imageSet,
			HelpFunc help,
			bool isOracleDotnet,
			MailSender mailSender,
			XlsSheetRendererIntf xlsRenderer,
			FileOperationsHandler fileOperationsHandler,
			bool repositoryStatus,
			bool userMode,
			string[] ttfPathsOrNull,
			SystemPathsRetrieverIntf sysPathsRetr,
			RegistrationHandler registrationHandler)
			: this(pc, cFactory, chartFactory, iFactory, gFactory, fms, clip, titleSetter, exitingProc, dataSource, version, imageSet,
				help, isOracleDotnet, mailSender, xlsRenderer, fileOperationsHandler, null, null, repositoryStatus, userMode,
				ttfPathsOrNull, sysPathsRetr, registrationHandler)
		{
		}

		/// <summary>
		/// Embedded designer: files come from and go to the host through appletHandler, so the
		/// file menu keeps only open (reload), save, save as and printing, and there is no
		/// repository.
		/// </summary>
		public static AppComp createInApplet(
			ParentComp pc,
			CompsFactory cFactory,
			ChartFactory chartFactory,
			ImageFactory iFactory,
			ElmevioCompsFactory gFactory,
			FontsMetrics fms,
			Clipboard clip,
			ArgProc titleSetter,
			Proc exitingProc,
			ODDLDataSource dataSource,
			string version,
			ImageSet imageSet,
			FileOpHandlerForApplet appletHandler,
			HelpFunc help,
			bool isOracleDotnet,
			EntityWithAttrs entityOrNull,
			MailSender mailSender,
			XlsSheetRendererIntf xlsRenderer,
			bool userMode,
			string[] ttfPathsOrNull,
			SystemPathsRetrieverIntf sysPathsRetr,
			RegistrationHandler registrationHandler)
		{
			// This entry requires the handler, since its file operations go through it.
			Err.errN(appletHandler);
			// The repository is turned off and no desktop file handler is passed, so no repository
			// manager or toolbox tab is built.
			return new AppComp(pc, cFactory, chartFactory, iFactory, gFactory, fms, clip, titleSetter, exitingProc, dataSource, version, imageSet,
				help, isOracleDotnet, mailSender, xlsRenderer, null, appletHandler, entityOrNull, false, userMode,
				ttfPathsOrNull, sysPathsRetr, registrationHandler);
		}

		/// <summary>
		/// The older embedding entry: no user mode, default font paths, and the licence is checked.
		/// </summary>
		public static AppComp createInApplet(
			ParentComp pc,
			CompsFactory cFactory,
			ChartFactory chartFactory,
			ImageFactory iFactory,
			ElmevioCompsFactory gFactory,
			FontsMetrics fms,
			Clipboard clip,
			ArgProc titleSetter,
			Proc exitingProc,
			ODDLDataSource dataSource,
			string version,
			ImageSet imageSet,
			FileOpHandlerForApplet appletHandler,
			HelpFunc help,
			bool isOracleDotnet,
			EntityWithAttrs entityOrNull,
			MailSender mailSender,
			XlsSheetRendererIntf xlsRenderer,
			SystemPathsRetrieverIntf sysPathsRetr)
		{
			// Fills in the newer entry with user mode off and no font directories, so the host's
			// metrics are used, and a new RegistrationHandlerImpl.
			return createInApplet(pc, cFactory, chartFactory, iFactory, gFactory, fms, clip, titleSetter, exitingProc, dataSource, version,
				imageSet, appletHandler, help, isOracleDotnet, entityOrNull, mailSender, xlsRenderer, false, null, sysPathsRetr,
				new elmevio.ui.host.dotnet.registration.RegistrationHandlerImpl());
		}

		/// <summary>
		/// Every entry ends here, and the order of the steps matters. Most helpers are given models
		/// or managers built before them, and a manager given this reads null from any field
		/// assigned after it.
		/// </summary>
		private AppComp(
			ParentComp pc,
			CompsFactory cFactory,
			ChartFactory chartFactory,
			ImageFactory iFactory,
			ElmevioCompsFactory gFactory,
			FontsMetrics fms,
			Clipboard clip,
			ArgProc titleSetter,
			Proc exitingProc,
			ODDLDataSource dataSource,
			string version,
			ImageSet imageSet,
			HelpFunc help,
			bool isOracleDotnet,
			MailSender mailSender,
			XlsSheetRendererIntf xlsRenderer,
			FileOperationsHandler fileOperationsHandlerOrNull,
			FileOpHandlerForApplet appletHandlerOrNull,
			EntityWithAttrs entityOrNull,
			bool repositoryStatus,
			bool userMode,
			string[] ttfPathsOrNull,
			SystemPathsRetrieverIntf sysPathsRetr,
			RegistrationHandler registrationHandler)
		{
			// Only these arguments are checked here; help is treated as optional below, since
			// helpMgr is built only when it is given.
			Err.errN(pc, cFactory);
			Err.errN(gFactory, fms);
			Err.errN(dataSource, registrationHandler);
			this.pc = pc;
			this.cFactory = cFactory;
			this.chartFactory = chartFactory;
			this.iFactory = iFactory;
			this.gFactory = gFactory;
			// Font directories given with -ttfs measure the report with those TrueType fonts.
			this.fontsMetrics = ttfPathsOrNull != null ? elmevio.ui.host.@base.ttf_fmtr.TTFFmtrFactory.createTTFFontsMetrics(ttfPathsOrNull) : fms;
			// From here on this.fms is the FontMS of whichever metrics were chosen above, while
			// the parameter named fms is the host's FontsMetrics. The cache, the appliers, the
			// view and the logic methods use this.fms.
			this.fms = fontsMetrics.getFontMS(65536);
			this.clip = clip;
			this.titleSetter = titleSetter;
			this.exitingProc = exitingProc;
			this.dataSource = dataSource;
			this.version = version;
			this.imageSet = imageSet;
			this.help = help;
			this.isOracleDotnet = isOracleDotnet;
			this.mailSender = mailSender;
			this.xlsRenderer = xlsRenderer;
			this.fileOperationsHandlerOrNull = fileOperationsHandlerOrNull;
			this.appletHandlerOrNull = appletHandlerOrNull;
			this.entityOrNull = entityOrNull;
			this.repositoryStatus = repositoryStatus;
			this.userMode = userMode;
			this.ttfPathsOrNull = ttfPathsOrNull;
			this.sysPathsRetr = sysPathsRetr;
			this.registrationHandler = registrationHandler;
			// Created before any listener, since each registration below adds to it.
			this.disposer = new MultiDisposer();

			langSM = new SimpleModel(Lang.createEn());
			// Built over the language model rather than over a fixed language.
			dictionary = new Dictionary(langSM.getModel());
			// Both error helpers use the dictionary, so they come right after it.
			errorDialog = new AppErrorDialog(this);
			errorFunc = new ErrorFuncImpl(dictionary);
			// Whichever file handler is present, desktop or applet, reports its errors through the
			// same ErrorFunc.
			if (fileOperationsHandlerOrNull != null) {
				fileOperationsHandlerOrNull.setErrorFunc(errorFunc);
			}
			if (appletHandlerOrNull != null) {
				appletHandlerOrNull.setErrorFunc(errorFunc);
			}
			// Uses this.fms, the chosen metrics, not the host's metrics passed in.
			cache = LogicFactory.createSybeliaDocCache(this.fms);

			// The whole application state is one AppDoc; the registration data is read through
			// the handler once, here, and is what the title, About and the engine gate on.
			AppDoc initial = Consts.getInitialAppDoc(dataSource.getServer(), false, registrationHandler.getRegistrationData());
			// The applier factory gets the same FontMS, cache and data source, and AppErrorHandler
			// receives what commands report as failed.
			appProxy = new GModelProxy(new ApplierFactory(this.fms, cache, dataSource), initial, new AppErrorHandler(this));
			appM = appProxy.getModel();
			// Example of the chain: a viewport command goes to logicMM.viewportCmd, then to
			// docMM.logicCmd, then to appMM.documentCmd. AppMM hands the resulting AppCmd to the
			// proxy, while configMM and repositoryMM wrap into appMM directly.
			appMM = AppCmd.MMConv.asIntf(new AppMM(appProxy.getMM()));
			docMM = DocumentCmd.MMConv.asIntf(new DocMM(appMM));
			logicMM = LogicCmd.MMConv.asIntf(new LogicMM(docMM));
			viewportMM = ViewportCmd.MMConv.asIntf(new ViewportMM(logicMM));
			configMM = ConfigCmd.MMConv.asIntf(new ConfigMM(appMM));
			repositoryMM = RepositoryCmd.MMConv.asIntf(new RepositoryMM(appMM));

			// Each derived model is cached with an equals comparator, so a change elsewhere in the
			// AppDoc that leaves its filtered part equal is not passed on.
			docM = cached(new FilterModel(appM, new DocFilter()));
			logicDocM = cached(new FilterModel(appM, new LogicDocFilter()));
			// Every change of the logic document, as ExtLogic; logicM passes on only those that change it.
			Model extLogicM = new FilterModel(logicDocM, new ExtLogicFilter());
			logicM = cached(extLogicM);
			viewportM = cached(new FilterModel(logicDocM, new ViewportFilter()));
			configM = cached(new FilterModel(appM, new ConfigFilter()));
			appStateM = cached(new FilterModel(appM, new AppStateFilter()));
			repositoryM = cached(new FilterModel(appM, new RepositoryFilter()));
			// Derived from appStateM, so the title and the About box follow the registration data
			// held in the application state.
			registrationM = cached(new FilterModel(appStateM, new RegistrationFilter()));
			// Derived from logicM: without an open report, the style models read null, enabledM
			// reads false and actionsEnabledM reads the all-off set.
			styleM = cached(new FilterModel(logicM, new StyleFilter()));
			bdStyleM = cached(new FilterModel(logicM, new BdStyleFilter()));
			enabledM = cached(new FilterModel(logicM, new EnabledFilter()));
			actionsEnabledM = cached(new FilterModel(logicM, new ActionsEnabledFilter()));
			// From configM, so the colors and the data tree options change with the configuration.
			userColorM = cached(new FilterModel(configM, new UserColorFilter()));
			ufsOptionsM = cached(new FilterModel(configM, new UfsOptionsFilter()));
			erSchemaM = cached(new FilterModel(docM, new ERSchemaFilter()));
			updaterDataM = cached(new FilterModel(appM, new UpdaterDataFilter()));
			dndSM = new SimpleModel(null);
			contextMenuStateM = cached(new FilterModel(logicM, new ContextMenuStateFilter()));

			// AppFunctions gets this, and the expression creator factory takes it in two roles.
			functions = new AppFunctions(this);
			ecFactory = new ExpressionCreatorFactory(docM, logicM, functions, functions, dictionary, userMode);

			// Built before the view exists; FocusTransferProc checks for the view when it runs, so
			// the status bar and the data tree tab can hold it from the start.
			Proc focusTransfer = new FocusTransferProc(this);
			statusBar = new AppStatusBar(pc, focusTransfer, cFactory, dictionary);

			// Built early, as configMgr below takes it.
			fileOperations = new FileOperations(this);
			// The repository works on files through the desktop file handler only.
			repositoryFileOpsOrNull = repositoryStatus && fileOperationsHandlerOrNull != null
				? new RepositoryFileOperations(pc, cFactory, repositoryM, docMM, docM, logicDocM, repositoryMM, appMM, fileOperationsHandlerOrNull, dictionary)
				: null;
			// These managers take this and reach what they need through the getters, so they come
			// after the models and helpers they read.
			docMgr = new DocumentMgr(this);
			logicMgr = new LogicMgr(this);
			viewMgr = new ViewportMgr(this);
			registrationMgr = new RegistrationMgr(this);

			// Built before cutAndPasteOperations, which takes it.
			ufNameMgr = new UFNameMgr(cFactory, pc, logicM, logicMM, docM, ufsOptionsM, errorDialog, dictionary);
			simpleOperations = new SimpleOperations(logicMM, styleM);
			// Gets a remapper dialog over this, plus dialogs from a FunctionArgsMgr and a
			// GridFieldsMgr made only for this purpose.
			cutAndPasteOperations = new CutAndPasteOperations(clip, docM, docMM, functions, new AppSelectRemapperDialog(this),
				new FunctionArgsMgr(pc, cFactory, docM, logicM, functions, ecFactory, dictionary).getFunctionArgsDialog(), errorDialog, logicMM,
				ufNameMgr, new GridFieldsMgr(pc, cFactory, logicM, docM, logicMM, dictionary).getSelectEntityFiledsDialog(), logicM, userMode);

			styleMgr = new StyleMgr(this);
			borderMgr = new BorderMgr(this);
			iterManipMgr = new IterManipMgr(this);
			tableMgr = new TableMgr(this);
			chartMgr = new ChartMgr(this);
			groupByMgr = new GroupByMgr(this);
			exprMgr = new ExpressionMgr(this);
			selMgr = new CondSelMgr(this);
			ufsMgr = new UFSMgr(this);
			spMgr = new StoredProcMgr(this);
			// Present only with the repository's file operations, that is with repositoryStatus on
			// and a desktop file handler.
			repositoryMgrOrNull = repositoryFileOpsOrNull != null ? new ReportRepositoryMgr(this) : null;

			// Data is fetched again whenever the query changes, and on View › Refresh.
			DataUpdater dataUpdater = DataUpdater.create(pc, cFactory, updaterDataM, logicMM, docMM, statusBar.getStatusBarOperation(), dataSource,
				new DataUpdaterCache(), dictionary);
			// The updater is released through the disposer when the designer is disposed.
			disposer.add(dataUpdater);

			ufExprWizard = new UFExprWizard(docM, logicM, logicMM, pc, cFactory, ufsOptionsM, enabledM, functions, functions, dictionary);
			// The refresh procedure comes from the data updater, so this manager can have the data
			// fetched again.
			oddlParamsMgr = new OddlParamsMgr(pc, cFactory, ecFactory, functions, docM, docMM, logicM, logicMM, enabledM,
				enabledM, dataSource, functions, logicDocM, dataUpdater.doRefreshDataProc(), dictionary, userMode);
			dataLimitMgr = new DataLimitMgr(pc, cFactory, docM, enabledM, docMM, dictionary);
			formatMgr = new FormatMgr(pc, cFactory, gFactory, functions, bdStyleM, new LogicBorderMM(logicMM), logicM, logicMM, styleM,
				enabledM, errorDialog, dictionary, userColorM, configMM);
			searchMgr = new SearchMgr(pc, cFactory, dictionary, enabledM, functions, logicMM);
			privilegesMgr = new PrivilegesMgr(pc, cFactory, erSchemaM, logicM, logicMM, dictionary);
			marginMgr = new MarginMgr(pc, cFactory, logicMM, actionsEnabledM, functions, dictionary);
			userQueriesMgr = new UserQueriesMgr(pc, cFactory, docM, docMM, logicM, dataSource, errorDialog, dictionary);
			imageMgr = new ImageMgr(pc, cFactory, logicM, logicMM, actionsEnabledM, functions, dictionary);
			anchorMgr = new AnchorMgr(pc, cFactory, logicM, logicMM, functions, enabledM, dictionary);
			// About gets an always-true enabled model and reads registrationM.
			aboutMgr = new AboutMgr(pc, cFactory, iFactory, gFactory, new ConstModel(java.lang.Boolean.TRUE), dictionary, version, registrationM);
			// Without a help function there is no help manager, and the view and the menu then get
			// null for it.
			helpMgr = help != null ? new HelpMgr(pc, cFactory, help, dictionary, langSM.getModel()) : null;
			// Takes fileOperations, built earlier.
			configMgr = new ConfigMgr(configM, configMM, fileOperations, dictionary);

			// Takes managers built above, so it must follow them.
			contextActionMgr = new DocumentContextActionMgr(contextMenuStateM, logicMgr, styleMgr, iterManipMgr, groupByMgr, exprMgr,
				ufExprWizard, marginMgr, chartMgr, imageMgr, borderMgr, dictionary, anchorMgr, userMode);

			// The data tree tab is always added; the repository tab only with a repository
			// manager.
			toolbox = new AppToolbox(cFactory);
			toolbox.addTab(new Tab(dictionary.getUfsToolbox(), ImageOption.createNone(), new UFSComp(cFactory, ufsMgr, focusTransfer, dictionary, userMode).getHandle()));
			if (repositoryMgrOrNull != null) {
				RepositoryComp repositoryComp = new RepositoryComp(functions, repositoryM, docM, logicM, logicMM, repositoryMM, appMM, ecFactory,
					repositoryFileOpsOrNull.createReposedReportHandler(), new FilterModel(logicM, new LinkActiveFilter()), cFactory, pc, dictionary);
				toolbox.addTab(new Tab(dictionary.getRepToolbox(), ImageOption.createNone(), repositoryComp.getHandle()));
			}
			// Clicking toggles the flag in the configuration; the check mark and the panel both
			// follow that flag.
			showToolboxAction = new Action(new ToggleToolboxProc(this), ImageOption.createNone(), Shortcut.createNone(),
				dictionary.getToolboxAppmenu(), new ConstModel(java.lang.Boolean.TRUE), new FilterModel(configM, new ToolboxVisibleFilter()));

			// The view takes action handlers from the managers and the context action manager
			// built above, so it must come after all of them.
			view = new AppView(pc, cFactory, gFactory, viewportM, viewportMM, logicM, logicMM, dndSM, functions, this.fms, errorDialog,
				docMM, docM, appMM, functions, styleM, simpleOperations, cutAndPasteOperations, docMgr, contextActionMgr.getActionModel(), imageSet,
				searchMgr.showSearchDialogAction.handler, docMgr.showPrintDialogAction.handler, viewMgr.showSelectPageDialogAction.handler,
				docMgr.showPrintPreviewDialogAction.handler, chartMgr.createChartAction.handler, styleMgr.showFontDialogAction.handler,
				oddlParamsMgr.refreshDataAction, helpMgr != null ? helpMgr.helpContentsAction.handler : null);

			// Built from this after the view.
			toolbar = new AppToolbar(this);

			// Receives helpMgr and repositoryMgrOrNull, either of which may be null.
			menu = new AppMenu(showToolboxAction, toolbar, docMgr, repositoryMgrOrNull, logicMgr, styleMgr, borderMgr, iterManipMgr, viewMgr,
				oddlParamsMgr, tableMgr, ufExprWizard, groupByMgr, exprMgr, dataLimitMgr, formatMgr, dictionary, langSM.getModel(),
				new LangSetterProc(this), searchMgr, privilegesMgr, marginMgr, ufsMgr, selMgr, userQueriesMgr, chartMgr, imageMgr, anchorMgr,
				aboutMgr, registrationMgr, helpMgr, configMgr, userMode, focusTransfer);
			// The menu's own listeners are released with the rest.
			disposer.add(menu.getDisposer());

			// The schema is fetched when the server changes, and the layout is refreshed on demand.
			disposer.add(new OddlUpdater(pc, cFactory, appStateM, docM, docMM, docMgr, spMgr, logicM, dataSource, errorDialog, dictionary,
				userQueriesMgr, updaterDataM));
			// The page is laid out and drawn one step per updateView, each step woken by the change
			// the last one made. Those changes are to the render state and the data, which ExtLogic
			// does not carry, so the updater follows the whole logic document, not logicM.
			disposer.add(new RenderingUpdater(extLogicM, logicMM));
			// The status bar shows the expression at the caret.
			disposer.add(new ExpressionUpdater(cached(new FilterModel(logicM, new ExprFilter())), logicM,
				statusBar.getStatusBarOperation().getNewInfoInstance(), dictionary, langSM.getModel()));
			// Not held by the disposer; dispose releases it separately.
			viewStatusUpdater = new ViewStatusUpdater(statusBar.getStatusBarOperation(), new FilterModel(docM, new ServerStateFilter()),
				new FilterModel(viewportM, new PageNoFilter()), new FilterModel(viewportM, new PagesCountFilter()));
			// Each data source connected to goes first in the data source history.
			disposer.add(cached(new FilterModel(docM, new ServerStateFilter())).addListener(new CachedProcQueue(new ProcQueue(new Monitor())),
				new ServerHistoryProc(this)));
			// The three title listeners share one Monitor, while the other listeners each get a
			// new one.
			Monitor titleLock = new Monitor();
			// The title is rebuilt when the document, the registration data or the language
			// changes.
			disposer.add(docM.addListener(new CachedProcQueue(new ProcQueue(titleLock)), new TitleProc(this)));
			disposer.add(registrationM.addListener(new CachedProcQueue(new ProcQueue(titleLock)), new TitleProc(this)));
			disposer.add(langSM.getModel().addListener(new CachedProcQueue(new ProcQueue(titleLock)), new TitleProc(this)));

			// The toolbar goes on top, the split with the toolbox and view in the center, and the
			// status bar at the bottom.
			mainPanel = FrameworkCreator.createPanel(new GridLayout());
			mainPanel.add(toolbar.createHandle(), GridLayout.createLocation(GridLocation.createTop()));
			split = cFactory.createSplitPanel();
			// The toolbox is shown while the configuration says so (View › Toolbox).
			Model toolboxVisibleM = cached(new FilterModel(configM, new ToolboxShownFilter()));
			// Later changes of the flag show or hide the toolbox through ToolboxProc.
			disposer.add(toolboxVisibleM.addListener(new CachedProcQueue(new ProcQueue(new Monitor())), new ToolboxProc(this, toolboxVisibleM)));
			// The current flag is applied once here, before the view goes into the right side of
			// the split.
			showToolbox(((java.lang.Boolean)toolboxVisibleM.get()).booleanValue());
			split.addRigth(view.getHandle());
			mainPanel.add(split.getHandle(), GridLayout.createLocation(GridLocation.createCenter()));
			mainPanel.add(statusBar.getHandle(), GridLayout.createLocation(GridLocation.createBottom()));
		}

		private static Model cached(Model m)
		{
			// Equality of the filtered values decides whether a change is passed on to listeners.
			return new CachedModel(m, Comparators.getEqualsComparator());
		}

		// ---- what the hosts call ----

		public virtual Comp getComp()
		{
			return mainPanel.getHandle().getComp();
		}

		public virtual Model getMenuM()
		{
			return menu.getMenuM();
		}

		/// <summary>
		/// Moves the keyboard focus to the report view; usable before the view exists.
		/// </summary>
		public virtual Proc getFocusTransfer()
		{
			// Each call gives a new procedure over this, which reads the view only when it runs.
			return new FocusTransferProc(this);
		}

		/// <summary>
		/// Run when the window is closed: the document (and repository) are closed with the
		/// usual save prompts, the configuration is stored when it is read-write, and only then
		/// the exit procedure runs. A cancelled prompt keeps the program open.
		/// </summary>
		public virtual Proc closingProc()
		{
			return docMgr.exitAction.handler;
		}

		/// <summary>
		/// A null or unknown language name keeps the current language.
		/// </summary>
		public virtual void setLang(string langOrNull)
		{
			if (langOrNull == null) {
				return;
			}
			// Names are compared exactly, case included. At the first match the language model is
			// set, the name is stored in the configuration and the loop ends.
			Lang[] langs = Lang.getLangs();
			for (int i = 0; i < langs.Length; i++) {
				if (langs[i].getName().Equals(langOrNull)) {
					langSM.set(langs[i]);
					configMM.setLang(langOrNull);
					return;
				}
			}
		}

		public virtual void initConfig(ConfigInfo configInfo)
		{
			// Handled entirely by the file operations.
			fileOperations.initConfig(configInfo);
		}

		/// <summary>
		/// Opens what the arguments name: the data definition first, then the report (a file,
		/// a report given as data, a new report with an entity, an empty report or nothing), then
		/// a repository file.
		/// </summary>
		public virtual void openDocuments(ArgsOpenDoc docs)
		{
			// The report is opened before the repository file, and a repository file is ignored
			// when there is no repository.
			docMgr.openDocuments(docs);
			string repositoryFile = docs.tryGetRepositoryFile();
			if (repositoryFile != null && repositoryFileOpsOrNull != null) {
				repositoryFileOpsOrNull.openRepository(repositoryFile);
			}
		}

		public virtual void dispose()
		{
			// The disposer goes first, then the two helpers it does not hold.
			disposer.dispose();
			viewStatusUpdater.dispose();
			toolbar.dispose();
		}

		// ---- what the managers read ----

		public virtual ParentComp getParentComp() { return pc; }
		public virtual CompsFactory getCFactory() { return cFactory; }
		public virtual ChartFactory getChartFactory() { return chartFactory; }
		public virtual ImageFactory getIFactory() { return iFactory; }
		public virtual ElmevioCompsFactory getGFactory() { return gFactory; }
		public virtual FontsMetrics getFontsMetrics() { return fontsMetrics; }
		public virtual FontMS getFontMS() { return fms; }
		public virtual Clipboard getClipboard() { return clip; }
		public virtual ODDLDataSource getDataSource() { return dataSource; }
		public virtual string getVersion() { return version; }
		public virtual ImageSet getImageSet() { return imageSet; }
		public virtual HelpFunc getHelp() { return help; }
		public virtual bool getIsOracleDotnet() { return isOracleDotnet; }
		public virtual MailSender getMailSender() { return mailSender; }
		public virtual XlsSheetRendererIntf getXlsRenderer() { return xlsRenderer; }
		public virtual FileOperationsHandler tryGetFileOperationsHandler() { return fileOperationsHandlerOrNull; }
		public virtual FileOpHandlerForApplet tryGetAppletHandler() { return appletHandlerOrNull; }
		public virtual EntityWithAttrs tryGetEntity() { return entityOrNull; }
		/// <summary>
		/// Derived from the applet handler rather than stored.
		/// </summary>
		public virtual bool getAppletMode() { return appletHandlerOrNull != null; }
		public virtual bool getRepositoryStatus() { return repositoryStatus; }
		public virtual bool getUserMode() { return userMode; }
		public virtual string[] tryGetTtfPaths() { return ttfPathsOrNull; }
		public virtual SystemPathsRetrieverIntf getSysPathsRetr() { return sysPathsRetr; }
		public virtual RegistrationHandler getRegistrationHandler() { return registrationHandler; }
		public virtual Proc getExitingProc() { return exitingProc; }

		public virtual Dictionary getDictionary() { return dictionary; }
		public virtual Model getLangM() { return langSM.getModel(); }
		public virtual ErrorDialog getErrorDialog() { return errorDialog; }
		public virtual ErrorFunc getErrorFunc() { return errorFunc; }
		public virtual SybeliaDocCache getCache() { return cache; }
		public virtual Functions getFunctions() { return functions; }
		public virtual ExpressionCreatorFactory getExpressionCreatorFactory() { return ecFactory; }
		public virtual StatusBarOperation getStatusBarOperation() { return statusBar.getStatusBarOperation(); }

		/// <summary>The whole application document (AppDoc).</summary>
		public virtual Model getAppM() { return appM; }
		public virtual AppCmd.MMIntf getAppMM() { return appMM; }
		/// <summary>The document (DocumentOption).</summary>
		public virtual Model getDocM() { return docM; }
		public virtual DocumentCmd.MMIntf getDocMM() { return docMM; }
		/// <summary>The logic document (LogicDoc).</summary>
		public virtual Model getLogicDocM() { return logicDocM; }
		/// <summary>The logic as the dialogs read it (ExtLogic).</summary>
		public virtual Model getLogicM() { return logicM; }
		public virtual LogicCmd.MMIntf getLogicMM() { return logicMM; }
		/// <summary>The viewport (ViewportDoc).</summary>
		public virtual Model getViewportM() { return viewportM; }
		public virtual ViewportCmd.MMIntf getViewportMM() { return viewportMM; }
		/// <summary>The configuration (FullConfig).</summary>
		public virtual Model getConfigM() { return configM; }
		public virtual ConfigCmd.MMIntf getConfigMM() { return configMM; }
		/// <summary>The application state (AppState).</summary>
		public virtual Model getAppStateM() { return appStateM; }
		/// <summary>The repository (RepositoryDocOption).</summary>
		public virtual Model getRepositoryM() { return repositoryM; }
		public virtual RepositoryCmd.MMIntf getRepositoryMM() { return repositoryMM; }
		/// <summary>The registration data (RegistrationDataOrError).</summary>
		public virtual Model getRegistrationM() { return registrationM; }
		/// <summary>The style at the caret (ELStyle), null without a report.</summary>
		public virtual Model getStyleM() { return styleM; }
		/// <summary>The border style of the selection (BdStyle), null without a report.</summary>
		public virtual Model getBdStyleM() { return bdStyleM; }
		/// <summary>Boolean: a report is open, so the editing actions are enabled.</summary>
		public virtual Model getEnabledM() { return enabledM; }
		public virtual Model getUserColorM() { return userColorM; }
		/// <summary>The data tree options (ufscomp.types.UFSCompOptions) kept in the configuration.</summary>
		public virtual Model getUfsOptionsM() { return ufsOptionsM; }
		public virtual Model getERSchemaM() { return erSchemaM; }
		public virtual Model getUpdaterDataM() { return updaterDataM; }
		public virtual SimpleModel getDndSM() { return dndSM; }
		/// <summary>The context menu the view shows (ContextMenu), from the logic's context-menu state.</summary>
		public virtual Model getContextActionM() { return contextActionMgr.getActionModel(); }
		/// <summary>
		/// A new wrapper over logicMM on each call, of the same kind the format manager was given.
		/// </summary>
		public virtual BorderMM getBorderMM() { return new LogicBorderMM(logicMM); }

		public virtual FileOperations getFileOperations() { return fileOperations; }
		public virtual DocumentMgr getDocMgr() { return docMgr; }
		public virtual LogicMgr getLogicMgr() { return logicMgr; }
		public virtual ViewportMgr getViewMgr() { return viewMgr; }
		public virtual RegistrationMgr getRegistrationMgr() { return registrationMgr; }
		public virtual StyleMgr getStyleMgr() { return styleMgr; }
		public virtual BorderMgr getBorderMgr() { return borderMgr; }
		public virtual IterManipMgr getIterManipMgr() { return iterManipMgr; }
		public virtual TableMgr getTableMgr() { return tableMgr; }
		public virtual ChartMgr getChartMgr() { return chartMgr; }
		public virtual GroupByMgr getGroupByMgr() { return groupByMgr; }
		public virtual ExpressionMgr getExprMgr() { return exprMgr; }
		public virtual CondSelMgr getSelMgr() { return selMgr; }
		public virtual UFSMgr getUfsMgr() { return ufsMgr; }
		public virtual StoredProcMgr getSpMgr() { return spMgr; }
		public virtual ReportRepositoryMgr tryGetRepositoryMgr() { return repositoryMgrOrNull; }
		/// <summary>The repository's file operations; null in the embedded designer or without -r.</summary>
		public virtual RepositoryFileOperations tryGetRepositoryFileOperations() { return repositoryFileOpsOrNull; }
		public virtual OddlParamsMgr getOddlParamsMgr() { return oddlParamsMgr; }
		public virtual DataLimitMgr getDataLimitMgr() { return dataLimitMgr; }
		public virtual FormatMgr getFormatMgr() { return formatMgr; }
		public virtual SearchMgr getSearchMgr() { return searchMgr; }
		public virtual MarginMgr getMarginMgr() { return marginMgr; }
		public virtual UserQueriesMgr getUserQueriesMgr() { return userQueriesMgr; }
		public virtual ImageMgr getImageMgr() { return imageMgr; }
		public virtual AnchorMgr getAnchorMgr() { return anchorMgr; }
		public virtual UFNameMgr getUfNameMgr() { return ufNameMgr; }
		public virtual UFExprWizard getUfExprWizard() { return ufExprWizard; }
		public virtual SimpleOperations getSimpleOperations() { return simpleOperations; }
		public virtual CutAndPasteOperations getCutAndPasteOperations() { return cutAndPasteOperations; }
		public virtual Action getShowToolboxAction() { return showToolboxAction; }

		/// <summary>
		/// The logic methods over the current report; without a report, the empty ones over the
		/// data source schema.
		/// </summary>
		public virtual LogicMethodsIntf getLogicMethods()
		{
			// Everything is read from one AppDoc, so the logic state, the data tree and the schema
			// belong together.
			AppDoc ad = (AppDoc)appM.get();
			LogicDoc logicDoc = ad.getDocument().getLogic();
			DocumentLogicState state = logicDoc.getDocumentLogicState();
			AppODDLSchema schema = ad.getDocument().getDocument().getStore().getOddlValue().getSchema();
			// With a report, the logic methods also get its state, the dictionary and user mode;
			// without one, the empty methods keep the data tree and the schema.
			if (state.isLogic()) {
				return new LogicMethods(state.asLogic(), logicDoc.getUfs(), fms, schema.getSchema().getEr(), cache, dictionary,
					schema.getEntsWithoutPK(), userMode);
			} else {
				return new EmptyLogicMethods(logicDoc.getUfs(), fms, schema.getSchema().getEr(), cache, schema.getEntsWithoutPK());
			}
		}

		/// <summary>
		/// Shows the error of a failed operation with the dictionary's error title.
		/// </summary>
		public virtual void showError(Model messageM)
		{
			// The title is always the dictionary's error title; messageM gives the text.
			errorDialog.show(dictionary.getMessageError(), messageM);
		}

		/// <summary>
		/// For example, a document name "A" and a data tree name "B" give "A [B]", and an empty
		/// name gives "B". An unregistered copy then adds " - " and the unregistered title, or
		/// shows that title alone when the rest is empty.
		/// </summary>
		private void updateTitle()
		{
			DocumentOption doc = (DocumentOption)docM.get();
			string name = OperationsHelper.getDocumentName(doc, dictionary);
			string ufn = OperationsHelper.getUfnName(doc, dictionary);
			string title = name;
			// An empty data tree name adds nothing.
			if (ufn.Length > 0) {
				title = title.Length > 0 ? title + " [" + ufn + "]" : ufn;
			}
			RegistrationDataOrError reg = (RegistrationDataOrError)registrationM.get();
			if (!isRegistered(reg)) {
				string unreg = (string)dictionary.getUnregisteredVersionTitle().get();
				title = title.Length > 0 ? title + " - " + unreg : unreg;
			}
			titleSetter.run(title);
		}

		/// <summary>
		/// Registered, or no registration needed; an unregistered copy and a failed read are not.
		/// </summary>
		public static bool isRegistered(RegistrationDataOrError reg)
		{
			// A read error counts as not registered.
			if (reg.isData()) {
				RegistrationData data = reg.asData();
				return data.isRegistered() || data.isNoNeedToRegister();
			}
			return false;
		}

		// ---- the command interfaces, each part's commands wrapped into its parent's ----

		private class AppMM : AppCmd.MM
		{
			/// <summary>
			/// The innermost wrapper: application commands go to the proxy's model manager.
			/// </summary>
			private readonly ModelMMSimple mm;
			public AppMM(ModelMMSimple mm) { this.mm = mm; }
			public virtual void invoke(AppCmd cmd) { mm.invoke(cmd); }
		}

		private class DocMM : DocumentCmd.MM
		{
			private readonly AppCmd.MMIntf appMM;
			public DocMM(AppCmd.MMIntf appMM) { this.appMM = appMM; }
			/// <summary>
			/// Each wrapper turns its command into one of its parent's kind; here a document
			/// command becomes appMM.documentCmd.
			/// </summary>
			public virtual void invoke(DocumentCmd cmd) { appMM.documentCmd(cmd); }
		}

		private class LogicMM : LogicCmd.MM
		{
			private readonly DocumentCmd.MMIntf docMM;
			public LogicMM(DocumentCmd.MMIntf docMM) { this.docMM = docMM; }
			public virtual void invoke(LogicCmd cmd) { docMM.logicCmd(cmd); }
		}

		private class ViewportMM : ViewportCmd.MM
		{
			private readonly LogicCmd.MMIntf logicMM;
			public ViewportMM(LogicCmd.MMIntf logicMM) { this.logicMM = logicMM; }
			public virtual void invoke(ViewportCmd cmd) { logicMM.viewportCmd(cmd); }
		}

		private class ConfigMM : ConfigCmd.MM
		{
			private readonly AppCmd.MMIntf appMM;
			public ConfigMM(AppCmd.MMIntf appMM) { this.appMM = appMM; }
			public virtual void invoke(ConfigCmd cmd) { appMM.configCmd(cmd); }
		}

		private class RepositoryMM : RepositoryCmd.MM
		{
			private readonly AppCmd.MMIntf appMM;
			public RepositoryMM(AppCmd.MMIntf appMM) { this.appMM = appMM; }
			/// <summary>
			/// Repository commands become a set-repository application command.
			/// </summary>
			public virtual void invoke(RepositoryCmd cmd) { appMM.setRepositoryCmd(cmd); }
		}

		private class LogicBorderMM : BorderMM
		{
			private readonly LogicCmd.MMIntf logicMM;
			public LogicBorderMM(LogicCmd.MMIntf logicMM) { this.logicMM = logicMM; }
			/// <summary>
			/// Border changes become logic commands.
			/// </summary>
			public virtual void modifyBorder(BorderModify mod) { logicMM.modifyBorder(mod); }
			public virtual void changeBorderLine(BorderLineModify line) { logicMM.changeBorderLine(line); }
			public virtual void toggleBorder(BorderQualifier border) { logicMM.toggleBorder(border); }
		}

		// ---- the models derived from the application document ----

		private class DocFilter : Filter
		{
			/// <summary>
			/// The document part of the AppDoc's document, a DocumentOption.
			/// </summary>
			public virtual object filter(object o) { return ((AppDoc)o).getDocument().getDocument(); }
		}

		private class LogicDocFilter : Filter
		{
			/// <summary>
			/// The logic part, a LogicDoc, from which logicM and viewportM are derived.
			/// </summary>
			public virtual object filter(object o) { return ((AppDoc)o).getDocument().getLogic(); }
		}

		private class ExtLogicFilter : Filter
		{
			/// <summary>
			/// Converts the whole logic document to ExtLogic on each change; logicM is the cached
			/// view of the result.
			/// </summary>
			public virtual object filter(object o) { return APIAppProxy.toExtLogic((LogicDoc)o); }
		}

		private class ViewportFilter : Filter
		{
			/// <summary>
			/// The viewport comes from the logic document, not from ExtLogic.
			/// </summary>
			public virtual object filter(object o) { return ((LogicDoc)o).getViewport(); }
		}

		private class ConfigFilter : Filter
		{
			public virtual object filter(object o) { return ((AppDoc)o).getConfig(); }
		}

		private class AppStateFilter : Filter
		{
			public virtual object filter(object o) { return ((AppDoc)o).getAppState(); }
		}

		private class RepositoryFilter : Filter
		{
			public virtual object filter(object o) { return ((AppDoc)o).getRepository(); }
		}

		private class RegistrationFilter : Filter
		{
			public virtual object filter(object o) { return ((AppState)o).getRegistrationData(); }
		}

		private class StyleFilter : Filter
		{
			public virtual object filter(object o)
			{
				LogicOption lo = ((ExtLogic)o).getLogicOption();
				// Null without an open report, as with the border style below.
				return lo.isLogic() ? (object)lo.asLogic().getState().getStyle() : null;
			}
		}

		private class BdStyleFilter : Filter
		{
			public virtual object filter(object o)
			{
				LogicOption lo = ((ExtLogic)o).getLogicOption();
				return lo.isLogic() ? (object)lo.asLogic().getState().getBdStyle() : null;
			}
		}

		private class EnabledFilter : Filter
		{
			public virtual object filter(object o)
			{
				// True exactly while a report is open.
				return ((ExtLogic)o).getLogicOption().isLogic() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
			}
		}

		/// <summary>
		/// The actions the open report allows; without a report none is.
		/// </summary>
		private class ActionsEnabledFilter : Filter
		{
			/// <summary>
			/// Built once, with every action off and the insert and undo states off.
			/// </summary>
			private static readonly elmevio.reportschema.document.Enabled NONE = elmevio.reportschema.document.Enabled.create(ActionsEnabled.create(
				false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false,
				false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false,
				InsertState.create(false, false), UndoState.create(false, false), false, false));

			public virtual object filter(object o)
			{
				LogicOption lo = ((ExtLogic)o).getLogicOption();
				// With a report, its own flags are wrapped as they are.
				return lo.isLogic() ? elmevio.reportschema.document.Enabled.create(lo.asLogic().getState().getActionsEnabled()) : NONE;
			}
		}

		private class UserColorFilter : Filter
		{
			public virtual object filter(object o) { return elmevio.ui.appLogic.helpers.ConfigHelper.convert(((FullConfig)o).getConfig().getColors()); }
		}

		private class UfsOptionsFilter : Filter
		{
			public virtual object filter(object o)
			{
				return UFSConfigConverter.convert(((FullConfig)o).getConfig().getUfsCompConfig().getCompOpts());
			}
		}

		/// <summary>
		/// Without a report the context menu is closed.
		/// </summary>
		private class ContextMenuStateFilter : Filter
		{
			public virtual object filter(object o)
			{
				LogicOption lo = ((ExtLogic)o).getLogicOption();
				// The report's own context menu state while one is open.
				return lo.isLogic() ? lo.asLogic().getState().getContextMenuState() : ContextMenuState.createClosed();
			}
		}

		private class ExprFilter : Filter
		{
			public virtual object filter(object o)
			{
				LogicOption lo = ((ExtLogic)o).getLogicOption();
				// The expression at the caret, or none without a report.
				return lo.isLogic() ? lo.asLogic().getExpr() : ExprInfoOption.createNone();
			}
		}

		private class LinkActiveFilter : Filter
		{
			public virtual object filter(object o)
			{
				LogicOption lo = ((ExtLogic)o).getLogicOption();
				// The repository link is active only with an open report that allows it.
				bool active = lo.isLogic() && lo.asLogic().getState().getActionsEnabled().getRepositoryLinkActive();
				return active ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
			}
		}

		private class ToolboxShownFilter : Filter
		{
			public virtual object filter(object o)
			{
				// The same flag as ToolboxVisibleFilter, but as a boolean for showToolbox rather
				// than an option for the menu's check mark.
				return ((FullConfig)o).getConfig().getVisualFlags().getShowToolbox() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
			}
		}

		private class ToolboxVisibleFilter : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.getOption(((FullConfig)o).getConfig().getVisualFlags().getShowToolbox());
			}
		}

		private class ERSchemaFilter : Filter
		{
			public virtual object filter(object o)
			{
				return ((DocumentOption)o).getStore().getOddlValue().getSchema().getSchema().getEr();
			}
		}

		private class ServerStateFilter : Filter
		{
			/// <summary>
			/// The server state of the document store; the view status and the history listener
			/// watch it.
			/// </summary>
			public virtual object filter(object o) { return ((DocumentOption)o).getStore().getServerState(); }
		}

		private class PageNoFilter : Filter
		{
			public virtual object filter(object o)
			{
				ViewportDoc vd = (ViewportDoc)o;
				// 0 while the viewport is not shown, and PagesCountFilter does the same.
				return new java.lang.Integer(vd.isShown() ? vd.asShown().getFirstPageNo() : 0);
			}
		}

		private class PagesCountFilter : Filter
		{
			public virtual object filter(object o)
			{
				ViewportDoc vd = (ViewportDoc)o;
				return new java.lang.Integer(vd.isShown() ? vd.asShown().getRenderView().getPagesCount() : 0);
			}
		}

		/// <summary>
		/// What the data and schema updaters need: the report with its query arguments, the
		/// server and its schema. Without a report the report is null. Both are read from one
		/// AppDoc, so the arguments always belong to the report.
		/// </summary>
		private class UpdaterDataFilter : Filter
		{
			public virtual object filter(object o)
			{
				// The document and the logic come from the same AppDoc.
				DocumentOption doc = ((AppDoc)o).getDocument().getDocument();
				LogicDoc logicDoc = ((AppDoc)o).getDocument().getLogic();
				DocumentLogicState state = logicDoc.getDocumentLogicState();
				Document d = doc.tryGetDocument();
				elmevio.reportschema.document.ReportSchema rsOrNull = null;
				ArgNamesDict argsToUpdate = ArgNamesDict.EMPTY;
				// The report and the query arguments to update come only from an open report.
				if (state.isLogic()) {
					ELState els = state.asLogic();
					rsOrNull = els.getState().getReport();
					argsToUpdate = els.getQueryArgsToUpdate();
				}
				// No limit stored means all rows; no privileges stored means no group restricts the
				// schema.
				elmevio.odl.intf.types.query.DataLimit limit = d != null ? d.tryGetDataLimit() : null;
				if (limit == null) {
					limit = elmevio.odl.intf.types.query.DataLimit.createFetchAll();
				}
				SchemaPrivileges privileges = logicDoc.getUfs().tryGetPrivileges();
				if (privileges == null) {
					privileges = SchemaPrivileges.create(GroupOption.createNone(), PrivilegeGroups.EMPTY);
				}
				// Without a document the query arguments are empty.
				return UpdaterData.create(rsOrNull, doc.getStore().getServerState(), doc.getStore().getOddlValue().getSchema(),
					d != null ? d.getQueryArgs() : elmevio.odl.intf.types.query.RSQueryArgs.EMPTY, argsToUpdate, limit, privileges);
			}
		}

		// ---- procs ----

		private class FocusTransferProc : Proc
		{
			private readonly AppComp owner;
			public FocusTransferProc(AppComp owner) { this.owner = owner; }
			public virtual void run()
			{
				// Nothing happens while the view is not yet built.
				if (owner.view != null) {
					owner.view.getFocusTransfer().run();
				}
			}
		}

		private void showToolbox(bool visible)
		{
			// The toolbox is added only while hidden and removed only while shown, so applying the
			// same flag twice changes nothing; false while hidden does nothing.
			lock (toolbox) {
				if (visible && toolboxShownOrNull == null) {
					toolboxShownOrNull = split.addLeft(toolbox.createHandle());
				} else if (!visible && toolboxShownOrNull != null) {
					toolboxShownOrNull.dispose();
					toolboxShownOrNull = null;
				}
			}
		}

		private class ToolboxProc : Proc
		{
			private readonly AppComp owner;
			private readonly Model visibleM;
			public ToolboxProc(AppComp owner, Model visibleM) { this.owner = owner; this.visibleM = visibleM; }
			/// <summary>
			/// Reads the flag when it runs, not the value at the time of the change.
			/// </summary>
			public virtual void run() { owner.showToolbox(((java.lang.Boolean)visibleM.get()).booleanValue()); }
		}

		private class TitleProc : Proc
		{
			private readonly AppComp owner;
			public TitleProc(AppComp owner) { this.owner = owner; }
			public virtual void run() { owner.updateTitle(); }
		}

		/// <summary>
		/// A connection succeeded when its data source's schema came (the state is online); the
		/// source is kept in the configuration without its password.
		/// </summary>
		private class ServerHistoryProc : Proc
		{
			private readonly AppComp owner;
			public ServerHistoryProc(AppComp owner) { this.owner = owner; }
			public virtual void run()
			{
				// Reads the document again when it runs rather than using the filtered server
				// state.
				elmevio.logic.intf.appliers.ServerState state = ((DocumentOption)owner.docM.get()).getStore().getServerState();
				elmevio.config.DatabaseServerOption server = elmevio.ui.appLogic.helpers.ConfigHelper.convert(
					elmevio.ufn.helpers.ServerHelpers.convertServer(state.getServer()));
				// Offline states and a missing server are not added.
				if (state.getOddlState().isOnline() && !server.isNone()) {
					owner.configMM.addServerToHistory(ServerWithState.create(server, elmevio.config.ServerState.createOnline()));
				}
			}
		}

		private class ToggleToolboxProc : Proc
		{
			private readonly AppComp owner;
			public ToggleToolboxProc(AppComp owner) { this.owner = owner; }
			/// <summary>
			/// Only the configuration changes here; the listener on the toolbox flag then shows or
			/// hides the panel.
			/// </summary>
			public virtual void run() { owner.configMM.configToggleToolboxVisible(); }
		}

		private class LangSetterProc : ArgProc
		{
			private readonly AppComp owner;
			public LangSetterProc(AppComp owner) { this.owner = owner; }
			/// <summary>
			/// Goes through setLang by name, so the choice is also stored in the configuration.
			/// </summary>
			public virtual void run(object o) { owner.setLang(((Lang)o).getName()); }
		}

		/// <summary>
		/// A failed command is an internal error: it is logged, and the user is offered to send
		/// the bug report, with its stack trace, to the feedback address by e-mail.
		/// </summary>
		private class AppErrorHandler : ErrorHandler
		{
			private readonly AppComp owner;
			public AppErrorHandler(AppComp owner) { this.owner = owner; }
			public virtual void notify(string error)
			{
				// Failures reported as text are shown in the error dialog under the error title.
				owner.errorDialog.show(owner.dictionary.getMessageError(), new ConstModel(error));
			}
			public virtual void notifyBugReport(java.lang.Exception exc)
			{
				// The stack trace is printed before the user is asked, and the report is sent only
				// on Send.
				exc.printStackTrace();
				EmailMsgBoxResult res = EmailMsgBox.show(owner.pc, owner.cFactory, owner.dictionary.getEmailSendDialogTitle(),
					owner.dictionary.getEmailSendDialogMessage(), owner.dictionary);
				if (res.isSEND()) {
					owner.mailSender.sendBugReport(elmevio.ui.appLogic.resources.Config.FEEDBACK_MAIL_ADDRESS,
						(string)owner.dictionary.getEmailSendDialogSubject().get(), (string)owner.dictionary.getEmailSendDialogBody().get(), exc);
				}
			}
		}

		/// <summary>
		/// Lets the user pick how pasted data maps onto the report's entities; where nothing maps
		/// (text, HTML, content with no data), nothing is asked.
		/// </summary>
		private class AppSelectRemapperDialog : SelectRemapperDialog
		{
			private readonly AppComp owner;
			public AppSelectRemapperDialog(AppComp owner) { this.owner = owner; }
			public virtual elmevio.reportschema.SelectedRemapperArray trySelectRemapper(elmevio.reportschema.DataRemapperArray remaper)
			{
				// Nothing to map, so no dialog is shown and the selection is empty.
				if (remaper.size() == 0)
				{
					return elmevio.reportschema.SelectedRemapperArray.EMPTY;
				}
				ExtLogic logic = (ExtLogic)owner.logicM.get();
				// The current logic and schema are read at paste time.
				return elmevio.ui.appLogic.fd.RemapperDialog.tryShow(owner.pc, owner.cFactory, remaper, (ERSchema)owner.erSchemaM.get(),
					logic.getUfs(), owner.dictionary);
			}
		}

		private class AppErrorDialog : ErrorDialog
		{
			private readonly AppComp owner;
			public AppErrorDialog(AppComp owner) { this.owner = owner; }
			public virtual void show(Model titleM, Model messageM)
			{
				// An error box with only OK.
				MsgBox.show(owner.pc, owner.cFactory, MsgBoxIcon.createERROR(), titleM, messageM, ButtonsConsts.OK, owner.dictionary);
			}
			public virtual void showOperationFailed()
			{
				// A generic failure: the error title with the internal-error message.
				show(owner.dictionary.getMessageError(), owner.dictionary.getInternalError());
			}
		}
	}
}
