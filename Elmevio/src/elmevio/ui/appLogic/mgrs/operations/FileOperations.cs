using System;
using elmevio.config;
using elmevio.logic.intf.appliers;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.fileFormat;
using elmevio.ufn;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.appargs.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.mgrs.helpers;
using elmevio.ui.appLogic.models.common;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.framework;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Boolean = java.lang.Boolean;
using FSPath = elmevio.ui.compLib.types.FSPath;
using ConfigInfo = elmevio.ui.appLogic.appargs.types.ConfigInfo;
using ConfigHelper = elmevio.ui.appLogic.helpers.ConfigHelper;
using ConfigMode = elmevio.config.ConfigMode;
using DatabaseServerOption = elmevio.ufn.intf.types.DatabaseServerOption;

namespace elmevio.ui.appLogic.mgrs.operations
{
	/// <summary>
	/// Reading and writing the designer's files: the report (.grs), the data definition (.ufn)
	/// and the configuration. A changed report or data definition is offered for saving before
	/// it is replaced; every read and write goes through the host's file handler, or, in the
	/// embedded designer, through the host's applet handler.
	/// </summary>
	public class FileOperations
	{
		public const string GRS_EXT = "grs";
		public const string UFN_EXT = "ufn";
		public const string CONF_EXT = "conf";

		private readonly AppComp app;
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly FileOperationsHandler handlerOrNull;
		private readonly FileOpHandlerForApplet appletHandlerOrNull;

		public FileOperations(AppComp app)
		{
			this.app = app;
			this.parentComp = app.getParentComp();
			this.cFactory = app.getCFactory();
			this.dictionary = app.getDictionary();
			this.handlerOrNull = app.tryGetFileOperationsHandler();
			this.appletHandlerOrNull = app.tryGetAppletHandler();
		}

		private DocumentOption getDocument()
		{
			return (DocumentOption)app.getDocM().get();
		}

		private LogicDoc getLogicDoc()
		{
			return (LogicDoc)app.getLogicDocM().get();
		}

		private FullConfig getConfig()
		{
			return (FullConfig)app.getConfigM().get();
		}

		private elmevio.reportschema.SimpleDataDict getSdd()
		{
			return SimpleDataDictHelper.getSimpleDataDict(dictionary);
		}

		private ODDLSchema getODDL()
		{
			return getDocument().getStore().getOddlValue().getSchema().getSchema();
		}

		private void showErrMsg(Model msg)
		{
			MsgBox.getInformMsgBox(cFactory, dictionary).showError(parentComp, dictionary.getMessageError(), (string)msg.get());
		}

		private MsgBoxResult ask(Model textM)
		{
			return MsgBox.show(parentComp, cFactory, MsgBoxIcon.createQUESTION(), dictionary.getSaveFileTitle(), textM, ButtonsConsts.YES_NO_CANCEL, dictionary);
		}

		private FSPath tryChooseOpenPath(Model filterDescr, string ext, FSPath startOrNull)
		{
			ExtensionFilter filter = FileHelper.createSingleExtFilter(filterDescr, ext);
			FileDialogResult file = cFactory.showOpenFileDialog(parentComp, startOrNull != null ? startOrNull : FSPath.create("./"), filter, dictionary);
			return chosen(file);
		}

		private FSPath tryChooseSavePath(Model filterDescr, string ext, FSPath startOrNull)
		{
			ExtensionFilter filter = FileHelper.createSingleExtFilter(filterDescr, ext);
			FSPath start = startOrNull != null ? startOrNull : FSPath.create("./");
			FileDialogResult file = cFactory.showSaveFileDialog(parentComp, start, filter, dictionary, ext, MsgBox.getQuestionMsgBox(cFactory, dictionary));
			FSPath path = chosen(file);
			return path != null ? FileHelper.appendExtensionIfEmpty(path, ext) : null;
		}

		/// <summary>
		/// Only OK and CANCEL come from a file dialog.
		/// </summary>
		private static FSPath chosen(FileDialogResult file)
		{
			if (file.isOK()) {
				return file.asOK();
			} else if (file.isCANCEL()) {
				return null;
			} else {
				throw Err.errM(file);
			}
		}

		// ---- report ----

		/// <summary>
		/// True when there is nothing to save, the user declined, or the save succeeded; false
		/// when the user cancelled or the save failed, so the caller stops.
		/// </summary>
		public virtual bool ensureGrsSaved()
		{
			Document doc = getDocument().tryGetDocument();
			if (doc == null || !doc.getIsChanged()) {
				return true;
			}
			MsgBoxResult res = ask(dictionary.getSaveFileMessageSimple());
			if (res.isNO()) {
				return true;
			} else if (res.isYES()) {
				return saveGrs();
			} else {
				return false;
			}
		}

		/// <summary>
		/// Saves the data definition first when it changed and the report is not associated
		/// with it (an associated one is saved with its own file).
		/// </summary>
		public virtual bool ensureUfnSaved()
		{
			DocumentOption doc = getDocument();
			if (!doc.getUfn().getIsChanged()) {
				return true;
			}
			MsgBoxResult res = ask(dictionary.getSaveUfnFileMessage(new ConstModel(OperationsHelper.getUfnName(doc, dictionary))));
			if (res.isNO()) {
				return true;
			} else if (res.isYES()) {
				return saveUfn();
			} else {
				return false;
			}
		}

		public virtual void newGrs()
		{
			if (ensureGrsSaved()) {
				app.getAppMM().openEmptyGrs(getSdd());
			}
		}

		public virtual void openGrs()
		{
			if (!ensureGrsSaved()) {
				return;
			}
			if (appletHandlerOrNull != null) {
				// The host hands the report back; it has no path here.
				ElmevioGrs grs = appletHandlerOrNull.tryReloadGrs();
				if (grs != null) {
					app.getAppMM().openGrsWithoutFSPath(grs, getSdd());
				}
				return;
			}
			FSPath path = tryChooseOpenPath(dictionary.getReportFileFilterDescr(), GRS_EXT, null);
			if (path != null) {
				openGrsFile(path.getPath());
			}
		}

		/// <summary>
		/// Opens a report from a file, after the save prompt. False when the prompt was cancelled
		/// or the file could not be read (the reason has been shown).
		/// </summary>
		public virtual bool openGrs(string filePath)
		{
			return ensureGrsSaved() && openGrsFile(filePath);
		}

		/// <summary>
		/// A report associated with a data definition file opens that file first (unless it is
		/// the one open) and stays associated with it.
		/// </summary>
		private bool openGrsFile(string filePath)
		{
			FSPath path = FSPath.create(filePath);
			ElmevioGrs grs = tryReadGrs(path);
			if (grs == null) {
				return false;
			}
			DatabaseServerResult dsr = getServerResult(grs);
			if (ODDLHelper.isCancel(dsr)) {
				return false;
			}
			if (dsr.isOther()) {
				DatabaseServerOption server = tryAddPassword(dsr.asOther());
				if (server == null) {
					return false;
				}
				dsr = DatabaseServerResult.createOther(server);
			}
			string ufnPathOrNull = tryGetAssociatedUfnPath(grs, filePath);
			if (ufnPathOrNull != null && !ufnPathOrNull.Equals(getUfnPathOrNull())) {
				if (!ensureUfnSaved() || !openUfnFile(ufnPathOrNull)) {
					ufnPathOrNull = null;
				}
			}
			app.getAppMM().openGrs(grs, elmevio.logic.intf.appliers.FSPath.create(filePath), getSdd(), dsr);
			if (ufnPathOrNull != null) {
				app.getDocMM().setIsAssociated(true);
			}
			return true;
		}

		/// <summary>
		/// The data source the report was saved with is connected to when there is none; when
		/// another one is connected, the user chooses to change to it, to keep the current one,
		/// or not to open the report. Sources are compared without their passwords.
		/// </summary>
		private DatabaseServerResult getServerResult(ElmevioGrs grs)
		{
			DatabaseServerOption stored = grs.getServer();
			elmevio.config.DatabaseServerOption current = ConfigHelper.convert(elmevio.ufn.helpers.ServerHelpers.convertServer(
				getDocument().getStore().getServerState().getServer()));
			if (stored.isNone() || current.eq(ConfigHelper.convert(stored))) {
				return DatabaseServerResult.createSame();
			} else if (current.isNone()) {
				return DatabaseServerResult.createOther(stored);
			}
			MsgBoxResult res = MsgBox.show(parentComp, cFactory, MsgBoxIcon.createQUESTION(), dictionary.getChangeServerTitle(),
				dictionary.getChangeServerQuestion(), ButtonsConsts.YES_NO_CANCEL, dictionary);
			if (res.isYES()) {
				return DatabaseServerResult.createOther(stored);
			} else if (res.isNO()) {
				return DatabaseServerResult.createSame();
			} else {
				return DatabaseServerResult.createCancel();
			}
		}

		private string getUfnPathOrNull()
		{
			elmevio.logic.intf.appliers.FSPath p = getDocument().getUfn().tryGetUfsFilePath();
			return p != null ? p.getPath() : null;
		}

		/// <summary>
		/// The data definition file the report names: in its stored directory, or else beside the
		/// report. Null when it names none or neither file exists.
		/// </summary>
		private string tryGetAssociatedUfnPath(ElmevioGrs grs, string grsPath)
		{
			UFNFilePath ufnFile = grs.tryGetUfnFile();
			if (ufnFile == null) {
				return null;
			}
			string stored = System.IO.Path.Combine(ufnFile.getUfnPath(), ufnFile.getUfnFile());
			if (handlerOrNull.fileExists(stored)) {
				return stored;
			}
			string dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(grsPath));
			string beside = System.IO.Path.Combine(dir != null ? dir : "", ufnFile.getUfnFile());
			return handlerOrNull.fileExists(beside) ? beside : null;
		}

		/// <summary>
		/// Ties the report to the data definition's file, which must be saved first; or loosens
		/// the tie. The report is changed either way.
		/// </summary>
		public virtual void toggleAssociate()
		{
			Document doc = getDocument().tryGetDocument();
			if (doc == null) {
				return;
			}
			if (!doc.getIsAssociate() && getUfnPathOrNull() == null && !saveUfnAs()) {
				return;
			}
			app.getDocMM().setIsAssociatedWithChangeDocument(!doc.getIsAssociate());
		}

		private ElmevioGrs tryReadGrs(FSPath path)
		{
			ElmevioGrs grs;
			try {
				grs = handlerOrNull.tryReadGrs(path);
			} catch (UserError e) {
				showErrMsg(new ConstModel(e.getMessage()));
				return null;
			}
			if (grs == null) {
				showErrMsg(dictionary.getIncorrectFileType());
			}
			return grs;
		}

		public virtual void closeGrs()
		{
			if (ensureGrsSaved()) {
				app.getAppMM().closeGrs();
			}
		}

		/// <summary>
		/// A report without a file goes to Save As.
		/// </summary>
		public virtual bool saveGrs()
		{
			ElmevioGrs grs = tryPrepareGrs();
			if (grs == null) {
				return false;
			}
			if (appletHandlerOrNull != null) {
				appletHandlerOrNull.saveGrs(grs);
				app.getDocMM().setIsChangedDocument(false);
				return true;
			}
			Document doc = getDocument().tryGetDocument();
			// An associated data definition is kept in its own file, saved with the report.
			if (doc.getIsAssociate() && getDocument().getUfn().getIsChanged() && !saveUfn()) {
				return false;
			}
			elmevio.logic.intf.appliers.FSPath path = doc.tryGetFilePath();
			if (path == null) {
				return saveGrsAs();
			}
			return writeGrs(TypeConverter.toCompLib(path), grs);
		}

		public virtual bool saveGrsAs()
		{
			ElmevioGrs grs = tryPrepareGrs();
			if (grs == null) {
				return false;
			}
			if (appletHandlerOrNull != null) {
				appletHandlerOrNull.saveGrsAs(grs);
				app.getDocMM().setIsChangedDocument(false);
				return true;
			}
			FSPath path = tryChooseSavePath(dictionary.getReportFileFilterDescr(), GRS_EXT, null);
			return path != null && writeGrs(path, grs);
		}

		/// <summary>
		/// Writes the report to the path and records the path; the document is then unchanged.
		/// </summary>
		public virtual bool writeGrs(FSPath path, ElmevioGrs grs)
		{
			bool saved;
			try {
				saved = handlerOrNull.saveGrs(path, grs);
			} catch (UserError e) {
				e.printStackTrace();
				saved = false;
			}
			if (!saved) {
				showErrMsg(dictionary.getGrsWriteError());
				return false;
			}
			app.getAppMM().saveGrs(TypeConverter.fromCompLib(path));
			app.getDocMM().setIsChangedDocument(false);
			return true;
		}

		/// <summary>
		/// The open report as it is stored: the report, its data, the schema it needs, its query
		/// arguments and data limit, the server of the data definition and, when the report is
		/// associated with a data definition file, that file. Null without a report.
		/// </summary>
		public virtual ElmevioGrs tryPrepareGrs()
		{
			DocumentOption docOpt = getDocument();
			Document doc = docOpt.tryGetDocument();
			DocumentLogicState state = getLogicDoc().getDocumentLogicState();
			if (doc == null || !state.isLogic()) {
				return null;
			}
			elmevio.logic.intf.types.ELState els = state.asLogic();
			ReportSchema rs = els.getState().getReport();
			ODDLSchema oddl = OddlExtractor.extractSupportODDL(getODDL(), ODDLHelper.getHierarchySupport(docOpt), rs);
			UFSchema ufs = getLogicDoc().getUfs();
			DatabaseServerOption server = ufs.tryGetServer() != null ? toStored(ufs.tryGetServer()) : DatabaseServerOption.createNone();
			UFNFilePath ufnFileOrNull = null;
			elmevio.logic.intf.appliers.FSPath ufnPath = docOpt.getUfn().tryGetUfsFilePath();
			if (doc.getIsAssociate() && ufnPath != null) {
				string p = System.IO.Path.GetFullPath(ufnPath.getPath());
				ufnFileOrNull = UFNFilePath.create(System.IO.Path.GetDirectoryName(p), System.IO.Path.GetFileName(p));
			}
			return ElmevioGrs.create(rs, els.getData().getData(), els.getData().getLimits(), null, oddl, doc.getQueryArgs(),
				doc.tryGetDataLimit(), server, ufnFileOrNull);
		}

		/// <summary>
		/// A SQL Server or Oracle source is written without its password unless the user chose
		/// File › My data › Remember password.
		/// </summary>
		private DatabaseServerOption toStored(DatabaseServerOption server)
		{
			if (((AppState)app.getAppStateM().get()).getStoreServerPasswd()) {
				return server;
			} else if (server.isServer()) {
				return DatabaseServerOption.createServer(server.asServer().setPassword(null));
			} else if (server.isOracle()) {
				return DatabaseServerOption.createOracle(server.asOracle().setPassword(null));
			}
			return server;
		}

		/// <summary>
		/// A SQL Server or Oracle source read without its password gets the one the user types
		/// before it is connected to. Null when the user cancelled.
		/// </summary>
		private DatabaseServerOption tryAddPassword(DatabaseServerOption server)
		{
			bool sql = server.isServer() && server.asServer().tryGetPassword() == null;
			if (!sql && !(server.isOracle() && server.asOracle().tryGetPassword() == null)) {
				return server;
			}
			string password = DataSourcePasswdDialog.tryShow(parentComp, cFactory, dictionary);
			if (password == null) {
				return null;
			}
			return sql ? DatabaseServerOption.createServer(server.asServer().setPassword(password))
				: DatabaseServerOption.createOracle(server.asOracle().setPassword(password));
		}

		// ---- data definition ----

		public virtual void newUfn()
		{
			if (ensureUfnSaved()) {
				app.getAppMM().openEmptyUfn(getODDL());
			}
		}

		public virtual void openUfn()
		{
			if (!ensureUfnSaved()) {
				return;
			}
			FSPath path = tryChooseOpenPath(dictionary.getUfnFileFilterDescr(), UFN_EXT, null);
			if (path != null) {
				openUfnFile(path.getPath());
			}
		}

		public virtual bool openUfn(string filePath)
		{
			return ensureUfnSaved() && openUfnFile(filePath);
		}

		private bool openUfnFile(string filePath)
		{
			ElmevioUfn ufn;
			try {
				ufn = handlerOrNull.tryReadUfn(FSPath.create(filePath));
			} catch (UserError e) {
				showErrMsg(new ConstModel(e.getMessage()));
				return false;
			}
			if (ufn == null) {
				showErrMsg(dictionary.getIncorrectFileType());
				return false;
			}
			UFSchemaCompact ufs = ufn.getUfn();
			if (ufs.tryGetServer() != null) {
				DatabaseServerOption server = tryAddPassword(ufs.tryGetServer());
				if (server == null) {
					return false;
				}
				ufs = ufs.setServer(server);
			}
			app.getAppMM().openUfn(ufs, elmevio.logic.intf.appliers.FSPath.create(filePath), getODDL());
			return true;
		}

		public virtual bool saveUfn()
		{
			elmevio.logic.intf.appliers.FSPath path = getDocument().getUfn().tryGetUfsFilePath();
			if (path == null) {
				return saveUfnAs();
			}
			return writeUfn(TypeConverter.toCompLib(path));
		}

		public virtual bool saveUfnAs()
		{
			FSPath path = tryChooseSavePath(dictionary.getUfnFileFilterDescr(), UFN_EXT, null);
			return path != null && writeUfn(path);
		}

		private bool writeUfn(FSPath path)
		{
			UFSchema ufs = getLogicDoc().getUfs();
			UFSchemaCompact compact = UFNFactory.create().compactify(ufs.tryGetServer() != null ? ufs.setServer(toStored(ufs.tryGetServer())) : ufs);
			bool saved;
			try {
				saved = handlerOrNull.saveUfn(path, ElmevioUfn.create(compact));
			} catch (UserError e) {
				e.printStackTrace();
				saved = false;
			}
			if (!saved) {
				showErrMsg(dictionary.getCannotSaveFile());
				return false;
			}
			app.getAppMM().saveUfn(TypeConverter.fromCompLib(path));
			return true;
		}

		// ---- configuration ----

		/// <summary>
		/// Reads the configuration named by the arguments; a missing or unreadable file starts
		/// from the initial configuration with that path, so it is written there later. The
		/// configured language is applied.
		/// </summary>
		public virtual void initConfig(ConfigInfo info)
		{
			ConfigMode mode = ConfigHelper.convertFromArgs(info.getConfigMode());
			string fileOrNull = info.tryGetConfigFile();
			Configuration conf = null;
			if (fileOrNull != null && handlerOrNull != null && handlerOrNull.fileExists(fileOrNull)) {
				try {
					conf = handlerOrNull.tryReadConfig(FSPath.create(fileOrNull));
				} catch (UserError e) {
					e.printStackTrace();
					conf = null;
				}
				if (conf == null && !info.getQuietMode()) {
					showErrMsg(dictionary.getConfigReadError());
				}
			}
			if (conf == null) {
				conf = Consts.getInitialConfig(false).getConfig();
			}
			conf = conf.setMode(mode);
			elmevio.config.FSPathOption file = fileOrNull != null ? elmevio.config.FSPathOption.mkPath(fileOrNull) : elmevio.config.FSPathOption.createNone();
			app.getConfigMM().openConfig(FullConfig.create(conf, file, info.getQuietMode()));
			app.setLang(conf.getLang());
		}

		public virtual void doOpenConfigProc()
		{
			FSPath path = tryChooseOpenPath(dictionary.getConfigFileFilterDescr(), CONF_EXT, null);
			if (path == null) {
				return;
			}
			Configuration conf = null;
			try {
				conf = handlerOrNull.tryReadConfig(path);
			} catch (UserError e) {
				e.printStackTrace();
			}
			if (conf == null) {
				showErrMsg(dictionary.getConfigReadError());
				return;
			}
			app.getConfigMM().openConfig(FullConfig.create(conf, elmevio.config.FSPathOption.mkPath(path.getPath()), getConfig().getQuietMode()));
			app.setLang(conf.getLang());
			app.getLogicMM().setVisualFlags(conf.getVisualFlags());
		}

		/// <summary>
		/// Writes to the configuration's own file, or asks for one.
		/// </summary>
		public virtual void doSaveConfigProc()
		{
			FullConfig config = getConfig();
			elmevio.config.FSPathOption file = config.getConfigFile();
			FSPath path;
			if (file.isPath()) {
				path = FSPath.create(file.asPath().getPath());
			} else {
				path = tryChooseSavePath(dictionary.getConfigFileFilterDescr(), CONF_EXT, null);
				if (path == null) {
					return;
				}
				app.getConfigMM().openConfig(config.setConfigFile(elmevio.config.FSPathOption.mkPath(path.getPath())));
			}
			writeConfig(path, config.getConfig());
		}

		/// <summary>
		/// Back to the initial settings, keeping the file and the mode.
		/// </summary>
		public virtual void doResetConfigProc()
		{
			FullConfig config = getConfig();
			Configuration initial = Consts.getInitialConfig(false).getConfig().setMode(config.getConfig().getMode());
			app.getConfigMM().openConfig(config.setConfig(initial));
			app.setLang(initial.getLang());
			app.getLogicMM().setVisualFlags(initial.getVisualFlags());
		}

		/// <summary>
		/// On exit a read-write configuration with a file is written back.
		/// </summary>
		public virtual void saveConfigOnExit()
		{
			FullConfig config = getConfig();
			if (config.getConfig().getMode().isReadWrite() && config.getConfigFile().isPath() && handlerOrNull != null) {
				writeConfig(FSPath.create(config.getConfigFile().asPath().getPath()), config.getConfig());
			}
		}

		private void writeConfig(FSPath path, Configuration conf)
		{
			bool saved;
			try {
				saved = handlerOrNull.saveConfig(path, conf);
			} catch (UserError e) {
				e.printStackTrace();
				saved = false;
			}
			if (!saved && !getConfig().getQuietMode()) {
				showErrMsg(dictionary.getConfigWriteError());
			}
		}
	}
}
