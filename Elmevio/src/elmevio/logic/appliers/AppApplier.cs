/*
 * Applies application-level commands to an AppDoc by storing updated copies of it. AppApplier
 * holds the current AppDoc along with font metrics, a page cache and a data source. getMM hands
 * out an AppMM whose methods each build a narrower applier (document, viewport, config or
 * repository) from the matching part of that AppDoc. Each method runs one command on that applier,
 * takes its result back through dispose and stores it with a setX call. Every step reads
 * dtu.appDoc afresh, so later steps see earlier ones, and dispose ends the cycle by handing the
 * final AppDoc to the caller.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.config;
using elmevio.sybelia.intf.types;
using elmevio.logic.intf;
using elmevio.logic.intf.appliers;
using elmevio.logic.appliers.helpers;
using elmevio.ufn.helpers;
using elmevio.ufn.intf.types;
using DatabaseServerOption = elmevio.ufn.intf.types.DatabaseServerOption;
using elmevio.ufn;
using elmevio.odl;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.registration.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.fileFormat;
using FSPath = elmevio.logic.intf.appliers.FSPath;
using FSPathOption = elmevio.logic.intf.appliers.FSPathOption;
using ServerState = elmevio.logic.intf.appliers.ServerState;

namespace elmevio.logic.appliers
{

[JavaInterfaces("1;elmevio/logic/intf/AppApplierIntf;")]
public class AppApplier : AppApplierIntf
{
	/// <summary>
	/// Current application document; each AppMM operation replaces it with the value returned by a
	/// setX call, and dispose clears it to null.
	/// </summary>
	private AppDoc/*!*/ appDoc;
	/// <summary>
	/// The font metrics, cache and data source are not used here directly; each is passed into
	/// every DocumentApplier that AppMM creates.
	/// </summary>
	private readonly FontMS/*!*/ fontms;
	private readonly SybeliaDocCache/*!*/ cache;
	private readonly ODDLDataSource/*!*/ dataSource;

	public AppApplier(AppDoc/*!*/ appDoc, FontMS/*!*/ fontms, SybeliaDocCache/*!*/ cache, ODDLDataSource/*!*/ dataSource)
	{
		this.appDoc = appDoc;
		this.fontms = fontms;
		this.cache = cache;
		this.dataSource = dataSource;
	}

	/// <summary>
	/// Each call returns a new AppMM bound to this applier, and all such views write to the same
	/// appDoc field.
	/// </summary>
	public virtual AppCmd.MMIntf getMM()
	{
		AppApplier/*!*/ e_this = this;
		AppCmd.MMIntf/*!*/ result = e_this.createAppMM();
		return result;
	}

	public virtual AppDoc/*!*/ dispose()
	{
		// Hands the current document back and clears the field so the applier no longer holds it;
		// Err.ensure checks that a document was still held, which a second dispose would not meet.
		AppDoc/*!*/ value = appDoc;
		appDoc = null;
{
ocean.common.Err.ensure(value != null);
}
		return value;
	}

	private AppCmd.MMIntf/*!*/ createAppMM()
	{
		AppCmd.MMIntf/*!*/ result = new AppApplier.AppMM(this);
		return result;
	}

	/// <summary>
	/// Returns registration data holding the new key. When the current data is registered, the key
	/// list is rebuilt without any key whose key type equals the new key's, and then the new key is
	/// added: keys [A of type 1, B of type 2] plus C of type 1 give [B, C]. Unregistered,
	/// no-need-to-register and error inputs all fall through to a list holding only the new key,
	/// and any other variant throws.
	/// </summary>
	private static RegistrationDataOrError/*!*/ appendKey(RegistrationDataOrError/*!*/ data, RegistrationKey/*!*/ key)
	{
		RegistrationDataOrError/*!*/ result;
{
		if (data.isData())
		{
			RegistrationData/*!*/ d = data.asData();
			if (d.isUnregistered())
			{
			}
			else if (d.isRegistered())
			{
				RegisteredData rd = d.asRegistered();
				RegisteredData/*!*/ agg = RegisteredData.EMPTY;
{
				for (int i = 0; i < rd.size(); i++)
				{
					if (!rd.get(i).getKeyType().eq(key.getKeyType()))
					{
						agg = agg.add(rd.get(i));
					}
				}
}
				agg = agg.add(key);
				result = RegistrationDataOrError.createData(RegistrationData.createRegistered(agg));
				return result;
			}
			else if (d.isNoNeedToRegister())
			{
			}
			else
			{
				throw ocean.common.Err.errM(d);
			}
		}
		else if (data.isError())
		{
		}
		else
		{
			throw ocean.common.Err.errM(data);
		}
		result = RegistrationDataOrError.createData(RegistrationData.createRegistered(RegisteredData.EMPTY.add(key)));
}
		return result;
	}

	/// <summary>
	/// Reads the UFSchema from the document's logic part and returns UFNHelpers' enhanced names for
	/// it.
	/// </summary>
	private static UFNames/*!*/ getUFNames(AppDoc/*!*/ ad)
	{
		UFSchema/*!*/ ufs = ad.getDocument().getLogic().getUfs();
		UFNames/*!*/ result = UFNHelpers.getEnhancedUFNames(ufs);
		return result;
	}

	/*synthetic*/ [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(0x408004)]
	public virtual /*synthetic*/ object MemberwiseClone()
	{
		// ObjectImpl.clone runs before the base shallow copy, and its return value is ignored.
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	/*synthetic*/ [JavaFlags(0x408001)]
	public override /*synthetic*/ string/*!*/ ToString()
	{
		return ObjectImpl.jloToString(this);
	}

	[JavaFlags(0x20)]
	[JavaInterfaces("1;elmevio/logic/intf/appliers/AppCmd+MMIntf;")]
	[InnerAttribute]
	public class AppMM : AppCmd.MMIntf
	{
		/// <summary>
		/// The outer applier whose appDoc every operation reads and replaces.
		/// </summary>
		private AppApplier/*!*/ dtu;

		public virtual void openGrs(ElmevioGrs/*!*/ grs, FSPath/*!*/ filePath, SimpleDataDict/*!*/ sdd, DatabaseServerResult/*!*/ dsr)
		{
			AppApplier.AppMM/*!*/ e_this = this;
			e_this.doOpenGrs(grs, filePath, sdd, dsr);
		}

		/// <summary>
		/// Maps a null path to an empty option and any other path to an option holding it.
		/// </summary>
		private FSPathOption/*!*/ mkPathOpt(FSPath pathOrNull)
		{
			FSPathOption/*!*/ result;
{
			if (pathOrNull == null)
			{
				result = FSPathOption.createNone();
			}
			else
			{
				result = FSPathOption.createPath(pathOrNull);
			}
}
			return result;
		}

		/// <summary>
		/// A null path leaves the configuration untouched; otherwise the GRS path is recorded in
		/// the config part through a short-lived ConfigApplier.
		/// </summary>
		private void setGrsPath(FSPath pathOrNull)
		{
			AppApplier.AppMM/*!*/ e_this = this;
{
			if (pathOrNull == null)
			{
				return;
			}
}
			ConfigApplier/*!*/ capp = e_this.createConfigApplier();
			capp.getMM().setGrsPath(pathOrNull);
			dtu.appDoc = dtu.appDoc.setConfig(capp.dispose());
		}

		/// <summary>
		/// Same pattern as setGrsPath, for the UFN path; openUfnWithoutFSPath relies on the null
		/// case.
		/// </summary>
		private void setUfnPath(FSPath pathOrNull)
		{
			AppApplier.AppMM/*!*/ e_this = this;
{
			if (pathOrNull == null)
			{
				return;
			}
}
			ConfigApplier/*!*/ capp = e_this.createConfigApplier();
			capp.getMM().setUfnPath(pathOrNull);
			dtu.appDoc = dtu.appDoc.setConfig(capp.dispose());
		}

		/// <summary>
		/// The document must be stored before the viewport applier is created, because
		/// createViewportApplier and setViewport both read the viewport from the document currently
		/// in dtu.appDoc. Creating it earlier would show and write back the previous document's
		/// viewport. The config path is recorded last, and only when a path was given.
		/// </summary>
		private void doOpenGrs(ElmevioGrs/*!*/ grs, FSPath filePathOrNull, SimpleDataDict/*!*/ sdd, DatabaseServerResult/*!*/ dsr)
		{
			AppApplier.AppMM/*!*/ e_this = this;
			// One read of the visual flags supplies both the flags for openFile and the zoom shown
			// afterwards.
			VisualFlags/*!*/ vf = e_this.dtu.appDoc.getConfig().getConfig().getVisualFlags();
			FSPathOption/*!*/ pathOpt = e_this.mkPathOpt(filePathOrNull);
			DocumentApplier/*!*/ dapp = e_this.createDocumentApplier();
			dapp.getMM().openFile(grs, pathOpt, sdd, dsr, vf);
			dtu.appDoc = dtu.appDoc.setDocument(dapp.dispose());
			ViewportApplier/*!*/ vapp = e_this.createViewportApplier();
			vapp.getMM().show(ConfigHelper.convertToLogApp(vf.getZoom()));
			dtu.appDoc = e_this.setViewport(vapp.dispose());
			e_this.setGrsPath(filePathOrNull);
		}

		public virtual void openGrsForPrinting(ElmevioGrs/*!*/ report, FSPath/*!*/ path, SimpleDataDict/*!*/ sdd)
		{
			AppApplier.AppMM/*!*/ e_this = this;
			// Uses createSame as the server result, as openGrsWithoutFSPath does; only the path
			// differs.
			DatabaseServerResult/*!*/ dsr = DatabaseServerResult.createSame();
			e_this.doOpenGrs(report, path, sdd, dsr);
		}

		public virtual void openGrsWithoutFSPath(ElmevioGrs/*!*/ grs, SimpleDataDict/*!*/ sdd)
		{
			AppApplier.AppMM/*!*/ e_this = this;
			DatabaseServerResult/*!*/ dsr = DatabaseServerResult.createSame();
			e_this.doOpenGrs(grs, null, sdd, dsr);
		}

		public virtual void openEmptyGrs(SimpleDataDict/*!*/ sdd)
		{
			openEmptyGrs(RSQueryArgs.EMPTY, sdd);
		}

		/// <summary>
		/// Builds a GRS from the initial report schema with empty tree data, the given query
		/// arguments and no database server. It then opens and shows it as doOpenGrs does but
		/// without a path, so no config path is written.
		/// </summary>
		public virtual void openEmptyGrs(RSQueryArgs/*!*/ args, SimpleDataDict/*!*/ sdd)
		{
			AppApplier.AppMM/*!*/ e_this = this;
			VisualFlags/*!*/ vf = e_this.dtu.appDoc.getConfig().getConfig().getVisualFlags();
			ReportSchema/*!*/ rs = DocumentHelper.createInitReportSchema();
			ElmevioGrs/*!*/ grs = ElmevioGrs.create(rs, TreeData.EMPTY, null, null, null, args, null, DatabaseServerOption.createNone(), null);
			DocumentApplier/*!*/ dapp = e_this.createDocumentApplier();
			DatabaseServerResult/*!*/ dsr = DatabaseServerResult.createSame();
			dapp.getMM().openFile(grs, e_this.mkPathOpt(null), sdd, dsr, vf);
			dtu.appDoc = dtu.appDoc.setDocument(dapp.dispose());
			ViewportApplier/*!*/ vapp = e_this.createViewportApplier();
			vapp.getMM().show(ConfigHelper.convertToLogApp(vf.getZoom()));
			dtu.appDoc = e_this.setViewport(vapp.dispose());
		}

		/// <summary>
		/// openEmptyGrs must run first, because the UF names are taken from the document it opens
		/// and the paste is applied to that document.
		/// </summary>
		public virtual void openNewGrsWithEntity(EntityWithAttrs/*!*/ entity, RSQueryArgs/*!*/ args, SimpleDataDict/*!*/ sdd)
		{
			AppApplier.AppMM/*!*/ e_this = this;
			openEmptyGrs(args, sdd);
			DocumentApplier/*!*/ a = e_this.createDocumentApplier();
			UFNames/*!*/ ufnames = AppApplier.getUFNames(e_this.dtu.appDoc);
			PasteCmd/*!*/ pc = SimpleGridPasteHelper.createSimpleGridToPaste(entity, ufnames);
			a.getMM().logicCmd(LogicCmd.createPaste(pc));
			dtu.appDoc = dtu.appDoc.setDocument(a.dispose());
		}

		/// <summary>
		/// Updates both the document's file path and the config's GRS path.
		/// </summary>
		public virtual void saveGrs(FSPath/*!*/ filePath)
		{
			AppApplier.AppMM/*!*/ e_this = this;
			DocumentApplier/*!*/ dapp = e_this.createDocumentApplier();
			dapp.getMM().setFilePath(filePath);
			dtu.appDoc = dtu.appDoc.setDocument(dapp.dispose());
			e_this.setGrsPath(filePath);
		}

		/// <summary>
		/// Closes the document, then hides the viewport read from the document that remains after
		/// closing.
		/// </summary>
		public virtual void closeGrs()
		{
			AppApplier.AppMM/*!*/ e_this = this;
			DocumentApplier/*!*/ dapp = e_this.createDocumentApplier();
			dapp.getMM().close();
			dtu.appDoc = dtu.appDoc.setDocument(dapp.dispose());
			ViewportApplier/*!*/ vapp = e_this.createViewportApplier();
			vapp.getMM().hide();
			dtu.appDoc = e_this.setViewport(vapp.dispose());
		}

		/// <summary>
		/// Runs any document command through the MMConv dispatcher and keeps the resulting
		/// document.
		/// </summary>
		public virtual void documentCmd(DocumentCmd/*!*/ cmd)
		{
			AppApplier.AppMM/*!*/ e_this = this;
			DocumentApplier/*!*/ a = e_this.createDocumentApplier();
			DocumentCmd.MMConv.asSimple(a.getMM()).invoke(cmd);
			dtu.appDoc = dtu.appDoc.setDocument(a.dispose());
		}

		private ViewportApplier/*!*/ createViewportApplier()
		{
			ViewportApplier/*!*/ result = new ViewportApplier(dtu.appDoc.getDocument().getLogic().getViewport());
			return result;
		}

		private DocumentApplier/*!*/ createDocumentApplier()
		{
			AppApplier.AppMM/*!*/ e_this = this;
			// The repository flag is evaluated when the applier is created, so each
			// DocumentApplier sees the repository state as it was at that moment.
			DocumentApplier/*!*/ result = new DocumentApplier(e_this.dtu.appDoc.getDocument(), e_this.dtu.fontms, e_this.dtu.cache, e_this.isRepositoryOpen(), e_this.dtu.dataSource);
			return result;
		}

		private ConfigApplier/*!*/ createConfigApplier()
		{
			ConfigApplier/*!*/ result = new ConfigApplier(dtu.appDoc.getConfig());
			return result;
		}

		/// <summary>
		/// None yields false and a value yields true; any other variant throws.
		/// </summary>
		private bool isRepositoryOpen()
		{
			RepositoryDocOption/*!*/ ro = dtu.appDoc.getRepository();
			bool/*!*/ result;
			if (ro.isNone())
			{
				result = false;
			}
			else if (ro.isValue())
			{
				result = true;
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return result;
		}

		private ServerState/*!*/ getServerState()
		{
			ServerState result = dtu.appDoc.getDocument().getDocument().getStore().getServerState();
			return result;
		}

		private ODDLIndex/*!*/ index(ODDLSchema/*!*/ oddl)
		{
			ODDLIndex/*!*/ result = ODLFactory.create().getIndex(oddl);
			return result;
		}

		/// <summary>
		/// path is null when called from openUfnWithoutFSPath; it goes to openUfnFile as is, and
		/// setUfnPath then skips the config update.
		/// </summary>
		public virtual void openUfn(UFSchemaCompact/*!*/ ufn, FSPath/*!*/ path, ODDLSchema/*!*/ grsODDL)
		{
			AppApplier.AppMM/*!*/ e_this = this;
			DocumentApplier/*!*/ dapp = e_this.createDocumentApplier();
			dapp.getMM().openUfnFile(ufn, path, grsODDL);
			dtu.appDoc = dtu.appDoc.setDocument(dapp.dispose());
			e_this.setUfnPath(path);
		}

		public virtual void openUfnWithoutFSPath(UFSchemaCompact/*!*/ ufn, ODDLSchema/*!*/ grsODDL)
		{
			openUfn(ufn, null, grsODDL);
		}

		public virtual void openEmptyUfn(ODDLSchema/*!*/ grsODDL)
		{
			AppApplier.AppMM/*!*/ e_this = this;
			// The empty schema is built for the server in the current document's store state, then
			// compacted and opened without a path.
			UFSchemaCompact/*!*/ ufn = UFNFactory.create().compactify(UFNHelpers.getEmptySchema(e_this.getServerState().getServer()));
			DocumentApplier/*!*/ dapp = e_this.createDocumentApplier();
			dapp.getMM().openUfnFile(ufn, null, grsODDL);
			dtu.appDoc = dtu.appDoc.setDocument(dapp.dispose());
		}

		public virtual void saveUfn(FSPath/*!*/ filePath)
		{
			AppApplier.AppMM/*!*/ e_this = this;
			DocumentApplier/*!*/ dapp = e_this.createDocumentApplier();
			dapp.getMM().setUfnFilePath(filePath);
			dtu.appDoc = dtu.appDoc.setDocument(dapp.dispose());
			e_this.setUfnPath(filePath);
		}

		/// <summary>
		/// Same sequence as doOpenGrs for a DataReport, through openOldFile, which takes no server
		/// result.
		/// </summary>
		public virtual void openDataReport(DataReport/*!*/ dr, FSPath/*!*/ filePath, SimpleDataDict/*!*/ sdd)
		{
			AppApplier.AppMM/*!*/ e_this = this;
			VisualFlags/*!*/ vf = e_this.dtu.appDoc.getConfig().getConfig().getVisualFlags();
			DocumentApplier/*!*/ dapp = e_this.createDocumentApplier();
			dapp.getMM().openOldFile(dr, filePath, sdd, vf);
			dtu.appDoc = dtu.appDoc.setDocument(dapp.dispose());
			ViewportApplier/*!*/ vapp = e_this.createViewportApplier();
			vapp.getMM().show(ConfigHelper.convertToLogApp(vf.getZoom()));
			dtu.appDoc = e_this.setViewport(vapp.dispose());
			e_this.setGrsPath(filePath);
		}

		/// <summary>
		/// Writes the viewport into the logic part, that part into the document and the document
		/// into an AppDoc, which is returned rather than stored; callers assign it to dtu.appDoc.
		/// </summary>
		private AppDoc/*!*/ setViewport(ViewportDoc vpd)
		{
			AppDoc/*!*/ result;
{
			LogicDoc/*!*/ ld = dtu.appDoc.getDocument().getLogic().setViewport(vpd);
			DocumentDoc/*!*/ dd = dtu.appDoc.getDocument().setLogic(ld);
			result = dtu.appDoc.setDocument(dd);
}
			return result;
		}

		public virtual void beginLongOp()
		{
			AppApplier.AppMM/*!*/ e_this = this;
			AppState/*!*/ state = e_this.dtu.appDoc.getAppState();
			// Counts nested long operations: each begin adds one and each endLongOp subtracts one,
			// so begin, begin, end leaves 1.
			state = state.setPendingOps(state.getPendingOps() + 1);
			dtu.appDoc = dtu.appDoc.setAppState(state);
		}

		public virtual void endLongOp()
		{
			AppApplier.AppMM/*!*/ e_this = this;
			AppState/*!*/ state = e_this.dtu.appDoc.getAppState();
			state = state.setPendingOps(state.getPendingOps() - 1);
			dtu.appDoc = dtu.appDoc.setAppState(state);
		}

		public virtual void exit()
		{
			AppApplier.AppMM/*!*/ e_this = this;
			AppState/*!*/ state = e_this.dtu.appDoc.getAppState();
			// Only sets the closing flag in the app state; nothing else is shut down here.
			state = state.setClosing(true);
			dtu.appDoc = dtu.appDoc.setAppState(state);
		}

		private RepositoryApplier/*!*/ createRepositoryApplier()
		{
			RepositoryApplier/*!*/ result = new RepositoryApplier(dtu.appDoc.getRepository());
			return result;
		}

		public virtual void setRepositoryCmd(RepositoryCmd/*!*/ cmd)
		{
			AppApplier.AppMM/*!*/ e_this = this;
			RepositoryApplier/*!*/ a = e_this.createRepositoryApplier();
			RepositoryCmd.MMConv.asSimple(a.getMM()).invoke(cmd);
			dtu.appDoc = dtu.appDoc.setRepository(a.dispose());
		}

		public virtual void configCmd(ConfigCmd/*!*/ cmd)
		{
			AppApplier.AppMM/*!*/ e_this = this;
			ConfigApplier/*!*/ a = e_this.createConfigApplier();
			ConfigCmd.MMConv.asSimple(a.getMM()).invoke(cmd);
			dtu.appDoc = dtu.appDoc.setConfig(a.dispose());
		}

		public virtual void addRegistrationKey(RegistrationKey/*!*/ key)
		{
			// Replaces the registration data with appendKey's result for the current data.
			RegistrationDataOrError/*!*/ newData = AppApplier.appendKey(dtu.appDoc.getAppState().getRegistrationData(), key);
			dtu.appDoc = dtu.appDoc.setAppState(dtu.appDoc.getAppState().setRegistrationData(newData));
		}

		public virtual void setStoreServerPasswd(bool value)
		{
			dtu.appDoc = dtu.appDoc.setAppState(dtu.appDoc.getAppState().setStoreServerPasswd(value));
		}

		public /*synthetic*/ AppMM(AppApplier/*!*/ dtu)
		{
			this.dtu = dtu;
			ObjectImpl.getClass(dtu);
		}

		/*synthetic*/ [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408004)]
		public virtual /*synthetic*/ object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/*synthetic*/ [JavaFlags(0x408001)]
		public override /*synthetic*/ string/*!*/ ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
}
