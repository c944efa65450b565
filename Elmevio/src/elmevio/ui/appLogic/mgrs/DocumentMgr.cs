/*
 * Builds the File menu and data-source actions and routes each of them to its handler. Every
 * action carries a Run with a fixed number, and run(int) maps that number to a FileOperations call
 * or to a private method here, so the numbers in the constructor and the cases in the switch must
 * stay matched. Whether an action is enabled comes from models: docOpen is the app's enabled
 * model, notApplet is false in the embedded designer, and the XLS actions also depend on what the
 * renderer offers. The export, print and import methods share one pattern: choose a path, build
 * the output through the app's functions, and show a dictionary message when a step yields null.
 */
using elmevio.ui.appLogic.resources;
using System;
using elmevio.convertschema;
using elmevio.logic.intf;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.server;
using elmevio.renderschema;
using elmevio.reportschema.fileFormat;
using elmevio.ui.appLogic.api;
using elmevio.ui.appLogic.appargs.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.mgrs.operations;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.elmevioCompLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;
using FSPath = elmevio.ui.compLib.types.FSPath;
using ServerState = elmevio.logic.intf.appliers.ServerState;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// The File menu's actions and the data source ones: new, open, close and save of reports
	/// and data definitions, export, import, printing, undo/redo, the data source and exit. In
	/// the embedded designer (appletMode) the reports come from and go back to the host.
	/// </summary>
	public class DocumentMgr
	{
		/// <summary>
		/// Used both as the single extension of the file dialog filter and as the extension added
		/// to a chosen name that has none.
		/// </summary>
		private const string PDF_EXT = "pdf";
		private const string HTML_EXT = "html";
		private const string XLS_EXT = "xls";

		/// <summary>
		/// Read once from the app. It turns notApplet false and makes the constructor ask the host
		/// handler whether save-as is offered.
		/// </summary>
		public readonly bool appletMode;

		public readonly Action newGrsAction;
		public readonly Action openGrsAction;
		public readonly Action closeGrsAction;
		public readonly Action saveGrsAction;
		/// <summary>
		/// Null when the host in applet mode does not support save-as, so code that places it in a
		/// menu has to check for null first.
		/// </summary>
		public readonly Action saveAsGrsActionOrNull;
		public readonly Action newUfnAction;
		public readonly Action openUfnAction;
		public readonly Action saveUfnAction;
		public readonly Action saveAsUfnAction;
		public readonly Action associateWithUfnAction;
		public readonly Action saveServerPasswdAction;
		public readonly Action generatePDFAdvancedAction;
		public readonly Action generateHTMLAction;
		public readonly Action generateXLSAction;
		public readonly Action openXLSAction;
		public readonly Action importHTMLAction;
		public readonly Action showPrintPreviewDialogAction;
		public readonly Action showPrintDialogAction;
		public readonly Action undoAction;
		public readonly Action redoAction;
		public readonly Action showServerDialogAction;
		public readonly Action offlineAction;
		public readonly Action exitAction;

		/// <summary>
		/// These collaborators are taken from the app once, in the constructor, and are shared by
		/// all handlers.
		/// </summary>
		private readonly AppComp app;
		private readonly FileOperations fileOps;
		private readonly Dictionary dictionary;
		private readonly ParentComp pc;
		private readonly CompsFactory cFactory;

		/// <summary>
		/// Each Run number must equal the case that handles it in run(int); renumbering one side
		/// alone fires the wrong operation. The last argument of createAction is the enabled model.
		/// </summary>
		public DocumentMgr(AppComp app)
		{
			this.app = app;
			this.fileOps = app.getFileOperations();
			this.dictionary = app.getDictionary();
			this.pc = app.getParentComp();
			this.cFactory = app.getCFactory();
			this.appletMode = app.getAppletMode();

			// Models hand out objects, so the fixed states are wrapped java Booleans.
			Model always = new ConstModel(java.lang.Boolean.TRUE);
			Model docOpen = app.getEnabledM();
			Model notApplet = new ConstModel(appletMode ? java.lang.Boolean.FALSE : java.lang.Boolean.TRUE);

			newGrsAction = LogicMgr.createAction(new Run(this, 0), Icons.NEW_FILE, dictionary.getNewGrsActionName(), null, notApplet);
			openGrsAction = LogicMgr.createAction(new Run(this, 1), Icons.OPEN_FILE, dictionary.getOpenGrsActionName(), null, always);
			closeGrsAction = LogicMgr.createAction(new Run(this, 2), -1, dictionary.getCloseGrsActionName(), null, docOpen);
			saveGrsAction = LogicMgr.createAction(new Run(this, 3), Icons.SAVE_FILE, dictionary.getSaveGrsActionName(), null, docOpen);
			// The host decides whether it can store a report under another name.
			bool saveAs = !appletMode || app.tryGetAppletHandler().isSaveAsSupported();
			saveAsGrsActionOrNull = saveAs ? LogicMgr.createAction(new Run(this, 4), -1, dictionary.getSaveAsGrsActionName(), null, docOpen) : null;
			newUfnAction = LogicMgr.createAction(new Run(this, 5), -1, dictionary.getNewUfnActionName(), null, notApplet);
			openUfnAction = LogicMgr.createAction(new Run(this, 6), -1, dictionary.getOpenUfnActionName(), null, notApplet);
			saveUfnAction = LogicMgr.createAction(new Run(this, 7), -1, dictionary.getSaveUfnActionName(), null, notApplet);
			saveAsUfnAction = LogicMgr.createAction(new Run(this, 8), -1, dictionary.getSaveAsUfnActionName(), null, notApplet);
			// The fourth argument here is a boolean option model, filtered from the document or
			// app state, that reflects the value the matching toggle flips; the other actions pass
			// null.
			associateWithUfnAction = LogicMgr.createAction(new Run(this, 9), -1, dictionary.getAssociateWithUfnActionName(),
				new FilterModel(app.getDocM(), new AssociatedFilter()), docOpen);
			saveServerPasswdAction = LogicMgr.createAction(new Run(this, 10), -1, dictionary.getPasswdStoreMenuItem(),
				new FilterModel(app.getAppStateM(), new StorePasswdFilter()), always);
			generatePDFAdvancedAction = LogicMgr.createAction(new Run(this, 11), Icons.GENERATE_PDF, dictionary.getGeneratePdfActionName(), null, docOpen);
			generateHTMLAction = LogicMgr.createAction(new Run(this, 12), -1, dictionary.getGenerateHtmlActionName(), null, docOpen);
			// With no renderer, or one that cannot generate, the model is constantly false
			// whatever docOpen says. The null check short-circuits before isGenerateAvailable is
			// called.
			generateXLSAction = LogicMgr.createAction(new Run(this, 13), Icons.XLS, dictionary.getGenerateXlsActionName(), null,
				app.getXlsRenderer() != null && app.getXlsRenderer().isGenerateAvailable() ? docOpen : new ConstModel(java.lang.Boolean.FALSE));
			openXLSAction = LogicMgr.createAction(new Run(this, 14), -1, dictionary.getOpenXlsActionName(), null,
				app.getXlsRenderer() != null && app.getXlsRenderer().isOpenAvailable() ? docOpen : new ConstModel(java.lang.Boolean.FALSE));
			importHTMLAction = LogicMgr.createAction(new Run(this, 15), -1, dictionary.getImportHmtlActionName(), null, notApplet);
			showPrintPreviewDialogAction = LogicMgr.createAction(new Run(this, 16), Icons.PREVIEW, dictionary.getPrintPreviewActionName(), null, docOpen);
			showPrintDialogAction = LogicMgr.createAction(new Run(this, 17), Icons.PRINT, dictionary.getPrint(), null, docOpen);
			undoAction = LogicMgr.createAction(new Run(this, 18), Icons.UNDO, dictionary.getUndoActionName(), null, docOpen);
			redoAction = LogicMgr.createAction(new Run(this, 19), Icons.REDO, dictionary.getRedoActionName(), null, docOpen);
			showServerDialogAction = LogicMgr.createAction(new Run(this, 20), -1, dictionary.getDataSourceAppmenu(), null, always);
			offlineAction = LogicMgr.createAction(new Run(this, 21), -1, dictionary.getOfflineActionName(),
				new FilterModel(app.getDocM(), new OfflineFilter()), always);
			exitAction = LogicMgr.createAction(new Run(this, 22), -1, dictionary.getExitActionName(), null, always);
		}

		/// <summary>
		/// The recent-file entries of the File menu.
		/// </summary>
		public virtual Action createOpenGrsAction(string path)
		{
			// The label is the path itself, the action is always enabled, and OpenPathProc opens
			// that path without showing a file dialog.
			return LogicMgr.createAction(new OpenPathProc(this, path, true), -1, new ConstModel(path), null, new ConstModel(java.lang.Boolean.TRUE));
		}

		public virtual Action createOpenUfnAction(string path)
		{
			return LogicMgr.createAction(new OpenPathProc(this, path, false), -1, new ConstModel(path), null, new ConstModel(java.lang.Boolean.TRUE));
		}

		/// <summary>
		/// Opens what the program was started with. Without a report argument nothing is opened;
		/// an empty one opens a new report.
		/// </summary>
		public virtual void openDocuments(ArgsOpenDoc docs)
		{
			// The data definition argument is handled before the report argument. For each one a
			// None value leaves things as they are, and an unknown variant throws.
			AppCmd.MMIntf appMM = app.getAppMM();
			ArgsOpenUfn ufn = docs.getUfn();
			if (ufn.isFile()) {
				fileOps.openUfn(ufn.asFile());
			} else if (ufn.isSchema()) {
				// A schema argument opens with the ODDL of the current document (getODDL), so the
				// document model must already hold a DocumentOption.
				appMM.openUfnWithoutFSPath(ufn.asSchema().getUfn(), getODDL());
			} else if (!ufn.isNone()) {
				throw Err.errM(ufn);
			}
			ArgsOpenGrs grs = docs.getGrs();
			// Built from the dictionary even when no report is to be opened; it is only used by
			// the schema, entity and empty branches.
			elmevio.reportschema.SimpleDataDict sdd = SimpleDataDictHelper.getSimpleDataDict(dictionary);
			if (grs.isFile()) {
				fileOps.openGrs(grs.asFile());
			} else if (grs.isSchema()) {
				appMM.openGrsWithoutFSPath(grs.asSchema(), sdd);
			} else if (grs.isEwa()) {
				appMM.openNewGrsWithEntity(grs.asEwa().getAttrs(), grs.asEwa().getArgs(), sdd);
			} else if (grs.isEmpty()) {
				appMM.openEmptyGrs(sdd);
			} else if (!grs.isNone()) {
				throw Err.errM(grs);
			}
		}

		/// <summary>
		/// Follows the document's store to its data definition value and unwraps the schema twice.
		/// The cast assumes the document model holds a DocumentOption.
		/// </summary>
		private elmevio.odl.intf.types.erschema.ODDLSchema getODDL()
		{
			DocumentOption doc = (DocumentOption)app.getDocM().get();
			return doc.getStore().getOddlValue().getSchema().getSchema();
		}

		/// <summary>
		/// Numbers 18 and 19 go straight to the logic's undo and redo; any number with no case
		/// throws.
		/// </summary>
		private void run(int id)
		{
			switch (id) {
				case 0: fileOps.newGrs(); break;
				case 1: fileOps.openGrs(); break;
				case 2: fileOps.closeGrs(); break;
				case 3: fileOps.saveGrs(); break;
				case 4: fileOps.saveGrsAs(); break;
				case 5: fileOps.newUfn(); break;
				case 6: fileOps.openUfn(); break;
				case 7: fileOps.saveUfn(); break;
				case 8: fileOps.saveUfnAs(); break;
				case 9: toggleAssociate(); break;
				case 10: toggleStorePasswd(); break;
				case 11: generatePdf(); break;
				case 12: generateHtml(); break;
				case 13: generateXls(); break;
				case 14: openXls(); break;
				case 15: importHtml(); break;
				case 16: showPrintPreview(); break;
				case 17: showPrint(); break;
				case 18: app.getLogicMM().undo(); break;
				case 19: app.getLogicMM().redo(); break;
				case 20: showServerDialog(); break;
				case 21: toggleOffline(); break;
				case 22: exit(); break;
				default: throw Err.err();
			}
		}

		/// <summary>
		/// Ties the report to its data definition file, or loosens it; the report is changed.
		/// </summary>
		private void toggleAssociate()
		{
			fileOps.toggleAssociate();
		}

		private void toggleStorePasswd()
		{
			// Writes the negation of the current flag; StorePasswdFilter reads the same flag, so
			// the action follows the change.
			AppState state = (AppState)app.getAppStateM().get();
			app.getAppMM().setStoreServerPasswd(!state.getStoreServerPasswd());
		}

		/// <summary>
		/// The whole document laid out for printing, or null (with the reason shown) when there
		/// is no report or it has no pages.
		/// </summary>
		private PrintDoc tryCreatePrintDoc()
		{
			PrintFunc func = app.getFunctions().getPrintFunc();
			ProgressivePrintDoc doc = func.tryCreatePrinting();
			if (doc == null) {
				app.showError(dictionary.getPrintError());
				return null;
			}
			// Steps the progressive document in this call until it reports finished. A null answer
			// also ends the loop and goes on to extraction. A null from any step aborts with the
			// print error.
			java.lang.Boolean finished = func.tryIsPrintFinished(doc);
			while (finished != null && !finished.booleanValue()) {
				doc = func.tryPrintStep(doc);
				if (doc == null) {
					app.showError(dictionary.getPrintError());
					return null;
				}
				finished = func.tryIsPrintFinished(doc);
			}
			PrintDoc pdoc = func.tryExtractPrintDoc(doc);
			// A failed extraction shows the "no pages" message rather than the print error, and
			// the null is passed back so the callers skip output.
			if (pdoc == null) {
				app.showError(dictionary.getPrintNoPages());
			}
			return pdoc;
		}

		private string getJobName()
		{
			// The same name titles the preview dialog and becomes the job name in the printer
			// settings.
			return OperationsHelper.getDocumentName((DocumentOption)app.getDocM().get(), dictionary);
		}

		private PrinterSettings mkSettings()
		{
			// Only the job name is set; the other six settings are passed as null.
			return PrinterSettings.create(getJobName(), null, null, null, null, null, null);
		}

		private void showPrintPreview()
		{
			PrintFunc func = app.getFunctions().getPrintFunc();
			// Unlike printing, the preview gets the unfinished progressive document and the print
			// function, and the pages are not laid out here first.
			ProgressivePrintDoc doc = func.tryCreatePrinting();
			if (doc == null) {
				app.showError(dictionary.getPrintError());
				return;
			}
			PrintPreviewDialog.show(pc, cFactory, app.getGFactory(), app.getAppMM(), getJobName(), doc, func, app.getFontMS(),
				MsgBox.getInformMsgBox(cFactory, dictionary), dictionary, new PrintAndPreview.EmptyProc(), app.getStatusBarOperation(),
				app.getImageSet());
		}

		private void showPrint()
		{
			// tryCreatePrintDoc has already shown the reason when this is null.
			PrintDoc pdoc = tryCreatePrintDoc();
			if (pdoc != null) {
				PrintAndPreview.print(mkSettings(), pdoc, app.getFontMS(), cFactory, app.getGFactory(), pc, dictionary, null, app.getImageSet());
			}
		}

		private FSPath tryChooseExportPath(Model descr, string ext)
		{
			ExtensionFilter filter = FileHelper.createSingleExtFilter(descr, ext);
			// The dialog starts in "./". If the user types a name with no extension, ext is
			// appended.
			FileDialogResult file = cFactory.showSaveFileDialog(pc, FSPath.create("./"), filter, dictionary, ext, MsgBox.getQuestionMsgBox(cFactory, dictionary));
			if (file.isOK()) {
				return FileHelper.appendExtensionIfEmpty(file.asOK(), ext);
			} else if (file.isCANCEL()) {
				return null;
			} else {
				// Anything other than OK or CANCEL throws.
				throw Err.errM(file);
			}
		}

		private void generatePdf()
		{
			// The path is asked for before any layout work, so a cancel costs nothing.
			FSPath path = tryChooseExportPath(dictionary.getPdfFileFilterDescr(), PDF_EXT);
			if (path == null) {
				return;
			}
			PrintDoc pdoc = tryCreatePrintDoc();
			if (pdoc != null) {
				// Written asynchronously, so this returns before the file exists, and no failure
				// message is shown from here.
				PdfGenerator.generateAsync(path.getPath(), mkSettings(), pdoc, app.getChartFactory(), new PrintAndPreview.EmptyProc());
			}
		}

		private void generateHtml()
		{
			FSPath path = tryChooseExportPath(dictionary.getHtmlFileFilterDescr(), HTML_EXT);
			if (path == null) {
				return;
			}
			elmevio.logic.intf.appliers.FSPath htmlPath = TypeConverter.fromCompLib(path);
			// The image folder is derived from the target path and is given both to the conversion
			// and to the writer, so the page and the written images agree.
			string imgsDir = HtmlUtil.getHtmlImageDir(htmlPath);
			HTMLPage page = app.getFunctions().getConvertFunc().tryConvertReportToHtml(imgsDir);
			HtmlDetailResult res = page != null ? HtmlUtil.generateHtml(page, app.getChartFactory(), htmlPath, imgsDir, app.getFontMS()) : null;
			// A failed conversion and a failed write show the same message, with the chosen path.
			if (res == null || !res.isOK()) {
				app.showError(dictionary.getGenerateHtmlFailure(new ConstModel(path.getPath())));
			}
		}

		private void generateXls()
		{
			FSPath path = tryChooseExportPath(dictionary.getXlsFileFilterDescr(), XLS_EXT);
			if (path == null) {
				return;
			}
			ConvertCell cell = app.getFunctions().getConvertFunc().tryConvertReportToXLS();
			// The action is enabled only when a renderer exists, so getXlsRenderer is not checked
			// for null here.
			XlsResult res = cell != null ? app.getXlsRenderer().renderSheet(cell, path.getPath()) : null;
			if (res == null || !res.isOK()) {
				app.showError(dictionary.getGenerateXlsFailure());
			}
		}

		private void openXls()
		{
			// Needs no path: the renderer shows the converted sheet directly.
			ConvertCell cell = app.getFunctions().getConvertFunc().tryConvertReportToXLS();
			if (cell == null) {
				app.showError(dictionary.getOpenXlsFailure());
				return;
			}
			app.getXlsRenderer().showSheet(cell);
		}

		/// <summary>
		/// A page becomes a new report without a file, after the open report is offered for
		/// saving.
		/// </summary>
		private void importHtml()
		{
			// When this returns false, the import stops before any file dialog is shown.
			if (!fileOps.ensureGrsSaved()) {
				return;
			}
			ExtensionFilter filter = FileHelper.createSingleExtFilter(dictionary.getHtmlFileFilterDescr(), HTML_EXT);
			FileDialogResult file = cFactory.showOpenFileDialog(pc, FSPath.create("./"), filter, dictionary);
			if (!file.isOK()) {
				return;
			}
			HtmlData html = app.tryGetFileOperationsHandler().tryParseHTML(file.asOK());
			ElmevioGrs grs = html != null ? PrintoutPreparer.tryGenerateGrsFromHtml(html, app.getFontMS()) : null;
			if (grs == null) {
				app.showError(dictionary.getImportHtmlFailure());
				return;
			}
			app.getAppMM().openGrsWithoutFSPath(grs, SimpleDataDictHelper.getSimpleDataDict(dictionary));
		}

		/// <summary>
		/// The chosen source becomes the document's server: a connection starts by retrieving
		/// its schema, offline keeps the report's own, and none leaves the report without data.
		/// </summary>
		private void showServerDialog()
		{
			ServerResultOption res = DataSourceWizard.show(pc, app.getDocM(), app.getIsOracleDotnet(), cFactory, dictionary,
				new ConstModel(java.lang.Boolean.TRUE), app.getConfigM(), app.getAppMM());
			// A None result changes nothing.
			if (res.isNone()) {
				return;
			}
			ServerResult sr = res.asValue();
			ServerState state;
			if (sr.isConnect()) {
				// Connecting begins offline in the retrieving state, so the schema is fetched
				// again; offline keeps the normal offline state.
				state = ServerState.create(sr.asConnect(), ODDLState.createOffline(OfflineState.createRetrieving()), false);
			} else if (sr.isOffline()) {
				state = ServerState.create(sr.asOffline(), ODDLState.createOffline(OfflineState.createNormal()), false);
			} else if (sr.isNone()) {
				state = ServerState.create(Server.createNone(), ODDLState.createNoDataSource(), false);
			} else {
				throw Err.errM(sr);
			}
			app.getDocMM().setServerState(state);
		}

		/// <summary>
		/// Online goes offline; offline asks for the schema again. Without a data source there is
		/// nothing to switch.
		/// </summary>
		private void toggleOffline()
		{
			ServerState state = ((DocumentOption)app.getDocM().get()).getStore().getServerState();
			ODDLState oddl = state.getOddlState();
			// An offline state that is already retrieving is set to retrieving again. A document
			// with no data source is neither online nor offline, so nothing happens.
			if (oddl.isOnline()) {
				app.getDocMM().setServerState(state.setOddlState(ODDLState.createOffline(OfflineState.createNormal())));
			} else if (oddl.isOffline()) {
				app.getDocMM().setServerState(state.setOddlState(ODDLState.createOffline(OfflineState.createRetrieving())));
			}
		}

		/// <summary>
		/// Leaves the program once the report, the data definition and the repository are saved
		/// or given up; a cancelled prompt keeps it open. A read-write configuration is written
		/// back.
		/// </summary>
		private void exit()
		{
			RepositoryFileOperations repOps = app.tryGetRepositoryFileOperations();
			// The cast assumes the repository model holds a RepositoryDocOption. In this branch
			// the data definition prompt is skipped.
			if (repOps != null && ((RepositoryDocOption)app.getRepositoryM().get()).isValue()) {
				// The report belongs to the repository, which is offered for saving with it.
				if (!repOps.createReposedReportHandler().close(true)) {
					return;
				}
			} else if (!fileOps.ensureGrsSaved() || !fileOps.ensureUfnSaved()) {
				return;
			}
			// Runs only after every prompt has passed, so a cancel leaves the configuration
			// unwritten. The shutdown steps then follow in this order: the app model exits, the
			// app is disposed, and the exiting proc runs last.
			fileOps.saveConfigOnExit();
			app.getAppMM().exit();
			app.dispose();
			app.getExitingProc().run();
		}

		/// <summary>
		/// Carries the number that run(int) switches on, so one Proc class serves every fixed
		/// action.
		/// </summary>
		private class Run : Proc
		{
			private readonly DocumentMgr owner;
			private readonly int id;
			public Run(DocumentMgr owner, int id) { this.owner = owner; this.id = id; }
			public virtual void run() { owner.run(id); }
		}

		private class OpenPathProc : Proc
		{
			private readonly DocumentMgr owner;
			private readonly string path;
			/// <summary>
			/// True opens a report, false a data definition.
			/// </summary>
			private readonly bool grs;
			public OpenPathProc(DocumentMgr owner, string path, bool grs) { this.owner = owner; this.path = path; this.grs = grs; }
			public virtual void run()
			{
				if (grs) {
					owner.fileOps.openGrs(path);
				} else {
					owner.fileOps.openUfn(path);
				}
			}
		}

		private class AssociatedFilter : Filter
		{
			public virtual object filter(object o)
			{
				Document doc = ((DocumentOption)o).tryGetDocument();
				// Without a document the answer is false.
				return BoolOptionHelper.getOption(doc != null && doc.getIsAssociate());
			}
		}

		private class StorePasswdFilter : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.getOption(((AppState)o).getStoreServerPasswd());
			}
		}

		private class OfflineFilter : Filter
		{
			public virtual object filter(object o)
			{
				// True for both offline states, normal and retrieving. The chain assumes the
				// document option has a store.
				ODDLState oddl = ((DocumentOption)o).getStore().getServerState().getOddlState();
				return BoolOptionHelper.getOption(oddl.isOffline());
			}
		}
	}
}
